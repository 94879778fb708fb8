namespace DrateFen.Inventory
{
    /// <summary>Typed report of the OTC inventory summary (the OTCDrugList table; parameters PharmacyName, Address). The layout is the stand-in's plain table of the data source's rows.</summary>
    public class OTCInvMgmtRPT : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
