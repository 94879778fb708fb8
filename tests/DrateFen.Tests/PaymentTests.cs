/*
 * Drives the sale-screen payment dialog and the charge-account payment screens through their real
 * controls, then checks what they wrote to the database. Bill builds a parent with its lines, and
 * Open shows the dialog modelessly. Tender, Pay and Click raise grid-cell and button events
 * through reflection, as a user's clicks would. Dialogs runs each action under a 50 ms UI timer
 * that answers message boxes, closes change popups and print previews, and can hand a
 * PatientPayment popup to a fill callback. The constructor logs in as ADMIN and opens a
 * cash-ledger batch row for every test, and Dispose puts the two user globals back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>
    /// The payment dialog (POS_Payment) for bills built as the sale screen builds them, and the charge-account
    /// payment screens, against the database and PC-Charge stand-ins.
    /// </summary>
    public partial class PaymentTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the user values found
        /// before the test. xUnit builds a new instance for each test, so each Dispose restores
        /// what that test found.
        /// </summary>
        readonly string userId = GlobalVariables.UserId, userRid = GlobalVariables.UserRID;

        public PaymentTests()
        {
            GlobalVariables.UserId = "ADMIN";
            // Bill later passes this value to Convert.ToInt32 for CreatedBy and ModifiedBy, so it
            // has to be a numeric string.
            GlobalVariables.UserRID = CardProcessTests.CardUser();
            // The settings row is inserted only when the table is empty, with both signature-pad
            // flags off. An existing row is left as it is.
            if (DB.GetData("select * from RX_Miscellaneous").Rows.Count == 0)
                DB.GetData("insert into RX_Miscellaneous (IsCCSigPadDisplay, IsDebitSigPadDisplay) values (0, 0)");
            // Payments are taken only while the day's batch is open.
            DB.GetData("insert into POS_CashLedger ([Description], Credit, DailyBatchOpenDate, IsDailyBatchClosed, CreatedDate) values (3, 100, getdate(), 0, getdate())");
        }

        public void Dispose()
        {
            GlobalVariables.UserId = userId;
            GlobalVariables.UserRID = userRid;
        }

        /// <summary>A bill of OTC lines, as RxPOSForm's GetPosData fills POSParent/POSChild.</summary>
        static POSParent Bill(params decimal[] prices)
        {
            // No discount or tax is applied, so SubTotal and AmountToCollect are both the plain
            // sum. For example, Bill(12.50m, 7.50m) gives 20.00 for each.
            POSParent bill = new POSParent { SubTotal = prices.Sum(), AmountToCollect = prices.Sum(), CreatedBy = Convert.ToInt32(GlobalVariables.UserRID), ModifiedBy = Convert.ToInt32(GlobalVariables.UserRID) };
            // Each line's RxID is "OTC" plus the first 8 hex digits of a new GUID, so lines never
            // collide across tests. ChargeAccountPutsTheBillOnTheAccount matches these ids against
            // OCTID. Qty is 1, so UnitPrice and TotalAmount are the same price.
            bill.PosChilds = prices.Select(p => new POSChild { RxID = "OTC" + Guid.NewGuid().ToString("N").Substring(0, 8), Description = "ITEM " + p, Qty = 1, UnitPrice = p, TotalAmount = p, OTCRecordID = "0" }).ToArray();
            return bill;
        }

        static POS_Payment Open(POSParent bill, Action<POS_Payment> setup = null)
        {
            // The bill and then any setup flags (IsCoupon, IsReturnedTransaction and so on) are
            // set before Show. They are therefore in place when the form's Load event runs.
            POS_Payment pay = new POS_Payment { obj_Parent = bill };
            setup?.Invoke(pay);
            // Show is modeless and returns at once, leaving the form open for the test to drive.
            pay.Show();
            return pay;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searching all children finds controls nested in panels and tabs. Single throws when
            // the name is missing or appears twice, so a renamed control fails the test at this
            // point.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Form form, string button)
        {
            // Invoking the protected OnClick raises Click directly. PerformClick, by contrast,
            // does nothing when the button cannot be selected.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(form, button), new object[] { EventArgs.Empty });
        }

        /// <summary>Picks a tender by clicking its row of the tender grid.</summary>
        static void Tender(Form pay, string type)
        {
            DataGridView grid = Find<DataGridView>(pay, "dgvDisplayPrint1");
            // Single throws unless exactly one row of the tender grid has this Type. A test
            // therefore fails here if the tender is not listed.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Type"].Value.ToString() == type).Index;
            // Raises CellClick on column 1 of that row with the same event args a mouse click
            // gives. Whatever tender switch the dialog's handler performs then runs.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        static void Pay(Form pay, string type, string box, string amount, string button)
        {
            // The tender is picked first and the amount typed after it. Picking a tender prefills
            // its amount box (the coupon and F-key tests assert this), so typing afterwards
            // overwrites the prefill.
            Tender(pay, type);
            Find<TextBox>(pay, box).Text = amount;
            Click(pay, button);
        }

        /// <summary>Runs the action answering message boxes (answer), closing the change popup and print previews,
        /// and handing any PatientPayment popup to fill; returns the texts shown.</summary>
        /// <summary>The documents of the print previews Dialogs closed.</summary>
        static readonly List<System.Drawing.Printing.PrintDocument> Previewed = new List<System.Drawing.Printing.PrintDocument>();

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread through the message loop. MessageBox and
        /// ShowDialog run their own nested loop while action is blocked inside them, so the tick
        /// can still find and close those forms. Without it, the first modal box would hang the
        /// test.
        /// </summary>
        static List<string> Dialogs(Action action, DialogResult answer = DialogResult.OK, Action<Form> fill = null)
        {
            List<string> texts = new List<string>();
            // Holds popups already handed to fill, plus closed previews. This lets fill run once
            // per popup and lets each one be disposed after the action.
            HashSet<Form> filled = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Takes a snapshot with ToList because closing a form changes
                // Application.OpenForms during the loop. Message boxes are matched by type name
                // and their text read from the msgbox_text field, with the window title as
                // fallback. Setting DialogResult ends their ShowDialog with that answer. A
                // ChangePopUp contributes its label text, for example "Change Due = 5.00".
                // filled.Add returns false on later ticks, so fill is posted once, through
                // BeginInvoke, to run after this tick returns.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                        f.DialogResult = answer;
                    }
                    else if (f is ChangePopUp) { texts.Add(((ChangePopUp)f).label1.Text); f.Close(); }
                    else if (f is PrintPreviewDialog) { texts.Add("preview"); Previewed.Add(((PrintPreviewDialog)f).Document); filled.Add(f); f.Close(); }
                    else if (f is PatientPayment && fill != null && filled.Add(f)) f.BeginInvoke(fill, f);
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when the action throws. Otherwise it would
            // keep answering dialogs in later tests.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Popups shown modally are hidden, not disposed, on close; their finalizers would otherwise run at unload.
            foreach (Form f in filled) f.Dispose();
            // Texts come back in the order the forms were found, one tick apart. Tests compare
            // whole lists, so the order matters.
            return texts;
        }

        static DataTable Payments(string bill)
        {
            // IsReturned is read through isnull as 0 when unset. Ordering by RecordID gives insert
            // order, which the Rows strings and rows.Rows[0] checks depend on.
            return DB.GetData("select PaymentType, Amount, isnull(IsReturned, 0) as IsReturned, CheckNo from pos_payment where POSID = @Bill order by RecordID", new[] { new SqlParameter("@Bill", Convert.ToInt32(bill)) });
        }

        static string Rows(DataTable dt)
        {
            // Joins "type=amount" pairs with ";" and two decimals. For example, rows CASH 25 and
            // CHANGE -5 give "CASH=25.00;CHANGE=-5.00", and an empty table gives "".
            return string.Join(";", dt.Rows.Cast<DataRow>().Select(r => r["PaymentType"] + "=" + Convert.ToDecimal(r["Amount"]).ToString("0.00")));
        }

        [Fact]
        public void CashWithChangeSavesTheBillAndShowsTheChange()
        {
            POS_Payment pay = Open(Bill(12.50m, 7.50m));
            List<string> shown = Dialogs(() => Pay(pay, "Cash", "txtCashAmount", "25", "button16"));
            Assert.Equal(new[] { "Change Due = 5.00" }, shown);
            Assert.Equal(1, pay.IspaymentMaid);
            // For a bill of 12.50 + 7.50 = 20 with 25 tendered, CASH keeps the full 25 and a
            // CHANGE row of -5 brings the net to 20. That matches the 5.00 popup and the 20.00
            // left in AmountToCollect.
            Assert.Equal("CASH=25.00;CHANGE=-5.00", Rows(Payments(pay.BillNumber)));
            Assert.Equal("20.00", DB.GetDataField("select AmountToCollect from pos_pos where RecordID = " + pay.BillNumber, "AmountToCollect", 0));
            // One detail row is expected per bill line, so two rows for the two prices.
            Assert.Equal(2, DB.GetData("select * from pos_posdetail where PosID = " + pay.BillNumber).Rows.Count);
            Assert.Equal("1", DB.GetDataField("select [Description] from POS_CashLedger where BillNo = " + pay.BillNumber, "Description", 0));
        }

        [Fact]
        public void ChequeNeedsItsNumberAndASplitTenderStaysOpenUntilPaid()
        {
            POS_Payment pay = Open(Bill(20m));
            // Amount alone, with no cheque number or bank, is refused before anything is paid.
            Assert.Equal(new[] { "INVALID CHEQUE NO..!!" }, Dialogs(() => Pay(pay, "Cheque", "txtCheckAmount", "8", "btnChkOK")));
            Tender(pay, "Cheque");
            Find<TextBox>(pay, "txtCheckAmount").Text = "8";
            Find<TextBox>(pay, "txtCheckNo").Text = "1001";
            Find<TextBox>(pay, "txtBank").Text = "CITY BANK";
            // An empty list means a partial cheque shows no message and no popup. The bill stays
            // open, as the next two asserts check.
            Assert.Empty(Dialogs(() => Click(pay, "btnChkOK")));
            Assert.Equal(0, pay.IspaymentMaid);
            // The label reads 20 - 8 = 12, in the dialog's "$ 0.00" form.
            Assert.Equal("$ 12.00", Find<Label>(pay, "lblRemaining").Text);
            // Exactly the remaining 12 in cash raises no change popup, unlike the cash test, so
            // this Dialogs call also returns nothing.
            Assert.Empty(Dialogs(() => Pay(pay, "Cash", "txtCashAmount", "12", "button16")));
            Assert.Equal(1, pay.IspaymentMaid);
            DataTable rows = Payments(pay.BillNumber);
            Assert.Equal("CHEQUE=8.00;CASH=12.00", Rows(rows));
            // The cheque is the first row by RecordID, and its number is kept in CheckNo.
            Assert.Equal("1001", rows.Rows[0]["CheckNo"]);
        }

        [Fact]
        public void CouponAndFoodStampAreSavedWhenTheBillIsPaid()
        {
            // Coupon and food-stamp tenders are offered only when these flags are set in setup,
            // which runs before Show.
            POS_Payment pay = Open(Bill(20m), p => { p.IsCoupon = true; p.IsFoodStamp = true; });
            Dialogs(() => Pay(pay, "Coupon", "txtCashAmount", "5", "button16"));
            // After the coupon and the food stamp, 20 - 5 - 5 = 10 remains.
            Dialogs(() => Pay(pay, "Food Stamp", "txtCashAmount", "5", "button16"));
            // Resetting the food stamp leaves the coupon paid: 15.00 remains, and the next tender starts from it.
            Tender(pay, "Food Stamp");
            Click(pay, "btnFSReset");
            // Only the food stamp is undone, so the label reads 20 - 5 = 15.
            Assert.Equal("$ 15.00", Find<Label>(pay, "lblRemaining").Text);
            Tender(pay, "Cheque");
            Assert.Equal("15.00", Find<TextBox>(pay, "txtCheckAmount").Text);
            Dialogs(() => Pay(pay, "Food Stamp", "txtCashAmount", "5", "button16"));
            // Two food stamps and a coupon have been tendered, yet pos_payment has no rows for the
            // bill until it is fully paid.
            Assert.Empty(Payments(pay.BillNumber).Rows);
            Dialogs(() => Pay(pay, "Cash", "txtCashAmount", "10", "button16"));
            Assert.Equal(1, pay.IspaymentMaid);
            // The first food stamp was reset and is not saved. Only the second appears, after the
            // coupon and before the 10 in cash that completes the bill.
            Assert.Equal("Coupon=5.00;FoodStamp=5.00;CASH=10.00", Rows(Payments(pay.BillNumber)));
        }

        /// <summary>
        /// Inserts a patient and a billing row for a charge account and returns the billing
        /// RecordID as a string. The name must hold a comma, or Split(',')[1] throws. "LAST, FIRST"
        /// gives LName "LAST" and FName "FIRST". scope_identity in the same batch returns the id of
        /// each insert.
        /// </summary>
        static string ChargeAccount(string name, int groupId = 0)
        {
            // Named as the pharmacy program keeps a patient: PName "LAST, FIRST" beside LName and FName (the account search matches these).
            long patient = Convert.ToInt64(DB.GetData("insert into rx_patient (PName, LName, FName, ChargeAccount, Status) values (@Name, @Last, @First, 1, 1); select scope_identity() as id",
                new[] { new SqlParameter("@Name", name), new SqlParameter("@Last", name.Split(',')[0].Trim()), new SqlParameter("@First", name.Split(',')[1].Trim()) }).Rows[0]["id"]);
            return DB.GetData("insert into rx_billing (PatientID, PName, Address, City, GroupID, Status) values (@Patient, @Name, '1 MAIN ST', 'TOWN', @Group, 1); select scope_identity() as id",
                new[] { new SqlParameter("@Patient", patient), new SqlParameter("@Name", name), new SqlParameter("@Group", groupId) }).Rows[0]["id"].ToString();
        }

        [Fact]
        public void ChargeAccountPutsTheBillOnTheAccount()
        {
            string billing = ChargeAccount("ACCOUNT, ANNA");
            POSParent bill = Bill(15m, 5m);
            POS_Payment pay = Open(bill);
            Tender(pay, "ChargeAccount");
            // Writes the billing id straight into the search box's Tag, skipping the account
            // search. The search itself is driven in
            // ChargeAccountTenderFindsTheSeededAccountHolderByName.
            pay.Controls.Find("txtPatient", true).Single().Tag = billing;
            Assert.Empty(Dialogs(() => Click(pay, "btnchargeAccOK")));
            Assert.Equal(1, pay.IspaymentMaid);
            Assert.Equal("ChargeAcc=20.00", Rows(Payments(pay.BillNumber)));
            DataTable lines = DB.GetData("select OCTID, AmtDebited, BillNo from RX_ChargeAccTransaction where BillingID = " + billing + " order by RecordID");
            // One transaction row is expected per bill line, in line order, with OCTID holding
            // that line's RxID.
            Assert.Equal(bill.PosChilds.Select(c => c.RxID), lines.Rows.Cast<DataRow>().Select(r => r["OCTID"].ToString()));
            Assert.Equal(pay.BillNumber, lines.Rows[0]["BillNo"].ToString());
        }

        [Fact]
        public void ChargeAccountTenderFindsTheSeededAccountHolderByName()
        {
            // The account search lists through the query Login sets; the seeded sample patients: DOE, JANE has a charge account, ROE, RICHARD none.
            using (Login login = new Login())
                typeof(Login).GetMethod("LoadChargeAccPatient", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
            // The bill totals 12.50 + 7.25 = 19.75, which is the amount the charge row must carry.
            POS_Payment pay = Open(Bill(12.50m, 7.25m));
            Tender(pay, "ChargeAccount");
            Controls.SearchCombo patient = Find<Controls.SearchCombo>(pay, "txtPatient");
            DataGridView found = Find<DataGridView>(pay, "DGVPatient");
            patient.TextBox1.Text = "ROE";
            Assert.Empty(found.Rows);
            // A prefix of "LAST, FIRST" matches PName. Exactly one row is expected.
            patient.TextBox1.Text = "DOE, JA";
            Assert.Equal(new[] { "DOE, JANE" }, found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PName"].Value.ToString()));
            // Clicking cell (0, 0) of the result grid selects that patient into the search box.
            // The box's GetID is compared with the billing RecordID below.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(found, new object[] { new DataGridViewCellEventArgs(0, 0) });
            Assert.Empty(Dialogs(() => Click(pay, "btnchargeAccOK")));
            Assert.Equal(1, pay.IspaymentMaid);
            Assert.Equal("ChargeAcc=19.75", Rows(Payments(pay.BillNumber)));
            // The selected id is the patient's rx_billing RecordID, not the rx_patient RecordID.
            Assert.Equal(patient.GetID, DB.GetDataField("select b.RecordID from rx_billing b join rx_patient p on p.RecordID = b.PatientID where p.PName = 'DOE, JANE'", "RecordID", 0));
        }

        [Fact]
        public void ChargeAccountIsRefusedAfterCashAndClosingUndoesThePartPaidBill()
        {
            POS_Payment pay = Open(Bill(20m));
            Dialogs(() => Pay(pay, "Cash", "txtCashAmount", "5", "button16"));
            // BillNumber is read after the partial cash payment, when the bill row already exists.
            // The asserts below check that closing removes it.
            string bill = pay.BillNumber;
            Tender(pay, "ChargeAccount");
            pay.Controls.Find("txtPatient", true).Single().Tag = ChargeAccount("MIXED, MAX");
            // With 5 already paid in cash, the charge-account tender shows this refusal.
            // Assert.Contains allows other texts around it.
            Assert.Contains("'CHARGE ACCOUNT' TRANSACTION IS NOT ALLOWED WITH 'CASH'", Dialogs(() => Click(pay, "btnchargeAccOK")));
            // Answering Yes to the single "TRANSACTION HAS NOT BEEN COMPLETED" question confirms
            // the close. That removes the bill, its detail rows and the cash payment.
            List<string> shown = Dialogs(() => pay.Close(), DialogResult.Yes);
            Assert.StartsWith("TRANSACTION HAS NOT BEEN COMPLETED", shown.Single());
            Assert.Empty(DB.GetData("select * from pos_pos where RecordID = " + bill).Rows);
            Assert.Empty(DB.GetData("select * from pos_posdetail where PosID = " + bill).Rows);
            Assert.Empty(Payments(bill).Rows);
        }

        /// <summary>Pays amount by Terminal2 as a Visa.</summary>
        static void Terminal2Visa(Form pay, string amount)
        {
            Tender(pay, "Terminal2");
            Find<RadioButton>(pay, "radCreditcard").Checked = true;
            // The card type is chosen by index in the combo. Index 3 yields the "CC-Visa" payment
            // type the callers assert.
            Find<ComboBox>(pay, "cmbCardtype").SelectedIndex = 3;
            Find<TextBox>(pay, "txtterminalcash").Text = amount;
            // Wrapped in Dialogs so any message the terminal tender shows is answered. The texts
            // are not checked.
            Dialogs(() => Click(pay, "button42"));
        }

        [Fact]
        public void Terminal2RecordsTheCardBrandAndTheCashTenderedBeforeIt()
        {
            POS_Payment pay = Open(Bill(30m));
            Dialogs(() => Pay(pay, "Cash", "txtCashAmount", "5", "button16"));
            // 5 in cash plus 25 by Terminal2 pays the 30 bill in full.
            Terminal2Visa(pay, "25");
            Assert.Equal(1, pay.IspaymentMaid);
            // The card row comes before the cash row in RecordID order, although the cash was
            // tendered first.
            Assert.Equal("CC-Visa=25.00;CASH=5.00", Rows(Payments(pay.BillNumber)));
        }

        [Fact]
        public void ClosingUndoesAPartTerminal2Payment()
        {
            POS_Payment pay = Open(Bill(20m));
            Terminal2Visa(pay, "3");
            string bill = pay.BillNumber;
            // A part Terminal2 payment is written at once, before the bill is paid.
            Assert.Equal("CC-Visa=3.00", Rows(Payments(bill)));
            Dialogs(() => pay.Close(), DialogResult.Yes);
            Assert.Empty(Payments(bill).Rows);
        }

        [Fact]
        public void FKeyTendersPrefillTheUnroundedAmount()
        {
            // 8.59 is chosen because rounding to whole dollars or quarters would change it.
            POS_Payment pay = Open(Bill(8.59m));
            MethodInfo key = typeof(POS_Payment).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var tender in new[] { Tuple.Create(Keys.F3, "txtCheckAmount"), Tuple.Create(Keys.F8, "txtChargeAccAmt"), Tuple.Create(Keys.F4, "txtCCAmt") })
            {
                // 256 is WM_KEYDOWN. ProcessCmdKey is protected, so it is invoked through
                // reflection with each F key. The tender that key opens must show exactly 8.59 in
                // its amount box.
                key.Invoke(pay, new object[] { Message.Create(IntPtr.Zero, 256, IntPtr.Zero, IntPtr.Zero), tender.Item1 });
                Assert.Equal("8.59", Find<TextBox>(pay, tender.Item2).Text);
            }
        }

        [Fact]
        public void CreditCardDeclinedByTheStandInThenApproved()
        {
            POS_Payment pay = Open(Bill(12.50m));
            // Re-picks the tender and refills every field on each run. The approved run then does
            // not depend on what the decline left in the boxes.
            Action swipe = () =>
            {
                Tender(pay, "Credit Card");
                Find<TextBox>(pay, "txtCard").Text = "4111111111111111";
                Find<TextBox>(pay, "txtExpDate").Text = "1240";
                Find<TextBox>(pay, "txtCCName").Text = "JOHN DOE";
                Click(pay, "btnCCOk");
            };
            // The first charge is declined. The only message is "DECLINED", nothing is paid and
            // the full 12.50 remains.
            Assert.Equal(new[] { "DECLINED" }, Dialogs(swipe));
            Assert.Equal(0, pay.IspaymentMaid);
            Assert.Equal("$ 12.50", Find<Label>(pay, "lblRemaining").Text);
            // CardProcessTests.ApproveNextCharge is called before the second swipe, which then
            // completes the bill.
            CardProcessTests.ApproveNextCharge();
            Dialogs(swipe);
            Assert.Equal(1, pay.IspaymentMaid);
            DataTable rows = DB.GetData("select PaymentType, Amount, TroutD, Card from pos_payment where POSID = " + pay.BillNumber);
            Assert.Equal("CC=12.50", Rows(rows));
            // A non-empty TroutD shows that the approved charge stored its transaction id.
            Assert.NotEqual("", rows.Rows[0]["TroutD"].ToString());
            // The card number is stored encoded. Decoding it with ClsGeneral.DecodePassword must
            // give a value ending in the entered number's last four digits.
            Assert.EndsWith("1111", ClsGeneral.DecodePassword(rows.Rows[0]["Card"].ToString()));
        }

        [Fact]
        public void RefundOfAReturnedLineIsPaidInFullAndNotByCheque()
        {
            POS_Payment sale = Open(Bill(8m, 4m));
            Dialogs(() => Pay(sale, "Cash", "txtCashAmount", "12", "button16"));
            POSParent parent = new POSParent();
            // Table 0 of GetPOSData holds the bill's lines, and they become the rows of the return
            // grid.
            DataTable lines = parent.GetPOSData(Convert.ToInt32(sale.BillNumber)).Tables[0];
            Form host = new Form();
            DataGridView returned = new DataGridView { Name = "dgvDisplayPrint" };
            host.Controls.Add(returned);
            // The host form is shown before DataSource is set, so the grid has a handle and
            // creates its rows from the table. The Select cell of row 0 can then be set.
            host.Show();
            returned.DataSource = lines;
            returned.Rows[0].Cells["Select"].Value = true;
            // Only the selected line's 8 is to be refunded, out of the 12 bill.
            parent.AmountToCollect = 8m;
            string batch = ClsGeneral.GenerateUniqueStringId();
            POS_Payment refund = Open(parent, p => { p.IsReturnedTransaction = true; p.ReturnDGV = returned; p.BatchDesc = batch; p.ReturnedBillNumber = sale.BillNumber; });
            Assert.Equal(new[] { "RETURN BILL BY CHEQUE, IS NOT ALLOWED!!" }, Dialogs(() => Pay(refund, "Cheque", "txtCheckAmount", "8", "btnChkOK")));
            // Cash of 5 against an 8 refund is refused, so a refund has to be paid in full.
            Assert.StartsWith("INVALID AMOUNT", Dialogs(() => Pay(refund, "Cash", "txtCashAmount", "5", "button16")).Single());
            Tender(refund, "Credit Card");
            Find<TextBox>(refund, "txtCard").Text = "4111111111111111";
            Find<TextBox>(refund, "txtExpDate").Text = "1240";
            // ApproveNextCharge is not called first, so the card refund is declined and the cash
            // refund below completes it.
            Assert.Equal(new[] { "DECLINED" }, Dialogs(() => Click(refund, "btnCCOk")));
            Dialogs(() => Pay(refund, "Cash", "txtCashAmount", "8", "button16"));
            Assert.Equal(1, refund.IspaymentMaid);
            // updatePOSData is called with the selected line's PosDetailRecordId, the original
            // bill, the refund amount, the dialog's PaymentMaidMode and the batch. It must return
            // true.
            Assert.True(parent.updatePOSData(returned.Rows[0].Cells["PosDetailRecordId"].Value.ToString(), sale.BillNumber, Convert.ToInt32(GlobalVariables.UserRID), 8m, refund.PaymentMaidMode, "0", batch, ""));
            // The refund is a pos_payment row on the original bill with IsReturned = 1, tagged
            // with the batch.
            DataTable rows = DB.GetData("select PaymentType, Amount, IsReturned, BatchDesc from pos_payment where POSID = " + sale.BillNumber + " and IsReturned = 1");
            Assert.Equal("CASH=8.00", Rows(rows));
            Assert.Equal(batch, rows.Rows[0]["BatchDesc"]);
            DataSet after = parent.GetPOSData(Convert.ToInt32(sale.BillNumber));
            // After the return, table 0 keeps only the line not returned and table 1 lists the
            // returned one.
            Assert.Equal(new[] { "ITEM 4" }, after.Tables[0].Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));
            Assert.Equal(new[] { "ITEM 8" }, after.Tables[1].Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));
            host.Close();
        }

        [Fact]
        public void ChargeAccPaymentTakesACashPaymentOnTheAccount()
        {
            string billing = ChargeAccount("PAYING, PAUL");
            // Seeds a debit of 30 with TransType 1, which gives the balance the form shows below.
            DB.GetData("insert into RX_ChargeAccTransaction (BillingID, Perticular, TransactionDate, AmtDebited, AmtCredited, Status, TransType) values (" + billing + ", 'New Rx# 2', getdate(), 30, 0, 1, 1)");
            // Charge Acc > Charge Acc Payment: MDIPOS.LoadForm shows the form in its panel.
            MDIPOS mdi = new MDIPOS(0);
            // MessageBoxes.Capture wraps Show so any message box raised while the MDI window loads
            // is answered.
            MessageBoxes.Capture(() => mdi.Show());
            // The menu handler is invoked with a null sender. It places the ChargeAccPayment form
            // inside panel1, where the visible one is looked up.
            typeof(MDIPOS).GetMethod("patientPaymentToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, new object[] { null, EventArgs.Empty });
            ChargeAccPayment form = Find<Panel>(mdi, "panel1").Controls.OfType<ChargeAccPayment>().Single(f => f.Visible);
            Find<ComboBox>(form, "cmbAccount").SelectedValue = Convert.ToInt32(billing);
            Assert.Equal("Balance : 30.00", Find<Label>(form, "lblBalance").Text);
            Find<TextBox>(form, "txtAmount").Text = "12.50";
            Assert.Contains("PAYMENT SAVED SUCCESSFULLY..!!", Dialogs(() => Click(form, "btnSave")));
            // A 12.50 cash payment brings the 30.00 balance to 17.50.
            Assert.Equal("Balance : 17.50", Find<Label>(form, "lblBalance").Text);
            // The payment is a TransType 3 row described as "PAYMENT BY CASH".
            Assert.Equal("PAYMENT BY CASH", DB.GetDataField("select Perticular from RX_ChargeAccTransaction where BillingID = " + billing + " and TransType = 3", "Perticular", 0));
            form.Close();
            mdi.Hide();
        }

        [Fact]
        public void GroupPaymentStatementPayEditDeleteAndPrint()
        {
            // Creates a group of its own, and 362 puts the new billing account in it, so the
            // statement lists only this test's account.
            string group = DB.GetData("insert into RX_ChargeAccountGroup (GroupName, Status) values ('GREEN HOME', 1); select scope_identity() as id").Rows[0]["id"].ToString();
            string billing = ChargeAccount("GROUP, GINA", Convert.ToInt32(group));
            // The 40 debit is dated two days back, and the statement must show it as TotalDue.
            DB.GetData("insert into RX_ChargeAccTransaction (BillingID, Perticular, TransactionDate, AmtDebited, AmtCredited, Status, TransType) values (" + billing + ", 'New Rx# 1', @Date, 40, 0, 1, 1)", new[] { new SqlParameter("@Date", DateTime.Today.AddDays(-2)) });
            ChargeAccGroupPayment form = null;
            // Construction runs inside Dialogs so any message box raised while the form is built
            // is answered.
            Dialogs(() => form = new ChargeAccGroupPayment());
            form.Show();
            // Picks the group and generates its statement. It runs again at 392 so the grid is
            // reloaded before the delete.
            Action statement = () => { Find<ComboBox>(form, "cmbGroup").SelectedValue = Convert.ToInt32(group); Dialogs(() => Click(form, "btnGenStatement")); };
            statement();
            DataGridView grid = Find<DataGridView>(form, "dgvDisplayPrint");
            Assert.Equal("40.00", Convert.ToDecimal(grid.Rows[0].Cells["TotalDue"].Value).ToString("0.00"));

            Action<Form> pay25 = f => { Find<TextBox>(f, "txtAmount").Text = "25"; Click(f, "btnSave"); };
            // btnPayment opens a PatientPayment popup, and Dialogs hands it to pay25, which types
            // 25 and saves. The success message is raised from that popup's save.
            Assert.Contains("PAYMENT SAVED SUCCESSFULLY..!!", Dialogs(() => Click(form, "btnPayment"), DialogResult.OK, pay25));
            // Group payments are keyed by the group id in BillingID, not by the account's billing
            // id.
            DataTable paid = DB.GetData("select RecordID, AmtCredited, Perticular from rx_chargeaccgrouptransaction where BillingID = " + group);
            Assert.Equal(25m, Convert.ToDecimal(paid.Rows[0]["AmtCredited"]));
            string payment = paid.Rows[0]["RecordID"].ToString();
            // The group payment also writes a ledger row with Description 10, RefID set to the
            // payment's RecordID, and a credit of 25.00.
            Assert.Equal("25.00", Convert.ToDecimal(DB.GetDataField("select Credit from POS_CashLedger where [Description] = 10 and RefID = " + payment, "Credit", 0)).ToString("0.00"));

            Assert.Contains("preview", Dialogs(() => Click(form, "btnPrintSummary")));
            string reports = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
            // Existing CSV exports are counted first, as 0 when the Reports folder does not exist.
            // The export must add exactly one file whatever earlier runs left.
            int exported = System.IO.Directory.Exists(reports) ? System.IO.Directory.GetFiles(reports, "ChargeAccountPayment_*.csv").Length : 0;
            Dialogs(() => Click(form, "btnExport"));
            Assert.Equal(exported + 1, System.IO.Directory.GetFiles(reports, "ChargeAccountPayment_*.csv").Length);

            Click(form, "btnEditPayment");
            Assert.Equal(payment, grid.Rows[0].Cells["RecordID"].Value.ToString());
            // Edit mode puts an edit-button column in the grid. Clicking its cell on row 0 opens
            // the popup, which pay30 fills with 30.
            int edit = grid.Columns["btnEditPayment"].Index;
            Action<Form> pay30 = f => { Find<TextBox>(f, "txtAmount").Text = "30"; Click(f, "btnSave"); };
            Dialogs(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(edit, 0) }), DialogResult.OK, pay30);
            Assert.Equal(30m, Convert.ToDecimal(DB.GetDataField("select AmtCredited from rx_chargeaccgrouptransaction where RecordID = " + payment, "AmtCredited", 0)));

            statement();
            Click(form, "btnEditPayment");
            grid.Rows[0].Cells["Select"].Value = true;
            Assert.Contains("PAYMENT DELETED SUCCESSFULLY..!!", Dialogs(() => Click(form, "btnDeletepayment")));
            Assert.Empty(DB.GetData("select * from rx_chargeaccgrouptransaction where RecordID = " + payment).Rows);
            // The deleted payment's RecordID is kept in Rx_ChargeAccPaymentHistory with the edit
            // type "DeleteGroupChargeAcc".
            Assert.Equal("DeleteGroupChargeAcc", DB.GetDataField("select ChargeAccEditType from Rx_ChargeAccPaymentHistory where RecordID = " + payment, "ChargeAccEditType", 0));
            form.Close();
        }
    }
}
