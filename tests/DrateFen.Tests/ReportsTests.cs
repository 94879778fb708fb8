/*
 * Opens the POS report screens and checks what they list and print against rows each test inserts
 * itself. Bills, payments, ledger rows and prescriptions are dated on a randomly chosen day and
 * tagged with random numbers, so rows from other tests or earlier runs fall outside the searched
 * range or fail to match. Message boxes are answered either by MessageBoxes.Capture or by Drive, a
 * 50 ms timer that closes each new modal form. Printed output is read back from PDF files by
 * PrintedPage. Settings a test changes, such as Pos_OtherSetting columns, user rights and the POS
 * printer, are put back in finally blocks, and WithPharmacy adds a pharmacy row only while its
 * action runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.POS.POSReports;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The report screens, driven as MDIPOS opens them, against rows each test inserts.</summary>
    public class ReportsTests
    {
        /// <summary>
        /// One shared instance, so successive draws within a run differ.
        /// </summary>
        static readonly Random random = new Random();

        public ReportsTests()
        {
            // Every test starts as ADMIN. The end-of-day test switches user and sets ADMIN back in
            // its finally block.
            GlobalVariables.UserId = "ADMIN";
            GlobalVariables.PharmacyName = "Main Street Pharmacy";
        }

        /// <summary>A day of its own for a test's rows, so other tests' rows stay out of its range.</summary>
        static DateTime OwnDay()
        {
            // Picks one of 3000 consecutive days from a fixed start. The test then searches only
            // that day, from midnight.
            return new DateTime(2031, 1, 1).AddDays(random.Next(0, 3000));
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Form form, string button)
        {
            Button b = Find<Button>(form, button);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        static List<string> Column(DataGridView grid, string column)
        {
            // Convert.ToString turns null cells into "". The copay test relies on this for the
            // empty Total cell and for the heading rows' empty RxPrintID.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        static long Insert(string sql, params SqlParameter[] p)
        {
            // The scope_identity query is appended to the same batch, so it returns the id of the
            // row the insert just made. This works only for inserts into a table with an identity
            // column.
            return Convert.ToInt64(DB.GetData(sql + "; select scope_identity() as id", p).Rows[0]["id"]);
        }

        /// <summary>Sets a column of Pos_OtherSetting, the settings row the program reads as its top 1;
        /// the action returned puts it back.</summary>
        static Action OtherSetting(string column, object value)
        {
            // Every row's old value is read before the update, which sets the column on all rows.
            // The returned action writes each row's own value back by RecordID. For example,
            // OtherSetting("IsPatChargeAccAmtOnBill", 1) is followed by restore() in a finally
            // block.
            DataTable rows = DB.GetData("select RecordID, " + column + " from Pos_OtherSetting");
            DB.GetData("update Pos_OtherSetting set " + column + " = @V", new[] { new SqlParameter("@V", value) });
            return () =>
            {
                foreach (DataRow r in rows.Rows)
                    DB.GetData("update Pos_OtherSetting set " + column + " = @V where RecordID = @Id", new[] { new SqlParameter("@V", r[1]), new SqlParameter("@Id", r[0]) });
            };
        }

        /// <summary>
        /// Inserts a new patient for each Rx, then the Rx with insurance plan 0 and the given fill
        /// date, total, copay, home and dispense status, and returns the Rx RecordID. The reports
        /// list Rx passed 2 as awaiting pickup and treat those passed 1 as picked up.
        /// </summary>
        static long AddRx(string rxNo, string patient, DateTime fill, decimal total, decimal copay, int nursingId, int dispenseStatus)
        {
            long patientId = Insert("insert into rx_patient (PName, Status) values (@Name, 1)", new SqlParameter("@Name", patient));
            return Insert("insert into rx_process (RxPrintID, PatientID, NursingID, InsurancePlanID, Drug_Name, Qty, Fill_Date, Total, Copay, ApprovedByIns, RxStatus, Dispense_Status, Status) "
                + "values (@Rx, @Patient, @Nursing, 0, 'AMOXICILLIN 500MG', 30, @Fill, @Total, @Copay, 0, 1, @Dispense, 1)",
                new SqlParameter("@Rx", rxNo), new SqlParameter("@Patient", patientId), new SqlParameter("@Nursing", nursingId),
                new SqlParameter("@Fill", fill), new SqlParameter("@Total", total), new SqlParameter("@Copay", copay), new SqlParameter("@Dispense", dispenseStatus));
        }

        [Fact]
        public void NonPickedUpReportListsTheRangesFilledRxAwaitingPickup()
        {
            DateTime day = OwnDay();
            string tag = random.Next(100000, 999999).ToString();
            AddRx("N" + tag, "WAITING, ANNA", day.AddHours(10), 12.50m, 0, 0, 2);
            AddRx("P" + tag, "PICKED, PAUL", day.AddHours(11), 8m, 0, 0, 1);
            // Filled three days before the searched day, this row falls outside the range although
            // it still awaits pickup.
            AddRx("O" + tag, "OLDER, OLGA", day.AddDays(-3), 9m, 0, 0, 2);

            using (NonPickedUpReport form = new NonPickedUpReport())
            {
                // Each report's Tag holds a bool set at construction, and every test requires it
                // to be true before driving the form.
                Assert.True((bool)form.Tag);
                List<string> messages = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Find<DateTimePicker>(form, "dtpFrom").Value = day;
                    // The range runs from midnight to 23:00 of the day, covering the fills at
                    // 10:00 and 11:00.
                    Find<DateTimePicker>(form, "dtpTo").Value = day.AddHours(23);
                    Click(form, "btnGetList");
                });
                Assert.Empty(messages);

                DataGridView grid = Find<DataGridView>(form, "dgvSearch");
                List<string> rx = Column(grid, "Rx#");
                Assert.Contains("N" + tag, rx);
                Assert.DoesNotContain("P" + tag, rx);
                Assert.DoesNotContain("O" + tag, rx);
                // The patient name is read from the row that holds the awaiting Rx, wherever that
                // row falls in the grid.
                Assert.Equal("WAITING, ANNA", Convert.ToString(grid.Rows[rx.IndexOf("N" + tag)].Cells["PatientName"].Value));
            }
        }

        [Fact]
        public void CopayTrackerGroupsTodaysHighCopayRxUnderEachNursingHome()
        {
            // Ids chosen so that one is part of the other's text ("10051," holds "1005"): each home still gets its rows.
            long top = Convert.ToInt64(DB.GetData("select isnull(max(RecordID), 0) as id from RX_NursingHome").Rows[0]["id"]);
            // Both ids lie above every existing RecordID, so the identity insert below cannot
            // clash. With a current maximum of 5, small = 1005 and large = 10051.
            int small = (int)top + 1000, large = small * 10 + 1;
            string tag = random.Next(100000, 999999).ToString();
            // IDENTITY_INSERT is switched on and off in the same batch so fixed ids can be
            // inserted. Both homes get a copay track limit of 10.
            DB.GetData("SET IDENTITY_INSERT RX_NursingHome ON; insert into RX_NursingHome (RecordID, Nursing_HomeName, Phone, HighCopayTrackLimit, Status) values "
                + "(@Large, @LargeName, '2125550100', 10, 1), (@Small, @SmallName, '2125550111', 10, 1); SET IDENTITY_INSERT RX_NursingHome OFF",
                new[] { new SqlParameter("@Large", large), new SqlParameter("@LargeName", "A Home " + tag), new SqlParameter("@Small", small), new SqlParameter("@SmallName", "B Home " + tag) });
            // Uses the server's date, so "today" in the rows matches the date the report compares
            // against.
            DateTime today = ClsDate.ServerDateTime().Date;
            // Copays of 15 and 12 exceed the homes' limit of 10. The 2 copay of C does not, which
            // is why C is missing from the grid.
            AddRx("A" + tag, "ALPHA, AL", today, 40m, 15m, large, 2);
            AddRx("B" + tag, "BRAVO, BEA", today, 30m, 12m, small, 2);
            AddRx("C" + tag, "CHEAP, CARL", today, 5m, 2m, small, 2);
            // A billed Rx without a stored Rx total: its Total cell is empty, not a failed load.
            long billed = AddRx("D" + tag, "DELTA, DEB", today, 50m, 20m, large, 2);
            // Gives the Rx an insurance plan and clears RxTotal. The report must still list it
            // under its home, with an empty Total.
            DB.GetData("update rx_process set InsurancePlanID = 1, RxTotal = null where RecordID = " + billed);

            using (NursingHomeReport form = new NursingHomeReport())
            {
                Assert.True((bool)form.Tag);
                Assert.Empty(MessageBoxes.Capture(() => form.Show()));
                DataGridView grid = Find<DataGridView>(form, "grvDrugHistry");
                List<string> patients = Column(grid, "PatientName");
                List<string> rx = Column(grid, "RxPrintID");
                Assert.Contains("LTC : A Home " + tag, patients);
                Assert.Contains("LTC : B Home " + tag, patients);
                // Each home's "LTC : name" heading row comes before the Rx rows listed under it.
                Assert.True(patients.IndexOf("LTC : A Home " + tag) < rx.IndexOf("A" + tag));
                Assert.Equal("", Column(grid, "Total")[rx.IndexOf("D" + tag)]);
                Assert.True(patients.IndexOf("LTC : B Home " + tag) < rx.IndexOf("B" + tag));
                Assert.DoesNotContain("C" + tag, rx);

                // Search one home: only its rows over its limit.
                Find<ComboBox>(form, "cmbNursingList").SelectedValue = small;
                Assert.Empty(MessageBoxes.Capture(() => Click(form, "btnSearch")));
                // The search returns the small home's heading row, which has an empty RxPrintID,
                // then B alone. C is under the limit, and A and D belong to the other home.
                Assert.Equal(new[] { "", "B" + tag }, Column(grid, "RxPrintID"));
            }
        }

        [Fact]
        public void SalesReportSplitsTheRangesLinesIntoTaxableAndNonTaxable()
        {
            DateTime day = OwnDay();
            // The bill id tags both item names, so the exact-list checks below cannot match
            // another test's lines.
            long bill = Insert("insert into pos_pos (CreatedBy, CreatedDate) values (1, @Day)", new SqlParameter("@Day", day.AddHours(9)));
            string[] items = { "Shampoo " + bill, "Vitamin C " + bill };
            // The lines differ only in Tax: 0.89 on the first and 0 on the second. The report must
            // place them in separate grids by that value.
            DB.GetData("insert into pos_posdetail (PosId, RxID, Description, Qty, UnitPrice, Discount, Tax, TotalAmount, CreatedDate) values "
                + "(@Bill, 0, @Taxed, 1, 10, 0, 0.89, 10, @At), (@Bill, 0, @Untaxed, 2, 4, 0, 0, 8, @At)",
                new[] { new SqlParameter("@Bill", bill), new SqlParameter("@Taxed", items[0]), new SqlParameter("@Untaxed", items[1]), new SqlParameter("@At", day.AddHours(9)) });

            using (SalesTaxReports form = new SalesTaxReports())
            {
                Assert.True((bool)form.Tag);
                List<string> messages = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Find<DateTimePicker>(form, "dtpFrom").Value = day;
                    Find<DateTimePicker>(form, "dtpTo").Value = day;
                    Click(form, "btnGenerate");
                });
                Assert.Empty(messages);

                List<string> taxable = Column(Find<DataGridView>(form, "dgvTaxable"), "Item");
                List<string> nonTaxable = Column(Find<DataGridView>(form, "dgvNonTaxable"), "Item");
                Assert.Equal(new[] { items[0] }, taxable);
                Assert.Equal(new[] { items[1] }, nonTaxable);
            }
        }
        [Fact]
        public void EndOfDayClosesTheOpenBatchAndRefusesItOnceClosed()
        {
            DateTime now = ClsDate.ServerDateTime();
            // ClsGeneral.CurrentDateTime is set to the server time before the form is built, and
            // the batch opened five minutes earlier is the one Generate acts on.
            ClsGeneral.CurrentDateTime = now;
            long batch = Insert("insert into POS_CashLedger ([Description], Credit, Debit, PaymentModeDesc, DailyBatchOpenDate, IsDailyBatchClosed, CreatedBy, CreatedDate) "
                + "values (3, 150, 0, 'CASH', @Open, 0, 1, @Open)", new SqlParameter("@Open", now.AddMinutes(-5)));

            List<string> messages;
            using (POS.EODClosed form = new POS.EODClosed())
            {
                Assert.True((bool)form.Tag);
                // Answering No to the close question must leave the batch open, as checked next.
                messages = MessageBoxes.Capture(() => { form.Show(); Click(form, "btnGenerate"); }, DialogResult.No);
            }
            Assert.Contains(messages, m => m.Contains("CLOSE, DAILY TRANSACTION"));
            Assert.False(Convert.ToBoolean(DB.GetData("select IsDailyBatchClosed from POS_CashLedger where RecordID = " + batch).Rows[0][0]));

            // A user with read-only rights opens the screen, but Generate closes nothing.
            string cashier = DB.GetDataField("select RecordID from rx_user where UserID = 'cashier'", "RecordID", 0);
            string userRecord = GlobalVariables.UserRID;
            // Gives the cashier read-only rather than full access for AppId 272. The finally block
            // restores full access.
            DB.GetData("update UserRights set FullAccess = 0, ReadOnly = 1 where UserId = " + cashier + " and AppId = 272");
            GlobalVariables.UserId = "cashier";
            GlobalVariables.UserRID = cashier;
            try
            {
                using (POS.EODClosed form = new POS.EODClosed())
                {
                    Assert.True((bool)form.Tag);
                    // Even when the close question is answered Yes, the read-only user gets "YOU
                    // ARE NOT AUTHORIZED" and the batch stays open.
                    messages = MessageBoxes.Capture(() => { form.Show(); Click(form, "btnGenerate"); }, DialogResult.Yes);
                }
            }
            finally
            {
                GlobalVariables.UserId = "ADMIN";
                GlobalVariables.UserRID = userRecord;
                DB.GetData("update UserRights set FullAccess = 1, ReadOnly = 0 where UserId = " + cashier + " and AppId = 272");
            }
            Assert.Contains(messages, m => m.StartsWith("YOU ARE NOT AUTHORIZED"));
            Assert.False(Convert.ToBoolean(DB.GetData("select IsDailyBatchClosed from POS_CashLedger where RecordID = " + batch).Rows[0][0]));

            // Closing texts the day's summary to the gateway stand-in (the seeded SMS settings; the number is the one
            // Misc Settings keeps), prints the close-out receipt on the PDF printer, down to the cash in hand, and copies
            // the database backup into the seeded backup folder.
            string sendTo = "555" + random.Next(1000000, 9999999);
            // The expected backup name is the database name plus the server date in yyyymmdd form
            // (style 112), with a .bak suffix.
            string backup = "/var/tmp/dratefen-backup/EOD/" + DB.GetDataField("select db_name() + '_' + convert(varchar(8), getdate(), 112) + '.bak' as f", "f", 0);
            System.IO.File.Delete(backup); // the copy is refused when the day's file is there already
            // The summary is sent to this random number through the EODMessageNo setting, which is
            // put back in the finally block.
            Action restore = OtherSetting("EODMessageNo", sendTo);
            // Set a second before printing, so PrintedPage reads only PDFs written by this close.
            DateTime printed = DateTime.Now.AddSeconds(-1);
            try
            {
                // thermalprinter is set after Show and before Generate, so the close-out receipt
                // goes to the PDF queue. WithPharmacy supplies the pharmacy row the printed
                // heading reads.
                using (POS.EODClosed form = new POS.EODClosed())
                    messages = WithPharmacy(() => MessageBoxes.Capture(() => { form.Show(); form.thermalprinter = "PDF"; Click(form, "btnGenerate"); }, DialogResult.Yes));
            }
            finally
            {
                Application.DoEvents(); // takes the quit message the close's Application.Exit posts, so the next dialog shows
                restore();
            }
            Assert.Contains("TEXT MESSAGE SENT SUCCESSFULLY..!!", messages);
            // Takes the last logged message sent to this test's number, so lines from earlier runs
            // are ignored.
            string sms = System.IO.File.ReadAllLines("/tmp/sms-standin/received.jsonl").Last(l => l.Contains("\"to\":\"" + sendTo + "\""));
            Assert.Contains("CA:", sms);
            Assert.Contains("Total Cash In Hand", PrintedPage("Close Out for Register", printed));
            Assert.Contains("DATABASE BACKUP TAKEN SUCCESSFULLY", messages);
            Assert.True(System.IO.File.Exists(backup));
            System.IO.File.Delete(backup);
            Assert.Contains(messages, m => m.Contains("DAILY TRANSACTION BATCH CLOSED"));
            DataTable closed = DB.GetData("select IsDailyBatchClosed, DailyBatchClosedDate from POS_CashLedger where RecordID = " + batch);
            Assert.True(Convert.ToBoolean(closed.Rows[0]["IsDailyBatchClosed"]));
            Assert.NotEqual(DBNull.Value, closed.Rows[0]["DailyBatchClosedDate"]);

            // A second Generate on the same day finds the batch closed and reports "ALREADY
            // CLOSED".
            using (POS.EODClosed form = new POS.EODClosed())
                messages = MessageBoxes.Capture(() => { form.Show(); Click(form, "btnGenerate"); }, DialogResult.Yes);
            Assert.Contains(messages, m => m.Contains("ALREADY CLOSED"));
        }
            /// <summary>
        /// Runs the action answering message boxes with answer and any other dialog (the print dialog) with OK;
        /// returns the message texts, and "[Title]" for each other dialog.
        /// </summary>
        static List<string> Drive(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(field != null ? (string)field.GetValue(f) : "[" + f.Text + "]");
                    f.DialogResult = field != null ? answer : DialogResult.OK;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs the action with a pharmacy row (the reports' headings read it), added for it when there is none.</summary>
        static T WithPharmacy<T>(Func<T> action)
        {
            // A pharmacy row is inserted only when none exists. Its state is the lowest State
            // RecordID in Rx_Master. The finally block deletes rx_pharmacy only in that case, so
            // an existing row is never touched.
            bool added = DB.GetData("select RecordID from rx_pharmacy").Rows.Count == 0;
            if (added)
                DB.GetData("insert into rx_pharmacy (Name, nickname, Address, City, State, Zip, Phone, Fax) select 'MAIN STREET PHARMACY', 'MAIN', '1 MAIN ST', 'SPRINGFIELD', min(RecordID), '62701', '2175550100', '2175550101' from Rx_Master where Type = 'State'");
            try { return action(); }
            finally { if (added) DB.GetData("delete from rx_pharmacy"); }
        }

        /// <summary>What a print to a printer that is not installed here may show (Mono has no printer without CUPS).</summary>
        static bool PrinterError(string message)
        {
            // Matches case-insensitively on "printer" or "object reference". Tests filter these
            // texts out so a missing printer does not fail them.
            return message.ToLower().Contains("printer") || message.ToLower().Contains("object reference");
        }

        /// <summary>The text of the page the PDF printer (the CUPS queue "PDF", writing to ~/PDF) printed with the given line
        /// (since the given time, else in the last two minutes), read with pdftotext; waits for the queue to write it.</summary>
        internal static string PrintedPage(string line, DateTime? since = null)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, for a PDF written after since.
            // Each candidate is run through pdftotext to standard output, and the first whose text
            // holds line is returned. On timeout "" is returned, so the caller's Assert.Contains
            // fails.
            string folder = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            for (int wait = 0; wait < 100; wait++)
            {
                foreach (System.IO.FileInfo file in new System.IO.DirectoryInfo(folder).GetFiles("*.pdf").Where(f => f.LastWriteTime > (since ?? DateTime.Now.AddMinutes(-2))))
                {
                    System.Diagnostics.Process pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + file.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string text = pdftotext.StandardOutput.ReadToEnd();
                    pdftotext.WaitForExit();
                    if (text.Contains(line))
                        return text;
                }
                System.Threading.Thread.Sleep(100);
            }
            return "";
        }

        static long Payment(long bill, string type, decimal amount, DateTime at, string card = null)
        {
            // Card, holder and TroutD are filled only when a card is given. The card is stored
            // with ClsGeneral.EncodePassword, and TroutD is "T" plus the bill id.
            return Insert("insert into pos_payment (POSID, PaymentType, Amount, CreatedBy, CreatedDate, Card, CardHolderName, TroutD) values (@Bill, @Type, @Amount, 1, @At, @Card, @Holder, @TroutD)",
                new SqlParameter("@Bill", bill), new SqlParameter("@Type", type), new SqlParameter("@Amount", amount), new SqlParameter("@At", at),
                new SqlParameter("@Card", card == null ? (object)DBNull.Value : ClsGeneral.EncodePassword(card)), new SqlParameter("@Holder", card == null ? "" : "JOHN DOE"),
                new SqlParameter("@TroutD", card == null ? "" : "T" + bill));
        }

        /// <summary>A bill of one line sold at the given moment, with its ledger row as the payment screen writes it.</summary>
        static long Sale(DateTime at, string item, decimal total)
        {
            // Writes a one-line cash bill, its detail row and a ledger row with Description 1 tied
            // to the bill. That matches the ledger Description PaymentTests saw for a cash sale.
            long bill = Insert("insert into pos_pos (SubTotal, Discount, SalesTax, AmountToCollect, PaymentMode, CreatedBy, CreatedDate) values (@Total, 0, 0, @Total, 'CASH', 1, @At)",
                new SqlParameter("@Total", total), new SqlParameter("@At", at));
            DB.GetData("insert into pos_posdetail (PosID, RxID, RxUniqueID, Description, Qty, UnitPrice, Discount, Tax, TotalAmount, CreatedDate) values (@Bill, 0, 'OTC1', @Item, 1, @Total, 0, 0, @Total, @At); "
                + "insert into POS_CashLedger ([Description], BillNo, Credit, Debit, PaymentModeDesc, CreatedBy, CreatedDate) values (1, @Bill, @Total, 0, 'CASH', 1, @At)",
                new[] { new SqlParameter("@Bill", bill), new SqlParameter("@Item", item), new SqlParameter("@Total", total), new SqlParameter("@At", at) });
            return bill;
        }

        [Fact]
        public void DailyBatchListsTheDaysLedgerWithItsTenderTotalsAndPrints()
        {
            DateTime day = OwnDay().AddHours(9);
            // Opens the day's batch with an opening row: Description 3, 100 in cash and
            // DailyBatchOpenDate set.
            Insert("insert into POS_CashLedger ([Description], Credit, Debit, PaymentModeDesc, DailyBatchOpenDate, CreatedBy, CreatedDate) values (3, 100, 0, 'CASH', @At, 1, @At)", new SqlParameter("@At", day));
            long bill = Sale(day.AddHours(1), "Shampoo", 95m);
            Payment(bill, "CASH", 50m, day.AddHours(1));
            Payment(bill, "CHANGE", -5m, day.AddHours(1));
            Payment(bill, "CC", 20m, day.AddHours(1), "4111111111111111");
            // The payments net to 50 - 5 + 20 + 30 = 95, the bill total.
            Payment(bill, "CHEQUE", 30m, day.AddHours(1));

            using (POS_BatchReport form = new POS_BatchReport())
            {
                Assert.True((bool)form.Tag);
                List<string> shown = WithPharmacy(() => Drive(() =>
                {
                    form.Show();
                    Find<DateTimePicker>(form, "dtpFrom").Value = day;
                    Find<DateTimePicker>(form, "dtpTo").Value = day;
                    Click(form, "btnGenerate");
                    Click(form, "btnPrint");
                }));
                // Once printer errors and "DATA NOT FOUND" are dropped, only the print dialog may
                // have appeared.
                Assert.Equal(new[] { "[Print]" }, shown.Where(m => !PrinterError(m) && m != "DATA NOT FOUND"));
                string page = PrintedPage("Report Date : " + day.ToString("MM/dd/yyyy"));
                Assert.Contains("Sale Bill No", page);
                Assert.Contains("95.00", page);

                Assert.Equal(new[] { "Opening Bal Set", "Sale Bill No " + bill }, Column(Find<DataGridView>(form, "dgvBatchCash"), "Description"));
                // The cash figure 145 equals the opening 100 plus 50 tendered minus 5 change.
                // Change is shown separately as a positive 5.
                Assert.Equal(new[] { 145m, 20m, 30m, 5m }, new[] { "lblCash", "lblCC", "lblCheck", "lblChange" }.Select(l => Convert.ToDecimal(Find<Label>(form, l).Text)));
            }
        }

        [Fact]
        public void PickedUpReportListsTheRangesPickupsAndPrints()
        {
            DateTime day = OwnDay();
            string tag = random.Next(100000, 999999).ToString();
            long picked = AddRx("K" + tag, "PICKED, PAM", day.AddDays(-2), 10m, 0, 0, 1);
            long other = AddRx("L" + tag, "LATER, LOU", day.AddDays(-2), 10m, 0, 0, 1);
            DB.GetData("update rx_process set PickupDate = @Day where RecordID = @Id", new[] { new SqlParameter("@Day", day.AddHours(15)), new SqlParameter("@Id", picked) });
            // Both Rx were filled two days before the searched day. Only K's pickup falls on that
            // day, so L must be missing.
            DB.GetData("update rx_process set PickupDate = @Day where RecordID = @Id", new[] { new SqlParameter("@Day", day.AddDays(3)), new SqlParameter("@Id", other) });

            using (PickedUpReport form = new PickedUpReport())
            {
                Assert.True((bool)form.Tag);
                List<string> shown = Drive(() =>
                {
                    form.Show();
                    Find<DateTimePicker>(form, "dtpFromDate").Value = day;
                    Find<DateTimePicker>(form, "dtpToDate").Value = day;
                    Click(form, "btnSearch");
                    Click(form, "btnPrint1");
                });
                Assert.All(shown, m => Assert.True(m == "[Print]" || m == "RECORD NOT FOUND" || PrinterError(m), m));
                DataGridView grid = Find<DataGridView>(form, "dgvPickedup");
                Assert.Equal(new[] { "K" + tag }, Column(grid, "Rx#"));
                Assert.Equal("PICKED, PAM", Convert.ToString(grid.Rows[0].Cells["PatientName"].Value));
            }
        }

        [Fact]
        public void ReceiptReprintFindsTheBillAndPrintsIt()
        {
            DateTime day = OwnDay().AddHours(10);
            long bill = Sale(day, "Vitamin D", 12m);
            Action restore = OtherSetting("IsPatChargeAccAmtOnBill", 1);
            try
            {
                using (ReprintReceipt form = new ReprintReceipt())
                {
                    List<string> shown = Drive(() =>
                    {
                        form.Show();
                        Find<DateTimePicker>(form, "dtpFrom").Value = day;
                        Find<DateTimePicker>(form, "dtpTo").Value = day;
                        Find<TextBox>(form, "txtBillNo").Text = bill.ToString();
                        Click(form, "btnGenerate");
                        DataGridView grid = Find<DataGridView>(form, "dgvSearch");
                        Assert.Equal(new[] { "Sale Bill No " + bill }, Column(grid, "Description"));
                        grid.Rows[0].Cells["Select"].Value = true;
                        Click(form, "btnPrint");
                    }, DialogResult.Yes);
                    // Leading "DATA NOT FOUND" texts are skipped. The first real message is the
                    // print question, answered Yes, and anything after it may only be a printer
                    // error.
                    Assert.Equal("DO YOU WANT PRINT BILL", shown.SkipWhile(m => m == "DATA NOT FOUND").First());
                    Assert.All(shown.SkipWhile(m => m == "DATA NOT FOUND").Skip(1), m => Assert.True(PrinterError(m), m));
                }
            }
            finally { restore(); }
        }

        [Fact]
        public void ReturnReceiptReprintPrintsTheReturnedLine()
        {
            DateTime today = ClsDate.ServerDateTime();
            string item = "Lip Balm " + random.Next(100000, 999999);
            long bill = Sale(today, item, 6m);
            // Marks the sale's single line as returned with batch "B" plus the bill id. The
            // reprint search then lists it as "Returned Bill No".
            new BLL.POS.POSParent().updatePOSData(DB.GetDataField("select RecordID from pos_posdetail where PosID = " + bill, "RecordID", 0), bill.ToString(), 1, 6m, "CASH", "0", "B" + bill, "");
            Action restore = OtherSetting("IsPatChargeAccAmtOnBill", 1);
            string printer = GlobalVariables.POSPrinter;
            // Sends the receipt to the PDF queue so its text can be read back below. The finally
            // block puts the old printer back.
            GlobalVariables.POSPrinter = "PDF";
            try
            {
                using (ReprintReceipt form = new ReprintReceipt())
                {
                    List<string> shown = Drive(() =>
                    {
                        form.Show();
                        Find<DateTimePicker>(form, "dtpFrom").Value = today;
                        Find<DateTimePicker>(form, "dtpTo").Value = today;
                        Find<TextBox>(form, "txtBillNo").Text = bill.ToString();
                        Click(form, "btnGenerate");
                        DataGridView grid = Find<DataGridView>(form, "dgvSearch");
                        Assert.Equal("Returned Bill No " + bill, Convert.ToString(grid.Rows[0].Cells["Description"].Value));
                        grid.Rows[0].Cells["Select"].Value = true;
                        Click(form, "btnPrint");
                    }, DialogResult.Yes);
                    Assert.Equal(new[] { "DO YOU WANT PRINT BILL" }, shown.SkipWhile(m => m == "DATA NOT FOUND"));
                }
            }
            finally { restore(); GlobalVariables.POSPrinter = printer; }
            // The printed page is found by the item's tagged name and has to carry "RETURN".
            Assert.Contains("RETURN", PrintedPage(item));
        }

        [Fact]
        public void CardReceiptReprintAndOrderSummaryShowTheirRows()
        {
            DateTime day = OwnDay().AddHours(11);
            long bill = Sale(day, "Bandages", 18m);
            Payment(bill, "CC", 18m, day, "4111111111111111");

            using (CardProcessSummaryReport cards = new CardProcessSummaryReport())
            using (OrderSummaryReport orders = new OrderSummaryReport())
            {
                List<string> shown = Drive(() =>
                {
                    foreach (Form form in new Form[] { cards, orders })
                    {
                        form.Show();
                        Find<DateTimePicker>(form, "dtpFrom").Value = day;
                        Find<DateTimePicker>(form, "dtpTo").Value = day;
                        Click(form, "btnGenerate");
                    }
                    // Both screens generate for the same day, but only the card summary is
                    // printed. Every message then has to be a printer error, or there are none.
                    Click(cards, "btnPrint");
                });
                Assert.All(shown, m => Assert.True(PrinterError(m), m));
                DataGridView cardGrid = Find<DataGridView>(cards, "dgvList");
                Assert.Equal(new[] { bill.ToString() }, Column(cardGrid, "Bill No"));
                Assert.Equal("CC", Convert.ToString(cardGrid.Rows[0].Cells["Type"].Value));
                Assert.Equal(new[] { bill.ToString() }, Column(Find<DataGridView>(orders, "dgvList"), "Bill No"));
                // The order summary shows the bill's 18 total with two decimals, "18.00".
                Assert.Equal("18.00", Convert.ToString(Find<DataGridView>(orders, "dgvList").Rows[0].Cells["Total"].Value));
            }
        }
    }
}
