/*
 * Builds the data set for the Picked Up report: one table, Rxv_PickedUpReport, with text columns
 * for each Rx and a binary image column.
 */
using System;
using System.Data;

namespace DrateFen.POS.POSReports
{
    /// <summary>Typed data set of the Picked Up report: the picked-up Rx (table Rxv_PickedUpReport) with each one's signature image.</summary>
    public class DsPickedUp : DataSet
    {
        public DsPickedUp()
        {
            DataSetName = "DsPickedUp";
            DataTable table = Tables.Add("Rxv_PickedUpReport");
            table.Columns.Add("SNo", typeof(string));
            // The "#" in this column name means filter and expression strings must write it in
            // brackets, as [Rx#].
            table.Columns.Add("Rx#", typeof(string));
            table.Columns.Add("FillDate", typeof(string));
            table.Columns.Add("PickUpDate", typeof(string));
            table.Columns.Add("Time", typeof(string));
            table.Columns.Add("PatientName", typeof(string));
            table.Columns.Add("Drug", typeof(string));
            table.Columns.Add("Qty", typeof(string));
            table.Columns.Add("PlanName", typeof(string));
            table.Columns.Add("Sign", typeof(string));
            // Image is the one binary column; every other column holds strings, dates and
            // quantities included.
            table.Columns.Add("Image", typeof(byte[]));
        }
    }
}
