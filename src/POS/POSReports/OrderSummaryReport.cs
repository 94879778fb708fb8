/*
 * Lists the bills of the chosen days with their totals in the shared date-range grid. The base
 * class runs this Query on load and on Generate.
 */
namespace DrateFen.POS.POSReports
{
    /// <summary>Order Summary Report: the bills (pos_pos) of the days chosen with their totals.</summary>
    public class OrderSummaryReport : DateRangeReport
    {
        public OrderSummaryReport() : base("OrderSummaryReport", "Order Summary Report")
        {
            // Items counts detail rows, not quantities, and a bill with no detail shows 0. The
            // left join to rx_user keeps bills whose creator has no user row, with RPH shown
            // blank.
            Query = "select b.RecordID as [Bill No], convert(varchar(10), b.CreatedDate, 101) as [Date], isnull(u.Username, '') as RPH, "
                + "(select count(*) from pos_posdetail d where d.PosID = b.RecordID) as Items, convert(decimal(18,2), isnull(b.SubTotal, 0)) as SubTotal, "
                + "convert(decimal(18,2), isnull(b.Discount, 0)) as Discount, convert(decimal(18,2), isnull(b.SalesTax, 0)) as Tax, "
                + "convert(decimal(18,2), isnull(b.AmountToCollect, 0)) as Total, isnull(b.PaymentMode, '') as [Pay Mode] "
                + "from pos_pos b left join rx_user u on u.RecordID = b.CreatedBy "
                + "where b.CreatedDate >= @From and b.CreatedDate < @To order by b.RecordID desc";
        }
    }
}
