/*
 * Drives the settings screens of the point-of-sale program as the ADMIN user, using their real
 * controls and the real database, then checks what they save, put into globals and show again.
 * Each test opens a form and fills its controls by name with Find and Set. It fires click and key
 * handlers through Raise, and MessageBoxes.Capture collects the text of any message box. When an
 * action blocks on a modal dialog, WithPopup answers that dialog from a timer. The constructor
 * switches the global user to ADMIN, and Dispose restores the user, the misc-setting globals and
 * the original Pos_OtherSetting rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>Misc settings, printer settings, departments with categories and the print-column picker, as the ADMIN opens them.</summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Combined with the clock in department names, so that each run gets a new name and the
        /// duplicate-name check is not hit by accident.
        /// </summary>
        static int next = 1;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the caller's user and
        /// not ADMIN.
        /// </summary>
        readonly string userId = GlobalVariables.UserId, userRid = GlobalVariables.UserRID;
        // The misc settings saved here are the program's own (receipts, stock, discounts, idle lock): put back afterwards.
        readonly DataTable otherSetting = DB.GetData("select * from Pos_OtherSetting");
        /// <summary>
        /// Values that a successful misc save overwrites; Dispose writes each one back.
        /// </summary>
        readonly string maxDisAllowed = GlobalVariables.MaxDisAllowed, isConsiderDisc = GlobalVariables.IsConsiderDisc, manualPrice = POSGlobal.IsManualOTCPriceUpdate;
        readonly bool showBalance = GlobalVariables.DisplayChargeAccBalanceOnBill, manageInventory = GlobalVariables.IsManagePOSInventory;
        /// <summary>
        /// Kept in seconds: the screen takes minutes, so 5 becomes 300 below.
        /// </summary>
        readonly int autoLock = ClsGeneral.AutoLockTimeGapInSec;

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so every test
        /// starts as ADMIN and ends with the globals restored.
        /// </summary>
        public SettingsTests()
        {
            GlobalVariables.UserId = "ADMIN";
            GlobalVariables.UserRID = DB.GetDataField("select RecordID from rx_user where UserID = 'ADMIN'", "RecordID", 0);
            GlobalVariables.PharmacyName = "Main Street Pharmacy";
        }

        /// <summary>
        /// Runs after each test, even a failed one, so the shared database and the static globals
        /// do not carry over between tests.
        /// </summary>
        public void Dispose()
        {
            GlobalVariables.UserId = userId;
            GlobalVariables.UserRID = userRid;
            GlobalVariables.MaxDisAllowed = maxDisAllowed;
            GlobalVariables.IsConsiderDisc = isConsiderDisc;
            POSGlobal.IsManualOTCPriceUpdate = manualPrice;
            GlobalVariables.DisplayChargeAccBalanceOnBill = showBalance;
            GlobalVariables.IsManagePOSInventory = manageInventory;
            ClsGeneral.AutoLockTimeGapInSec = autoLock;
            // Each row read before the test is written back over its own RecordID.
            foreach (DataRow row in otherSetting.Rows)
            {
                // RecordID, in any letter case, is left out of the SET list and only matches the
                // row in WHERE.
                List<DataColumn> columns = otherSetting.Columns.Cast<DataColumn>().Where(c => c.ColumnName.ToLower() != "recordid").ToList();
                // For a row with RecordID=1, A='x' and B null, this builds "update
                // Pos_OtherSetting set A = @A, B = null where RecordID = @RecordID" and passes
                // @RecordID and @A; null columns get no parameter.
                DB.GetData("update Pos_OtherSetting set " + string.Join(", ", columns.Select(c => c.ColumnName + " = " + (row.IsNull(c) ? "null" : "@" + c.ColumnName))) + " where RecordID = @RecordID",
                    otherSetting.Columns.Cast<DataColumn>().Where(c => !row.IsNull(c)).Select(c => new SqlParameter("@" + c.ColumnName, row[c])).ToArray());
            }
        }

        /// <summary>
        /// Searches the whole control tree. Single throws when the name is missing or appears more
        /// than once, so a renamed control fails the test here.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls Control's protected On… method that takes the exact runtime type of e, for example
        /// OnKeyPress for KeyPressEventArgs. Invoke dispatches virtually, so the form's overrides
        /// and handlers run as if the user acted, with no focus or message loop needed.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Returns the message-box texts shown during the click; answer is the reply given to them,
        /// for example Yes to confirm a delete.
        /// </summary>
        static List<string> Click(Form form, string button, DialogResult answer = DialogResult.OK)
        {
            return MessageBoxes.Capture(() => Raise(Find<Button>(form, button), "OnClick", EventArgs.Empty), answer);
        }

        /// <summary>
        /// Works for any control type, because it sets only Text.
        /// </summary>
        static void Set(Control form, string box, string text)
        {
            Find<Control>(form, box).Text = text;
        }

        /// <summary>Runs the action; when a popup of type T opens (modally), hands it to answer once.</summary>
        static List<string> WithPopup<T>(Action action, Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread. The modal dialog's own message loop
            // pumps it, so Tick runs while the action is still blocked in the dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible form counts; if the popup has not appeared yet, the tick returns
                // and retries 50 ms later.
                T popup = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (popup == null) return;
                // Stopped before answering, so answer runs once even if it pumps messages long
                // enough for another tick.
                timer.Stop();
                answer(popup);
            };
            timer.Start();
            // The finally stops the timer even if no popup opened, so answer cannot fire later
            // during another test.
            try { return MessageBoxes.Capture(action); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// A misc save first asks for credentials in a VerifyCredential dialog; the answer types
        /// the password and presses login.
        /// </summary>
        static List<string> SaveSettings(Settings form, string password)
        {
            return WithPopup<VerifyCredential>(() => Raise(Find<Button>(form, "btnPhmySave"), "OnClick", EventArgs.Empty), popup =>
            {
                Set(popup, "txtPassword", password);
                Raise(Find<Button>(popup, "btnLogin"), "OnClick", EventArgs.Empty);
                // When login leaves the dialog open (a wrong password), closing it lets the
                // blocked save return instead of hanging the test.
                if (!popup.IsDisposed) popup.Close();
            });
        }

        [Fact]
        public void MiscSettingsSaveOnlyAfterTheAdminPasswordAndSetTheGlobals()
        {
            // Counting rows before and after shows that saves update the existing row instead of
            // adding one.
            int before = DB.GetData("select RecordID from Pos_OtherSetting").Rows.Count;
            // A marker value that shows the wrong-password attempt did not touch the globals.
            GlobalVariables.MaxDisAllowed = "unset";
            using (Settings form = new Settings())
            {
                // The form's Tag must be boolean true once it is built for ADMIN.
                Assert.True((bool)form.Tag);
                // Showing the form loads the stored settings without raising any message.
                Assert.Empty(MessageBoxes.Capture(() => form.Show()));
                Find<CheckBox>(form, "chkIsConsiderDisc").Checked = true;
                // NumCtrl keeps its value in the inner textBox1, so the text is set there.
                Find<GARLADORCustomControl.NumCtrl>(form, "txtDiscAllowed").textBox1.Text = "15";
                Find<CheckBox>(form, "chkIsmanageInv").Checked = true;
                Find<CheckBox>(form, "chkOtcPriceUpdate").Checked = true;
                Find<ComboBox>(form, "cmbDisplayChargeAccOnBill").SelectedIndex = 1;
                Set(form, "txtEODMessageNo", "2125550100,2125550111");
                // Five minutes; the idle-lock global is checked as 300 seconds after the save.
                Set(form, "txtLockAfterMin", "5");

                // With the wrong password, the only message is the password warning, no row is
                // added and the global keeps the marker.
                Assert.Equal(new[] { "PLEASE ENTER THE VALID PASSWORD..!!" }, SaveSettings(form, "wrong"));
                Assert.Equal(before, DB.GetData("select RecordID from Pos_OtherSetting").Rows.Count);
                Assert.Equal("unset", GlobalVariables.MaxDisAllowed);

                // With the right password, one save sets every global that the controls above
                // feed.
                List<string> saved = SaveSettings(form, "admin123");
                Assert.Equal(new[] { "UPDATED SUCCESSFULLY..." }, saved);
                Assert.Equal("15", GlobalVariables.MaxDisAllowed);
                Assert.Equal("1", GlobalVariables.IsConsiderDisc);
                Assert.True(GlobalVariables.IsManagePOSInventory);
                Assert.True(GlobalVariables.DisplayChargeAccBalanceOnBill);
                Assert.Equal("1", POSGlobal.IsManualOTCPriceUpdate);
                Assert.Equal(300, ClsGeneral.AutoLockTimeGapInSec);

                // A second save on the same screen updates the row it saved.
                Find<GARLADORCustomControl.NumCtrl>(form, "txtDiscAllowed").textBox1.Text = "20";
                // The row count check after the block shows that this save updated the stored row
                // again.
                Assert.Equal(new[] { "UPDATED SUCCESSFULLY..." }, SaveSettings(form, "admin123"));
            }
            Assert.Equal(before, DB.GetData("select RecordID from Pos_OtherSetting").Rows.Count);
            // A fresh form reads from the database; showing 20 proves the second save reached the
            // stored row.
            using (Settings form = new Settings())
            {
                form.Show();
                Assert.Equal("20", Find<GARLADORCustomControl.NumCtrl>(form, "txtDiscAllowed").textBox1.Text);
                Assert.True(Find<CheckBox>(form, "chkIsmanageInv").Checked);
                Assert.True(Find<CheckBox>(form, "chkOtcPriceUpdate").Checked);
                Assert.Equal(1, Find<ComboBox>(form, "cmbDisplayChargeAccOnBill").SelectedIndex);
                Assert.Equal("2125550100,2125550111", Find<TextBox>(form, "txtEODMessageNo").Text);
            }
        }

        [Fact]
        public void PrinterSettingsAndCopyCountsAreSavedAndReadBack()
        {
            // If no printing row exists yet, the first save must report ADDED; otherwise it
            // reports UPDATED.
            int before = DB.GetData("select RecordID from rx_printing").Rows.Count;
            using (Printing form = new Printing())
            {
                Assert.True((bool)form.Tag);
                Assert.Empty(MessageBoxes.Capture(() => form.Show()));
                Set(form, "txtPOSPrinter", "PDF");
                Set(form, "txtRegularReceipt", "2");
                Set(form, "txtCreditReceipt", "3");
                // A copy count that is not a number is saved as 1: "two" reads back below as "1",
                // both in the global and in the box.
                Set(form, "txtChgAcc", "two");
                Set(form, "txtPoleMessage", "WELCOME");
                Set(form, "txtDisplayPort", "COM3");
                // The expected text depends on the row count taken before the form opened.
                Assert.Equal(new[] { before == 0 ? "ADDED SUCCESSFULLY." : "UPDATED SUCCESSFULLY." }, Click(form, "btnPhmySave"));
                Assert.Equal("PDF", GlobalVariables.POSPrinter);
                Assert.Equal("3", GlobalVariables.CCRecPrintNo);
                Assert.Equal("1", GlobalVariables.ChgAccRecPrintNo);
                Assert.Equal("WELCOME", GlobalVariables.PollMessage);

                // A second save on the same screen updates the row it added.
                Set(form, "txtChargeAccPayRecPrint", "4");
                // Only the charge-account payment copies change; the save reports UPDATED because
                // the row now exists.
                Assert.Equal(new[] { "UPDATED SUCCESSFULLY." }, Click(form, "btnPhmySave"));
            }
            // An empty table gains exactly one row, for example 0 becomes 1; otherwise the count
            // stays the same.
            Assert.Equal(Math.Max(before, 1), DB.GetData("select RecordID from rx_printing").Rows.Count);
            using (Printing form = new Printing())
            {
                // A fresh form shows every value saved by the first form, including the field set
                // only before the second save.
                Assert.Empty(MessageBoxes.Capture(() => form.Show()));
                Assert.Equal("PDF", Find<TextBox>(form, "txtPOSPrinter").Text);
                Assert.Equal("2", Find<TextBox>(form, "txtRegularReceipt").Text);
                Assert.Equal("3", Find<TextBox>(form, "txtCreditReceipt").Text);
                Assert.Equal("4", Find<TextBox>(form, "txtChargeAccPayRecPrint").Text);
                Assert.Equal("1", Find<TextBox>(form, "txtChgAcc").Text);
                Assert.Equal("COM3", Find<TextBox>(form, "txtDisplayPort").Text);
                Assert.Equal("WELCOME", Find<TextBox>(form, "txtPoleMessage").Text);

                // Escape leaves without saving.
                Set(form, "txtPOSPrinter", "XPS");
                // Escape is sent through Form.ProcessDialogKey, where the form's override handles
                // it. No message appears, and the query after the block shows that XPS was not
                // stored.
                Assert.Empty(MessageBoxes.Capture(() => typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Keys.Escape })));
            }
            Assert.Equal("PDF", DB.GetDataField("select POSPrinter from rx_printing", "POSPrinter", 0));
        }

        [Fact]
        public void ViewAllPrintersListsTheInstalledPrinters()
        {
            // The list comes from the machine, so the expected box text is built from the same
            // list.
            List<string> printers = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            using (Printing form = new Printing())
            {
                MessageBoxes.Capture(() => form.Show());
                TextBox box = Find<TextBox>(form, "txtPrinter");
                box.Text = "before";
                // This button fills the box with the installed printers and shows no message.
                Assert.Empty(Click(form, "btnClear"));
                // Without printers the box keeps its text. Otherwise, for printers A and B it
                // becomes the header, then "\r\n\r\nA\r\n\r\nB".
                if (printers.Count == 0)
                    Assert.Equal("before", box.Text);
                else
                    Assert.Equal("Installed Printers on your system :\r\n" + string.Concat(printers.Select(p => "\r\n\r\n" + p)), box.Text);
            }
        }

        /// <summary>
        /// Puts a category into the form's grid from the three editors; the add itself shows no
        /// message.
        /// </summary>
        static void AddCategory(POSDepartment form, string name, string description, bool active)
        {
            Set(form, "txtCategoryName", name);
            Set(form, "txtCategoryDesc", description);
            Find<CheckBox>(form, "chkCategory").Checked = active;
            Assert.Empty(Click(form, "btnAddCategory"));
        }

        /// <summary>
        /// Ordered by Category_ID, so the rows come back in the order they were saved.
        /// </summary>
        static DataTable Categories(string deptId)
        {
            return DB.GetData("select CategoryName, Active from POS_Category where Department_ID = @Id order by Category_ID", new[] { new SqlParameter("@Id", Convert.ToInt32(deptId)) });
        }

        /// <summary>
        /// Choosing a value runs the combo's selection handlers, which load that department; any
        /// messages are captured and ignored.
        /// </summary>
        static void Pick(POSDepartment form, string deptId)
        {
            MessageBoxes.Capture(() => Find<ComboBox>(form, "cmbDepartmentName").SelectedValue = Convert.ToInt32(deptId));
        }

        [Fact]
        public void DepartmentWithCategoriesIsAddedEditedAndDeleted()
        {
            // With next 1 and ticks ending in 12345 this gives "HEALTH 112345".
            string name = "HEALTH " + (next++) + DateTime.Now.Ticks % 100000;
            using (POSDepartment form = new POSDepartment())
            {
                Assert.True((bool)form.Tag);
                Assert.Empty(MessageBoxes.Capture(() => form.Show()));
                AddCategory(form, "SHAMPOO", "hair", true);
                AddCategory(form, "SOAP", "hands", false);
                Set(form, "txtDepartmentName", name);
                Set(form, "txttax", "4.5");
                Assert.Equal(new[] { "DEPARTMENT ADDED SUCCESSFULLY" }, Click(form, "btnSave"));
                // The same name in lower case is rejected, so the duplicate check ignores letter
                // case.
                Set(form, "txtDepartmentName", name.ToLower());
                Assert.Equal(new[] { "DEPARTMENT NAME ALREADY EXISTS..!!" }, Click(form, "btnSave"));

                string id = DB.GetDataField("select Department_ID from POS_Department where Dept_Name = '" + name + "'", "Department_ID", 0);
                DataTable cats = Categories(id);
                // Each category is stored with Active as 1 or 0, taken from its checkbox.
                Assert.Equal(new[] { "SHAMPOO|1", "SOAP|0" }, cats.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
                Assert.Equal(4.5m, Convert.ToDecimal(DB.GetDataField("select Tax from POS_Department where Department_ID = " + id, "Tax", 0)));

                // Edit: picking the department loads it with its categories; one more is added and saved.
                Assert.Empty(Click(form, "btnEdit"));
                Pick(form, id);
                Assert.Equal(name, Find<TextBox>(form, "txtDepartmentName").Text);
                // Two grid rows, one for each stored category of the picked department.
                Assert.Equal(2, Find<DataGridView>(form, "dgvDept").Rows.Count);
                AddCategory(form, "LOTION", "skin", true);
                Set(form, "txtDepartmentName", name + " X");
                Assert.Equal(new[] { "UPDATED SUCCESSFULLY" }, Click(form, "btnUpdate"));
                Assert.Equal(name + " X", DB.GetDataField("select Dept_Name from POS_Department where Department_ID = " + id, "Dept_Name", 0));
                Assert.Equal(new[] { "SHAMPOO", "SOAP", "LOTION" }, Categories(id).Rows.Cast<DataRow>().Select(r => r[0].ToString()));

                // A department with no categories keeps both of two added one after the other.
                string bare = DB.GetData("insert into POS_Department (Dept_Name, Tax, Is_Active) values (@N, 0, 1); select scope_identity() as id", new[] { new SqlParameter("@N", name + " B") }).Rows[0]["id"].ToString();
                Assert.Empty(Click(form, "btnEdit"));
                Pick(form, bare);
                AddCategory(form, "GAUZE", "first aid", true);
                AddCategory(form, "TAPE", "first aid", true);
                Assert.Equal(new[] { "UPDATED SUCCESSFULLY" }, Click(form, "btnUpdate"));
                Assert.Equal(new[] { "GAUZE", "TAPE" }, Categories(bare).Rows.Cast<DataRow>().Select(r => r[0].ToString()));

                // Back in add mode, Delete with a typed name deletes nothing; in edit mode it deletes the department shown.
                Pick(form, id);
                Assert.Empty(Click(form, "btnAdd"));
                Set(form, "txtDepartmentName", "NEW ONE");
                // Yes answers any confirmation, yet the department must still exist afterwards.
                Click(form, "btnDelete", DialogResult.Yes);
                Assert.Single(DB.GetData("select Department_ID from POS_Department where Department_ID = " + id).Rows);

                Assert.Empty(Click(form, "btnEdit"));
                Pick(form, id);
                // In edit mode the confirmation is the only message, and Yes removes the
                // department that is shown.
                Assert.Equal(new[] { "ARE YOU SURE YOU WANT TO DELETE THIS DEPARTMENT ?" }, Click(form, "btnDelete", DialogResult.Yes));
                Assert.Empty(DB.GetData("select Department_ID from POS_Department where Department_ID = " + id).Rows);
            }
        }

        [Fact]
        public void AltFFindsTheCategoryRowByItsNumber()
        {
            // The categories are only added to the grid; no department is saved.
            using (POSDepartment form = new POSDepartment())
            {
                MessageBoxes.Capture(() => form.Show());
                AddCategory(form, "SHAMPOO", "hair", true);
                AddCategory(form, "SOAP", "hands", false);
                AddCategory(form, "LOTION", "skin", true);
                // ProcessCmdKey is protected, so it is reached by reflection to send Alt+F as if
                // it were pressed.
                MethodInfo cmdKey = typeof(POSDepartment).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                Message msg = Message.Create(IntPtr.Zero, 0x104, IntPtr.Zero, IntPtr.Zero);
                // Alt+F opens a SearchPopUp modally; the answer enters category number 2 and
                // presses OK.
                List<string> messages = WithPopup<SearchPopUp>(() => cmdKey.Invoke(form, new object[] { msg, Keys.Alt | Keys.F }), popup =>
                {
                    Set(popup, "txtSNo", "2");
                    Raise(Find<Button>(popup, "btnOk"), "OnClick", EventArgs.Empty);
                });
                Assert.Empty(messages);
                // Number 2 is the second category added, SOAP, and its name, description and
                // inactive flag load back into the editors.
                Assert.Equal("SOAP", Find<TextBox>(form, "txtCategoryName").Text);
                Assert.Equal("hands", Find<TextBox>(form, "txtCategoryDesc").Text);
                Assert.False(Find<CheckBox>(form, "chkCategory").Checked);
            }
        }

        [Fact]
        public void PrintSelectPopupReturnsTheColumnsPickedByNumber()
        {
            // Six columns, one hidden, so a list of visible columns has five entries.
            DataGridView source = new DataGridView();
            foreach (string col in new[] { "RxNo", "Patient", "Hidden", "Drug", "Qty", "Price" })
                source.Columns.Add(col, col);
            source.Columns["Hidden"].Visible = false;
            using (Form host = new Form())
            {
                host.Controls.Add(source);
                host.Show();
                // maxcolallowed caps how many columns may be chosen.
                using (PrintSelectPopup popup = new PrintSelectPopup { originalGRDView = source, maxcolallowed = 3 })
                {
                    popup.Show();
                    // Only the five visible columns are offered.
                    Assert.Equal(5, Find<DataGridView>(popup, "dataGridView1").Rows.Count);
                    Assert.Equal(new[] { "ONLY 3 COLUMNS ARE ALLOWED TO PRINT" }, MessageBoxes.Capture(() =>
                    {
                        // Four numbers exceed the cap of 3, so OK gives the limit message.
                        Set(popup, "txtSNo", "1,2,3,4");
                        // Enter in the number box is raised before OK, as a user would type and
                        // confirm.
                        Raise(popup.txtSNo, "OnKeyPress", new KeyPressEventArgs('\r'));
                        Raise(Find<Button>(popup, "btnOk"), "OnClick", EventArgs.Empty);
                    }));
                    // The trailing comma is ignored. Counting visible columns, 1 is RxNo, 3 is
                    // Drug and 5 is Price, which gives "RxNo,Drug,Price".
                    Set(popup, "txtSNo", "1,3,5,");
                    Raise(popup.txtSNo, "OnKeyPress", new KeyPressEventArgs('\r'));
                    Assert.Empty(Click(popup, "btnOk"));
                    Assert.Equal("RxNo,Drug,Price", popup.selectedcolumns);
                }
            }
        }
    }
}
