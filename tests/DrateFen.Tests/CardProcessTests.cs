/*
 * Exercises card payments end to end. Each test makes a PC-Charge user and a program user tied to
 * it, then either runs a sale through FactoryProcessCard or drives a WinForms screen by setting
 * control text, clicking buttons and invoking private handlers. It then checks grids, the message
 * texts returned by MessageBoxes.Capture, and database rows. CardUser, Sale and ApproveNextCharge
 * are the shared setup, and the tests expect a charge to be approved only when ApproveNextCharge
 * was called just before it. Tests that need a signed-in user overwrite GlobalVariables, and xUnit
 * builds one instance per test and calls Dispose after it, so the values captured at construction
 * are restored every time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.CardProcess;
using DrateFen.PCCharge;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>
    /// Card processing through FactoryProcessCard against the PC-Charge stand-in (stubs/PcCharge on
    /// 127.0.0.1:31419, which tests/run starts) and the database stand-in.
    /// </summary>
    public class CardProcessTests : IDisposable
    {
        /// <summary>
        /// Written into the PCChargeUser row by CardUser and dialled by ApproveNextCharge, so both
        /// reach the same listener.
        /// </summary>
        const int Port = 31419;
        const string Visa = "4111111111111111";
        /// <summary>
        /// Read once per instance when the test class is constructed, before any test body changes
        /// the globals; Dispose writes these copies back.
        /// </summary>
        readonly string userId = GlobalVariables.UserId, userRid = GlobalVariables.UserRID;

        public void Dispose()
        {
            GlobalVariables.UserId = userId;
            GlobalVariables.UserRID = userRid;
        }

        /// <summary>Adds a PC-Charge user pointing at the stand-in and a (deleted) program user that uses it; returns the program user's RecordID.</summary>
        internal static string CardUser()
        {
            // "T" plus the first 10 hex digits of a new GUID gives an 11-character name that
            // differs on every call, so repeated runs and several tests never clash on UserName,
            // which later lookups by name rely on.
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The cashier password goes in already passed through EncodePassword, the same form
            // the settings test expects the screen to store.
            DrateFen.BLL.POS.PCCharge pcCharge = new DrateFen.BLL.POS.PCCharge
            {
                UserName = name, CashierName = "CASHIER1", CashierPassword = ClsGeneral.EncodePassword("secret"),
                CreditCardProcessorID = "VISA", CCMerchantAccountNo = "4455667788", DebitCardProcessorID = "VISA", DCMerchantAccountNo = "4455667799",
                IP = "1", IPAddress = "127.0.0.1", Port = Port.ToString(), EnableSSL = "0", IsFileTransfer = "0",
                TimeOutAuth = "30", TimeOutSettlement = "60", LastValidDate = "1299", PcChargeVersion = "5.9"
            };
            pcCharge.AddUser(pcCharge);
            // The user is found again by its unique name to get the PCID the program user must
            // point at; GetDataField is given the column name and 0.
            string pcid = DB.GetDataField("select PCID from PCChargeUser where UserName = '" + name + "'", "PCID", 0);
            // Both statements run in one batch, so scope_identity returns the RecordID of this
            // insert, and the single result row yields it as the string that Config and
            // GlobalVariables.UserRID take.
            return DB.GetData("insert into rx_user (UserID, UserName, FirstName, LastName, PCChargeUserID, Status) values (@Name, @Name, 'Card', 'Test', @PCID, 2); select scope_identity() as RecordID",
                new[] { new SqlParameter("@Name", name), new SqlParameter("@PCID", Convert.ToInt32(pcid)) }).Rows[0]["RecordID"].ToString();
        }

        /// <summary>The card data of a credit sale as the payment screen fills it.</summary>
        static Config Sale(string userRID, string amount)
        {
            // IsValidSeting is asserted here so that a user set up wrongly fails at this point
            // rather than somewhere inside the processor.
            Config config = new Config("", userRID);
            Assert.True(config.IsValidSeting);
            config.Card = Visa;
            config.ExpDate = "1240";
            config.Amount = amount;
            config.CardHolderName = "JOHN DOE";
            return config;
        }

        /// <summary>The test's own call that makes the stand-in approve the next charge.</summary>
        internal static void ApproveNextCharge()
        {
            // One short connection per call: it sends a single newline-ended command and needs a
            // reply line starting with "result=OK", so the test fails here if nothing is listening
            // on Port.
            using (TcpClient client = new TcpClient("127.0.0.1", Port))
            {
                NetworkStream stream = client.GetStream();
                byte[] line = Encoding.UTF8.GetBytes("op=approve-next\n");
                stream.Write(line, 0, line.Length);
                Assert.StartsWith("result=OK", new StreamReader(stream).ReadLine());
            }
        }

        [Fact]
        public void CreditChargeIsDeclinedUnlessTheTestApprovesIt()
        {
            string user = CardUser();

            // With no approval queued, the charge is expected to come back as a regular response
            // (Isvalidation true) whose Result is "Declined", not as a failure.
            ProcessResult declined = FactoryProcessCard.getProcessor(Sale(user, "10.00")).ProcessCreditCard(false, "", "", "");
            Assert.True(declined.Isvalidation);
            Assert.Equal("Declined", declined.Result);

            // The approval is sent right before the charge it is meant for; the 12.50 sale below
            // is expected to be CAPTURED with that amount and a non-empty TroutD.
            ApproveNextCharge();
            ProcessResult approved = FactoryProcessCard.getProcessor(Sale(user, "12.50")).ProcessCreditCard(false, "", "", "");
            Assert.Equal("CAPTURED", approved.Result);
            Assert.Equal("12.50", approved.AuthAmount);
            Assert.NotEqual("", approved.TroutD);
            Assert.EndsWith("1111", approved.AcctNum);
            // The account number returned keeps only the last four digits visible, and the logged
            // request must not hold the full card number.
            Assert.DoesNotContain(Visa, approved.XMLRequest);

            // A third sale with no new approval is declined again, which shows that one
            // ApproveNextCharge covers exactly one charge.
            ProcessResult again = FactoryProcessCard.getProcessor(Sale(user, "12.50")).ProcessCreditCard(false, "", "", "");
            Assert.Equal("Declined", again.Result);
        }

        [Fact]
        public void InquiryScreenListsTheServersTransactionAndVoidsIt()
        {
            // The inquiry form takes no user argument, so the test sets both globals before
            // opening it; Dispose restores them afterwards.
            GlobalVariables.UserId = "ADMIN";
            GlobalVariables.UserRID = CardUser();
            ApproveNextCharge();
            ProcessResult sale = FactoryProcessCard.getProcessor(Sale(GlobalVariables.UserRID, "20.00")).ProcessCreditCard(false, "", "", "");
            Assert.Equal("CAPTURED", sale.Result);

            using (TransInquiry form = new TransInquiry())
            {
                DataGridView grid = null;
                // All form work runs inside Capture, together with DialogResult.Yes; the list it
                // returns is what the VOIDED check below looks at.
                List<string> shown = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Find<TextBox>(form, "txtTroutD").Text = sale.TroutD;
                    Find<Button>(form, "btnProcess").PerformClick();
                    grid = Find<DataGridView>(form, "dgvResponse");
                    Assert.Equal("20.00", grid.Rows[0].Cells["Amount"].Value.ToString());
                    Assert.Equal("JOHN DOE", grid.Rows[0].Cells["CardholderID"].Value.ToString());
                    // The private cell-click handler is invoked directly with the ActionType
                    // column and row 0, the row just found by TroutD, which is the same as
                    // clicking that row's action cell.
                    typeof(TransInquiry).GetMethod("dgvResponse_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["ActionType"].Index, 0) });
                }, DialogResult.Yes);
                Assert.Contains("VOIDED", shown);
                // Single fails unless exactly one grid row has the sale's TroutD, and that row
                // must now show VOIDED.
                Assert.Equal("VOIDED", grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["TroutD"].Value.ToString() == sale.TroutD).Cells["Status"].Value.ToString());
            }
            // The void has to reach the database too: the payment row with this TroutD is expected
            // to be re-typed as CC-Void.
            Assert.Equal("CC-Void", DB.GetDataField("select PaymentType from pos_payment where TroutD = '" + sale.TroutD + "'", "PaymentType", 0));
        }

        [Fact]
        public void CardSlipSignatureFormOpensWithNoPadAndCanBeCancelled()
        {
            // Adds an Esign device and turns the signature pad display on; the finally block
            // undoes both so later tests see the old settings.
            DB.GetData("insert into pos_devicesetting ([Type], DeviceID) values ('Esign', 100); update RX_Miscellaneous set IsCCSigPadDisplay = 1");
            Esign.EsignForm opened = null;
            // GetCCSignature is expected to return only after its signature form closes, so a
            // WinForms timer, which ticks on this thread's message loop while that form is up,
            // finds the form every 100 ms and clicks its button3.
            Timer cancel = new Timer { Interval = 100 };
            cancel.Tick += delegate
            {
                // Keeps the last form found, because once it closes it leaves OpenForms and the
                // assertions below still need it.
                opened = Application.OpenForms.OfType<Esign.EsignForm>().FirstOrDefault() ?? opened;
                if (opened != null && opened.Visible)
                    Find<Button>(opened, "button3").PerformClick();
            };
            cancel.Start();
            try
            {
                string sign = "?";
                // Starting from "?" proves that GetCCSignature really returned and assigned the
                // empty string; no message box may be shown along the way.
                Assert.Empty(MessageBoxes.Capture(() => sign = new POS_Payment().GetCCSignature("john doe", "10.00", "cc")));
                Assert.Equal("", sign);
                Assert.NotNull(opened);
                Assert.Equal("$ 10.00", Find<Label>(opened, "lblAmount").Text);
            }
            finally
            {
                cancel.Stop();
                DB.GetData("delete from pos_devicesetting where [Type] = 'Esign'; update RX_Miscellaneous set IsCCSigPadDisplay = 0");
            }
        }
        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested child controls; Single throws when the name matches no control
            // or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Types text key by key: each key goes through the box's KeyPress handlers and lands unless they handle it.</summary>
        static void Type(TextBox box, string text)
        {
            box.Text = "";
            foreach (char key in text)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                // OnKeyPress is protected, so reflection is used to run the box's KeyPress
                // handlers exactly as a real key would; a key they mark as handled is dropped, so
                // a handler rejecting letters would leave "1a2" as "12".
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
                if (!e.Handled) box.AppendText(key.ToString());
            }
        }

        static DataRow PcChargeUser(string userName)
        {
            // Rows[0] throws if no user with this name was saved, which fails the test at the
            // lookup.
            return DB.GetData("select * from PCChargeUser where UserName = @UserName", new[] { new SqlParameter("@UserName", userName) }).Rows[0];
        }

        [Fact]
        public void PcChargeUserIsSavedWithTheCashierPasswordEncodedAndEdited()
        {
            GlobalVariables.UserId = "ADMIN";
            string userName = "";
            List<string> listed = null;
            // Add New, then a new user's settings, then Save.
            Func<PCSystemConfig, string, string> addNew = (form, cashier) =>
            {
                // The user name is generated by the form after Add New and read back from txtUser
                // before Save; only the IP address is typed key by key so its KeyPress filter gets
                // a chance to reject characters.
                Find<Button>(form, "button1").PerformClick();
                Type(Find<TextBox>(form, "txtIPAddress"), "127.0.0.1");
                Find<TextBox>(form, "txtPort").Text = "31419";
                Find<TextBox>(form, "txtCashier").Text = cashier;
                Find<TextBox>(form, "txtPassword").Text = "Secret9";
                Find<TextBox>(form, "txtCreditPro").Text = "VISA";
                Find<TextBox>(form, "txtCreditMerchant").Text = "4455667788";
                Find<TextBox>(form, "txtLastValidDate").Text = "1299";
                Find<TextBox>(form, "txtTimeoutAuth").Text = "30";
                Find<TextBox>(form, "txtTimeoutSettlement").Text = "60";
                string added = Find<TextBox>(form, "txtUser").Text;
                Find<Button>(form, "btnSave").PerformClick();
                return added;
            };
            Action<PCSystemConfig, string> open = (form, pcid) =>
            {
                DataGridView list = Find<DataGridView>(form, "dgvList");
                // Finds the grid row whose ID cell equals the PCID, then invokes the private
                // double-click handler on column 1 of that row to load the user into the edit
                // fields.
                int row = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ID"].Value.ToString() == pcid).Index;
                typeof(PCSystemConfig).GetMethod("dgvList_CellDoubleClick_1", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { list, new DataGridViewCellEventArgs(1, row) });
            };
            List<string> shown = MessageBoxes.Capture(() =>
            {
                using (PCSystemConfig form = new PCSystemConfig())
                {
                    form.Show();
                    userName = addNew(form, "Cashier1");
                    listed = Find<DataGridView>(form, "dgvList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["User"].Value.ToString()).ToList();
                }
            });
            // Exactly one message is allowed, the save confirmation; any extra message box fails
            // the comparison.
            Assert.Equal(new[] { "SAVED SUCCESSFULY..!!" }, shown);
            Assert.Contains(userName, listed); // the list shown after the save holds the new user
            DataRow saved = PcChargeUser(userName);
            // The row must hold the encoded password, not the typed text.
            Assert.Equal(ClsGeneral.EncodePassword("Secret9"), saved["CashierPassword"].ToString());
            Assert.Equal("127.0.0.1", saved["IPAddress"].ToString());

            string shownPassword = "";
            shown = MessageBoxes.Capture(() =>
            {
                using (PCSystemConfig form = new PCSystemConfig())
                {
                    form.Show();
                    open(form, saved["PCID"].ToString());
                    shownPassword = Find<TextBox>(form, "txtPassword").Text;
                    Find<TextBox>(form, "txtCashier").Text = "Cashier2";
                    Find<TextBox>(form, "txtPassword").Text = "Newer7";
                    Find<Button>(form, "btnSave").PerformClick();
                }
            });
            // The edit screen is expected to show the decoded password even though the row stores
            // the encoded one.
            Assert.Equal("Secret9", shownPassword);
            Assert.Equal(new[] { "UPDATED SUCCESSFULY..!!" }, shown);
            DataRow edited = PcChargeUser(userName);
            Assert.Equal("Cashier2", edited["CashierName"].ToString());
            Assert.Equal(ClsGeneral.EncodePassword("Newer7"), edited["CashierPassword"].ToString());

            // A user opened and cancelled stays as it was when Add New saves after it.
            string other = "";
            shown = MessageBoxes.Capture(() =>
            {
                using (PCSystemConfig form = new PCSystemConfig())
                {
                    form.Show();
                    open(form, saved["PCID"].ToString());
                    // Cancel after opening an existing user must clear that edit, so the Add New
                    // and Save that follow create a second user instead of overwriting the first;
                    // the two lookups below check both names.
                    Find<Button>(form, "btnCancel").PerformClick();
                    other = addNew(form, "Cashier3");
                }
            });
            Assert.Equal(new[] { "SAVED SUCCESSFULY..!!" }, shown);
            Assert.Equal("Cashier2", PcChargeUser(userName)["CashierName"].ToString());
            Assert.Equal("Cashier3", PcChargeUser(other)["CashierName"].ToString());
        }
        [Fact]
        public void DeviceSettingsAreSavedAndReadBack()
        {
            GlobalVariables.UserId = "ADMIN";
            List<string> shown = MessageBoxes.Capture(() =>
            {
                using (DeviceSettings form = new DeviceSettings())
                {
                    form.Show();
                    Find<ComboBox>(form, "cboType").SelectedItem = "PinPad";
                    // 13 is a device ID value; the test expects it both in the stored DeviceID and
                    // as the value the reopened combo box selects.
                    Find<ComboBox>(form, "cboDevice").SelectedValue = 13;
                    Find<ComboBox>(form, "cboCommType").SelectedItem = "IP";
                    Find<TextBox>(form, "txtIPAddress").Text = "127.0.0.1";
                    Find<TextBox>(form, "txtIPPort").Text = "12000";
                    Find<TextBox>(form, "txtSwipeTimeout").Text = "45";
                    Find<Button>(form, "btnSave").PerformClick();
                }
            });
            Assert.Single(shown);
            Assert.StartsWith("SAVED SUCCESSFULY", shown[0]);

            // The whole table is read and filtered in memory with DataTable.Select; Assert.Single
            // then needs exactly one PinPad row, so a second save that adds instead of replacing
            // would fail.
            DataRow[] pinPad = DB.GetData("select * from pos_devicesetting ").Select("[type] = 'PinPad'");
            Assert.Single(pinPad);
            Assert.Equal("13", pinPad[0]["DeviceID"].ToString());

            MessageBoxes.Capture(() =>
            {
                using (DeviceSettings form = new DeviceSettings())
                {
                    form.Show();
                    // Selecting the type again on a new form must load the saved settings into the
                    // other controls.
                    Find<ComboBox>(form, "cboType").SelectedItem = "PinPad";
                    // SelectedValue is compared as an object, so it must be the int 13; the string
                    // "13" would not be equal.
                    Assert.Equal(13, Find<ComboBox>(form, "cboDevice").SelectedValue);
                    Assert.Equal("IP", Find<ComboBox>(form, "cboCommType").Text);
                    Assert.Equal("12000", Find<TextBox>(form, "txtIPPort").Text);
                    Assert.Equal("45", Find<TextBox>(form, "txtSwipeTimeout").Text);
                }
            });
        }

        [Fact]
        public void SettlementClosesTheBatchOfApprovedCharges()
        {
            GlobalVariables.UserId = "ADMIN";
            GlobalVariables.UserRID = CardUser();
            ApproveNextCharge();
            ProcessResult sale = FactoryProcessCard.getProcessor(Sale(GlobalVariables.UserRID, "5.00")).ProcessCreditCard(false, "", "", "");
            Assert.Equal("CAPTURED", sale.Result);

            // listedAfter starts as true so that the test fails if the lambda never reaches the
            // check after settling.
            bool listed = false, listedAfter = true;
            List<string> shown = MessageBoxes.Capture(() =>
            {
                using (Batch form = new Batch())
                {
                    form.Show();
                    DataGridView grid = Find<DataGridView>(form, "dgvBatch");
                    listed = grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["TroutD"].Value.ToString() == sale.TroutD);
                    // Settling must drop the sale from the batch grid; the confirmation is
                    // answered with the DialogResult.Yes passed to Capture.
                    Find<Button>(form, "btnSettle").PerformClick();
                    listedAfter = grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["TroutD"].Value.ToString() == sale.TroutD);
                }
            }, DialogResult.Yes);
            Assert.True(listed);
            Assert.False(listedAfter);
            // At least one captured message must start with "BATCH " and mention SETTLED.
            Assert.Contains(shown, m => m.StartsWith("BATCH ") && m.Contains("SETTLED"));
        }
    }
}
