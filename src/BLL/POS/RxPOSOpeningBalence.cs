/*
 * Writes till movements into POS_CashLedger and builds the till reports from it, from pos_payment
 * and from pos_posdetail. The writers are AddLedger (opening balance and cash pickup),
 * ProcessLottoBalance and ProcessOnDeliveryPayment. The reports are assembled from SQL text
 * pieces. DescriptionText and LedgerDay are reused expressions. Sum, Ledger and Paid each return a
 * scalar subquery ending in ", "; these are concatenated into one select, and TrimEnd strips the
 * final comma. DayRange supplies midnight bounds for the day-based reports, while MomentRange
 * passes exact times for the batch close-out.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace DrateFen.BLL.POS
{
    /// <summary>
    /// The till's cash ledger (POS_CashLedger) and the daily batch built on it. [Description] tells the rows apart:
    /// 1 sale, 2 return, 3 daily batch (opening balance; IsDailyBatchClosed / DailyBatchClosedDate close it),
    /// 4 cash picked up, 5 cash added, 6 lotto cash, 7 on-delivery sale, 8 on-delivery payment, 9 Rx discrepancy.
    /// Money moves in Credit (in) and Debit (out); PaymentModeDesc names the tender (CASH, Cheque, CreditCard, DebitCard).
    /// </summary>
    public class RxPOSOpeningBalence
    {
        public string CreatedBy { get; set; }
        /// <summary>
        /// Text amount, parsed with Convert.ToDecimal by the lotto, pickup and opening writers. A
        /// non-numeric value throws.
        /// </summary>
        public string PickUpBalance { get; set; }
        public string Remark { get; set; }

        /// <summary>The ledger's Description column as the reports show it; a bill's text keeps its number as the fourth word.</summary>
        const string DescriptionText = "case l.[Description] when 1 then 'Sale Bill No ' + convert(varchar(20), l.BillNo) "
            + "when 2 then 'Returned Bill No ' + convert(varchar(20), l.BillNo) when 3 then 'Opening Bal Set' "
            + "when 4 then 'Cash Picked Up' when 5 then 'Cash Added' when 6 then 'Lotto Cash' when 7 then 'On Delivery Sale' "
            + "when 8 then 'On Delivery Payment' when 9 then 'Rx Discrepancy' else '' end + "
            + "case when isnull(l.Remark, '') = '' then '' else ' - ' + l.Remark end";

        const string LedgerDay = "convert(datetime, convert(varchar(15), l.CreatedDate, 101))";

        /// <summary>The ledger rows of the days from..to (MM/dd/yyyy), oldest first.</summary>
        public DataTable GetBatchData(string fromDate, string toDate)
        {
            // Total is Credit − Debit for each row: a 50.00 pickup shows -50.00, and a 20.00 sale
            // shows 20.00. Description reads like "Sale Bill No 1042 - note", with the remark
            // added only when one is present.
            return DB.GetData("select row_number() over(order by l.RecordID) as SNo, convert(varchar(10), l.CreatedDate, 101) as [Date], "
                + "isnull(u.Username, '') as RPH, " + DescriptionText + " as [Description], "
                + "convert(decimal(18,2), isnull(l.Debit, 0)) as Debit, convert(decimal(18,2), isnull(l.Credit, 0)) as Credit, "
                + "convert(decimal(18,2), isnull(l.Discount, 0)) as Discount, isnull(l.PaymentModeDesc, '') as [Pay Mode], "
                + "convert(decimal(18,2), isnull(l.Credit, 0) - isnull(l.Debit, 0)) as Total, l.CreatedDate as CreatedDate "
                + "from POS_CashLedger l left join rx_user u on u.RecordID = l.CreatedBy "
                + "where " + LedgerDay + " >= @From and " + LedgerDay + " <= @To order by l.RecordID",
                DayRange(fromDate, toDate));
        }

        /// <summary>The bill rows (sales and returns) of the days from..to, newest first; only one bill when billNo is given.</summary>
        public DataTable GetReceiptReprint(string fromDate, string toDate, string billNo)
        {
            SqlParameter[] p = DayRange(fromDate, toDate);
            string bill = "";
            // billNo must not be null; empty or blank text means every bill. A non-numeric value
            // throws at Convert.ToInt64.
            if (billNo.Trim() != "")
            {
                bill = " and l.BillNo = @BillNo";
                // Rebuilds the array so the day bounds stay at positions 0 and 1 and @BillNo is
                // added as the third parameter.
                p = new[] { p[0], p[1], new SqlParameter("@BillNo", Convert.ToInt64(billNo.Trim())) };
            }
            // Only sale (1) and return (2) rows are listed; on-delivery sales (7) and payments (8)
            // do not appear here.
            return DB.GetData("select row_number() over(order by l.RecordID desc) as SNo, convert(varchar(10), l.CreatedDate, 101) as [Date], "
                + "isnull(u.Username, '') as RPH, " + DescriptionText + " as [Description], "
                + "convert(decimal(18,2), isnull(l.Debit, 0)) as Debit, convert(decimal(18,2), isnull(l.Credit, 0)) as Credit, "
                + "isnull(l.PaymentModeDesc, '') as [Pay Mode], convert(decimal(18,2), isnull(l.Credit, 0) - isnull(l.Debit, 0)) as Total, "
                + "l.CreatedDate as createddate, isnull(l.BatchDesc, '') as batchdesc, isnull(l.ItemNo, '') as ItemNo, 'Preview' as Preview "
                + "from POS_CashLedger l left join rx_user u on u.RecordID = l.CreatedBy "
                + "where l.[Description] in (1, 2) and " + LedgerDay + " >= @From and " + LedgerDay + " <= @To" + bill
                + " order by l.RecordID desc", p);
        }

        /// <summary>One row of the batch's close-out figures between two moments (the batch's opening and closing).</summary>
        public DataTable GetEODHistoryData(string fromDate, string toDate)
        {
            // Every column is a separate scalar subquery over the same @From..@To range, and
            // between includes both ends. A line counts as Rx when its RxID is non-zero, otherwise
            // as OTC. Sales are counted by CreatedDate and returns by ModifiedDate with
            // ReturnStatus = 1, so a line sold earlier and returned inside the range counts only
            // as a return.
            return DB.GetData("select (select top 1 Name from rx_pharmacy) as Name, "
                + "(select count(*) from pos_posdetail d where isnull(d.RxID, 0) <> 0 and d.CreatedDate between @From and @To) as CountRx, "
                + "(select count(*) from pos_posdetail d where isnull(d.RxID, 0) <> 0 and d.ReturnStatus = 1 and d.ModifiedDate between @From and @To) as CountRxRet, "
                + "(select count(*) from pos_posdetail d where isnull(d.RxID, 0) = 0 and d.CreatedDate between @From and @To) as CountOTC, "
                + "(select count(*) from pos_posdetail d where isnull(d.RxID, 0) = 0 and d.ReturnStatus = 1 and d.ModifiedDate between @From and @To) as CountOTCRet, "
                + Sum("d.TotalAmount", "pos_posdetail d", "isnull(d.RxID, 0) <> 0 and d.CreatedDate between @From and @To", "TotalRxAmt")
                + Sum("d.TotalAmount", "pos_posdetail d", "isnull(d.RxID, 0) <> 0 and d.ReturnStatus = 1 and d.ModifiedDate between @From and @To", "TotalRxAmtRet")
                + Sum("d.TotalAmount", "pos_posdetail d", "isnull(d.RxID, 0) = 0 and d.CreatedDate between @From and @To", "TotalOTCAmt")
                + Sum("d.TotalAmount", "pos_posdetail d", "isnull(d.RxID, 0) = 0 and d.ReturnStatus = 1 and d.ModifiedDate between @From and @To", "TotalOTCAmtRet")
                + Ledger("Credit", "3", "TotalOpeningBalance")
                + Paid("'CASH', 'CHANGE'", "TotalCash", true)
                + Sum("d.Discount", "pos_posdetail d", "d.CreatedDate between @From and @To", "TotalDiscount")
                + Paid("'CC', 'CCReturned'", "TotalCC", true)
                + Paid("'DebitCard', 'DebitCardReturned'", "TotalDebitCard", true)
                + Paid("'CHEQUE'", "TotalCheque", false)
                + Paid("'ChargeAccount', 'ChargeAcc'", "TotalBadDebt", true)
                + Paid("'FoodStamp'", "TotalFoodStamp", false)
                + Paid("'Coupon'", "TotalCoupon", false)
                + Paid("'FSA/HRA'", "TotalFSA", false)
                + Ledger("Credit", "9", "TotalRxDis")
                + Ledger("Credit", "5", "TotalCashAdded")
                + Ledger("Debit", "4", "TotalCashPickedup")
                + Ledger("Debit", "6", "TotalLottoCash")
                + Paid("'CC-Visa', 'CC-Master', 'CC-Maestro', 'CC-AmericanExpress', 'CC-Other'", "TotalTerminal2", false)
                + Ledger("Credit", "7", "TotalOnDeliverySales")
                + Ledger("Credit", "8", "TotalOnDeliveryPayment").TrimEnd(',', ' '),
                MomentRange(fromDate, toDate));
        }

        /// <summary>Cash, card and cheque taken between two moments, and since the first of that month (MTD).</summary>
        public DataTable GetEODMessageData(string fromDate, string toDate)
        {
            SqlParameter[] p = MomentRange(fromDate, toDate);
            // Reads the parsed @To back to derive the month start. For example, a @To on the 17th
            // at 18:00 gives the 1st of that month at 00:00.
            DateTime to = (DateTime)p[1].Value;
            p = new[] { p[0], p[1], new SqlParameter("@MonthStart", new DateTime(to.Year, to.Month, 1)) };
            // Replace swaps only the lower bound in the MTD pieces, so they run from @MonthStart
            // to the same @To as the batch totals.
            return DB.GetData("select " + Paid("'CASH', 'CHANGE'", "TotalCash", true) + Paid("'CC', 'CCReturned'", "TotalCC", true) + Paid("'CHEQUE'", "TotalCheque", false)
                + Paid("'CASH', 'CHANGE'", "TotalMTDCash", true).Replace("@From", "@MonthStart")
                + Paid("'CC', 'CCReturned'", "TotalMTDCC", true).Replace("@From", "@MonthStart")
                + Paid("'CHEQUE'", "TotalMTDCheque", false).Replace("@From", "@MonthStart").TrimEnd(',', ' '), p);
        }

        /// <summary>Records lotto cash taken from the till (a Debit, Description 6) in the open batch.</summary>
        public bool ProcessLottoBalance(RxPOSOpeningBalence obj, string rphRecordId)
        {
            try
            {
                // Written directly rather than through AddLedger, so this row gets no
                // DailyBatchOpenDate. The amount goes into Debit.
                DB.GetData("insert into POS_CashLedger ([Description], Debit, Credit, PaymentModeDesc, Remark, RphID, CreatedBy, CreatedDate) "
                    + "values (6, @Amount, 0, 'CASH', @Remark, @RphID, @CreatedBy, getdate())",
                    new[]
                    {
                        new SqlParameter("@Amount", Convert.ToDecimal(obj.PickUpBalance)),
                        new SqlParameter("@Remark", obj.Remark ?? ""),
                        new SqlParameter("@RphID", string.IsNullOrEmpty(rphRecordId) ? (object)DBNull.Value : Convert.ToInt64(rphRecordId)),
                        new SqlParameter("@CreatedBy", string.IsNullOrEmpty(obj.CreatedBy) ? (object)DBNull.Value : Convert.ToInt64(obj.CreatedBy))
                    });
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSOpeningBalence", "ProcessLottoBalance", ex.Message, ex);
                return false;
            }
        }

        /// <summary>Records cash picked up from the till (a Debit, Description 4) in the open batch.</summary>
        public bool ProcessPickUpBalance(RxPOSOpeningBalence obj, string rphRecordId)
        {
            // Convert.ToDecimal runs before AddLedger's try, so a non-numeric PickUpBalance throws
            // to the caller instead of returning false.
            return AddLedger(4, Convert.ToDecimal(obj.PickUpBalance), 0, obj, rphRecordId, "ProcessPickUpBalance");
        }

        /// <summary>Opens the day's batch with its opening cash (a Credit, Description 3).</summary>
        public bool ProcessOpeningBalance(RxPOSOpeningBalence obj, string rphRecordId)
        {
            // The opening cash goes into Credit. Description 3 is the only value for which
            // AddLedger fills DailyBatchOpenDate.
            return AddLedger(3, 0, Convert.ToDecimal(obj.PickUpBalance), obj, rphRecordId, "ProcessOpeningBalance");
        }

        /// <summary>
        /// Takes (or, edit, changes) the payment of an on-delivery bill: pos_pos becomes paid (ondelivery 2) and
        /// the cash received is the ledger's On Delivery Payment row (Credit, Description 8) of that bill.
        /// </summary>
        public bool ProcessOnDeliveryPayment(string billNo, decimal amount, string remark, bool isEdit, string createdBy)
        {
            try
            {
                SqlParameter[] p =
                {
                    new SqlParameter("@BillNo", Convert.ToInt64(billNo)),
                    new SqlParameter("@Amount", amount),
                    new SqlParameter("@Remark", remark ?? ""),
                    new SqlParameter("@CreatedBy", string.IsNullOrEmpty(createdBy) ? (object)DBNull.Value : Convert.ToInt64(createdBy))
                };
                // The bill's header is updated first. With isEdit, every Description 8 row of the
                // bill gets the new amount; if there is none, nothing is written to the ledger.
                DB.GetData("update pos_pos set ondelivery = 2, OnDeliveryPayment = @Amount, OnDeliveryPaymentDate = getdate(), OnDeliveryRemark = @Remark where RecordID = @BillNo", p);
                if (isEdit)
                    DB.GetData("update POS_CashLedger set Credit = @Amount, Remark = @Remark, ModifiedDate = getdate() where [Description] = 8 and BillNo = @BillNo", p);
                else
                    DB.GetData("insert into POS_CashLedger ([Description], BillNo, Debit, Credit, PaymentModeDesc, Remark, CreatedBy, CreatedDate) "
                        + "values (8, @BillNo, 0, @Amount, 'CASH', @Remark, @CreatedBy, getdate())", p);
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSOpeningBalence", "ProcessOnDeliveryPayment", ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// The method argument is used only to name the caller in the error log. Empty RphID or
        /// CreatedBy values store NULL.
        /// </summary>
        static bool AddLedger(int description, decimal debit, decimal credit, RxPOSOpeningBalence obj, string rphRecordId, string method)
        {
            try
            {
                DB.GetData("insert into POS_CashLedger ([Description], Debit, Credit, PaymentModeDesc, Remark, RphID, CreatedBy, CreatedDate, DailyBatchOpenDate) "
                    + "values (@Description, @Debit, @Credit, 'CASH', @Remark, @RphID, @CreatedBy, getdate(), @OpenDate)",
                    new[]
                    {
                        new SqlParameter("@Description", description),
                        new SqlParameter("@Debit", debit),
                        new SqlParameter("@Credit", credit),
                        new SqlParameter("@Remark", obj.Remark ?? ""),
                        new SqlParameter("@RphID", string.IsNullOrEmpty(rphRecordId) ? (object)DBNull.Value : Convert.ToInt64(rphRecordId)),
                        new SqlParameter("@CreatedBy", string.IsNullOrEmpty(obj.CreatedBy) ? (object)DBNull.Value : Convert.ToInt64(obj.CreatedBy)),
                        // A batch opens at the session's date (Login's), which End of Day compares its open date with.
                        new SqlParameter("@OpenDate", description == 3 ? (object)ClsGeneral.CurrentDateTime : DBNull.Value)
                    });
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSOpeningBalence", method, ex.Message, ex);
                return false;
            }
        }

        static string Sum(string column, string table, string where, string name)
        {
            // Returns one select item ending in ", ". For example, Sum("d.Discount",
            // "pos_posdetail d", where, "TotalDiscount") gives "(select convert(decimal(18,2),
            // isnull(sum(d.Discount), 0)) from pos_posdetail d where …) as TotalDiscount, ". When
            // no rows match, the result is 0.00.
            return "(select convert(decimal(18,2), isnull(sum(" + column + "), 0)) from " + table + " where " + where + ") as " + name + ", ";
        }

        static string Ledger(string column, string description, string name)
        {
            // The description is pasted in as text, so callers pass digit strings such as "3".
            return Sum("l." + column, "POS_CashLedger l", "l.[Description] = " + description + " and l.CreatedDate between @From and @To", name);
        }

        /// <summary>Payments of the given types; with net, refunds (IsReturned = 1, or a "…Returned" type) count against them.</summary>
        static string Paid(string types, string name, bool net)
        {
            // With net, a refund is subtracted: CC 100.00 plus CCReturned 30.00 gives 70.00.
            // Without net, rows flagged IsReturned are left out and nothing is subtracted. Voided
            // payments are always excluded.
            string amount = net ? "case when isnull(p.IsReturned, 0) = 1 or p.PaymentType like '%Returned' then -p.Amount else p.Amount end" : "p.Amount";
            string returned = net ? "" : " and isnull(p.IsReturned, 0) = 0";
            return Sum(amount, "pos_payment p", "p.PaymentType in (" + types + ") and isnull(p.IsVoid, 0) = 0" + returned + " and p.CreatedDate between @From and @To", name);
        }

        /// <summary>Whole days: from's midnight to to's midnight, compared with the rows' dates.</summary>
        static SqlParameter[] DayRange(string fromDate, string toDate)
        {
            // Both bounds are midnights; they are meant to be compared with LedgerDay, not with
            // raw CreatedDate.
            return new[]
            {
                new SqlParameter("@From", SqlDbType.DateTime) { Value = ToDate(fromDate).Date },
                new SqlParameter("@To", SqlDbType.DateTime) { Value = ToDate(toDate).Date }
            };
        }

        /// <summary>The screens pass days as MM/dd/yyyy and moments as a DataRow value's text.</summary>
        static DateTime ToDate(string text)
        {
            DateTime d;
            // Tries exact MM/dd/yyyy first, and otherwise falls back to Convert.ToDateTime in the
            // current culture. Null text throws at Trim.
            if (DateTime.TryParseExact(text.Trim(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return Convert.ToDateTime(text);
        }

        static SqlParameter[] MomentRange(string fromDate, string toDate)
        {
            // Keeps the time of day, so the between tests in the close-out queries use the exact
            // opening and closing moments.
            return new[]
            {
                new SqlParameter("@From", SqlDbType.DateTime) { Value = ToDate(fromDate) },
                new SqlParameter("@To", SqlDbType.DateTime) { Value = ToDate(toDate) }
            };
        }
    }
}
