using System;
using System.Data;

namespace GlobalData
{
    /// <summary>
    /// Session-wide values shared by every form: the logged-in user, the pharmacy, printers,
    /// paths, POS settings and the search queries set up at login.
    /// </summary>
    public static class GlobalVariables
    {
        // Printers, trays and receipt copy counts (RX_Printing)
        public static string DefaultPrinter, RxLabelPrinter, POSPrinter, RxMARPrinter, FaxMachine;
        public static string DefaultPrinterTray, LabelPrinterTray, MarPrinterTray;
        public static string RegularRecPrintNo, CCRecPrintNo, ChgAccRecPrintNo, ChgAccCCRecPrintNo, ChgAccPaymentRecPrintNo;

        // Paths and ports (RX_PhrmRxProsessing)
        public static string SaveScanRxPath, BarcodededRxPath, DrugImagePath, LineDisplayPort, DataBaseBackupPath;

        // Search queries
        public static string PatientQuery, ChargeAccPatientQuery, DrugQuery, DrugQueryWithQTY, DrugQuery_inactive;
        public static string InsurancePlanQuery, PrescriberQuery, PrescriberQueryAll;

        // POS settings
        public static string MaxDisAllowed, IsConsiderDisc, PollMessage, PatRemarkRx, PatRemarkPOS;
        public static bool DisplayChargeAccBalanceOnBill, IsManagePOSInventory, IsScanner;

        // Pharmacy
        public static string PharmacyRID, PharmacyNCPDP, PharmacyCode, PharmacyName, PharmacyAddress, PharmacyPhone;
        public static string SateName, SureScriptEnabled = "0";
        public static bool SureScriptClientEnabledOnly, IsEzMARImplemented;
        public static string GARLADORWebServiceUsername, GARLADORWebServicePassword;

        // Session
        public static string TechName, harddiskid, UserRID, RPH_RecordID, UserId, Rph;
        public static DateTime LoginTimeInPOS;
        public static string LoggedInUserID { get { return UserRID; } }
        public static DateTime CurrentDate { get { return DrateFen.BLL.DB.CurrentDateTime; } }
        public static DateTime CurrentDateTime { get { return DrateFen.BLL.DB.CurrentDateTime; } }
        public static DataTable DTRxMaster;
        public static long iRecord;
        public static bool ControlRemoved;

        // Values handed between the item screens
        public static string DrugRID = "", DrugRID_2 = "", Drug_Name = "", _DrugName = "", _DrugNDC = "";
        public static string DrugDosageFormCode = "", DrugPotentialUnitCode = "", Sig_2 = "", VendorID;
        public static bool IsDrugImported, IsDrugToRefresh, IsOneClickAdded, Isdeptadded;
    }
}
