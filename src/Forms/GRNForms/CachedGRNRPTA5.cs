/*
 * Wraps the GRNRPTA5 report in a component that a Crystal Reports cache can use. CreateReport
 * builds a fresh report on demand, and the fixed properties tell the cache that the report may be
 * cached, does not share database logon info, and expires after the library's default timeout.
 */
namespace SmartPOS.Forms.GRNForms {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;


    /// <summary>
    /// Summary description for CachedGRNRPTA5.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedGRNRPTA5 : Component, ICachedReport
    {
        public CachedGRNRPTA5()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set{}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set{}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set{}
        }

        /// <summary>
        /// Each call returns a new report instance; copying Site gives it the same container and
        /// designer services as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            GRNRPTA5 rpt = new GRNRPTA5();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Always returns null, so no request-specific cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;
            return key;
        }
    }
}
