/*
 * Produces the payment breakdown of a sale, either drawn on a printed receipt page or appended as
 * HTML table rows to a mail body, and checks charge-account rules before a payment or a return.
 * Both receipt methods look up the bill the same way: POS_Payment rows for the bill, or else
 * per-mode credit totals from pos_cashledger. Each row's payment type is then matched to a label,
 * and its amount is written with two decimals. getpaymentstring uses the form's in-memory paid
 * amounts instead of the database. The two charge-account checks query RX tables for each bill
 * line, show a message and return false when the chosen pay mode conflicts.
 */
using System;
using System.ComponentModel;
using System.Data;
using DrateFen.BLL;
using System.Linq;
using System.Windows.Forms;
using GlobalData;
namespace DrateFen
{
    public partial class POS_Payment : Form
    {
        /// <summary>
        /// Draws one labelled amount line per payment row of the bill, starting at vertical
        /// position y and moving down 20 per drawn line. Labels go at x 10, and amounts go through
        /// AlignAmount with 165.
        /// </summary>
        public void getReceiptpaymentstring(System.Drawing.Printing.PrintPageEventArgs e, int y, string BillNo, string IsReturned, string BatchDesc)
        {
            // An empty bill number draws nothing and leaves both y and top untouched.
            if (BillNo == "") return;
            long billId;
            int returned;
            // Both strings must parse as integers, so a null, empty or non-numeric IsReturned also
            // returns early. Only the parsed numbers, not the raw strings, are placed into the
            // queries below.
            if (!long.TryParse(BillNo, out billId) || !int.TryParse(IsReturned, out returned)) return;
            DataTable q = null;

            // The single & evaluates both comparisons. A returned bill with a batch description is
            // narrowed to that batch's payments; every other case filters on the returned flag
            // alone.
            if (BatchDesc != "" & IsReturned == "1")
            {
                // Single quotes are doubled so the description stays inside the SQL string
                // literal.
                q = BLL.DB.GetData("select * from POS_Payment where BatchDesc = '" + (BatchDesc ?? "").Replace("'", "''") + "' and  isreturned = 1 and posid =" + billId);
            }
            else
            {
                // isnull treats a missing isreturned as 0, so returned = 0 also matches rows where
                // the flag was never set.
                q = BLL.DB.GetData("select * from POS_Payment where isnull(isreturned,0) = " + returned + " and posid =" + billId);
            }



            // With no POS_Payment rows, the ledger is grouped by payment mode, and Credit values
            // are summed as money, with a null counting as 0.00. The aliases give these rows the
            // same paymenttype and amount columns that the loop reads.
            if (!(q.Rows.Count > 0))
            {
                q = BLL.DB.GetData("select distinct isnull(PaymentModeDesc,'') as 'paymenttype'," +
                 "sum(convert(money,isnull(Credit,'0.00'))) as 'amount' " +
                 " from pos_cashledger where  BillNo =" + billId + " group by isnull(PaymentModeDesc,'')");

            }

            // When neither source has rows, nothing is drawn and top keeps its earlier value.
            if (!(q.Rows.Count > 0)) return;



            string str = "";

            // Each row's type is lowered and trimmed before comparison, so "  Cash" and "CASH"
            // both match "cash". The checks are separate ifs, so a row can draw more than one line
            // if it matches more than one block. A type that matches none draws nothing and does
            // not advance y.
            foreach (DataRow dr in q.Rows)
            {
                // This test uses Contains instead of equality, so any type that includes
                // "ondelivery" anywhere is printed as a delivery amount.
                if (dr["paymenttype"].ToString().ToLower().Trim().Contains(("OnDelivery").ToLower()))
                {
                    string strLabel = "Delivery Amount :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    // decimal.Parse throws on an empty or non-numeric amount. The format rounds to
                    // two places, so 12.5 becomes "12.50" and 3.456 becomes "3.46".
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }

                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CASH").ToLower())
                {
                    string strLabel = "Cash :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }

                if (dr["paymenttype"].ToString().ToLower().Trim() == ("Terminal2").ToLower())
                {
                    string strLabel = "Terminal2 :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("T2 Credit Card").ToLower())
                {
                    string strLabel = "T2 Credit Card :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("T2 Debit Card").ToLower())
                {
                    string strLabel = "T2 Debit Card :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }


                if (dr["paymenttype"].ToString().ToLower().Trim() == ("FoodStamp").ToLower())
                {
                    string strLabel = "Food Stamp :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("Coupon").ToLower())
                {
                    string strLabel = "Coupon :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("FSA/HRA").ToLower())
                {
                    string strLabel = "FSA/HRA :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                // Every card brand below, and plain "CC", prints under the same "CreditCard :"
                // label. A bill paid by Visa and by Master therefore shows two CreditCard lines,
                // one per row.
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-AmericanExpress").ToLower())
                {
                    string strLabel = "CreditCard :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Visa").ToLower())
                {
                    string strLabel = "CreditCard :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Master").ToLower())
                {
                    string strLabel = "CreditCard :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Maestro").ToLower())
                {
                    string strLabel = "CreditCard :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Other").ToLower())
                {
                    string strLabel = "CreditCard :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC").ToLower())
                {
                    string strLabel = "CreditCard :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }

                if (dr["paymenttype"].ToString().ToLower().Trim() == ("DebitCard").ToLower())
                {
                    string strLabel = "DebitCard :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CHEQUE").ToLower())
                {
                    string strLabel = "Cheque :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("ChargeAcc").ToLower())
                {
                    string strLabel = "ChargeAcc :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }
                if (dr["paymenttype"].ToString().ToLower().Trim() == ("CHANGE").ToLower())
                {
                    string strLabel = "Change :";
                    this.drawStringDoc(e, strLabel, 10, y);
                    // Change is stripped of its minus sign before parsing, so a stored -3.25
                    // prints as 3.25.
                    str = String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Replace("-", "").Trim()));
                    this.AlignAmount(e, str, 165, y);
                    y += 20;
                }

                // top follows y after every row, so it always holds the position just below the
                // last line drawn.
                top = y;
            }


            top = y;
        }

        /// <summary>
        /// Appends bold HTML rows built from the form's current paid amounts, with no database
        /// lookup. The rows come in a fixed order: cash, terminal, delivery, coupon, food stamp,
        /// FSA, card, debit, cheque, charge account, then change. Only amounts greater than zero
        /// produce a row.
        /// </summary>
        public void getpaymentstring(ref string MailText)
        {
            if (CashPaid > 0)
            {
                MailText += "<tr>" +
                "<td><b>Cash :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(CashPaid.ToString().Trim())) + "</td>" +
                "</tr>";

            }
            if (Terminal2Paid > 0)
            {
                MailText += "<tr>" +
                "<td><b>Terminal2 :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(Terminal2Paid.ToString().Trim())) + "</td>" +
                "</tr>";

            }
            if (OnDeliveryPaid > 0)
            {
                MailText += "<tr>" +
                "<td><b>Delivery Amount :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(OnDeliveryPaid.ToString().Trim())) + "</td>" +
                "</tr>";

            }

            if (Coupon > 0)
            {
                MailText += "<tr>" +
                "<td><b>Coupon :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(Coupon.ToString().Trim())) + "</td>" +
                "</tr>";

            }

            if (FoodStamp > 0)
            {
                MailText += "<tr>" +
                "<td><b>Food Stamp :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(FoodStamp.ToString().Trim())) + "</td>" +
                "</tr>";

            }

            if (FSA > 0)
            {
                MailText += "<tr>" +
                "<td><b>FSA/HRA :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(FSA.ToString().Trim())) + "</td>" +
                "</tr>";

            }
            // All credit card payments are held in one total here, so at most one Credit Card row
            // is written. The database-driven methods can write one row per card brand.
            if (CreditCardPaid > 0)
            {
                MailText += "<tr>" +
                "<td><b>Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(CreditCardPaid.ToString().Trim())) + "</td>" +
                "</tr>";

            }
            if (DebitCardPaid > 0)
            {
                MailText += "<tr>" +
                "<td><b>Debit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(DebitCardPaid.ToString().Trim())) + "</td>" +
                "</tr>";

            }
            if (ChequePaid > 0)
            {
                MailText += "<tr>" +
                "<td><b>Cheque :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(ChequePaid.ToString().Trim())) + "</td>" +
                "</tr>";

            }
            if (ChargeAccPaid > 0)
            {
                MailText += "<tr>" +
                "<td><b>ChargeAcc :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(ChargeAccPaid.ToString().Trim())) + "</td>" +
                "</tr>";

            }
            // A negative Balance is change owed to the customer. The sign is removed, so -1.5 is
            // written as 1.50.
            if (Balance < 0)
            {
                MailText += "<tr>" +
                "<td><b>Change :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(Balance.ToString().Replace("-", ""))) + "</td>" +
                "</tr>";

            }

        }
        /// <summary>
        /// Mail counterpart of the printing method. It uses the same early returns and the same
        /// two-source lookup, but appends &lt;tr&gt; rows to MailText instead of drawing.
        /// </summary>
        public void getReceiptpaymentstring(ref string MailText, string BillNo, string IsReturned, string BatchDesc)
        {
            // Empty bill numbers leave MailText unchanged.
            if (BillNo == "") return;
            long billId;
            int returned;
            // Non-numeric bill numbers or returned flags leave MailText unchanged as well.
            if (!long.TryParse(BillNo, out billId) || !int.TryParse(IsReturned, out returned)) return;
            DataTable q = null;

            // The batch filter applies only to returned bills that have a description, as in the
            // printing method.
            if (BatchDesc != "" & IsReturned == "1")
            {
                q = BLL.DB.GetData("select * from POS_Payment where BatchDesc = '" + (BatchDesc ?? "").Replace("'", "''") + "' and  isreturned = 1 and posid =" + billId);
            }
            else
            {
                q = BLL.DB.GetData("select * from POS_Payment where isnull(isreturned,0) = " + returned + " and posid =" + billId);
            }

            // The ledger fallback uses the same paymenttype and amount aliases, so both sources
            // feed the loop identically.
            if (!(q.Rows.Count > 0))
            {
                q = BLL.DB.GetData("select distinct isnull(PaymentModeDesc,'') as 'paymenttype'," +
                 "sum(convert(money,isnull(Credit,'0.00'))) as 'amount' " +
                 " from pos_cashledger where  BillNo =" + billId + " group by isnull(PaymentModeDesc,'')");

            }
            // No payment data from either source means no rows are appended.
            if (!(q.Rows.Count > 0)) return;

            string str = "";

            // Unlike the printing method, these checks form an else-if chain, so each payment row
            // appends at most one table row. Rows whose type matches no branch add nothing.
            foreach (DataRow dr in q.Rows)
            {
                // Because this substring test comes first, a type containing "ondelivery" never
                // reaches the later branches. It is also the only label written without bold tags.
                if (dr["paymenttype"].ToString().ToLower().Trim().Contains(("OnDelivery").ToLower()))
                {
                    MailText += "<tr>" +
                        "<td>Delivery Amount :</td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";

                }

                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CASH").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Cash :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";

                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("Terminal2").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Terminal2 :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("T2 Credit Card").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>T2 Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("T2 Debit Card").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>T2 Debit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("FoodStamp").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Food Stamp :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("Coupon").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Coupon :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("FSA/HRA").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>FSA/HRA :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }

                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Master").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Maestro").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Other").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-Visa").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CC-AmericanExpress").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Credit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("DebitCard").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Debit Card :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CHEQUE").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>Cheque :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("ChargeAcc").ToLower())
                {
                    MailText += "<tr>" +
                        "<td><b>ChargeAcc :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }
                else if (dr["paymenttype"].ToString().ToLower().Trim() == ("CHANGE").ToLower())
                {
                    // The Change amount is parsed directly from the stored value, without the
                    // minus-sign removal that the printing method applies.
                    MailText += "<tr>" +
                        "<td><b>Change :</b></td><td>" + String.Format("{0:0.00}", decimal.Parse(dr["amount"].ToString().Trim())) + "</td>" +
                        "</tr>";
                }

            }
        }

        /// <summary>
        /// Decides whether the current bill may be paid with PayType. It first refuses any mode
        /// that ValidatePayMode rejects once spaces are removed. It then looks for charge-account
        /// transactions on the bill's prescription lines. If any exist, the user must agree to
        /// remove them, or the method returns false.
        /// </summary>
        private bool checkchargeacc(string PayType)
        {
            if (!ValidatePayMode(PayType.Replace(" ", "").Trim())) return false;

            DataTable q;
            // t starts true and only turns false when a line has a charge transaction. A bill with
            // no such lines returns true without any prompt.
            bool t = true;
            foreach (DrateFen.BLL.POS.POSChild c in obj_Parent.PosChilds)
            {
                // IsNumeric on the parent form returns the string "1" for numeric values. Lines
                // whose RxID is not numeric are never queried.
                if (obj_Parent.IsNumeric(c.RxID) == "1")
                {
                    q = DrateFen.BLL.DB.GetData("Select rxid from RX_ChargeAccTransaction where rxid = " + c.RxID);
                    // The loop keeps going after a hit, but one match is enough to require
                    // confirmation.
                    if (q.Rows.Count > 0) { t = false; }
                }
            }

            if (!t)
            {
                // Answering No leaves t false, so the caller gets false and nothing is deleted.
                if (Validation.v.MsgBoxWarningYesNo("This Bill have some Rx#, that is for 'ChargeAccount' payment.\r\n\r\n"
                    + " if you want to pay using '" + PayType + "' mode, it would \r\neliminate Rx# from customer's 'ChargeAccountStatment' "
                    + "\r\n\r\n Continue ? ") == DialogResult.Yes)

                {

                    // The delete runs for every numeric RxID on the bill, not only the ones found
                    // above. Lines without transactions simply remove nothing.
                    foreach (DrateFen.BLL.POS.POSChild c in obj_Parent.PosChilds)
                    {
                        if (obj_Parent.IsNumeric(c.RxID) == "1")
                        {
                            DrateFen.BLL.DB.GetData("delete from RX_ChargeAccTransaction where rxid = " + c.RxID);
                        }
                    }
                    // After deletion the pay mode is accepted.
                    t = true;
                }
            }

            return t;
        }

        /// <summary>
        /// Checks a return before it is processed. Each selected grid line that was originally
        /// settled on charge account must be returned through "ChargeAccount", and lines that were
        /// not must use another mode. The comparison with "ChargeAccount" is exact and
        /// case-sensitive.
        /// </summary>
        public bool checkchargeaccReturnItemCase(string PayType, DataGridView DGV)
        {
            DataTable q = null, w;
            DataRow dr;

            String Rid = "";
            // Returns false at the first conflicting line, after showing a message. Lines after
            // that one are not checked.
            foreach (DataGridViewRow dgvr in DGV.Rows)
            {
                // The Select cell's formatted value is cast to bool, and unselected lines are
                // skipped.
                if (!(((bool)dgvr.Cells["Select"].FormattedValue))) continue;

                Rid = dgvr.Cells["PosDetailRecordId"].Value.ToString();

                // The grid's PosDetailRecordId is used to reload the sale line. A record ID with
                // no matching row is skipped rather than rejected.
                q = BLL.DB.GetData("select * from pos_posdetail where RecordID = " + Rid);
                if (!(q.Rows.Count > 0))
                {
                    continue;
                }

                dr = q.Rows[0];

                // The && skips the Int64 conversion when IsNumeric rejects the value. Only an rxid
                // above zero takes the prescription path; other lines fall to the rxuniqueid check
                // below.
                if (ClsGeneral.IsNumeric(dr["rxid"].ToString()) && Convert.ToInt64(dr["rxid"].ToString()) > 0)
                {
                    //check rx 
                    w = BLL.DB.GetData("Select * from RX_ChargeAccTransaction where isnull(isreturned,0) = 0 and isnull(transtype,0) in (1,0)  and rxid = " + dr["rxid"].ToString());
                    // Only charge transactions that are not returned, with transtype 0, 1 or null,
                    // mark the prescription as charged.
                    if (w.Rows.Count > 0)
                    {
                        //It was charge account
                        q = BLL.DB.GetData("Select * from rx_process where recordid = " + dr["rxid"].ToString());
                        // When the process record exists, its rxprintid is shown in the message,
                        // and any mode other than ChargeAccount is refused.
                        if (q.Rows.Count > 0)
                        {
                            if (PayType != "ChargeAccount")
                            {
                                Validation.v.MsgBox("Rx# " + q.Rows[0]["rxprintid"].ToString() + " is invalid, for '" + PayType + "' Return. \r\n\r\n" +
                                               " Since it was paid under 'Charge Account' !! \r\n\r\n" +
                                               " Please use 'Charge Account' payment mode");
                                // Focus moves to the charge-account amount box and its text is
                                // selected before the method reports failure.
                                txtChargeAccAmt.Focus(); txtChargeAccAmt.SelectAll();
                                return false;
                            }
                        }
                        else
                        {
                            // When a charge transaction exists but no process record is found,
                            // only ChargeAccount is refused, and the message shows the raw rxid.
                            if (PayType == "ChargeAccount")
                            {
                                Validation.v.MsgBox("Rx# " + dr["rxid"].ToString() + " is invalid, for '" + PayType + "' Return. \r\n\r\n" +
                                               " Since it was paid under 'Non-Charge Account' !! \r\n\r\n" +
                                               " Please use any 'Non-Charge Account' payment mode");
                                txtChargeAccAmt.Focus(); txtChargeAccAmt.SelectAll();
                                return false;
                            }
                        }

                    }
                    else
                    {
                        //It was not a charge account

                        if (PayType == "ChargeAccount")
                        {
                            // For a prescription with no open charge transaction, a ChargeAccount
                            // return is refused only if its process record is found. Without one,
                            // the line passes.
                            q = BLL.DB.GetData("Select * from rx_process where recordid = " + dr["rxid"].ToString());
                            if (q.Rows.Count > 0)
                            {
                                Validation.v.MsgBox("Rx# " + q.Rows[0]["rxprintid"].ToString() + " is invalid, for '" + PayType + "' Return. \r\n\r\n" +
                                               " Since it was paid under 'Non-Charge Account' !! \r\n\r\n" +
                                               " Please use any 'Non-Charge Account' payment mode");
                                txtChargeAccAmt.Focus(); txtChargeAccAmt.SelectAll();
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // Lines without an Rx ID are checked through rxuniqueid against the octid
                    // column. Lines with neither value pass unchecked.
                    if (!string.IsNullOrEmpty(dr["rxuniqueid"].ToString()))
                    {
                        // This lookup has no isreturned or transtype filter, so any matching
                        // transaction counts as a charge-account sale.
                        w = BLL.DB.GetData("Select * from RX_ChargeAccTransaction where octid = '" + dr["rxuniqueid"].ToString().Replace("'", "''") + "'");
                        if (w.Rows.Count > 0)
                        {

                            if (PayType != "ChargeAccount")
                            {

                                // The item description, not an Rx number, names the line in the
                                // message.
                                Validation.v.MsgBox("Item '" + dr["Description"].ToString() + "' is invalid, for '" + PayType + "' Return. \r\n\r\n" +
                                               " Since it was paid under 'Charge Account' !! \r\n\r\n" +
                                               " Please use 'Charge Account' payment mode");
                                txtChargeAccAmt.Focus(); txtChargeAccAmt.SelectAll();
                                return false;
                            }
                        }
                        else
                        {

                            if (PayType == "ChargeAccount")
                            {

                                Validation.v.MsgBox("Item '" + dr["Description"].ToString() + "' is invalid, for '" + PayType + "' Return. \r\n\r\n" +
                                               " Since it was paid under 'Non-Charge Account' !! \r\n\r\n" +
                                               " Please use any 'Non-Charge Account' payment mode");
                                txtChargeAccAmt.Focus(); txtChargeAccAmt.SelectAll();
                                return false;
                            }
                        }
                    }
                }
            }

            // Reached when no selected line conflicts, including when no line is selected at all.
            return true;

        }
    }
}
