/*
 * Builds an empty data set with one table, NursingPatientCopay, of nine typed columns; no rows are
 * added here, so callers fill it.
 */
using System;
using System.Data;

namespace DrateFen.POS.POSReports
{
    /// <summary>Typed data set of the Copay Tracker report: one header row per nursing home, then its Rx.</summary>
    public class NurshingPatientCopayxsd : DataSet
    {
        public NurshingPatientCopayxsd()
        {
            DataSetName = "NurshingPatientCopayxsd";
            DataTable table = Tables.Add("NursingPatientCopay");
            table.Columns.Add("SNO", typeof(string));
            table.Columns.Add("PatientName", typeof(string));
            table.Columns.Add("RxPrintID", typeof(string));
            table.Columns.Add("Drug_Name", typeof(string));
            // Fill_Date takes a DateTime and the three amounts take decimals, unlike the string
            // columns around them, including SNO.
            table.Columns.Add("Fill_Date", typeof(DateTime));
            table.Columns.Add("Plan", typeof(string));
            table.Columns.Add("PayAmt", typeof(decimal));
            table.Columns.Add("InsPaid", typeof(decimal));
            table.Columns.Add("Total", typeof(decimal));
        }
    }
}
