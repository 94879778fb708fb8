/*
 * Crystal Reports cache wrapper. The report engine calls CreateReport to build a fresh
 * OTCDispanceReport that shares this component's Site, and it reads the properties below to decide
 * on caching.
 */
namespace DrateFen.Inventory
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedOTCDispanceReport : Component, ICachedReport
    {
        public CachedOTCDispanceReport()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            OTCDispanceReport report = new OTCDispanceReport {
                Site = this.Site
            };
            return report;
        }

        /// <summary>
        /// Returns null, so no custom cache key is supplied for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }

        /// <summary>
        /// Each setter here discards its value: the timeout is always DEFAULT_TIMEOUT, caching is
        /// always on and database logon info is never shared. The attributes hide these properties
        /// from the designer property grid and from serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
    }
}
