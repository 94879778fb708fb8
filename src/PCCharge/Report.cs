/*
 * Shows the card transactions the PC Charge server returns for the chosen card type, as a grid
 * with a total of approved amounts, and print-previews that grid. The constructor checks the
 * user's rights and builds the controls only when the check passes. Show validates the user's PC
 * Charge setting, sends a transaction inquiry, and turns the XML answer into a table with
 * Transactions. It then sums that table with Approved. Print hands the bound grid to
 * ClsGeneral.DgvPrinting; the preview then pulls pages through printDocument1_PrintPage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.CardProcess;
using GlobalData;

namespace DrateFen.PCCharge
{
    /// <summary>
    /// The PC-Charge transaction report: every credit or debit transaction the payment server
    /// holds, with the total of the approved ones that are not voided. Print previews the grid.
    /// </summary>
    public class Report : Form
    {
        /// <summary>
        /// Set by CheckUserRights to the rights string returned for this screen, such as
        /// "FullAccess" or "ReadOnly".
        /// </summary>
        public string Flag = "";
        private Label lblCardType, lblTotal;
        private ComboBox cboCardType;
        private Button btnShow, btnPrint, btnClose;
        private DataGridView dgvReport;
        private PrintDocument printDocument1;

        public Report()
        {
            // Tag holds the boolean result of the rights check. When it is false,
            // InitializeComponent never runs, so the form has none of its controls.
            this.Tag = CheckUserRights();
            if (Convert.ToBoolean(this.Tag) == false)
            {
                this.Close();
            }
            else
            {
                InitializeComponent();
            }
        }

        private bool CheckUserRights()
        {
            Flag = ClsGeneral.GetUserRights("202");
            // Only these two exact strings pass; any other value, including an empty one, refuses
            // the screen.
            if (Flag != "FullAccess" && Flag != "ReadOnly")
            {
                Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            lblCardType = new Label { Name = "lblCardType", Text = "Card Type :", AutoSize = true, Location = new Point(12, 18) };
            cboCardType = new ComboBox { Name = "cboCardType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 15), Size = new Size(120, 21), TabIndex = 0 };
            cboCardType.Items.AddRange(new object[] { "CreditCard", "DebitCard" });
            btnShow = new Button { Name = "btnShow", Text = "&Show", Location = new Point(225, 12), Size = new Size(85, 27), TabIndex = 1 };
            btnPrint = new Button { Name = "btnPrint", Text = "&Print", Location = new Point(320, 12), Size = new Size(85, 27), TabIndex = 2 };
            btnClose = new Button { Name = "btnClose", Text = "&Close", Location = new Point(415, 12), Size = new Size(85, 27), TabIndex = 3 };
            dgvReport = new DataGridView
            {
                Name = "dgvReport", Location = new Point(12, 50), Size = new Size(760, 380), TabIndex = 4,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, RowHeadersVisible = false
            };
            lblTotal = new Label { Name = "lblTotal", Text = "", AutoSize = true, Location = new Point(12, 440) };
            printDocument1 = new PrintDocument();

            btnShow.Click += new EventHandler(btnShow_Click);
            btnPrint.Click += new EventHandler(btnPrint_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            Controls.AddRange(new Control[] { lblCardType, cboCardType, btnShow, btnPrint, btnClose, dgvReport, lblTotal });
            AcceptButton = btnShow;
            CancelButton = btnClose;
            ClientSize = new Size(784, 465);
            Name = "Report";
            Text = "PC Charge Transaction Report";
            Load += new EventHandler(Report_Load);
        }

        private void Report_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.Pos;
            // Picks "CreditCard", so the first Show asks for credit transactions unless the user
            // changes it.
            cboCardType.SelectedIndex = 0;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Clearing the grid and total first means a failed, invalid or empty inquiry
                // leaves nothing from an earlier run on screen.
                dgvReport.DataSource = null;
                lblTotal.Text = "";
                Config config = new Config("", GlobalVariables.UserRID);
                if (!config.IsValidSeting)
                {
                    Validation.v.MsgBox("PC Charge Setting for User '" + GlobalVariables.UserId + "' found invalid..!!");
                    return;
                }
                ProcessResult result = FactoryProcessCard.getProcessor(config).TransactionEnquiry("", "", cboCardType.Text);
                // A true Isvalidation means the inquiry failed; Result then carries the text to
                // report, and nothing is bound.
                if (result.Isvalidation)
                {
                    Validation.v.MsgBox(result.Result);
                    return;
                }
                DataTable dt = Transactions(result.XMLResponse);
                if (dt.Rows.Count == 0)
                {
                    Validation.v.MsgBox("No Transaction found..!!");
                    return;
                }
                dgvReport.DataSource = dt;
                dgvReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                // With one custom section and invariant culture, 6 prints "$ 6.00" and -3.5 prints
                // "-$ 3.50".
                lblTotal.Text = "Approved : " + Approved(dt).ToString("$ 0.00", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Report", "btnShow_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // The finally block restores the cursor on every path, including the early returns
                // above.
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>The TRANS_RECORD rows of an inquiry answer, with the columns the PC Charge screens show.</summary>
        internal static DataTable Transactions(string xmlResponse)
        {
            // The columns are declared before reading. With IgnoreSchema, ReadXml fills only these
            // string columns from TRANS_RECORD elements and discards data that doesn't fit them.
            DataTable records = new DataTable("TRANS_RECORD");
            foreach (string column in new[] { "Date", "Time", "TroutD", "Action", "Card", "CardholderID", "Amount", "Result", "Status", "BatchNumber" })
                records.Columns.Add(column, typeof(string));
            DataSet ds = new DataSet();
            ds.Tables.Add(records);
            ds.ReadXml(new StringReader(xmlResponse), XmlReadMode.IgnoreSchema);
            // The columns are renamed only after ReadXml, because the XML element names must match
            // during the read. Approved still reads Result, Status, Amount and Action, which keep
            // their names.
            records.Columns["CardholderID"].ColumnName = "Name";
            records.Columns["BatchNumber"].ColumnName = "Batch";
            return records;
        }

        /// <summary>Sales less returns of the approved transactions that are not voided.</summary>
        internal static decimal Approved(DataTable transactions)
        {
            decimal total = 0;
            foreach (DataRow row in transactions.Rows)
            {
                decimal amount;
                // Rows are skipped unless Result is exactly "CAPTURED", and when Status is exactly
                // "VOIDED". Amounts that do not parse as invariant numbers are also skipped. A
                // missing value reads as "", so it never counts.
                if (row["Result"].ToString() != "CAPTURED" || row["Status"].ToString() == "VOIDED"
                    || !decimal.TryParse(row["Amount"].ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                    continue;
                // Any Action ending in "Return" subtracts. For example, a captured Sale of 10.00,
                // a captured Return of 4.00 and a voided Sale of 5.00 give 6.00.
                total += row["Action"].ToString().EndsWith("Return") ? -amount : amount;
            }
            return total;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // AllowUserToAddRows is off, so no blank new row is counted and zero really means
                // nothing is bound.
                if (dgvReport.Rows.Count == 0)
                {
                    Validation.v.MsgBox("Record Not Found..!!");
                    return;
                }
                // The grid, document and title are handed over just before the preview, which
                // draws its pages through ClsGeneral.MyDataGridViewPrinter.
                ClsGeneral.DgvPrinting(dgvReport, printDocument1, "PC Charge " + cboCardType.Text + " Transactions", "", "");
                ClsGeneral.BackGroundPopup(new PrintPreviewDialog { Document = printDocument1, Width = 850, Height = 600 });
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Report", "btnPrint_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Returning true makes the preview raise PrintPage again for the next page.
            e.HasMorePages = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
