/*
 * Wraps the CashBill.rpt Crystal Reports layout in a typed report class, paired with a component
 * that creates it on demand for report caching. CashBill finds its layout through fixed resource
 * names. It gives positional access to five sections and twenty-two parameter fields, in the same
 * order and under the same names as the card bill's. Callers set these values, such as totals,
 * cash paid, balance and shop details, before rendering. CachedCashBill implements ICachedReport
 * with constant settings and builds a new CashBill, carrying over its Site, on each CreateReport
 * call.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;
using System.ComponentModel;

namespace SmartPOS.Forms.SparePartsShopForms
{
	/// <summary>
	/// Every accessor re-reads the base class's definition collections on each call. Nothing is
	/// cached here, so correctness depends only on the indices matching CashBill.rpt.
	/// </summary>
	public class CashBill : ReportClass
	{
		public CashBill()
		{
		}
		
		/// <summary>
		/// Setter does nothing; the value always stays the bare file name of the cash bill layout.
		/// </summary>
		public override string ResourceName
		{
			get { return "CashBill.rpt"; }
			set {}
		}
		
		/// <summary>
		/// Constant true; an assignment has no effect.
		/// </summary>
		public override bool NewGenerator
		{
			get { return true; }
			set {}
		}
		
		/// <summary>
		/// Full embedded-resource name of the layout. Namespace and folder have to stay in step
		/// with the project's layout, or this name stops matching the compiled-in .rpt.
		/// </summary>
		public override string FullResourceName
		{
			get { return "SmartPOS.Forms.SparePartsShopForms.CashBill.rpt"; }
			set {}
		}

		/// <summary>
		/// The five section accessors map to Sections[0] to Sections[4], so the layout has to keep
		/// at least five sections in this order.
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

		/// <summary>
		/// Each parameter is reached by position from 0 to 21, never by name. Reordering, inserting
		/// or deleting a parameter in CashBill.rpt shifts every later accessor onto the wrong field
		/// until the indices are renumbered.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_InvoiceNumber
		{
			get { return DataDefinition.ParameterFields[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_TableName
		{
			get { return DataDefinition.ParameterFields[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SubTotal
		{
			// The amounts run from index 2 (subtotal) to 10 (balance), with the cashier name
			// placed at index 5 in between.
			get { return DataDefinition.ParameterFields[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ServiceChg
		{
			get { return DataDefinition.ParameterFields[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Total
		{
			get { return DataDefinition.ParameterFields[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Casher
		{
			get { return DataDefinition.ParameterFields[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Tax
		{
			get { return DataDefinition.ParameterFields[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_NetTotal
		{
			get { return DataDefinition.ParameterFields[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Discount
		{
			get { return DataDefinition.ParameterFields[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CashPay
		{
			get { return DataDefinition.ParameterFields[9]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Balance
		{
			get { return DataDefinition.ParameterFields[10]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SoftwareCompanyName
		{
			// Indices 11 to 16 carry software company details, the barcode, and the shop's name,
			// address and mobile number.
			get { return DataDefinition.ParameterFields[11]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SoftwareCompanyNo
		{
			get { return DataDefinition.ParameterFields[12]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Barcode
		{
			get { return DataDefinition.ParameterFields[13]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CompanyName
		{
			get { return DataDefinition.ParameterFields[14]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CompanyAddress
		{
			get { return DataDefinition.ParameterFields[15]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CompanyMobile
		{
			get { return DataDefinition.ParameterFields[16]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CardPayFee
		{
			// Index 17 keeps the card fee slot in the cash layout too, which keeps both bills'
			// parameter lists aligned index for index.
			get { return DataDefinition.ParameterFields[17]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ParameterDate
		{
			// Date and time are two independent parameters, 18 and 19.
			get { return DataDefinition.ParameterFields[18]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ParameterTime
		{
			get { return DataDefinition.ParameterFields[19]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Message
		{
			get { return DataDefinition.ParameterFields[20]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Image
		{
			// Highest index in use is 21.
			get { return DataDefinition.ParameterFields[21]; }
		}
	}
	/// <summary>
	/// Component that supplies CashBill reports for caching. Its properties return constants, and
	/// their empty setters discard any assignment.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCashBill : Component, ICachedReport
	{
		public CachedCashBill()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// Constant true, so reports created here are offered as cacheable.
			get { return true; }
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Constant false; database logon information is not shared across cached instances.
			get { return false; }
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// Returns the library's default timeout regardless of any value assigned.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		public virtual ReportDocument CreateReport()
		{
            // Creates a separate CashBill per call and retains no reference to it.
            CashBill rpt = new CashBill();
			// Passes this component's Site to the report so both share one container.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Ignores the request and always returns null, so no customized cache key is produced.
			string key = null;
			
			return key;
		}
	}

}
