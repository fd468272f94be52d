/*
 * Binds the MonthlyReportA5.rpt definition to a typed ReportClass, so callers can reach its five
 * sections and nineteen parameter fields through named properties instead of raw indexes. The
 * resource name properties identify which report file the class loads. Every section and parameter
 * property is a positional lookup into the report's own definition, so each name is correct only
 * while the .rpt keeps the same order. The parameters cover company details, cash and sales
 * figures, user, location and a date with a time range. CachedMonthlyReportA5 creates instances of
 * this class.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace SmartPOS.Forms.MedicalCenterForms.Report
{
    using CrystalDecisions;
    using CrystalDecisions.CrystalReports;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    public class MonthlyReportA5 : ReportClass
    {
        public MonthlyReportA5()
        {
        }

        public override string ResourceName
        {
            get
            {
                // Short file name of the report. The empty setter ignores assignments, so the
                // value cannot change.
                return "MonthlyReportA5.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // Always true, and the empty setter keeps it that way.
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Namespace-qualified name of the .rpt within the assembly. It has to agree with
                // where the report file is actually stored, so moving the file or changing the
                // namespace means updating this string.
                return "SmartPOS.Forms.MedicalCenterForms.Report.MonthlyReportA5.rpt";
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Sections are looked up by position on every access, in the report's own order:
            // Section1 is index 0 and Section5 is index 4.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyName
        {
            // Each parameter property reads a fixed index. If a new parameter were inserted at the
            // front of the .rpt, every name would shift by one. For example,
            // Parameter_CompanyAddress (index 1) would then return the field that CompanyName
            // returns today.
            get {	return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyAddress
        {
            get {	return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyMobile
        {
            get {	return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ReportName
        {
            // Index 3 holds the report title, between the company block at 0 to 2 and the money
            // figures that start at 4.
            get {	return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CashIN
        {
            // CashIN, CashOUT, CashSales, CardSales and Total form one block at indexes 4 through
            // 8. The combined CashInOut figure sits apart from them, at 10.
            get {	return DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CashOUT
        {
            get {	return DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CashSales
        {
            get {	return DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CardSales
        {
            get {	return DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Total
        {
            get {	return DataDefinition.ParameterFields[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_User
        {
            // User sits at 9, between Total and CashInOut, so it splits the money figures into two
            // runs.
            get {	return DataDefinition.ParameterFields[9]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CashInOut
        {
            get {	return DataDefinition.ParameterFields[10]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TotalSales
        {
            // TotalSales (11), CreditSales (12) and SalesCancel (13) form the second run of sales
            // figures.
            get {	return DataDefinition.ParameterFields[11]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CreditSales
        {
            get {	return DataDefinition.ParameterFields[12]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SalesCancel
        {
            get {	return DataDefinition.ParameterFields[13]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Location
        {
            get {	return DataDefinition.ParameterFields[14]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SoftwareCompany
        {
            // Location (14) and SoftwareCompany (15) come after all the money figures and before
            // the period parameters.
            get {	return DataDefinition.ParameterFields[15]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Date
        {
            // The period parameters end the list: Date at 16, then ToTime at 17 and FromTime at
            // 18. Their index order is the reverse of from/to order, so they must be set by
            // property and not by position.
            get {	return DataDefinition.ParameterFields[16]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ToTime
        {
            get {	return DataDefinition.ParameterFields[17]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FromTime
        {
            // FromTime is the last parameter, at index 18, which makes nineteen in all.
            get {	return DataDefinition.ParameterFields[18]; }
        }
    }
}
