namespace DrateFen.POS
{
    /// <summary>Typed report of the End of Day batch list (CRYEOD.rpt). The layout is the stand-in's plain table of the data source's rows.</summary>
    public class CRYEOD : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
