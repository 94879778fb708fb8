/*
 * Drives the administration forms as the ADMIN user would, without real input: controls are found
 * by name, their protected On* handlers are invoked to act as clicks and double-clicks, and the
 * messages each step raises are collected by MessageBoxes.Capture so the test can compare their
 * texts. The constructor makes ADMIN the current user in GlobalVariables, and Dispose puts back
 * the user the session had, so tests that switch users do not carry that into the next test. Tests
 * run against the database: they add users with tagged names, read rows back through DB, and
 * restore shared rows they change (cashier rights, admin password, pharmacy record) in finally
 * blocks. A modal popup is worked by a WinForms timer that finds it among the open forms while its
 * modal loop runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.Administration;
using DrateFen.BLL;
using DrateFen.Utils;
using GARLADOR;
using GlobalData;
using UserRights = DrateFen.Administration.UserRights;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The administration screens (users, rights, passwords, pharmacy record, lock screen, licence), as the ADMIN opens them.</summary>
    public class AdminTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the class; Tag appends two random digits from it.
        /// </summary>
        static readonly Random random = new Random();
        /// <summary>
        /// Starts at 10 so that next++ gives a two-digit prefix. For example, the first Tag of a
        /// run is "10" followed by a random 10–98, such as "1047"; the second starts with "11".
        /// </summary>
        static int next = 10;
        /// <summary>
        /// Read when the instance is built, before the constructor overwrites them, so Dispose can
        /// restore the identity the session had.
        /// </summary>
        readonly string userId = GlobalVariables.UserId, userRid = GlobalVariables.UserRID;

        public AdminTests()
        {
            // Every form built in these tests reads the current user from GlobalVariables.
            GlobalVariables.UserId = "ADMIN";
            // The chained assignment gives UserRID and RPH_RecordID the same value: ADMIN's
            // RecordID from rx_user.
            GlobalVariables.UserRID = GlobalVariables.RPH_RecordID = DB.GetDataField("select RecordID from rx_user where UserID = 'ADMIN'", "RecordID", 0);
            GlobalVariables.PharmacyName = "Main Street Pharmacy";
            // Loads the active (status 1) Rx_Master rows, ordered by type and sortcolumn1, into
            // the global table before any form is built.
            GlobalVariables.DTRxMaster = DB.GetData("Select * from  Rx_Master WHERE status = 1 order by [type],sortcolumn1");
        }

        /// <summary>
        /// xUnit calls this after each test, including tests that changed the current user, such as
        /// ChangePassword and the lock screen.
        /// </summary>
        public void Dispose()
        {
            GlobalVariables.UserId = userId;
            // Restores both ids together, as the constructor set them together.
            GlobalVariables.UserRID = GlobalVariables.RPH_RecordID = userRid;
        }

        /// <summary>
        /// Searches the whole control tree. Single throws if the name is missing or used by two
        /// controls, so a renamed control fails the test at the lookup.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();
        /// <summary>
        /// Looks up the non-public instance method whose one parameter is the runtime type of e,
        /// for example OnClick(EventArgs) or OnCellDoubleClick(DataGridViewCellEventArgs), and
        /// calls it so the control's event handlers run. If no such overload exists, GetMethod
        /// returns null and Invoke throws a NullReferenceException.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e) => c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        /// <summary>
        /// Returns the texts of the messages shown while the button's OnClick runs. answer is
        /// passed to MessageBoxes.Capture; the delete test passes Yes to confirm.
        /// </summary>
        static List<string> Click(Form form, string button, DialogResult answer = DialogResult.OK) => MessageBoxes.Capture(() => Raise(Find<Button>(form, button), "OnClick", EventArgs.Empty), answer);
        /// <summary>Types into the named boxes: name, text, name, text, …</summary>
        static void Set(Form form, params string[] boxText)
        {
            // Reads the arguments two at a time as a name and a text. An odd count throws on the
            // last name. Find<Control> lets the same call fill combo boxes as well as text boxes.
            for (int i = 0; i < boxText.Length; i += 2) Find<Control>(form, boxText[i]).Text = boxText[i + 1];
        }

        /// <summary>Four digits whose first two differ between the tests of a run (they make the user's initials).</summary>
        static string Tag() => (next++).ToString() + random.Next(10, 99);

        /// <summary>Creates and shows the form; no message may come up on the way.</summary>
        static T Open<T>(Func<T> create) where T : Form
        {
            // The form is built and shown inside Capture, so a message raised by its constructor
            // or Load is caught, and Assert.Empty fails the test.
            T form = null;
            Assert.Empty(MessageBoxes.Capture(() => { form = create(); form.Show(); }));
            return form;
        }

        /// <summary>Runs open, which shows a T as a modal popup; does work on that popup, then closes it.</summary>
        static void InPopup<T>(Action open, Action<T> work) where T : Form
        {
            // Set once, so the popup is worked only on the first tick that finds it.
            bool done = false;
            Exception failure = null;
            // A WinForms timer ticks on the UI thread and keeps ticking inside the modal loop that
            // open() enters. This lets the tick reach the popup while open() has not yet returned.
            using (Timer timer = new Timer { Interval = 100, Enabled = true })
            {
                timer.Tick += delegate
                {
                    T popup = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (popup == null || done) return;
                    done = true;
                    // A failing assert inside work is caught rather than thrown from the tick.
                    // This way the popup is still closed, which ends its ShowDialog so open() can
                    // return. The exception is rethrown afterwards.
                    try { work(popup); } catch (Exception ex) { failure = ex; }
                    // Closing the popup ends its modal loop, so open() returns and the timer is
                    // disposed.
                    popup.Close();
                };
                open();
            }
            if (failure != null) throw failure;
            // If open() returned without a T ever appearing, done is still false and the test
            // fails.
            Assert.True(done);
        }

        static void Pick(Form form, string combo, string text)
        {
            ComboBox box = Find<ComboBox>(form, combo);
            // FindStringExact returns -1 when no item matches. Setting that clears the selection
            // instead of throwing, so a missing entry only shows up in later asserts.
            box.SelectedIndex = box.FindStringExact(text);
        }

        /// <summary>Adds a TECH user (initials "T" + first two digits, access code "7" + tag) through the form; returns its RecordID.</summary>
        static string AddUser(AddNewUser form, string tag)
        {
            // For tag "1047": last name TESTER1047, initials T10, access code 71047, password
            // Secret1. The password is what the later Auth checks log in with.
            Set(form, "txtLName", "TESTER" + tag, "txtFName", "TINA", "txtUserId", "T" + tag.Substring(0, 2), "txtPwd", "Secret1", "txtConfirmPwd", "Secret1", "txtAccessCode", "7" + tag);
            Pick(form, "cmbUserType", "TECH");
            // Exactly this one message must come up. Any validation message as well would fail the
            // test.
            Assert.Equal(new[] { "USER ADDED SUCCESSFULLY." }, Click(form, "btnUSave"));
            // Looks the user up by last name, because the last name carries the whole tag and the
            // initials carry only its first two digits.
            return DB.GetDataField("select RecordID from rx_user where LastName = 'TESTER" + tag + "'", "RecordID", 0);
        }

        static string AddUser(string tag)
        {
            // For tests that need only the new user: the form is disposed once the user is saved.
            using (AddNewUser form = Open(() => new AddNewUser())) return AddUser(form, tag);
        }

        /// <summary>
        /// Convert.ToString turns a null cell into "", so empty cells still give a string per row.
        /// </summary>
        static List<string> Column(DataGridView grid, string column) => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();

        /// <summary>Lists the users and double-clicks the user's row, as the list view opens a user for editing.</summary>
        static void OpenFromList(AddNewUser form, string record)
        {
            // Display All first, so the grid holds every user and the new record can be found in
            // it.
            Click(form, "btnDisplayAll");
            DataGridView grid = Find<DataGridView>(form, "dgvSearch");
            // Column 1 and the row whose RecordID cell equals record. Any message on the
            // double-click fails the test.
            Assert.Empty(MessageBoxes.Capture(() => Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, Column(grid, "RecordID").IndexOf(record)))));
        }

        [Fact]
        public void AddUserRefusesAMissingFieldThenSavesTheUser()
        {
            string tag = Tag();
            using (AddNewUser form = Open(() => new AddNewUser()))
            {
                Set(form, "txtFName", "TINA");
                // With only a first name filled, last name is the check that refuses the save, and
                // nothing else is reported.
                Assert.Equal(new[] { "INVAILD LAST NAME" }, Click(form, "btnUSave"));
                // The same form, now fully filled, saves the user after the refusal.
                AddUser(form, tag);

                // Save & Exit of initials already taken says so and keeps the form open with the entry.
                Click(form, "btnAdd");
                // Same initials as the saved user (T plus the tag's first two digits), but a
                // different last name and access code, so the initials are the only clash.
                Set(form, "txtLName", "OTHER" + tag, "txtFName", "TINA", "txtUserId", "T" + tag.Substring(0, 2), "txtPwd", "Secret1", "txtConfirmPwd", "Secret1", "txtAccessCode", "8" + tag);
                Pick(form, "cmbUserType", "TECH");
                // Save & Exit gets exactly one message about the clash.
                Assert.Equal(new[] { "USER ALREADY EXISTS" }, Click(form, "btnUSaveExit"));
                Assert.False(form.IsDisposed);
                Assert.Equal("OTHER" + tag, Find<TextBox>(form, "txtLName").Text);
            }
            // Single proves that exactly one TESTER row exists, so the refused entry did not add a
            // second user under that name.
            DataRow row = DB.GetData("select * from rx_user where LastName = @L", new[] { new SqlParameter("@L", "TESTER" + tag) }).Rows.Cast<DataRow>().Single();
            Assert.Equal("7" + tag, row["AccessCode"]);
            Assert.Equal((int)NewUserType.TECH, Convert.ToInt32(row["UserType"]));
            // Auth returns "Login" for a correct UserID and password pair, as the stored password
            // shows.
            Assert.Equal("Login", new Admins().Auth("T" + tag.Substring(0, 2), "Secret1"));
        }

        [Fact]
        public void EditUserKeepsItsOwnAccessCodeAndState()
        {
            string tag = Tag();
            using (AddNewUser form = Open(() => new AddNewUser()))
            {
                string record = AddUser(form, tag);
                // Pass 0 picks NY and saves. Pass 1 reopens the user from the list and must find
                // NY and the access code as the save stored them.
                for (int pass = 0; pass < 2; pass++)
                {
                    OpenFromList(form, record);
                    Assert.Equal("7" + tag, Find<TextBox>(form, "txtAccessCode").Text);
                    if (pass == 0) Pick(form, "cmbState", "NY");
                    Assert.Equal("NY", Find<ComboBox>(form, "cmbState").Text);
                    // The password boxes are filled again before each save; the asserted message
                    // shows the update is accepted with them.
                    Set(form, "txtPwd", "Secret1", "txtConfirmPwd", "Secret1");
                    Assert.Equal(new[] { "USER UPDATED SUCCESSFULLY." }, Click(form, "btnUSave"));
                }
                // The user's State column holds the RecordID of the USState row in Rx_Master, not
                // the text "NY".
                Assert.Equal(DB.GetDataField("select RecordID from Rx_Master where Type = 'USState' and Code = 'NY'", "RecordID", 0),
                    DB.GetDataField("select State from rx_user where RecordID = " + record, "State", 0));
            }
        }

        [Fact]
        public void UserIsGivenAPcChargeUserThatTheCardJobsReadAndEditShows()
        {
            string tag = Tag();
            // Adds a PCChargeUser row whose merchant number is "44" plus its name, for example
            // 44PCUSER1047 for tag 1047.
            DB.GetData("insert into PCChargeUser (UserName, CCMerchantAccountNo, IP, IPAddress, Port) values (@Name, '44' + @Name, 1, '127.0.0.1', '31419')", new[] { new SqlParameter("@Name", "PCUSER" + tag) });
            using (AddNewUser form = Open(() => new AddNewUser()))
            {
                // Picked before AddUser fills the rest, so the save links the new user to this
                // PCCharge user.
                Pick(form, "cmbPCChargeUser", "PCUSER" + tag);
                string record = AddUser(form, tag);
                // The card-processing Config, built for the user's record, reads the merchant
                // number of the linked PCCharge user.
                Assert.Equal("44PCUSER" + tag, new DrateFen.CardProcess.Config("", record).glbCreditCardMerchantNum);
                OpenFromList(form, record);
                // Reopening the user from the list shows the link by the PCCharge user's name.
                Assert.Equal("PCUSER" + tag, Find<ComboBox>(form, "cmbPCChargeUser").Text);
            }
        }

        [Fact]
        public void UserSettingsShowsItsSaveButtonsWithinTheForm()
        {
            using (AddNewUser form = Open(() => new AddNewUser()))
                foreach (string name in new[] { "btnUSave", "btnUSaveExit", "btnUDelete", "btnUCancel" })
                {
                    Button button = Find<Button>(form, name);
                    // Maps the button's client rectangle to screen coordinates and back into the
                    // form's client coordinates, so offsets of panels nested in between are
                    // counted.
                    System.Drawing.Rectangle bounds = form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle));
                    // Only the button's centre must lie within the form's client area. For
                    // example, a centre at (400, 620) in a form 600 high fails, and the message
                    // shows both rectangles.
                    Assert.True(form.ClientRectangle.Contains(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2), name + " " + bounds + " outside " + form.ClientSize);
                }
        }

        [Fact]
        public void DeleteUserMarksItStatusTwoAndDropsItFromTheList()
        {
            using (AddNewUser form = Open(() => new AddNewUser()))
            {
                string record = AddUser(form, Tag());
                OpenFromList(form, record);
                // Yes answers the delete confirmation. Contains allows other messages besides the
                // success text.
                Assert.Contains("RECORD DELETED SUCCESSFULLY.", Click(form, "btnUDelete", DialogResult.Yes));
                Assert.DoesNotContain(record, Column(Find<DataGridView>(form, "dgvSearch"), "RecordID"));
                // Delete keeps the row and sets its Status to 2; the list leaves out users in that
                // state.
                Assert.Equal("2", DB.GetDataField("select Status from rx_user where RecordID = " + record, "Status", 0));
            }
        }

        [Fact]
        public void ListSearchPrintAndExportTheUsers()
        {
            string tag = Tag();
            using (AddNewUser form = Open(() => new AddNewUser()))
            {
                AddUser(form, tag);
                DataGridView grid = Find<DataGridView>(form, "dgvSearch");
                Click(form, "btnDisplayAll");
                Assert.Contains("TESTER" + tag + ", TINA", Column(grid, "Name"));
                // Names are listed as "LastName, FirstName", so the seeded admin shows as "User,
                // Admin".
                Assert.Contains("User, Admin", Column(grid, "Name"));

                Set(form, "txtPSearch", "TESTER" + tag);
                // The search raises no message and leaves only the tagged user in the grid.
                Assert.Empty(Click(form, "btnsearchiconPFSearch"));
                Assert.Equal(new[] { "TESTER" + tag + ", TINA" }, Column(grid, "Name"));

                // Print shows a PrintPreviewDialog modally. InPopup checks its document name, then
                // closes it so the click can return.
                InPopup<PrintPreviewDialog>(() => Assert.Empty(Click(form, "btnPrint")), preview => Assert.Equal("User's List", preview.Document.DocumentName));

                List<string> exported = Click(form, "btnExport");
                // Export raises two messages: the first names the file, the second reports
                // success.
                Assert.Equal("REPORT EXPORTED SUCCESSFULLY..!!", exported[1]);
                // Strips the "Report saved to " prefix to get the path, then reads the file back
                // to find the user.
                Assert.Contains("TESTER" + tag + ", TINA", File.ReadAllText(exported[0].Substring("Report saved to ".Length)));
            }
        }

        /// <summary>The user's UserRights rows as "AppId FullAccess ReadOnly", in AppId order.</summary>
        static List<string> Rights(string record) => DB.GetData("select AppId, FullAccess, ReadOnly from UserRights where UserId = " + record + " order by AppId")
            .Rows.Cast<DataRow>().Select(r => r["AppId"] + " " + r["FullAccess"] + " " + r["ReadOnly"]).ToList();

        /// <summary>The ticked items of the form's three lists, as their module ids.</summary>
        static List<string> Ticked(UserRights form) => new[] { "ChkListPOS1", "ChkListPOS2", "ChkListPCCharge" }
            .SelectMany(l => Find<CheckedListBox>(form, l).CheckedItems.Cast<DataRowView>().Select(r => r["RecordId"].ToString())).OrderBy(id => Convert.ToInt32(id)).ToList();

        [Fact]
        public void UserRightsShowTheCashiersStoredRightsAndSaveOnlyTheChange()
        {
            // The seeded cashier's rights are changed and restored in this test, so the list is
            // read first.
            string cashier = DB.GetDataField("select RecordID from rx_user where UserID = 'cashier'", "RecordID", 0);
            List<string> before = Rights(cashier);
            try
            {
                using (UserRights form = Open(() => new UserRights()))
                {
                    // Setting SelectedValue on the user combo loads that user's rights into the
                    // three lists.
                    Find<ComboBox>(form, "CmbUserName").SelectedValue = Convert.ToInt32(cashier);
                    // An item is ticked exactly where the user's row has FullAccess 1. Rows with
                    // only ReadOnly set leave the item unticked.
                    Assert.Equal(before.Where(r => r.Split(' ')[1] == "1").Select(r => r.Split(' ')[0]), Ticked(form));
                    Assert.DoesNotContain("36", Ticked(form));
                    CheckedListBox pos2 = Find<CheckedListBox>(form, "ChkListPOS2");
                    // Unticks the "Daily Batch Report" item of the second list by matching its
                    // GroupModule text, trimmed.
                    pos2.SetItemChecked(pos2.Items.Cast<DataRowView>().ToList().FindIndex(r => r["GroupModule"].ToString().Trim() == "Daily Batch Report"), false);
                    Assert.Equal(new[] { "SAVED SUCCESSFULLY" }, Click(form, "BtnUpdate"));
                }
                // Only one row may change: the test expects that item to be AppId 274, going from
                // "274 1 0" to "274 0 0", with every other row as it was.
                Assert.Equal(before.Select(r => r == "274 1 0" ? "274 0 0" : r), Rights(cashier));
                using (UserRights form = Open(() => new UserRights()))
                {
                    Find<ComboBox>(form, "CmbUserName").SelectedValue = Convert.ToInt32(cashier);
                    // Reopening shows every right ticked before except 274.
                    Assert.Equal(before.Where(r => r.Split(' ')[1] == "1" && r != "274 1 0").Select(r => r.Split(' ')[0]), Ticked(form));
                }
            }
            finally { DB.GetData("update UserRights set FullAccess = 1 where UserId = " + cashier + " and AppId = 274"); }
            // A user whose only rights row is for a list's second item has that item ticked, not the first.
            string user = AddUser(Tag());
            using (UserRights form = Open(() => new UserRights()))
            {
                string second = Find<CheckedListBox>(form, "ChkListPOS2").Items.Cast<DataRowView>().ElementAt(1)["RecordId"].ToString();
                // Replaces the user's rights with a single full-access row for the second item of
                // that list.
                DB.GetData("delete from UserRights where UserId = " + user + "; insert into UserRights (UserId, AppId, FullAccess, ReadOnly) values (" + user + ", " + second + ", 1, 0)");
                Find<ComboBox>(form, "CmbUserName").SelectedValue = Convert.ToInt32(user);
                Assert.Equal(new[] { second }, Ticked(form));
            }
        }

        [Fact]
        public void ChangePasswordRefusesAWrongOldPasswordAndSavesTheNewOne()
        {
            string tag = Tag();
            // The new TECH user becomes the logged-in user; Dispose restores ADMIN afterwards.
            GlobalVariables.UserRID = GlobalVariables.RPH_RecordID = AddUser(tag);
            GlobalVariables.UserId = "T" + tag.Substring(0, 2);
            // Gives the user AppId 267 with full access before the form opens.
            DB.GetData("insert into UserRights (UserId, AppId, FullAccess, ReadOnly) values (" + GlobalVariables.UserRID + ", 267, 1, 0)");
            using (ChangePassword form = Open(() => new ChangePassword { flag2 = 1 }))
            {
                // The form fills the user id box from GlobalVariables.UserId.
                Assert.Equal(GlobalVariables.UserId, Find<TextBox>(form, "txtUserId").Text);
                Set(form, "txtUOldPwd", "Wrong1", "txtNewPwd", "Better2", "txtConfirmPwd", "Better2");
                Assert.Equal(new[] { "OLD PASSWORD IS NOT CORRECT." }, Click(form, "btnChangePwd"));
                // The old password is now right but the confirmation differs from the new one, so
                // mismatch is the check that refuses.
                Set(form, "txtUOldPwd", "Secret1", "txtConfirmPwd", "Better3");
                Assert.Equal(new[] { "PASSWORD MISMATCH" }, Click(form, "btnChangePwd"));
                Set(form, "txtConfirmPwd", "Better2");
                Assert.Equal(new[] { "YOUR PASSWORD CHANGED SUCCESSFULLY" }, Click(form, "btnChangePwd"));
            }
            Assert.Equal("Login", new Admins().Auth(GlobalVariables.UserId, "Better2"));
            // After the change, Auth returns "2" for the old password instead of "Login".
            Assert.Equal("2", new Admins().Auth(GlobalVariables.UserId, "Secret1"));
        }

        [Fact]
        public void AdminPasswordIsChangedFromTheAdminConsoleAndVerifyCredentialAcceptsOnlyIt()
        {
            try
            {
                using (AdminSetup console = Open(() => new AdminSetup()))
                    InPopup<ChangePassword>(() => Raise(Find<Button>(console, "btnAdminPassword"), "OnClick", EventArgs.Empty), form =>
                    {
                        // The console opens the form with flag2 0, unlike the user's own change,
                        // which passes flag2 1.
                        Assert.Equal(0, form.flag2);
                        Set(form, "txtAdminPassword", "NEWADMIN9");
                        Assert.Equal(new[] { "ADMIN PASSWORD UPDATED SUCCESSFULLY..!!" }, Click(form, "btnAdmin"));
                    });
                // Tries the old and then the new admin password. Only the new one sets resp and
                // raises no message.
                foreach (string pass in new[] { "admin123", "NEWADMIN9" })
                    using (VerifyCredential form = Open(() => new VerifyCredential()))
                    {
                        Set(form, "txtPassword", pass);
                        List<string> messages = Click(form, "btnLogin");
                        Assert.Equal(pass == "NEWADMIN9", form.resp);
                        Assert.Equal(pass == "NEWADMIN9" ? new string[0] : new[] { "PLEASE ENTER THE VALID PASSWORD..!!" }, messages);
                    }
            }
            finally
            {
                // Puts ADMIN's admin password back, so the next test and the next run start from
                // the seeded value.
                DB.GetData("UPDATE rx_user SET AdminPass = 'admin123' WHERE UserID = 'ADMIN'");
            }
        }

        [Fact]
        public void PharmacyRecordIsAddedOnFirstRunAndEditedFromSettings()
        {
            try
            {
                // Clears rx_pharmacy so the form opens as on the program's first run.
                DB.GetData("delete from rx_pharmacy");   // first run: no pharmacy record yet
                using (NewPharmacyInfo form = Open(() => new NewPharmacyInfo()))
                {
                    // With no pharmacy row, the record number box is empty, and Save adds instead
                    // of updating.
                    Assert.Equal("", Find<TextBox>(form, "txtPhrmRecno").Text);
                    Set(form, "txtPharmacyName", "MAIN STREET PHARMACY", "txtPhrmNPI", "1234567890");
                    // Takes the second entry of the service type list.
                    Find<ComboBox>(form, "cmbPharmacyServiceType").SelectedIndex = 1;
                    Pick(form, "cmbPhrmState", "NY");
                    Assert.Equal(new[] { "PHARMACY ADDED SUCCESSFULLY." }, Click(form, "btnPhmySave"));
                }
                // A second form opens on the record the first one added.
                using (NewPharmacyInfo form = Open(() => new NewPharmacyInfo()))
                {
                    Assert.Equal("MAIN STREET PHARMACY", Find<TextBox>(form, "txtPharmacyName").Text);
                    Assert.Equal("NY", Find<ComboBox>(form, "cmbPhrmState").Text);
                    Set(form, "txtPhrmCity", "ALBANY");
                    Assert.Equal(new[] { "PHARMACY UPDATED SUCCESSFULLY." }, Click(form, "btnPhmySave"));
                }
                DataRow row = DB.GetData("select * from rx_pharmacy").Rows.Cast<DataRow>().Single();
                Assert.Equal("ALBANY", row["City"]);
                Assert.Equal("1234567890", row["NPI"]);
                // The pharmacy's State holds the RecordID of the NY row of type 'State' in
                // Rx_Master, a different type than the 'USState' rows used for users.
                Assert.Equal(DB.GetDataField("select RecordID from Rx_Master where Type = 'State' and Code = 'NY'", "RecordID", 0), row["State"].ToString());
            }
            finally
            {
                // Leaves rx_pharmacy empty whether the test passed or not.
                DB.GetData("delete from rx_pharmacy");
            }
        }

        [Fact]
        public void LockScreenUnlocksWithAUsersAccessCodeAndRefusesAWrongOne()
        {
            using (AccesCodeNew form = Open(() => new AccesCodeNew()))
            {
                // Opening the lock screen locks the program.
                Assert.True(ClsGeneral.IsLocked);
                Set(form, "txtAccessCode", "9999");
                Assert.Equal(new[] { "INVALID ACCESS CODE..!!" }, Click(form, "____btnok"));
                Assert.True(ClsGeneral.IsLocked);
                // A wrong code leaves both the lock and the current user unchanged.
                Assert.Equal("ADMIN", GlobalVariables.UserId);

                // Clears the box, then presses 2, 0, 0, 2 on the form's keypad; the test expects
                // that to be the cashier's access code.
                Click(form, "____btnClear");
                foreach (string key in new[] { "____btn2", "____btn0", "____btn0", "____btn2" })
                    Click(form, key);
                Assert.Empty(Click(form, "____btnok"));
                Assert.False(ClsGeneral.IsLocked);
                // A right code closes or hides the lock screen.
                Assert.True(form.IsDisposed || !form.Visible);
            }
            // The user whose code unlocks becomes the current user, with that user's RecordID as
            // UserRID.
            Assert.Equal("cashier", GlobalVariables.UserId);
            Assert.Equal(DB.GetDataField("select RecordID from rx_user where UserID = 'cashier'", "RecordID", 0), GlobalVariables.UserRID);
        }

        [Fact]
        public void LicencePopUpRefusesTheKeyAndEndsTheProgram()
        {
            // Forms other tests left open could turn down Application.Exit before it reaches ours.
            foreach (Form left in Application.OpenForms.Cast<Form>().ToList())
                left.Dispose();
            // A form that turns down Application.Exit, so the run goes on: it only records that the program was told to end.
            bool exitAsked = false;
            // Application.Exit first asks each open form to close. This form refuses with
            // CloseReason.ApplicationExitCall, so the test run goes on and exitAsked records that
            // the program was told to end.
            using (Form program = new Form())
            using (LicencePopUp form = Open(() => new LicencePopUp { LicenseKey = "ABCD-1234", validate = 0 }))
            {
                program.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.ApplicationExitCall) e.Cancel = exitAsked = true; };
                program.Show();
                Assert.Equal("ABCD-1234", Find<TextBox>(form, "txtLicenseKey").Text);
                // The failed activation shows a message containing "CANNOT BE CONFIRMED".
                Assert.Contains(Click(form, "btnActivate"), m => m.Contains("CANNOT BE CONFIRMED"));
                // True only if Application.Exit reached the program form's FormClosing handler.
                Assert.True(exitAsked);
            }
        }
    }
}
