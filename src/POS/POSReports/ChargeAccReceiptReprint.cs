/*
 * Lists charge-account payments for the chosen days in the shared date-range grid. The base class
 * runs this Query on load and on Generate.
 */
namespace DrateFen.POS.POSReports
{
    /// <summary>Charge Acc Receipt Reprint: the charge-account payments received (RX_ChargeAccTransaction, TransType 3) of the days chosen.</summary>
    public class ChargeAccReceiptReprint : DateRangeReport
    {
        public ChargeAccReceiptReprint() : base("ChargeAccReceiptReprint", "Charge Acc Receipt Reprint")
        {
            // The left join keeps transactions that have no billing row, with Account shown blank.
            // Only Status 1 rows are listed, newest receipt first.
            Query = "select t.RecordID as [Receipt No], convert(varchar(10), t.TransactionDate, 101) as [Date], isnull(b.PName, '') as [Account], "
                + "isnull(t.Perticular, '') as Particular, convert(decimal(18,2), isnull(t.AmtCredited, 0)) as [Amount Paid], isnull(t.Remark, '') as Remark "
                + "from RX_ChargeAccTransaction t left join rx_billing b on b.RecordID = t.BillingID "
                + "where t.TransType = 3 and t.Status = 1 and t.TransactionDate >= @From and t.TransactionDate < @To order by t.RecordID desc";
        }
    }
}
