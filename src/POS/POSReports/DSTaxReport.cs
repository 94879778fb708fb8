using System;
using System.Data;

namespace DrateFen.POS.POSReports
{
    /// <summary>Typed data set of the sales list report: the sold lines of the chosen tab.</summary>
    public class DSTaxReport : DataSet
    {
        public DSTaxReport()
        {
            DataSetName = "DSTaxReport";
            DataTable table = Tables.Add("TaxReport");
            table.Columns.Add("SNo", typeof(long));
            table.Columns.Add("BillNo", typeof(string));
            table.Columns.Add("Item", typeof(string));
            table.Columns.Add("Qty", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("Discount", typeof(decimal));
            table.Columns.Add("Tax", typeof(decimal));
            table.Columns.Add("Date", typeof(string));
        }
    }
}
