/*
 * Drives the program's start in-process with real WinForms forms: Login's refusals and password
 * reset, the first-run pharmacy and licence dialogs, the opening balance, and MDIPOS's menus and
 * layout. Tests build a session with SessionAs or a Login with LoginAs, then press controls
 * through Click. Drive answers the modal forms and message boxes an action opens, from a timer
 * that ticks inside their modal loops. xUnit builds a new instance for each test, so every test
 * starts with rx_pharmacy emptied. Dispose removes the start windows the test left open and the
 * cash ledger rows added after the test began.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.Administration;
using DrateFen.BLL;
using DrateFen.Controls;
using GARLADOR;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The start: Login (refusals, first run, licence check, ADMIN), the opening balance, and MDIPOS's menus.</summary>
    public partial class StartTests : IDisposable
    {
        /// <summary>
        /// Read when the instance is built, before the test body runs; isnull turns an empty ledger
        /// into 0, so Dispose then removes every row. With a highest RecordID of 41, rows 42 and up
        /// are deleted afterwards.
        /// </summary>
        readonly long lastLedger = Convert.ToInt64(DB.GetDataField("select isnull(max(RecordID), 0) as id from POS_CashLedger", "id", 0));

        public StartTests()
        {
            // With no pharmacy row, Login treats the run as a first run and opens NewPharmacyInfo,
            // unless a test inserts a row itself, as the licence test does.
            DB.GetData("delete from rx_pharmacy");
        }

        public void Dispose()
        {
            // ToList copies the list first, because disposing a form removes it from
            // Application.OpenForms while it is being enumerated. Only these three window types
            // are disposed here.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is MDIPOS || f is Login || f is RxPOSOpeningBalence).ToList())
                f.Dispose();
            DB.GetData("delete from rx_pharmacy");
            // Removes only the rows this test added, such as the ledger rows inserted to close the
            // day and the opening balance's row.
            DB.GetData("delete from POS_CashLedger where RecordID > @Last", new[] { new SqlParameter("@Last", lastLedger) });
        }

        /// <summary>The session as Login leaves it for MDIPOS (behind the licence check).</summary>
        static void SessionAs(string userId)
        {
            GlobalVariables.UserId = userId;
            // UserRID and RPH_RecordID both get the user's RecordID, looked up by UserID.
            GlobalVariables.UserRID = GlobalVariables.RPH_RecordID = DB.GetDataField("select RecordID from rx_user where UserID = '" + userId + "'", "RecordID", 0);
            GlobalVariables.DTRxMaster = DB.GetData("Select * from  Rx_Master WHERE status = 1 order by [type],sortcolumn1");
            GlobalVariables.PollMessage = GlobalVariables.LineDisplayPort = "";
            ClsGeneral.Theme = new CuurentTheme();
            // The lock test raises this to 1 after calling SessionAs and sets it back to 0 when
            // done.
            ClsGeneral.AutoLockTimeGapInSec = 0;
            // Fills in the remaining session values, so a screen opened directly finds the same
            // state a real login would give it.
            ClsGeneral.CurrentDateTime = DateTime.Now; // the session's date, as Login sets it
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too. First throws when no control has the name, and the
            // cast throws when the control has another type; either way the test fails at that
            // point.
            return (T)form.Controls.Find(name, true).First();
        }

        static void Click(Control c)
        {
            // Invokes the protected OnClick through reflection, which raises the control's Click
            // event directly instead of simulating a mouse press.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs an action answering its message boxes (texts returned) and handing each modal form it opens to onDialog.</summary>
        static List<string> Drive(Action action, Action<Form> onDialog)
        {
            List<string> texts = new List<string>();
            // Forms already open count as seen, so only forms the action opens are answered.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Forms timer ticks on the UI thread's message loop, and that loop keeps running
            // inside ShowDialog. The tick therefore fires while action() is blocked in a modal
            // dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // ToList is needed because answering a form can open or close others while the
                // list is being walked. Only modal, visible forms are taken.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !seen.Contains(f) && f.Visible && f.Modal).ToList())
                {
                    seen.Add(f);
                    // Message boxes are recognised by the form type's name. Their text comes from
                    // the msgbox_text field when the type has it, and otherwise from the window
                    // caption.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                        // Setting DialogResult on a modal form closes it, and the box returns OK.
                        f.DialogResult = DialogResult.OK;
                    }
                    else
                        f.BeginInvoke(onDialog, f);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Login shown as Program.Main shows it, with a user picked from the list and a password typed.</summary>
        static Login LoginAs(string user, string password)
        {
            Login login = new Login();
            // Show returns at once, unlike ShowDialog, and no message box may appear while Login
            // loads.
            Assert.Empty(MessageBoxes.Capture(() => login.Show()));
            SearchCombo combo = Find<SearchCombo>(login, "txtUsername");
            combo.TextBox1.Text = user;
            // Tag holds the user's RecordID as text, looked up by UserName.
            combo.Tag = DB.GetDataField("select convert(varchar(50), RecordID) as id from rx_user where UserName = '" + user + "'", "id", 0);
            Find<TextBox>(login, "txtPassword").Text = password;
            return login;
        }

        [Fact]
        public void WrongUserOrPasswordIsRefusedAndLoginStays()
        {
            Login login = LoginAs("CASHIER", "WRONG");
            // Lower-casing makes the check ignore the letter case of the message; the spelling is
            // compared as the program writes it.
            Assert.Equal(new[] { "invaild password." }, MessageBoxes.Capture(() => Click(Find<Button>(login, "btnLogin"))).Select(m => m.ToLower()));
            login = LoginAs("NOBODY", "CASHIER123");
            Assert.Equal(new[] { "invaild username." }, MessageBoxes.Capture(() => Click(Find<Button>(login, "btnLogin"))).Select(m => m.ToLower()));
            // After both refusals Login is still up and has no action to hand back.
            Assert.True(login.Visible);
            Assert.Equal("", login.Action);
        }

        [Fact]
        public void ForgotPasswordMailsANewPasswordThatThenLogsIn()
        {
            string mailbox = "/tmp/mail-standin/Maildir/new";
            // Mail already in the folder is counted first, so the mail sent by the reset is the
            // one that comes after.
            int before = System.IO.Directory.Exists(mailbox) ? System.IO.Directory.GetFiles(mailbox).Length : 0;
            DB.GetData("update rx_user set EmailID = 'cashier@localhost' where UserID = 'cashier'");
            string oldHash = DB.GetDataField("select Pass from rx_user where UserID = 'cashier'", "Pass", 0);
            string port = DB.GetDataField("select SMTPPort from RX_Miscellaneous", "SMTPPort", 0);
            // Points the current directory at the test binaries, where ResetPassword.htm sits.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory; // as the program runs, beside ResetPassword.htm
            try
            {
                Login login = LoginAs("CASHIER", "");
                // With the mail server unreachable the stored password stays as it was.
                DB.GetData("update RX_Miscellaneous set SMTPPort = '1'");
                // Yes answers the confirmation before the reset.
                List<string> messages = MessageBoxes.Capture(() => Click(Find<Button>(login, "btnForgetPass")), DialogResult.Yes);
                Assert.Contains("UNABLE TO SEND EMAIL. PASSWORD HAS NOT BEEN RESET.", messages.Select(m => m.ToUpper()));
                Assert.Equal(oldHash, DB.GetDataField("select Pass from rx_user where UserID = 'cashier'", "Pass", 0));
                DB.GetData("update RX_Miscellaneous set SMTPPort = @P", new[] { new SqlParameter("@P", port) });
                messages = MessageBoxes.Capture(() => Click(Find<Button>(login, "btnForgetPass")), DialogResult.Yes);
                Assert.Contains("PASSWORD HAS BEEN RESET AND THE SAME HAS BEEN SENT TO YOUR EMAIL - CASHIER@LOCALHOST", messages.Select(m => m.ToUpper()));
                // Ordered by write time, Skip(before) should leave only the new mail; Single fails
                // if none or more than one arrived.
                string mail = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(mailbox).OrderBy(System.IO.File.GetLastWriteTime).Skip(before).Single());
                // Takes the five-character password out of the mail's HTML.
                string key = System.Text.RegularExpressions.Regex.Match(mail, "new password is: <b>([0-9A-Z]{5})</b>").Groups[1].Value;
                // The stored hash must equal encryptPassword of the mailed password, showing the
                // reset stored the password it sent.
                Assert.Equal(DrateFen.Utils.Encrypt.encryptPassword(key), DB.GetDataField("select Pass from rx_user where UserID = 'cashier'", "Pass", 0));
            }
            finally
            {
                // Puts back the old hash and the SMTP port even when an assertion fails.
                DB.GetData("update rx_user set Pass = @P where UserID = 'cashier'", new[] { new SqlParameter("@P", oldHash) });
                DB.GetData("update RX_Miscellaneous set SMTPPort = @P", new[] { new SqlParameter("@P", port) });
            }
        }

        [Fact]
        public void OpeningBalanceOpensThePosWindowOnTheSaleScreen()
        {
            // As Login opens it for a cashier when the newest daily batch is closed (behind the licence check).
            DB.GetData("insert into POS_CashLedger ([Description], Credit, IsDailyBatchClosed, CreatedDate) values (3, 10, 1, getdate())");
            // The inserted row has IsDailyBatchClosed 1 and is the row CheckOpeningBalence reads
            // back, so the day counts as closed.
            Assert.NotEqual("0", ClsGeneral.GetDataField(new Admins().CheckOpeningBalence(), "IsDailyBatchClosed", 0));
            SessionAs("cashier");
            // openMode is set before Show.
            RxPOSOpeningBalence opening = new RxPOSOpeningBalence { openMode = "OpeningBalance" };
            opening.Show();
            opening.txtAmount.textBox1.Text = "150";
            Assert.Empty(MessageBoxes.Capture(() => Click(Find<Button>(opening, "btnOk"))));
            // After OK, the newest ledger row reads "0", so the day is open.
            Assert.Equal("0", ClsGeneral.GetDataField(new Admins().CheckOpeningBalence(), "IsDailyBatchClosed", 0));
            MDIPOS mdi = Application.OpenForms.OfType<MDIPOS>().Single();
            Assert.Contains(Find<Panel>(mdi, "panel1").Controls.Cast<Control>(), c => c is RxPOSForm && c.Visible);
            Assert.Equal(Screen.PrimaryScreen.WorkingArea, mdi.Bounds); // the whole screen, with no window manager too
        }

        [Fact]
        public void WithAPharmacyButNoLicenceKeyLoginStopsAtTheLicenceCheck()
        {
            // With a pharmacy row in place, the first-run dialog is skipped and the licence check
            // comes next.
            DB.GetData("insert into rx_pharmacy (Name, Status) values ('MAIN STREET PHARMACY', 1)");
            Login login = LoginAs("CASHIER", "CASHIER123");
            List<Type> dialogs = new List<Type>();
            // Activate is pressed with no key entered.
            List<string> messages = Drive(() => Click(Find<Button>(login, "btnLogin")), f => { dialogs.Add(f.GetType()); Click(Find<Button>(f, "btnActivate")); });
            Assert.Equal(new[] { typeof(LicencePopUp) }, dialogs);
            // Checks the first message only.
            Assert.Contains("CANNOT BE CONFIRMED", messages.First().ToUpper());
        }

        [Fact]
        public void AdminsFirstLoginSetsUpThePharmacyThenMdiposHostsTheAdminConsole()
        {
            Login login = LoginAs("ADMIN", "ADMIN123");
            List<Type> dialogs = new List<Type>();
            Drive(() => Click(Find<Button>(login, "btnLogin")), f =>
            {
                dialogs.Add(f.GetType());
                Find<TextBox>(f, "txtPharmacyName").Text = "MAIN STREET PHARMACY";
                Find<TextBox>(f, "txtPhrmNPI").Text = "1234567890";
                Find<ComboBox>(f, "cmbPharmacyServiceType").SelectedIndex = 1;
                Click(Find<Button>(f, "btnPhmySave"));
            });
            Assert.Equal(new[] { typeof(NewPharmacyInfo) }, dialogs);
            Assert.Equal("MAIN STREET PHARMACY", DB.GetDataField("select Name from rx_pharmacy", "Name", 0));
            // RXADMIN is the action Login hands back for the admin; Login is already disposed when
            // the click returns.
            Assert.Equal("RXADMIN", login.Action);
            Assert.True(login.IsDisposed);

            // Program.Main then runs MDIPOS(1): AdminSetup as a popup, and MDIPOS closes with it.
            MDIPOS mdi = new MDIPOS(1);
            // MDIPOS disposes itself during Show when AdminSetup closes, so the
            // ObjectDisposedException thrown from Show is expected.
            Drive(() => { try { mdi.Show(); } catch (ObjectDisposedException) { } }, f => { dialogs.Add(f.GetType()); f.Close(); });
            // The list still holds the login's dialog, so both forms appear in order.
            Assert.Equal(new[] { typeof(NewPharmacyInfo), typeof(AdminSetup) }, dialogs);
            Assert.True(mdi.IsDisposed);
        }

        [Fact]
        public void EachVisibleMenuItemOpensItsScreenAndExitEndsTheProgram()
        {
            // Maps each menu item's text to the screen it should open. POSOneClickItem is looked
            // up by name in MDIPOS's assembly.
            Dictionary<string, Type> map = new Dictionary<string, Type>
            {
                { "Home", typeof(RxPOSForm) }, { "Department Settings", typeof(POSDepartment) }, { "OTC Item Master", typeof(MDIPOS).Assembly.GetType("DrateFen.POS.POSOneClickItem") },
                { "Printer Settings", typeof(Printing) }, { "Misc Settings", typeof(Settings) }, { "Changes Password", typeof(ChangePassword) },
                { "User Setttings", typeof(AddNewUser) }, { "Pharmacy Setttings", typeof(NewPharmacyInfo) },
                { "Daily Batch", typeof(POS_BatchReport) }, { "End of Day", typeof(POS.EODClosed) }, { "Delivery Payment", typeof(POS.OnDeliveryPayment) },
                { "Vendor Master", typeof(VendorFile) }, { "Inventory Update", typeof(GARLADOR.Inventory.InventoryUpdate) },
                { "Return Inventory", typeof(GARLADOR.Inventory.ReturnInventory) }, { "Reorder Inventory Managment", typeof(RecorderInventoryReport) },
                { "Drug", typeof(POS.Drug) }, { "OTC Inventory Managment", typeof(RegularInvMgmt) },
                { "Return Summary", typeof(ReturnedRxReport) }, { "Receipt Reprint", typeof(POS.POSReports.ReprintReceipt) },
                { "Credit Card Receipt Reprint", typeof(POS.POSReports.CardProcessSummaryReport) }, { "Picked Up Report", typeof(POS.POSReports.PickedUpReport) },
                { "Sale Tax Report", typeof(POS.POSReports.SalesTaxReports) }, { "Order Summary Report", typeof(POS.POSReports.OrderSummaryReport) },
            };
            SessionAs("ADMIN"); // the ADMIN's rights open every screen

            MDIPOS mdi = new MDIPOS(0);
            MessageBoxes.Capture(() => mdi.Show());
            Panel panel = Find<Panel>(mdi, "panel1");
            Func<ToolStripItem, IEnumerable<ToolStripMenuItem>> leaves = null;
            // Hidden items and everything under them are dropped; an item with no dropdown entries
            // is a leaf. OfType skips separators.
            leaves = i => !i.Available ? Enumerable.Empty<ToolStripMenuItem>()
                : ((ToolStripMenuItem)i).DropDownItems.Count == 0 ? new[] { (ToolStripMenuItem)i }
                : ((ToolStripMenuItem)i).DropDownItems.OfType<ToolStripMenuItem>().SelectMany(leaves);
            List<ToolStripMenuItem> items = Find<MenuStrip>(mdi, "menuStrip1").Items.OfType<ToolStripMenuItem>().SelectMany(leaves)
                .Where(i => !string.IsNullOrEmpty(i.Text) && i.Text != "Support" && i.Text != "Exit").ToList();
            // Distinct lets the same text appear in several menus. The sets must match exactly, so
            // a new visible item with no map entry fails here.
            Assert.Equal(map.Keys.OrderBy(k => k), items.Select(i => i.Text).Distinct().OrderBy(k => k));

            foreach (ToolStripMenuItem item in items)
            {
                Type opened = null;
                List<string> messages = Drive(() => item.PerformClick(), f => { opened = f.GetType(); f.Close(); });
                // A dialog is closed at once and records its type. Otherwise the screen is the
                // last visible control of the expected type in panel1.
                opened = opened ?? panel.Controls.Cast<Control>().LastOrDefault(c => c.Visible && c.GetType() == map[item.Text])?.GetType();
                Assert.True(map[item.Text] == opened, item.Text + " opened " + opened + ": " + string.Join("|", messages));
            }

            MessageBoxes.Capture(() => Find<MenuStrip>(mdi, "menuStrip1").Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Exit").PerformClick());
            // Processes the messages Exit posts before checking that the window is gone.
            Application.DoEvents();
            Assert.True(mdi.IsDisposed || !mdi.Visible);
        }

        [Fact]
        public void PcChargeAndDateRangeScreensShowWholeInThePosWindow()
        {
            SessionAs("ADMIN");
            MDIPOS mdi = new MDIPOS(0);
            MessageBoxes.Capture(() => mdi.Show());
            foreach (Form form in new Form[] { new PCCharge.Batch(), new PCCharge.Report(), new POS.POSReports.OrderSummaryReport() })
            {
                // LoadForm hosts the form inside the POS window.
                MessageBoxes.Capture(() => mdi.LoadForm(form));
                Assert.True(form.Visible);
                // Checks only the form's direct children against its client area.
                foreach (Control c in form.Controls)
                    Assert.True(form.ClientRectangle.Contains(c.Bounds), form.Name + "." + c.Name + " " + c.Bounds + " outside " + form.ClientSize);
            }
        }
    }
}
