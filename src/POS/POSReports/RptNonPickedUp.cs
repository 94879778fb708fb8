namespace DrateFen.POS.POSReports
{
    /// <summary>Typed report of the Non Picked Up list (data set Esign.NonPickedUp). The layout is the stand-in's plain table of the data source's rows.</summary>
    public class RptNonPickedUp : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
