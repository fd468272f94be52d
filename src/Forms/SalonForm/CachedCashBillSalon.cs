/*
 * Supplies the cash-bill report to the Crystal Reports caching layer through ICachedReport. It
 * declares the report cacheable, turns off shared database logon information and uses the
 * library-wide default timeout. All three values are fixed, and their setters ignore assignments.
 * Each CreateReport call builds a fresh CashBillSalon that takes this component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace SmartPOS.Forms.SalonForm
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCashBillSalon : Component, ICachedReport
    {
        public CachedCashBillSalon()
        {
        }

        /// <summary>
        /// Fixed at true, and the setter discards any value assigned, so neither designers nor
        /// callers can turn caching off.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Fixed at false, with assignments ignored, so this report does not share database logon
        /// information.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Returns the shared default from CachedReportConstants, and assigned values are dropped.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing
            }
        }

        public virtual ReportDocument CreateReport()
        {
            CashBillSalon report = new CashBillSalon();
            // Copies this component's Site so the new report sits in the same container as the
            // component that created it.
            report.Site = Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always null, so no request-specific cache key is supplied.
            string key = null;
            return key;
        }
    }
}
