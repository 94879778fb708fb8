namespace DrateFen.POS.POSReports
{
    /// <summary>Typed report of the sale tax summary (data set DSTaxReportNew). The layout is the stand-in's plain table of the data source's rows.</summary>
    public class TaxReportNew : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
