/*
 * Drives the sale-side POS Windows Forms screens against a live database and checks the rows they
 * write to POS_CashLedger, pos_pos, pos_posdetail and pos_payment. Each test opens a form and
 * fills text boxes found by control name. It fires clicks through the protected OnClick and
 * collects message boxes with MessageBoxes.Capture. Modal popups are answered from a timer inside
 * WithDialog. Remarks and department names carry a random suffix so each test can pick out its own
 * row among rows left by earlier runs. Tests that tender or refund call OpenBatch first so an open
 * daily batch row exists.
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
using DrateFen.POS;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The sale screen's side jobs (return, lotto, delivery payment, cash pickup, opening balance) and, once it builds, the sale screen.</summary>
    public partial class SaleTests
    {
        /// <summary>
        /// Shared by every test for the six-digit suffixes; Next(100000, 999999) yields 100000 to
        /// 999998 because the upper bound is exclusive.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the static session globals
        /// before every test, including UserRID, which the return test overwrites.
        /// </summary>
        public SaleTests()
        {
            GlobalVariables.UserId = "CASHIER";
            GlobalVariables.UserRID = "2";
            GlobalVariables.RPH_RecordID = "2";
            GlobalVariables.PharmacyName = "Main Street Pharmacy";
            GlobalVariables.RegularRecPrintNo = "0";
            GlobalVariables.LineDisplayPort = "";
            GlobalVariables.PollMessage = "";
        }

        /// <summary>
        /// Searches child controls recursively, so nested panels are covered. First throws if no
        /// control has the name, and the cast throws if the control is another type.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).First();
        }

        static void Click(Control b)
        {
            // Control exposes no public way to raise Click, so the protected OnClick is invoked by
            // reflection. This runs the form's Click handlers for any control, including buttons
            // built at run time.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        static void Click(Form form, string button)
        {
            Click(Find<Button>(form, button));
        }

        /// <summary>Runs action answering message boxes with answer, and each dialog of type T once with handle.</summary>
        static List<string> WithDialog<T>(Action action, Action<T> handle, DialogResult answer = DialogResult.OK) where T : Form
        {
            // Keeps each dialog handled once, because the timer keeps ticking every 100 ms while
            // the dialog stays open.
            HashSet<Form> done = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread through the message loop, which a modal
            // ShowDialog keeps pumping, so handle runs while the action is still blocked inside
            // the dialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // ToList takes a snapshot because handle may close a form, which changes
                // Application.OpenForms during enumeration.
                foreach (T f in Application.OpenForms.OfType<T>().Where(f => f.Visible && f.Modal && !done.Contains(f)).ToList())
                {
                    done.Add(f);
                    handle(f);
                }
            };
            timer.Start();
            // The finally stops and disposes the timer so it cannot fire into later tests; the
            // messages captured during action are returned.
            try { return MessageBoxes.Capture(action, answer); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// The tests use Description 3 for the batch opening row, 4 for cash pickup, 6 for lotto
        /// and 8 for delivery payment.
        /// </summary>
        static DataTable Ledger(int description, string remark)
        {
            return DB.GetData("select * from POS_CashLedger where [Description] = @D and Remark = @R", new[] { new SqlParameter("@D", description), new SqlParameter("@R", remark) });
        }

        static void OpenBatch()
        {
            // Inserts an open batch row (IsDailyBatchClosed 0, Credit 100), which the tender and
            // refund paths need.
            DB.GetData("insert into POS_CashLedger ([Description], Credit, DailyBatchOpenDate, IsDailyBatchClosed, CreatedDate) values (3, 100, getdate(), 0, getdate())");
        }

        /// <summary>A saved bill of one $ 12.50 line and one $ 7.25 line (no tax), as the sale screen saves it.</summary>
        static string SaveBill(int onDelivery)
        {
            // SubTotal and AmountToCollect are the sum of the two lines: 12.50 + 7.25 = 19.75.
            POSParent bill = new POSParent { SubTotal = 19.75m, AmountToCollect = 19.75m, CreatedBy = 2, ModifiedBy = 2 };
            bill.PosChilds = new[]
            {
                new POSChild { RxID = "A1", Description = "GROCERY - SNACKS", Qty = 1, UnitPrice = 12.50m, TotalAmount = 12.50m, OTCRecordID = "0", CreatedBy = 2, ModifiedBy = 2 },
                new POSChild { RxID = "A2", Description = "GROCERY - DRINKS", Qty = 1, UnitPrice = 7.25m, TotalAmount = 7.25m, OTCRecordID = "0", CreatedBy = 2, ModifiedBy = 2 }
            };
            // InsertPos fills billNo through ref with the new record id, which the tests later
            // parse as a long.
            string billNo = "0";
            // onDelivery is 1 for the delivery payment test and 0 for the return test.
            Assert.True(bill.InsertPos(bill, ref billNo, "CASH", onDelivery));
            return billNo;
        }

        [Fact]
        public void LottoCashIsRecordedAsADebitOfTheTill()
        {
            string remark = "LOTTO " + random.Next(100000, 999999);
            using (POS_Lotto form = new POS_Lotto())
            {
                // Show runs inside Capture so any box raised while the form loads is collected
                // too.
                List<string> messages = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Find<TextBox>(form, "txtAmount").Text = "35.50";
                    Find<TextBox>(form, "txtRemark").Text = remark;
                    Click(form, "btnSave");
                });
                Assert.Contains("TRANSACTION SAVED SUCCESSFULLY", messages);
            }
            // Single fails if the remark matched no row or more than one.
            DataTable row = Ledger(6, remark);
            Assert.Equal(35.50m, Convert.ToDecimal(row.Rows.Cast<DataRow>().Single()["Debit"]));
        }

        [Fact]
        public void CashPickupIsRecordedAndAnInvalidAmountIsRefused()
        {
            string remark = "BANK RUN " + random.Next(100000, 999999);
            using (CashPickUp form = new CashPickUp())
            {
                List<string> messages = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Find<TextBox>(form, "txtRemark").Text = remark;
                    // The first save with a non-numeric amount must be refused before the valid
                    // one.
                    Find<TextBox>(form, "txtAmount").Text = "abc";
                    Click(form, "btnSave");
                    Find<TextBox>(form, "txtAmount").Text = "200";
                    Click(form, "btnSave");
                });
                // Comparing the whole array checks the order, and that the refused save raised
                // only its one message.
                Assert.Equal(new[] { "INVALID AMOUNT..!!", "TRANSACTION SAVED SUCCESSFULLY" }, messages);
            }
            // Single also proves the refused attempt wrote no ledger row under this remark.
            Assert.Equal(200m, Convert.ToDecimal(Ledger(4, remark).Rows.Cast<DataRow>().Single()["Debit"]));
        }

        [Fact]
        public void OpeningBalanceOpensTheDaysBatch()
        {
            string remark = "OPEN " + random.Next(100000, 999999);
            ClsGeneral.CurrentDateTime = DateTime.Now; // the session's date, as Login sets it before the opening balance
            using (RxPOSOpeningBalence form = new RxPOSOpeningBalence { openMode = "OpeningBalance" })
            {
                MessageBoxes.Capture(() =>
                {
                    form.Show();
                    // txtAmount here is a composite control; the value goes into its single inner
                    // TextBox.
                    Find<Control>(form, "txtAmount").Controls.OfType<TextBox>().Single().Text = "150";
                    Find<TextBox>(form, "txtRemark").Text = remark;
                    Click(form, "btnOk");
                });
            }
            DataRow batch = Ledger(3, remark).Rows.Cast<DataRow>().Single();
            Assert.Equal(150m, Convert.ToDecimal(batch["Credit"]));
            // The opening balance row must leave the batch open, with an open date stamped.
            Assert.False(Convert.ToBoolean(batch["IsDailyBatchClosed"]));
            Assert.NotEqual(DBNull.Value, batch["DailyBatchOpenDate"]);
        }

        [Fact]
        public void DeliveryPaymentMarksTheBillPaidAndCreditsTheTill()
        {
            // Saved as on delivery (1); after payment the bill's ondelivery becomes 2, as checked
            // below.
            string billNo = SaveBill(1);
            string remark = "PAID AT DOOR " + billNo;
            using (OnDeliveryPayment form = new OnDeliveryPayment())
            {
                WithDialog<OnDeliveryPaymentPopup>(() =>
                {
                    form.Show();
                    Find<TextBox>(form, "txtBillNo").Text = billNo;
                    Click(form, "btnGenerate");
                    DataGridView grid = Find<DataGridView>(form, "dgvSearch");
                    Assert.Equal(billNo, grid.Rows[0].Cells["BillNo"].Value.ToString());
                    // OnCellClick is invoked by reflection on row 0 of the BillNo column, as a
                    // mouse click would, so the form takes that bill as the one to pay.
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["BillNo"].Index, 0) });
                    Click(form, "btnPayment");
                }, popup =>
                {
                    // The popup must show the saved bill's 19.75 before the same amount is paid.
                    Assert.Equal("19.75", popup.lblBillAmount.Text);
                    popup.txtAmountPaid.Text = "19.75";
                    Find<TextBox>(popup, "txtRemark").Text = remark;
                    Click(popup, "btnSave");
                });
            }
            DataRow bill = DB.GetData("select * from pos_pos where RecordID = @B", new[] { new SqlParameter("@B", Convert.ToInt64(billNo)) }).Rows[0];
            Assert.Equal(2, Convert.ToInt32(bill["ondelivery"]));
            Assert.Equal(19.75m, Convert.ToDecimal(bill["OnDeliveryPayment"]));
            Assert.Equal(19.75m, Convert.ToDecimal(Ledger(8, remark).Rows.Cast<DataRow>().Single()["Credit"]));
        }

        [Fact]
        public void ReturnOfATickedLineRefundsItInCash()
        {
            OpenBatch();
            // The payment screen takes a refund only from a user with a valid PC-Charge setting.
            GlobalVariables.UserRID = CardProcessTests.CardUser();
            // A plain cash bill (onDelivery 0) whose second line, 7.25, is the one returned.
            string billNo = SaveBill(0);
            using (POSEdit form = new POSEdit())
            {
                List<string> messages = WithDialog<POS_Payment>(() =>
                {
                    form.Show();
                    Find<TextBox>(form, "txtBillNo").Text = billNo;
                    Click(form, "btnSearch");
                    DataGridView sold = Find<DataGridView>(form, "dgvDisplayPrint");
                    Assert.Equal(2, sold.Rows.Count);
                    // Ticks the 7.25 line only, so the return total in the prompt is 7.25 and one
                    // row stays in the grid.
                    sold.Rows[1].Cells["Select"].Value = true;
                    Click(form, "btnEdit");
                }, payment => Click(payment, "button2"), DialogResult.Yes);
                Assert.Equal(new[] { "DO YOU WANT TO RETURN THE SELECTED ITEM ?", "TOTAL RETURN AMOUNT IS 7.25, CONTINUE ?" }, messages);
                Assert.Single(Find<DataGridView>(form, "dgvDisplayPrint").Rows.Cast<DataGridViewRow>());
            }
            DataTable lines = DB.GetData("select Description, ReturnStatus from pos_posdetail where PosID = @B order by RecordID", new[] { new SqlParameter("@B", Convert.ToInt64(billNo)) });
            // Ordered by RecordID, the first line stays unreturned (0) and the ticked second line
            // is marked 1.
            Assert.Equal(new[] { "0", "1" }, lines.Rows.Cast<DataRow>().Select(r => r["ReturnStatus"].ToString()));
            DataTable refund = DB.GetData("select Amount from pos_payment where POSID = @B and IsReturned = 1", new[] { new SqlParameter("@B", Convert.ToInt64(billNo)) });
            Assert.Equal(7.25m, Convert.ToDecimal(refund.Rows[0]["Amount"]));
        }
        [Fact]
        public void RxScannedIsFoundInTheSecondDatabaseAndAddedAsALine()
        {
            OpenBatch();
            // The finally below sets the flag back to 0 even if an assertion fails, so other tests
            // run with it off.
            DB.GetData("update Pos_OtherSetting set UseFillwareDB = 1");
            try
            {
                using (RxPOSForm form = new RxPOSForm())
                {
                    List<string> messages = MessageBoxes.Capture(() =>
                    {
                        form.Show();
                        form.txtItemSku.Text = "1001";
                        Click(form, "btn__Search");
                    });
                    Assert.Empty(messages);
                    DataGridViewRow line = Find<DataGridView>(form, "dgvRecords").Rows.Cast<DataGridViewRow>().Single();
                    // The scanned 1001 appears zero-padded to seven digits in the Rx number.
                    Assert.Equal("Rx# 0001001 JONES, MARY - AMOXIL 500MG", line.Cells["Description"].Value.ToString());
                    // The price cell may carry a dollar sign and spaces; both are stripped before
                    // comparing.
                    Assert.Equal("12.50", line.Cells["Unit Price"].Value.ToString().Replace("$", "").Trim());
                    MessageBoxes.Capture(() => Click(form, "button23"), DialogResult.Yes);
                    MessageBoxes.Capture(() => form.Close(), DialogResult.Yes);
                }
            }
            finally { DB.GetData("update Pos_OtherSetting set UseFillwareDB = 0"); }
        }

        /// <summary>A department with one category and 8 % tax; returns its id.</summary>
        static string AddDepartment(string name)
        {
            // scope_identity in the same batch returns the id just inserted. The form names each
            // department button by that id, which is how the tests find it.
            long id = Convert.ToInt64(DB.GetData("insert into POS_Department (Dept_Name, Tax, Is_Active) values (@N, 8, 1); select scope_identity() as id", new[] { new SqlParameter("@N", name) }).Rows[0]["id"]);
            return id.ToString();
        }

        [Fact]
        public void DepartmentSaleTenderedExactIsSavedAsACashBill()
        {
            OpenBatch();
            string dept = AddDepartment("GROCERY " + random.Next(100000, 999999));
            using (RxPOSForm form = new RxPOSForm())
            {
                List<string> messages = WithDialog<POS_Category>(() =>
                {
                    form.Show();
                    // Department buttons sit in __panel3; Single fails if none or several carry
                    // the id.
                    Button deptButton = Find<Panel>(form, "__panel3").Controls.OfType<Button>().Single(b => b.Name == dept);
                    Click(deptButton);
                }, popup =>
                {
                    popup.txtAmount.textBox1.Text = "10";
                    popup.txtQty.textBox1.Text = "2";
                    popup.txtDiscount.textBox1.Text = "10";
                    Click(popup, "btnOk");
                });
                Assert.Empty(messages);
                // 2 x 10.00 = 20.00, $ 10 off = 10.00, 8 % tax = 0.80
                Assert.Equal("$ 10.80", Find<Button>(form, "lblPayAmount").Text);
                // 20 here is the quantity times the entered amount: 2 x 10.
                Assert.Equal("$ 20", Find<Button>(form, "btn11").Text);
                MessageBoxes.Capture(() => Click(form, "button2"), DialogResult.Yes);
                // After the cash tender is saved, the sale grid is emptied.
                Assert.Equal(0, Find<DataGridView>(form, "dgvRecords").Rows.Count);
                // The saved bill's number is taken as the fourth space-separated word of
                // button16's text.
                string billNo = Find<Button>(form, "button16").Text.Split(' ')[3];
                DataRow bill = DB.GetData("select * from pos_pos where RecordID = @B", new[] { new SqlParameter("@B", Convert.ToInt64(billNo)) }).Rows[0];
                Assert.Equal(10.80m, Convert.ToDecimal(bill["AmountToCollect"]));
                DataTable paid = DB.GetData("select PaymentType, Amount from pos_payment where POSID = @B", new[] { new SqlParameter("@B", Convert.ToInt64(billNo)) });
                // Joining every payment row as "TYPE amount" checks there is exactly one row, CASH
                // 10.80.
                Assert.Equal("CASH 10.80", string.Join(";", paid.Rows.Cast<DataRow>().Select(r => r["PaymentType"] + " " + Convert.ToDecimal(r["Amount"]).ToString("0.00"))));
                MessageBoxes.Capture(() => form.Close(), DialogResult.Yes);
            }
        }

        [Fact]
        public void TenderIsRefusedWhileTheDailyBatchIsClosed()
        {
            string dept = AddDepartment("CLOSED " + random.Next(100000, 999999));
            // Inserts a closed batch row (IsDailyBatchClosed 1). The finally adds an open one
            // again so the tests that follow find an open batch row.
            DB.GetData("insert into POS_CashLedger ([Description], Credit, DailyBatchOpenDate, IsDailyBatchClosed, CreatedDate) values (3, 100, getdate(), 1, getdate())");
            try
            {
                using (RxPOSForm form = new RxPOSForm())
                {
                    WithDialog<POS_Category>(() =>
                    {
                        form.Show();
                        Click(Find<Panel>(form, "__panel3").Controls.OfType<Button>().Single(b => b.Name == dept));
                    }, popup => { popup.txtAmount.textBox1.Text = "5"; Click(popup, "btnOk"); });
                    // The refusal message must appear, and the line must stay in the grid, as
                    // checked next.
                    List<string> messages = MessageBoxes.Capture(() => Click(form, "btn__Payment"));
                    Assert.Contains("CURRENT BATCH HAS BEEN CLOSED, \r\n\r\nPLEASE CLOSE THE POS AND LOGIN AGAIN..!!", messages);
                    Assert.Equal(1, Find<DataGridView>(form, "dgvRecords").Rows.Count);
                    MessageBoxes.Capture(() => Click(form, "button23"));
                    MessageBoxes.Capture(() => form.Close(), DialogResult.Yes);
                }
            }
            finally { OpenBatch(); }
        }
    }
}
