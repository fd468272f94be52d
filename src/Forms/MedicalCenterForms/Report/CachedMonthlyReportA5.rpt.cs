/*
 * Wraps MonthlyReportA5 in a component that the Crystal Reports cache can use. CreateReport builds
 * a new MonthlyReportA5 and passes on this component's Site. The three properties tell the cache
 * that the report may be cached, that database logon info is not shared, and that entries expire
 * after the shared default timeout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SmartPOS.Forms.MedicalCenterForms.Report
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedMonthlyReportA5 : Component, ICachedReport
    {
        public CachedMonthlyReportA5()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Fixed at true. Here and in the next two properties, the empty setter discards any
            // value assigned to it.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            MonthlyReportA5 rpt = new MonthlyReportA5();
            // Giving the new report this component's Site places it in the same container.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, so no customized cache key is ever supplied.
            string key = null;
            return key;
        }
    }
}
