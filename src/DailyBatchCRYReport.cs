namespace DrateFen
{
    /// <summary>Typed report of the daily batch ledger (DailyBatchCRYReport.rpt). The layout is the stand-in's plain table of the data source's rows.</summary>
    public class DailyBatchCRYReport : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
