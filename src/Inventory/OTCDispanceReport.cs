/*
 * Strongly typed Crystal Reports class for the OTCDispanceReport.rpt report. Its properties are
 * fixed index lookups into the loaded report's sections and parameter fields, so they resolve
 * correctly only while the .rpt keeps the same layout and parameter order. The resource-name
 * overrides tell ReportClass where to load the definition from, and they ignore any assignment.
 */
namespace DrateFen.Inventory
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public class OTCDispanceReport : ReportClass
    {
        public OTCDispanceReport()
        {
        }

        /// <summary>
        /// Section1 to Section5 map to Sections[0] to Sections[4] by position, so reordering
        /// sections in the .rpt changes which section each property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Parameter indexes differ from declaration order: PharmacyName is 0, Address is 1 and
        /// ItemName is 2. Callers that set values through these properties depend on that order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Address
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ItemName
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PharmacyName
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Full resource name, namespace plus file name, used to locate the report definition. Its
        /// setter ignores assignments, as do the setters of NewGenerator and ResourceName.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DrateFen.Inventory.OTCDispanceReport.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "OTCDispanceReport.rpt";
            }
            set
            {
            }
        }
    }
}
