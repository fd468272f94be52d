/*
 * A strongly typed wrapper around the CashBillSalon.rpt layout embedded in the assembly. The
 * overridden resource properties name the embedded report that the Crystal engine loads. Each
 * Section and Parameter_ property then indexes into that loaded definition by position. The
 * Parameter_ accessors expose the report's parameter fields to callers, so their order must mirror
 * the parameter order stored in the .rpt file.
 */
using System.ComponentModel;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace SmartPOS.Forms.SalonForm
{
   

    public class CashBillSalon : ReportClass
    {
        /// <summary>
        /// The constructor does no setup of its own, and every accessor below reads from the report
        /// definition the base class holds.
        /// </summary>
        public CashBillSalon()
        {
        }

        /// <summary>
        /// The short file name of the layout, which must match the .rpt file shipped with this
        /// form. Assignments are ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CashBillSalon.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Always true, and assignments are ignored, so the base class always sees the same fixed
        /// flag.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// The namespace-qualified name under which the layout is embedded in the assembly. It must
        /// equal the manifest resource name exactly for the layout to be found, and assignments are
        /// ignored.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SmartPOS.Forms.SalonForm.CashBillSalon.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        // Report Sections
        // Access a report section
        // ReportDocument.ReportDefinition.Sections[i]

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Sections are addressed by position, with Section1 to Section5 mapping to indexes 0
            // to 4. Adding, removing or reordering sections in the .rpt therefore shifts which
            // section each property returns.
            get
            {
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // Index 4 is the highest section index used, so the layout needs at least five
                // sections for every section getter to resolve.
                return ReportDefinition.Sections[4];
            }
        }




        // Parameter Fields
        // DataDefinition.ParameterFields[i]

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceNumber
        {
            // Parameter accessors also use positional indexes, from 0 for InvoiceNumber through 21
            // for Image, matching the parameter order in the .rpt. The property name plays no part
            // in the lookup, so a renamed or reordered parameter in the layout silently returns a
            // different field.
            get
            {
                return DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TableName
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SubTotal
        {
            get
            {
                // SubTotal, ServiceChg, Total, Tax, NetTotal and Discount only hand back fields.
                // Nothing here computes, checks or relates those amounts; whatever values callers
                // set are what the report shows.
                return DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ServiceChg
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Total
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Casher
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Tax
        {
            get
            {
                return DataDefinition.ParameterFields[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NetTotal
        {
            get
            {
                return DataDefinition.ParameterFields[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Discount
        {
            get
            {
                return DataDefinition.ParameterFields[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CashPay
        {
            get
            {
                // CashPay and Balance sit at 9 and 10, and CardPayFee is further down at 17. The
                // index order follows the layout, not any grouping of payment fields.
                return DataDefinition.ParameterFields[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Balance
        {
            get
            {
                return DataDefinition.ParameterFields[10];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SoftwareCompanyName
        {
            get
            {
                // SoftwareCompanyName and SoftwareCompanyNo occupy indexes 11 and 12. They are
                // separate fields from CompanyName, CompanyAddress and CompanyMobile at 14 to 16.
                return DataDefinition.ParameterFields[11];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SoftwareCompanyNo
        {
            get
            {
                return DataDefinition.ParameterFields[12];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Barcode
        {
            get
            {
                return DataDefinition.ParameterFields[13];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyName
        {
            get
            {
                return DataDefinition.ParameterFields[14];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyAddress
        {
            get
            {
                return DataDefinition.ParameterFields[15];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyMobile
        {
            get
            {
                return DataDefinition.ParameterFields[16];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CardPayFee
        {
            get
            {
                return DataDefinition.ParameterFields[17];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ParameterDate
        {
            get
            {
                // Date and time are separate parameters at 18 and 19, so each one is filled
                // independently.
                return DataDefinition.ParameterFields[18];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ParameterTime
        {
            get
            {
                return DataDefinition.ParameterFields[19];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Message
        {
            get
            {
                return DataDefinition.ParameterFields[20];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Image
        {
            get
            {
                // Index 21 is the last one used, so the report definition must declare at least 22
                // parameter fields for every accessor to resolve.
                return DataDefinition.ParameterFields[21];
            }
        }
    }
}
