using System;
using System.Data;

namespace DrateFen.POS.POSReports
{
    /// <summary>Typed data set of the sale tax summary: one row of counts and sums for the date range.</summary>
    public class DSTaxReportNew : DataSet
    {
        public DSTaxReportNew()
        {
            DataSetName = "DSTaxReportNew";
            DataTable table = Tables.Add("TaxReportNew");
            table.Columns.Add("SNo", typeof(long));
            table.Columns.Add("NoOfSales", typeof(int));
            table.Columns.Add("NoOfItems", typeof(int));
            table.Columns.Add("TotalAmount", typeof(decimal));
            table.Columns.Add("Discount", typeof(decimal));
            table.Columns.Add("Tax", typeof(decimal));
            table.Columns.Add("TotalNetSale", typeof(decimal));
            table.Columns.Add("TotalCustomerPrice", typeof(decimal));
        }
    }
}
