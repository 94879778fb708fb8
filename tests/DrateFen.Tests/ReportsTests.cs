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
        static readonly Random random = new Random();

        public ReportsTests()
        {
            GlobalVariables.UserId = "ADMIN";
            GlobalVariables.PharmacyName = "Main Street Pharmacy";
        }

        /// <summary>A day of its own for a test's rows, so other tests' rows stay out of its range.</summary>
        static DateTime OwnDay()
        {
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
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        static long Insert(string sql, params SqlParameter[] p)
        {
            return Convert.ToInt64(DB.GetData(sql + "; select scope_identity() as id", p).Rows[0]["id"]);
        }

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
            AddRx("O" + tag, "OLDER, OLGA", day.AddDays(-3), 9m, 0, 0, 2);

            using (NonPickedUpReport form = new NonPickedUpReport())
            {
                Assert.True((bool)form.Tag);
                List<string> messages = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Find<DateTimePicker>(form, "dtpFrom").Value = day;
                    Find<DateTimePicker>(form, "dtpTo").Value = day.AddHours(23);
                    Click(form, "btnGetList");
                });
                Assert.Empty(messages);

                DataGridView grid = Find<DataGridView>(form, "dgvSearch");
                List<string> rx = Column(grid, "Rx#");
                Assert.Contains("N" + tag, rx);
                Assert.DoesNotContain("P" + tag, rx);
                Assert.DoesNotContain("O" + tag, rx);
                Assert.Equal("WAITING, ANNA", Convert.ToString(grid.Rows[rx.IndexOf("N" + tag)].Cells["PatientName"].Value));
            }
        }

        [Fact]
        public void CopayTrackerGroupsTodaysHighCopayRxUnderEachNursingHome()
        {
            // Ids chosen so that one is part of the other's text ("10051," holds "1005"): each home still gets its rows.
            long top = Convert.ToInt64(DB.GetData("select isnull(max(RecordID), 0) as id from RX_NursingHome").Rows[0]["id"]);
            int small = (int)top + 1000, large = small * 10 + 1;
            string tag = random.Next(100000, 999999).ToString();
            DB.GetData("SET IDENTITY_INSERT RX_NursingHome ON; insert into RX_NursingHome (RecordID, Nursing_HomeName, Phone, HighCopayTrackLimit, Status) values "
                + "(@Large, @LargeName, '2125550100', 10, 1), (@Small, @SmallName, '2125550111', 10, 1); SET IDENTITY_INSERT RX_NursingHome OFF",
                new[] { new SqlParameter("@Large", large), new SqlParameter("@LargeName", "A Home " + tag), new SqlParameter("@Small", small), new SqlParameter("@SmallName", "B Home " + tag) });
            DateTime today = ClsDate.ServerDateTime().Date;
            AddRx("A" + tag, "ALPHA, AL", today, 40m, 15m, large, 2);
            AddRx("B" + tag, "BRAVO, BEA", today, 30m, 12m, small, 2);
            AddRx("C" + tag, "CHEAP, CARL", today, 5m, 2m, small, 2);

            using (NursingHomeReport form = new NursingHomeReport())
            {
                Assert.True((bool)form.Tag);
                Assert.Empty(MessageBoxes.Capture(() => form.Show()));
                DataGridView grid = Find<DataGridView>(form, "grvDrugHistry");
                List<string> patients = Column(grid, "PatientName");
                List<string> rx = Column(grid, "RxPrintID");
                Assert.Contains("LTC : A Home " + tag, patients);
                Assert.Contains("LTC : B Home " + tag, patients);
                Assert.True(patients.IndexOf("LTC : A Home " + tag) < rx.IndexOf("A" + tag));
                Assert.True(patients.IndexOf("LTC : B Home " + tag) < rx.IndexOf("B" + tag));
                Assert.DoesNotContain("C" + tag, rx);
            }
        }

        [Fact]
        public void SalesReportSplitsTheRangesLinesIntoTaxableAndNonTaxable()
        {
            DateTime day = OwnDay();
            long bill = Insert("insert into pos_pos (CreatedBy, CreatedDate) values (1, @Day)", new SqlParameter("@Day", day.AddHours(9)));
            string[] items = { "Shampoo " + bill, "Vitamin C " + bill };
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
            ClsGeneral.CurrentDateTime = now;
            long batch = Insert("insert into POS_CashLedger ([Description], Credit, Debit, PaymentModeDesc, DailyBatchOpenDate, IsDailyBatchClosed, CreatedBy, CreatedDate) "
                + "values (3, 150, 0, 'CASH', @Open, 0, 1, @Open)", new SqlParameter("@Open", now.AddMinutes(-5)));

            List<string> messages;
            using (POS.EODClosed form = new POS.EODClosed())
            {
                Assert.True((bool)form.Tag);
                messages = MessageBoxes.Capture(() => { form.Show(); Click(form, "btnGenerate"); }, DialogResult.No);
            }
            Assert.Contains(messages, m => m.Contains("CLOSE, DAILY TRANSACTION"));
            Assert.False(Convert.ToBoolean(DB.GetData("select IsDailyBatchClosed from POS_CashLedger where RecordID = " + batch).Rows[0][0]));

            using (POS.EODClosed form = new POS.EODClosed())
                messages = MessageBoxes.Capture(() => { form.Show(); Click(form, "btnGenerate"); }, DialogResult.Yes);
            Assert.Contains(messages, m => m.Contains("Daily Transaction Batch closed"));
            DataTable closed = DB.GetData("select IsDailyBatchClosed, DailyBatchClosedDate from POS_CashLedger where RecordID = " + batch);
            Assert.True(Convert.ToBoolean(closed.Rows[0]["IsDailyBatchClosed"]));
            Assert.NotEqual(DBNull.Value, closed.Rows[0]["DailyBatchClosedDate"]);

            using (POS.EODClosed form = new POS.EODClosed())
                messages = MessageBoxes.Capture(() => { form.Show(); Click(form, "btnGenerate"); }, DialogResult.Yes);
            Assert.Contains(messages, m => m.Contains("already closed"));
        }
    }
}
