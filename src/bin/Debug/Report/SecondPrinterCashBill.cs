/*
 * Wraps a Crystal Reports cash-bill layout as a typed report class and pairs it with a component
 * that the Crystal caching framework can use to create instances. SecondPrinterCashBill points the
 * engine at its embedded .rpt through fixed resource names, then exposes the layout's sections and
 * parameter fields as named properties that simply index into the loaded definition by position.
 * Callers fill the twenty parameters, from company details through totals to balance, before the
 * report is printed or viewed. CachedSecondPrinterCashBill holds no state of its own; it answers
 * fixed caching settings and builds a fresh SecondPrinterCashBill on each CreateReport call.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace SmartPOS.bin.Debug.Report
{
    /// <summary>
    /// Typed handle over the cash-bill layout; all of its data comes from the report definition
    /// that ReportClass loads from the resource named below.
    /// </summary>
    public class SecondPrinterCashBill : ReportClass
    {
        public SecondPrinterCashBill()
        {
        }

        /// <summary>
        /// The getter always returns the short .rpt file name, and the setter discards whatever is
        /// assigned, so the name cannot be changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get { return "SecondPrinterCashBill.rpt"; }
            set
            {

            }
        }

        /// <summary>
        /// Reports true whatever is assigned, since the empty setter ignores the value.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set
            {

            }
        }

        /// <summary>
        /// The namespace-qualified resource name the report is located by; it must match how the
        /// .rpt is embedded in the assembly, so moving or renaming the file without updating this
        /// string leaves the layout unresolvable.
        /// </summary>
        public override string FullResourceName
        {
            get { return "SmartPOS.bin.Debug.Report.SecondPrinterCashBill.rpt"; }
            set
            {

            }
        }

        #region Section
        /// <summary>
        /// Each section property is positional: Section1 returns Sections[0] and Section5 returns
        /// Sections[4], so the layout must keep at least five sections in this order. Hidden from
        /// the property grid and from designer serialization, as are all members marked this way
        /// below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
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


        #endregion

        #region Parameter
        /// <summary>
        /// Parameter properties map names to positions, not to the parameter names in the .rpt:
        /// Parameter_CompanyName is ParameterFields[0]. If parameters in the layout are added,
        /// removed or reordered, these properties return the wrong field without any error.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CompanyName
        {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CompanyAddress
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CompanyMobile
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceNumber
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Casher
        {
            // Index 4, so the fifth parameter in the layout must be the cashier's.
            get { return DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ParameterDate
        {
            get { return DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ParameterTime
        {
            get { return DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Image
        {
            // Index 7; the eighth parameter field carries the image value passed in by the caller.
            get { return DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SubTotal
        {
            // Indices 8 through 13 (SubTotal, Tax, NetTotal, Discount, Total, CashPay) must stay
            // contiguous and in this order in the layout for the amounts to land in the right
            // fields.
            get { return DataDefinition.ParameterFields[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Tax
        {
            get { return DataDefinition.ParameterFields[9]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NetTotal
        {
            get { return DataDefinition.ParameterFields[10]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Discount
        {
            get { return DataDefinition.ParameterFields[11]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Total
        {
            get { return DataDefinition.ParameterFields[12]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CashPay
        {
            get { return DataDefinition.ParameterFields[13]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CardPayFee
        {
            get { return DataDefinition.ParameterFields[14]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CustomerName
        {
            // Customer fields occupy indices 15 to 17, between CardPayFee at 14 and Balance at 18.
            get { return DataDefinition.ParameterFields[15]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CustomerAddress
        {
            get { return DataDefinition.ParameterFields[16]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CustomerMobile
        {
            get { return DataDefinition.ParameterFields[17]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Balance
        {
            get { return DataDefinition.ParameterFields[18]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SoftwareCompanyName
        {
            // Index 19 is the last one used, so the layout is expected to define twenty parameter
            // fields; fewer would make this getter fail.
            get { return DataDefinition.ParameterFields[19]; }
        }

        #endregion

    }

    /// <summary>
    /// Lets the caching framework build this report; the attribute borrows the toolbox icon
    /// resource from the Crystal ExportOptions assembly.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedSecondPrinterCashBill : Component, ICachedReport
    {
        public CachedSecondPrinterCashBill()
            : base()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always allows caching; assignments are ignored.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Returns false regardless of assignment, so cached instances do not share database
            // logon details.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the library's default timeout constant; the setter discards any value.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Builds a new SecondPrinterCashBill on every call rather than reusing one, so each caller
        /// gets its own parameter values.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            SecondPrinterCashBill rpt = new SecondPrinterCashBill();
            // Copying Site ties the new report to the same designer or container context as this
            // component.
            rpt.Site = this.Site;
            return rpt;
        }
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No request-specific key is computed here; the method always returns null.
            String key = null;
            return key;
        }

    }

}
