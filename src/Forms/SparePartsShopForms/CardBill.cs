/*
 * Wraps the CardBill.rpt Crystal Reports layout in a typed report class, and adds a component that
 * builds instances of it for report caching. CardBill names its embedded layout through fixed
 * resource names. It exposes five report sections and twenty-two parameter fields by position, so
 * callers can fill in amounts, cashier, company details, date, time, message and image before the
 * bill is shown or printed. CachedCardBill implements ICachedReport with fixed settings. Each
 * CreateReport call returns a fresh CardBill that shares the component's Site.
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
	/// None of the accessors below keep any state of their own. Each call indexes into the base
	/// class's ReportDefinition or DataDefinition again, so the indices are tied to the layout
	/// stored in CardBill.rpt.
	/// </summary>
	public class CardBill : ReportClass
	{
		public CardBill()
		{
		}
		
		/// <summary>
		/// The setter is empty, so assigning another name is silently ignored and the getter keeps
		/// returning the same file name.
		/// </summary>
		public override string ResourceName
		{
			get { return "CardBill.rpt"; }
			set {}
		}
		
		/// <summary>
		/// Fixed at true; as with the other overridden settings in this class, writes are
		/// discarded.
		/// </summary>
		public override bool NewGenerator
		{
			get { return true; }
			set {}
		}
		
		/// <summary>
		/// Namespace-qualified name of the embedded layout. It has to match the project's namespace
		/// and folder path for the .rpt, or the resource name will not line up with the compiled-in
		/// file.
		/// </summary>
		public override string FullResourceName
		{
			get { return "SmartPOS.Forms.SparePartsShopForms.CardBill.rpt"; }
			set {}
		}

		/// <summary>
		/// Section1 to Section5 read Sections[0] to Sections[4] by position, so these accessors
		/// depend on the layout defining at least five sections in that order.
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
		/// Parameters are bound by index, not by name, from 0 here up to 21 at Parameter_Image. If
		/// a parameter is added, removed or reordered in the .rpt, every later accessor points at a
		/// different field unless its index is renumbered to match.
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
			// Indices 2 to 10 hold the bill's figures, from subtotal through balance, with the
			// cashier at 5 sitting among them.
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
			// Indices 11 to 16 hold identifying text: software company name and number, barcode,
			// and the shop's name, address and mobile number.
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
			// Index 17 is the only field with a card-specific name.
			get { return DataDefinition.ParameterFields[17]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ParameterDate
		{
			// Date and time are separate parameters at 18 and 19, so each has to be set on its
			// own.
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
			// Last parameter, at index 21; any parameter appended to the layout would take index
			// 22.
			get { return DataDefinition.ParameterFields[21]; }
		}
	}
	/// <summary>
	/// Returns CardBill reports through the ICachedReport contract. Every property setter here is
	/// empty, so the caching settings cannot be changed by assignment.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCardBill : Component, ICachedReport
	{
		public CachedCardBill()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// Fixed at true, marking reports from this component as cacheable.
			get { return true; }
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Fixed at false, so database logon information is not shared between cached reports.
			get { return false; }
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// Uses the library's default timeout constant; assigned values are ignored.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		public virtual ReportDocument CreateReport()
		{
            // A new CardBill is built on every call and nothing is stored in a field, so each
            // caller gets its own report object.
            CardBill rpt = new CardBill();
			// Copies this component's Site so the report belongs to the same container as the
			// component that created it.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request argument is never read, and the method always returns null, so no custom
			// cache key is supplied.
			string key = null;
			
			return key;
		}
	}

	}
