/*
 * Ties an embedded Crystal Reports file to a typed class in the DrateFen.POS.POSReports namespace
 * and adds a caching companion for it. RptPickedUp points the engine at its embedded resource and
 * exposes five sections and three parameter fields by position. CachedRptPickedUp returns a fresh
 * RptPickedUp from each CreateReport call. Its other ICachedReport members return fixed values,
 * and their setters ignore input.
 */
using System.ComponentModel;

namespace DrateFen.POS.POSReports
{
    /// <summary>
    /// Summary description for RptPickedUp.
    /// </summary>
    public class RptPickedUp : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        public RptPickedUp() : base()
        {
        }

        /// <summary>
        /// This is the short file name. Its setter discards any assignment, as do the other
        /// overriding properties here.
        /// </summary>
        public override string ResourceName
        {
            get { return "RptPickedUp.rpt"; }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set
            {
            }
        }

        public override string FullResourceName
        {
            // The value is the namespace DrateFen.POS.POSReports joined to the file name. Moving
            // the class to another namespace requires changing this string with it.
            get { return "DrateFen.POS.POSReports.RptPickedUp.rpt"; }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // These properties are position-based: Section1 to Section5 map to indexes 0 to 4, so
            // they assume the report keeps at least five sections in that order.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }



        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_PharmacyName
        {
            // Parameters are read by index, so PharmacyName, PharmacyInfo and DateRange are the
            // report's first, second and third parameters. Reordering them in the report file
            // binds these properties to other fields.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_PharmacyInfo
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_DateRange
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

    }

    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptPickedUp : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedRptPickedUp() : base()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // This is fixed at true, so the report is always offered for caching.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // This is fixed at false, so database logon details are not flagged for sharing.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            // This returns the default timeout from the library's constants, and assignments have
            // no effect.
            get { return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // A new instance is created on every call. Copying Site keeps the report in this
            // component's container.
            RptPickedUp rpt = new RptPickedUp();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // This returns null for every request, so no custom cache key is supplied.
            string key = null;

            return key;
        }
    }
}
