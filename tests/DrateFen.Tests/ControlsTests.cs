/*
 * Drives the custom controls and general helpers through their real entry points. It covers the
 * SearchCombo filtering a grid and handing back the picked id, user-rights answers from the
 * UserRights table, the two numeric key filters, paged grid printing and CSV export. Two small
 * subclasses expose protected handlers (OnCellClick and the number box's key-press handler), so
 * the tests can act without real mouse or keyboard input. RowsPerPage draws each printed page into
 * a bitmap and counts its table rows from a pixel column. Items builds the table that the printing
 * and export tests put in the grid. The rights test changes the cashier's rows and the global
 * user, and restores both in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.Controls;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    public class ControlsTests
    {
        /// <summary>A grid whose cell click a test can raise.</summary>
        class ClickableGrid : DataGridView
        {
            /// <summary>
            /// Column 0 is passed with the given row, which is what a user's click on that row's
            /// first cell would raise.
            /// </summary>
            public void ClickRow(int row) { OnCellClick(new DataGridViewCellEventArgs(0, row)); }
        }

        /// <summary>A number box whose key filter a test can call.</summary>
        class TypingNumBox : NumGARLADORCtrl
        {
            /// <summary>
            /// A fresh event goes through the control's own handler, and the key counts as accepted
            /// when Handled is left false. The answer depends on textBox1's current Text and
            /// SelectionStart, which the test sets before each call.
            /// </summary>
            public bool Accepts(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                textBox1_KeyPress(textBox1, e);
                return !e.Handled;
            }
        }

        /// <summary>
        /// Rows are numbered from 1 and priced at 1.25 times that number, so row 3 costs 3.75. Row
        /// 2's name holds a comma, so an export has to quote it.
        /// </summary>
        static DataTable Items(int rows)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SNo", typeof(int));
            dt.Columns.Add("ItemName");
            dt.Columns.Add("Price", typeof(decimal));
            for (int i = 1; i <= rows; i++)
                dt.Rows.Add(i, i == 2 ? "Cough syrup, 100 ml" : "Item " + i, 1.25m * i);
            return dt;
        }

        [Fact]
        public void SearchComboListsMatchingUsersAndHandsBackThePickedId()
        {
            // The non-empty check guards the later id comparison, which would otherwise compare
            // against a blank id.
            string cashierId = DB.GetDataField("select RecordID from rx_user where UserID = 'cashier'", "RecordID", 0);
            Assert.NotEqual("", cashierId);
            using (Form host = new Form())
            {
                ClickableGrid grid = new ClickableGrid();
                // The combo gets the query to run, the columns to search, the column to show once
                // a row is picked, the id column, and the grid that lists the matches (SetCtr).
                SearchCombo combo = new SearchCombo
                {
                    Query = "select convert(varchar(50),Recordid) as Recordid,Rph_Initials as Name1,username as 'RPH',(LastName +','+ FirstName + ' : ' + Rph_Initials) as 'User Name', case usertype when 1 then ' TECH' when 0 then ' ADMIN' when 2 then ' RPH' else '' end as Type  from rx_user where status = 1 and UserID not in ('AUTO')",
                    SearchingMember = "Rph_Initials,username,LastName,FirstName",
                    DisplayMember = "RPH",
                    ValueMember = "Recordid",
                    SetCtr = grid
                };
                // Both controls sit on a shown form so they have handles, and typing into TextBox1
                // fills the grid.
                host.Controls.Add(grid);
                host.Controls.Add(combo);
                host.Show();

                // Setting the text starts the search. Every listed row must start its Name1 or RPH
                // value with CASH, or have CASH begin a word after a comma in "User Name". The
                // added leading comma also lets a value that starts with CASH pass that check.
                combo.TextBox1.Text = "CASH";

                List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.True(r.Cells["Name1"].Value.ToString().StartsWith("CASH", StringComparison.OrdinalIgnoreCase)
                    || r.Cells["RPH"].Value.ToString().StartsWith("CASH", StringComparison.OrdinalIgnoreCase)
                    || ("," + r.Cells["User Name"].Value).ToUpper().Contains(",CASH")));
                // Clicking the cashier's row picks it: GetID becomes its RecordID and the box
                // shows its RPH value.
                grid.ClickRow(rows.FindIndex(r => r.Cells["RPH"].Value.ToString() == "cashier"));
                Assert.Equal(cashierId, combo.GetID);
                Assert.Equal("cashier", combo.TextBox1.Text);

                // Text that no longer finds the picked user, or no text, hands back no id.
                combo.TextBox1.Text = "ADMI";
                Assert.Equal("", combo.GetID);
                // Row 0 is picked again before the text is cleared, which shows that empty text
                // drops even a fresh pick.
                grid.ClickRow(0);
                combo.TextBox1.Text = "";
                Assert.Equal("", combo.GetID);

                // Comma-separated words are matched within each field, any field finding the row.
                combo.TextBox1.Text = "CASH,IER";
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["RPH"].Value.ToString() == "cashier");
            }
        }

        [Fact]
        public void GetUserRightsAnswersFromTheUserRightsRows()
        {
            // The global user is saved so finally can put it back for the tests that read it
            // later.
            string userId = GlobalVariables.UserId, userRid = GlobalVariables.UserRID;
            string cashierId = DB.GetDataField("select RecordID from rx_user where UserID = 'cashier'", "RecordID", 0);
            // Each statement gets a newly built parameter array, so no SqlParameter object is
            // shared between two calls.
            Func<SqlParameter[]> user = () => new SqlParameter[] { new SqlParameter("@UserId", int.Parse(cashierId)) };
            DataTable rights = DB.GetData("select AppId, FullAccess, ReadOnly from UserRights where UserId = @UserId", user()); // the cashier's own, put back after
            try
            {
                GlobalVariables.UserId = "cashier";
                GlobalVariables.UserRID = cashierId;
                // With all of the cashier's rows removed, app 248 answers an empty string.
                DB.GetData("delete from UserRights where UserId = @UserId", user());
                Assert.Equal("", ClsGeneral.GetUserRights("248"));

                // A ReadOnly row for 248 answers ReadOnly, while app 45, which has no row, still
                // answers empty.
                DB.GetData("insert into UserRights (UserId, AppId, FullAccess, ReadOnly) values (@UserId, 248, 0, 1)", user());
                Assert.Equal("ReadOnly", ClsGeneral.GetUserRights("248"));
                Assert.Equal("", ClsGeneral.GetUserRights("45"));

                // When FullAccess and ReadOnly are both set, the answer is FullAccess.
                DB.GetData("update UserRights set FullAccess = 1 where UserId = @UserId", user());
                Assert.Equal("FullAccess", ClsGeneral.GetUserRights("248"));

                // UserRID still holds the cashier's id, yet app 45 with no row answers FullAccess,
                // so this answer comes from the ADMIN user name alone.
                GlobalVariables.UserId = "ADMIN";
                Assert.Equal("FullAccess", ClsGeneral.GetUserRights("45"));
            }
            finally
            {
                // The test rows are wiped, and each saved row is inserted back with its own flags.
                // The globals are restored even when an assertion above failed.
                DB.GetData("delete from UserRights where UserId = @UserId", user());
                foreach (DataRow r in rights.Rows)
                    DB.GetData("insert into UserRights (UserId, AppId, FullAccess, ReadOnly) values (@UserId, @App, @Full, @Read)",
                        user().Concat(new[] { new SqlParameter("@App", r["AppId"]), new SqlParameter("@Full", r["FullAccess"]), new SqlParameter("@Read", r["ReadOnly"]) }).ToArray());
                GlobalVariables.UserId = userId;
                GlobalVariables.UserRID = userRid;
            }
        }

        [Fact]
        public void NumberBoxTakesOnlyANumberWithinItsDecimalsAndMaximum()
        {
            TypingNumBox box = new TypingNumBox();
            // The box is limited to two decimals and a maximum of 999999.
            box.SetDecimalPoint(2, 999999);
            // On an empty box, letters and minus are refused, while digits and backspace pass.
            Assert.False(box.Accepts('a'));
            Assert.False(box.Accepts('-'));
            Assert.True(box.Accepts('7'));
            Assert.True(box.Accepts('\b'));

            // With "12.3" and the caret at the end, a second decimal digit fits but a second point
            // does not.
            box.textBox1.Text = "12.3";
            box.textBox1.SelectionStart = 4;
            Assert.True(box.Accepts('4'));
            Assert.False(box.Accepts('.'));
            // "12.34" already holds two decimals, so a third decimal digit is refused.
            box.textBox1.Text = "12.34";
            box.textBox1.SelectionStart = 5;
            Assert.False(box.Accepts('5'));
            // Typing 9 after 999999 would make 9999999, which is above the maximum, so the key is
            // refused.
            box.textBox1.Text = "999999";
            box.textBox1.SelectionStart = 6;
            Assert.False(box.Accepts('9'));
        }

        [Fact]
        public void NumericTextBoxRefusesLettersAndPassesDigitsAndControlKeys()
        {
            NumericTextBox filter = new NumericTextBox();
            // Letters, minus, point, space and slash must each come back Handled. The sender
            // passed is null.
            foreach (char key in "a-. /")
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                filter.OnKeyPress(null, e);
                Assert.True(e.Handled, "'" + key + "' should be refused");
            }
            // Digits, backspace and Enter stay unhandled, so the box receives them.
            foreach (char key in "05\b\r")
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                filter.OnKeyPress(null, e);
                Assert.False(e.Handled);
            }
        }

        /// <summary>
        /// Prints the grid as a PrintDocument would, one bitmap per page (Mono's PrintDocument
        /// will not print with no printer installed), and counts the table rows drawn on each
        /// page by the horizontal lines down the table's left edge.
        /// </summary>
        static List<int> RowsPerPage(DataGridView grid)
        {
            // DgvPrinting sets up the shared MyDataGridViewPrinter for this grid and title. The
            // pages are then drawn by calling DrawDataGridView directly.
            ClsGeneral.DgvPrinting(grid, new PrintDocument(), "Items", "01/01/2024", "01/31/2024");
            List<int> rows = new List<int>();
            bool more = true;
            // Each pass draws one page, and DrawDataGridView returns true while rows remain. The
            // cap of 50 pages ends the loop if it never returns false.
            while (more && rows.Count < 50)
            {
                using (Bitmap page = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    more = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(g);
                    int lines = 0;
                    bool dark = false;
                    // The scan walks down column x = 51 and counts each change from light to dark
                    // as one horizontal line. A pixel is dark when its red value is below 128.
                    for (int y = 0; y < page.Height; y++)
                    {
                        bool d = page.GetPixel(51, y).R < 128;
                        if (d && !dark) lines++;
                        dark = d;
                    }
                    // Two of the counted lines are not row lines. For the 3-row table, the scan
                    // finds 5 lines and records 3.
                    rows.Add(lines - 2);
                }
            }
            return rows;
        }

        [Fact]
        public void DgvPrintingDrawsEveryRowOverAsManyPagesAsNeeded()
        {
            using (Form host = new Form())
            {
                // With new-row entry off, the grid has no blank last row to print and count.
                DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                host.Controls.Add(grid);
                host.Show();

                grid.DataSource = Items(3);
                // Three rows fit on one page.
                Assert.Equal(new List<int> { 3 }, RowsPerPage(grid));

                grid.DataSource = Items(200);
                List<int> rows = RowsPerPage(grid);
                // Two hundred rows take more than one page, and the per-page counts must add up to
                // 200.
                Assert.True(rows.Count > 1);
                Assert.Equal(200, rows.Sum());
                // A second print must split the rows the same way, so nothing left over from the
                // first run changes the second.
                Assert.Equal(rows, RowsPerPage(grid));
            }
        }

        [Fact]
        public void ExportReportWritesTheGridRowsToACsvFile()
        {
            using (Form host = new Form())
            {
                DataGridView grid = new DataGridView();
                host.Controls.Add(grid);
                host.Show();
                grid.DataSource = Items(3);
                ClsGeneral.DgvSetting(grid, true, "Price", "SNo");

                bool ok = false;
                // The export must show exactly one message, which names the written file. Capture
                // answers it, and Single rejects any second message.
                string message = MessageBoxes.Capture(() => ok = ClsGeneral.ExportReport(grid, "ControlsTest", new ProgressBar())).Single();
                Assert.True(ok);
                // The path is read from where the application's base directory starts in the
                // message to the message's end. The file must therefore lie under that directory,
                // and its name must end the message.
                int at = message.IndexOf(AppDomain.CurrentDomain.BaseDirectory);
                Assert.True(at >= 0, message);
                string path = message.Substring(at);
                try
                {
                    string[] lines = File.ReadAllLines(path);
                    // The header comes from the column names and the values are comma-joined. The
                    // name holding a comma is quoted, and Price is written as 2.50, not 2.5.
                    Assert.Equal(new[] { "SNo,ItemName,Price", "1,Item 1,1.25", "2,\"Cough syrup, 100 ml\",2.50", "3,Item 3,3.75" }, lines);
                }
                finally
                {
                    // The file is deleted even when the contents check fails.
                    File.Delete(path);
                }
            }
        }
    }
}
