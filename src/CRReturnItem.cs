/*
 * Binds a Crystal Reports report file, embedded as a resource, to a typed class, and adds a
 * companion component that hands out new instances of it for report caching. CRReturnItem names
 * the embedded resource the engine loads and exposes the report's sections and parameter fields by
 * position. CachedCRReturnItem implements ICachedReport. Its CreateReport builds a fresh
 * CRReturnItem, and its fixed property values mark the report as cacheable, with the library's
 * default timeout and no shared database logon.
 */
using System.ComponentModel;

namespace DrateFen
{
    /// <summary>
    /// Summary description for CRReturnItem.
    /// </summary>
    public class CRReturnItem : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        public CRReturnItem() : base()
        {
        }

        /// <summary>
        /// This is only the file name, without the namespace. Every setter in this class discards
        /// the value it receives, so these values cannot be changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get { return "CRReturnItem.rpt"; }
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
            // The name holds only the class namespace DrateFen plus the file name, not the
            // folder path. It must change if the namespace does, or the .rpt cannot be loaded.
            get { return "DrateFen.CRReturnItem.rpt"; }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Sections are fetched by position, so Section1 is whatever the report file lists
            // first. Section1 to Section5 depend on the report keeping at least five sections in
            // this order.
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
        public global::CrystalDecisions.Shared.IParameterField Parameter_PhName
        {
            // Parameters are read by index, not by name: Parameter_PhName is whichever parameter
            // the report defines first. Reordering the parameters in the report file silently
            // rebinds PhName, PhAddress and DateRange to other fields.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_PhAddress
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
    public class CachedCRReturnItem : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedCRReturnItem() : base()
        {
        }

        /// <summary>
        /// This is fixed at true and assignments are ignored, so callers cannot switch caching off
        /// through this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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


        /// <summary>
        /// This always returns false and ignores assignment, so logon information is not marked for
        /// sharing across cached instances.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                // This uses the library's default timeout constant rather than a value chosen for
                // this report.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }


        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Each call builds a new report object. Copying this component's Site places that
            // report in the same container, so services reached through the site also reach the
            // report.
            CRReturnItem rpt = new CRReturnItem();
            rpt.Site = this.Site;
            return rpt;
        }


        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // This is always null: no custom key is returned, whatever the request holds.
            string key = null;

            return key;
        }
    }
}
