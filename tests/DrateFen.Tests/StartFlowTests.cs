using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.BLL;
using GARLADOR;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The start as the program runs it: Program.Main, the cashier's first run, and the idle lock.</summary>
    public partial class StartTests
    {
        [Fact]
        public void TheProgramStartsOnLoginAndMainReturnsWhenLoginCloses()
        {
            bool shown = false;
            Stopwatch clock = Stopwatch.StartNew();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Login login = Application.OpenForms.OfType<Login>().FirstOrDefault(f => !f.IsDisposed);
                if (login == null || !(login.Visible || clock.Elapsed.TotalSeconds > 20))
                    return;
                timer.Stop();
                shown = login.Visible;
                // Under Mono, closing Login with its clock timer running upsets later tests' dialogs (PaymentTests'
                // charge account); the clock stops first.
                ((Timer)typeof(Login).GetField("timerLogin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login)).Stop();
                login.Close(); // Alt+C: Action stays "", so Main ends
            };
            timer.Start();
            try { typeof(Login).Assembly.EntryPoint.Invoke(null, null); }
            finally { timer.Dispose(); }
            Assert.True(shown);
        }

        [Fact]
        public void CashiersFirstLoginSetsUpThePharmacyTakesTheOpeningBalanceAndReachesTheSaleScreen()
        {
            // No day is open (a fresh database's ledger is empty; other tests may have left an open batch).
            DB.GetData("insert into POS_CashLedger ([Description], Credit, IsDailyBatchClosed, CreatedDate) values (3, 10, 1, getdate())");
            Login login = LoginAs("CASHIER", "CASHIER123");
            List<Type> dialogs = new List<Type>();
            List<string> messages = Drive(() => Click(Find<Button>(login, "btnLogin")), f =>
            {
                dialogs.Add(f.GetType());
                Find<TextBox>(f, "txtPharmacyName").Text = "MAIN STREET PHARMACY";
                Find<TextBox>(f, "txtPhrmNPI").Text = "1234567890";
                Find<ComboBox>(f, "cmbPharmacyServiceType").SelectedIndex = 1;
                Click(Find<Button>(f, "btnPhmySave"));
            });
            Assert.Equal(new[] { typeof(NewPharmacyInfo) }, dialogs); // the first run: the pharmacy screen, no licence popup
            Assert.Equal("MAIN STREET PHARMACY", DB.GetDataField("select Name from rx_pharmacy", "Name", 0));
            Assert.False(login.Visible);

            RxPOSOpeningBalence opening = Application.OpenForms.OfType<RxPOSOpeningBalence>().Single(f => f.Visible);
            System.Threading.Thread.Sleep(1000); // the cashier counts the till: the opening balance comes a second after the login
            opening.txtAmount.textBox1.Text = "150";
            Assert.Empty(MessageBoxes.Capture(() => Click(Find<Button>(opening, "btnOk"))));
            Assert.Equal(150m, Convert.ToDecimal(ClsGeneral.GetDataField(new Admins().CheckOpeningBalence(), "Credit", 0)));
            MDIPOS mdi = Application.OpenForms.OfType<MDIPOS>().Single();
            Assert.Contains(Find<Panel>(mdi, "panel1").Controls.Cast<Control>(), c => c is RxPOSForm && c.Visible);
            Assert.Equal("cashier", GlobalVariables.UserId);

            // End of Day in the same session closes the day the opening balance opened.
            Find<MenuStrip>(mdi, "menuStrip1").Items.Find("EODClosed", true).Single().PerformClick();
            POS.EODClosed eod = Find<Panel>(mdi, "panel1").Controls.OfType<POS.EODClosed>().Single();
            messages = MessageBoxes.Capture(() => Click(Find<Button>(eod, "btnGenerate")), DialogResult.Yes);
            Application.DoEvents(); // takes the quit message the close's Application.Exit posts
            Assert.Contains(messages, m => m.Contains("DAILY TRANSACTION BATCH CLOSED"));
            Assert.Equal("1", ClsGeneral.GetDataField(new Admins().CheckOpeningBalence(), "IsDailyBatchClosed", 0));
        }

        [Fact]
        public void TheLockScreenAppearsAfterTheIdleTimeAndAnAccessCodeUnlocksIt()
        {
            SessionAs("ADMIN");
            MDIPOS mdi = new MDIPOS(0);
            MessageBoxes.Capture(() => mdi.Show());
            ClsGeneral.AutoLockTimeGapInSec = 1; // as Login sets it from Pos_OtherSetting.LockAfterMin * 60
            ClsGeneral.LastActionDatetime = DateTime.Now;
            AccesCodeNew lockScreen = null;
            bool lockedWhileShown = false;
            DateTime deadline = DateTime.Now.AddSeconds(15);
            List<string> messages = Drive(() => { while (lockScreen == null && DateTime.Now < deadline) Application.DoEvents(); }, f =>
            {
                lockScreen = f as AccesCodeNew;
                lockedWhileShown = ClsGeneral.IsLocked;
                foreach (string key in new[] { "____btn2", "____btn0", "____btn0", "____btn2" }) // the cashier's code on the keypad
                    Click(Find<Button>(f, key));
                Click(Find<Button>(f, "____btnok"));
            });
            ClsGeneral.AutoLockTimeGapInSec = 0;
            Assert.NotNull(lockScreen);
            Assert.True(lockedWhileShown);
            Assert.Empty(messages);
            Assert.True(lockScreen.IsDisposed || !lockScreen.Visible);
            Assert.False(ClsGeneral.IsLocked);
            Assert.Equal("cashier", GlobalVariables.UserId); // the code's owner takes over the till
        }
    }
}
