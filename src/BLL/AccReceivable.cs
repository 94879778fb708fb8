/*
 * Records charge-account payments as three linked inserts: the payment row, its cash-ledger
 * credit, and an audit row. It also builds the per-account balance list used to take a group
 * payment. Editing a group payment rewrites the payment and its ledger credit in one batch. Both
 * payment kinds go through AddPayment, which differs only in the table and the wording. Each write
 * reports success as the Result.Saved text and failure as the logged exception's message.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL
{
    /// <summary>
    /// Charge accounts (house accounts): the statement lines of each account (RX_ChargeAccTransaction, BillingID =
    /// rx_billing.RecordID) and the payments received for a group of accounts (rx_chargeaccgrouptransaction,
    /// BillingID = RX_ChargeAccountGroup.RecordID). A payment received also goes into the till's cash ledger
    /// (POS_CashLedger Description 10, RefID = the payment's RecordID) with an audit row in POS_tTransation
    /// (TransationId 14, RefID = the ledger row), which is what deleting a group payment undoes.
    /// </summary>
    public class AccReceivable
    {
        /// <summary>
        /// One row a member account of the group: its balance (debits less credits dated up to date, MM/dd/yyyy)
        /// as Balance and TotalDue, and its billing remark (Remark "View" when there is one, ViewRemark the text).
        /// </summary>
        public DataTable ChargeAccountGroupStatementForPayment(string date, string groupId)
        {
            // Sums debits less credits over the account's active lines (Status 1), counting nulls
            // as 0. The subquery appears twice, so Balance and TotalDue start equal. @Till is the
            // midnight after the given day, so TransactionDate < @Till takes in every line of that
            // day whatever its time.
            const string balance = "(select convert(decimal(18,2), isnull(sum(isnull(t.AmtDebited, 0) - isnull(t.AmtCredited, 0)), 0)) from RX_ChargeAccTransaction t "
                + "where t.BillingID = b.RecordID and t.Status = 1 and t.TransactionDate < @Till)";
            // row_number gives SNo in patient-name order. The left join keeps an account with no
            // patient row, showing its name as ''. Only active accounts (Status 1) of the group
            // are listed. An unparsable date or a non-numeric groupId throws while the parameters
            // are built, before the query runs.
            return DB.GetData("select row_number() over(order by p.PName) as SNo, isnull(p.PName, '') as [Patient Name], "
                + "isnull(b.Address, '') + ' , ' + isnull(b.City, '') + ' , ' + isnull(b.Phone, '') as Address, isnull(b.BillingType, '') as BillingType, "
                + "isnull(b.BillingType, '') as [Billing Type], " + balance + " as Balance, " + balance + " as TotalDue, "
                + "case when isnull(b.Remark, '') = '' then '' else 'View' end as Remark, isnull(b.Remark, '') as ViewRemark, b.RecordID, b.GroupID, b.PatientID "
                + "from rx_billing b left join rx_patient p on p.RecordID = b.PatientID where b.GroupID = @GroupID and b.Status = 1 order by p.PName",
                new[]
                {
                    new SqlParameter("@Till", SqlDbType.DateTime) { Value = Convert.ToDateTime(date, System.Globalization.CultureInfo.InvariantCulture).Date.AddDays(1) },
                    new SqlParameter("@GroupID", Convert.ToInt32(groupId))
                });
        }

        /// <summary>A payment received for a group (patientId "" for the whole group).</summary>
        public string AddGroupPayment(string groupId, string patientId, string particular, DateTime date, decimal amount, string remark, string routeId)
        {
            return AddPayment("rx_chargeaccgrouptransaction", groupId, patientId, particular, date, amount, remark, routeId, "Group Charge Account Payment");
        }

        /// <summary>A payment received on one charge account (a statement credit, transtype 3).</summary>
        public string AddPatientPayment(string billingId, string patientId, string particular, DateTime date, decimal amount, string remark, string routeId)
        {
            return AddPayment("RX_ChargeAccTransaction", billingId, patientId, particular, date, amount, remark, routeId, "Charge Account Payment");
        }

        /// <summary>
        /// Each insert hands its new RecordID (scope_identity) to the next: payment row, then
        /// ledger row, then audit row. The argument what names the payment kind in the ledger
        /// Remark and the audit text.
        /// </summary>
        string AddPayment(string table, string billingId, string patientId, string particular, DateTime date, decimal amount, string remark, string routeId, string what)
        {
            try
            {
                int patient;
                // The payment is stored as a credit: AmtDebited 0, AmtCredited amount, TransType
                // 3, and Status 1 so the balance query counts it. A patientId that is not a
                // number, such as "" for a whole-group payment, is stored as NULL.
                DataTable dt = DB.GetData("insert into " + table + " (BillingID, PatientID, Perticular, TransactionDate, AmtDebited, AmtCredited, Remark, RoutID, "
                    + "Status, IsReturned, TransType, CreatedBy, CreatedDate) values (@BillingID, @PatientID, @Perticular, @Date, 0, @Amount, @Remark, @RoutID, "
                    + "1, 0, 3, @CreatedBy, getdate()); select scope_identity() as RecordID",
                    new[]
                    {
                        new SqlParameter("@BillingID", Convert.ToInt32(billingId)),
                        new SqlParameter("@PatientID", int.TryParse(patientId, out patient) ? (object)patient : DBNull.Value),
                        new SqlParameter("@Perticular", particular), new SqlParameter("@Date", SqlDbType.DateTime) { Value = date },
                        new SqlParameter("@Amount", amount), new SqlParameter("@Remark", remark ?? ""), new SqlParameter("@RoutID", routeId ?? ""),
                        new SqlParameter("@CreatedBy", Convert.ToInt32(GlobalData.GlobalVariables.UserRID))
                    });
                long refId = Convert.ToInt64(dt.Rows[0]["RecordID"]);
                // Description 10 marks the ledger row as a charge-account payment, and RefID
                // points back to the payment row. The mode is the particular without its "PAYMENT
                // BY " prefix, so "PAYMENT BY CHECK" is stored as "CHECK".
                DataTable dtLedger = DB.GetData("insert into POS_CashLedger ([Description], RefID, Debit, Credit, PaymentModeDesc, Remark, RphID, CreatedBy, CreatedDate) "
                    + "values (10, @RefID, 0, @Amount, @Mode, @Remark, @RphID, @CreatedBy, getdate()); select scope_identity() as RecordID",
                    new[]
                    {
                        new SqlParameter("@RefID", refId), new SqlParameter("@Amount", amount),
                        new SqlParameter("@Mode", particular.Replace("PAYMENT BY ", "")), new SqlParameter("@Remark", what),
                        new SqlParameter("@RphID", RphID()), new SqlParameter("@CreatedBy", Convert.ToInt32(GlobalData.GlobalVariables.UserRID))
                    });
                // TransationId 14, with RefID set to the ledger row, is the audit entry. For an
                // amount of 25 its text ends "Received of Amount: 25.00".
                DB.GetData("insert into POS_tTransation (TransationId, RefID, Description, CreateDate, CreateBy, RphID) values (14, @RefID, @Description, getdate(), @CreateBy, @RphID)",
                    new[]
                    {
                        new SqlParameter("@RefID", Convert.ToInt64(dtLedger.Rows[0]["RecordID"])),
                        new SqlParameter("@Description", what + " Received of Amount: " + amount.ToString("0.00")),
                        new SqlParameter("@CreateBy", Convert.ToInt32(GlobalData.GlobalVariables.UserRID)), new SqlParameter("@RphID", RphID())
                    });
                return Utils.Result.Saved.ToString();
            }
            catch (Exception ex)
            {
                // A failure in any of the three inserts is logged, and its message is returned
                // instead of Result.Saved. Callers therefore tell success by comparing the result
                // with that text.
                Errorlog.WriteError("AccReceivable", "AddPayment", ex.Message, ex);
                return ex.Message;
            }
        }

        /// <summary>Edits a group payment (its mode, date, amount and remark) and its cash-ledger row.</summary>
        public string UpdateGroupPayment(string recordId, string particular, DateTime date, decimal amount, string remark)
        {
            try
            {
                // Both statements run in one batch. The ledger row is found by Description 10 and
                // RefID equal to the payment's RecordID, as AddPayment wrote it. It takes the new
                // amount and mode; its Remark and date stay as they were.
                DB.GetData("update rx_chargeaccgrouptransaction set Perticular = @Perticular, TransactionDate = @Date, AmtCredited = @Amount, Remark = @Remark "
                    + "where RecordID = @RecordID; update POS_CashLedger set Credit = @Amount, PaymentModeDesc = @Mode where [Description] = 10 and RefID = @RecordID",
                    new[]
                    {
                        new SqlParameter("@Perticular", particular), new SqlParameter("@Date", SqlDbType.DateTime) { Value = date },
                        new SqlParameter("@Amount", amount), new SqlParameter("@Remark", remark ?? ""),
                        new SqlParameter("@Mode", particular.Replace("PAYMENT BY ", "")), new SqlParameter("@RecordID", Convert.ToInt32(recordId))
                    });
                return Utils.Result.Saved.ToString();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("AccReceivable", "UpdateGroupPayment", ex.Message, ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Returns the logged-in pharmacist's RecordID as a long, or NULL when RPH_RecordID is
        /// empty or not a number.
        /// </summary>
        static object RphID()
        {
            long id;
            return long.TryParse(GlobalData.GlobalVariables.RPH_RecordID, out id) ? (object)id : DBNull.Value;
        }
    }
}
