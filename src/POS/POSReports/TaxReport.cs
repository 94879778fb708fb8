namespace DrateFen.POS.POSReports
{
    /// <summary>Typed report of the sales list (data set DSTaxReport). The layout is the stand-in's plain table of the data source's rows.</summary>
    public class TaxReport : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
