namespace DrateFen.POS.POSReports
{
    /// <summary>Typed report of the Copay Tracker (data set NurshingPatientCopayxsd). The layout is the stand-in's plain table of the data source's rows.</summary>
    public class rptNursingHomePatientByCopay : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
