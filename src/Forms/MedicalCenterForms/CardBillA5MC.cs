/*
 * Wraps an embedded Crystal Reports A5 card-bill layout in a typed ReportClass, plus a component
 * that hands the report to the Crystal caching engine. The report class loads its layout from the
 * assembly resource named by FullResourceName. It exposes the layout's five sections and
 * twenty-eight parameter fields as properties that read fixed positions in ReportDefinition and
 * DataDefinition. The cached wrapper implements ICachedReport: CreateReport builds a new report
 * instance, and the remaining members give fixed caching settings.
 */
using System;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using CrystalDecisions.ReportSource;

namespace SmartPOS.Forms.MedicalCenterForms 

{
    /// <summary>
    /// Every accessor below reads a fixed index, so it relies on the order of sections and
    /// parameters in the .rpt layout. If that order changes, a property returns a different item
    /// without any error.
    /// </summary>
    public class CardBillA5MC : ReportClass
	{
		public CardBillA5MC() 
		{
		}

		/// <summary>
		/// The getter always returns the bare resource file name. The empty setter discards any
		/// assignment, so this value cannot be changed at runtime.
		/// </summary>
		public override string ResourceName 
		{
			get { return "CardBillA5MC.rpt"; }
			set {}
		}

		/// <summary>
		/// The getter always reports true, and assignments are silently ignored.
		/// </summary>
		public override bool NewGenerator 
		{
			get { return true;  }
			set { }
		}

		/// <summary>
		/// This string has to match the manifest name of the embedded .rpt, which is made from the
		/// namespace, folder and file name. Moving or renaming the resource or namespace without
		/// updating it stops the layout from loading.
		/// </summary>
		public override string FullResourceName 
		{
			get { return "SmartPOS.Forms.MedicalCenterForms.CardBillA5MC.rpt";  }
			set { }
		}

		#region Report Sections

        
		/// <summary>
		/// Section1 to Section5 map to Sections[0] to Sections[4]. A layout with fewer sections
		/// makes the higher accessors throw an index exception. The Browsable and
		/// DesignerSerializationVisibility attributes keep these properties out of the property
		/// grid and out of designer-written code.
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

		#region ParameterFields

		/// <summary>
		/// Parameter properties map to positions 0 to 27 in declaration order. For example,
		/// Parameter_InvoiceNumber reads ParameterFields[3]. Adding or removing a parameter in the
		/// middle of the report shifts every later index.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CompanyName
		{
			get { return DataDefinition.ParameterFields[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CompanyAddress
		{
			get { return DataDefinition.ParameterFields[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CompanyMobile
		{
			get { return DataDefinition.ParameterFields[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_InvoiceNumber
		{
			get { return DataDefinition.ParameterFields[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Casher
		{
			get { return DataDefinition.ParameterFields[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CustomerCode
		{
			get { return DataDefinition.ParameterFields[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_NumberofVisit
		{
			get { return DataDefinition.ParameterFields[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CustomerName
		{
			get { return DataDefinition.ParameterFields[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CustomerAddress
		{
			get { return DataDefinition.ParameterFields[8]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CustomerMobile
		{
			get { return DataDefinition.ParameterFields[9]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CustomerNIC
		{
			get { return DataDefinition.ParameterFields[10]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CustomerAge
		{
			get { return DataDefinition.ParameterFields[11]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ParameterDate
		{
			get { return DataDefinition.ParameterFields[12]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ParameterTime
		{
			get { return DataDefinition.ParameterFields[13]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Disease
		{
			get { return DataDefinition.ParameterFields[14]; }
		}

		/// <summary>
		/// The money parameters occupy slots 15 to 21 with no arithmetic here. Sub total, tax, net
		/// total, discount, total, cash paid and balance all have to be computed by whoever sets
		/// them.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SubTotal
		{
			get { return DataDefinition.ParameterFields[15]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Tax
		{
			get { return DataDefinition.ParameterFields[16]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_NetTotal
		{
			get { return DataDefinition.ParameterFields[17]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Discount
		{
			get { return DataDefinition.ParameterFields[18]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Total
		{
			get { return DataDefinition.ParameterFields[19]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CashPay
		{
			get { return DataDefinition.ParameterFields[20]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Balance
		{
			get { return DataDefinition.ParameterFields[21]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Message
		{
			get { return DataDefinition.ParameterFields[22]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Message2
		{
			get { return DataDefinition.ParameterFields[23]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SoftwareCompanyName
		{
			get { return DataDefinition.ParameterFields[24]; }
		}

		/// <summary>
		/// The image parameter sits at index 25, between the software company name and Message3, so
		/// the indexes do not follow any grouping by meaning.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Image
		{
			get { return DataDefinition.ParameterFields[25]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Message3
		{
			get { return DataDefinition.ParameterFields[26]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Branche
		{
			get { return DataDefinition.ParameterFields[27]; }
		}

		#endregion
	}

	/// <summary>
	/// ICachedReport lets the Crystal report cache ask this component for report instances. The
	/// attribute takes the toolbox icon from the CrystalDecisions.Shared assembly.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedCardBillA5MC : Component, ICachedReport
	{
		public CachedCardBillA5MC()
		{
		}

		/// <summary>
		/// The getter always allows caching, and the empty setter ignores changes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			set { }
        }

        /// <summary>
        /// The getter returns false, so cached reports are not marked as sharing database logon
        /// information. Assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
        }

        /// <summary>
        /// The getter uses the library's default cache lifetime constant. The setter discards any
        /// other value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
        }

        /// <summary>
        /// Each call builds a fresh report rather than reusing one. The component's Site is copied
        /// to the report so both share the same hosting context, which is null outside a designer.
        /// </summary>
        public virtual ReportDocument CreateReport()
		{
			CardBillA5MC rpt = new CardBillA5MC();
			rpt.Site = this.Site;
			return rpt;
        }

        /// <summary>
        /// The request argument is not read. The method always returns null, which supplies no
        /// custom cache key and leaves key selection to the caching engine.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
