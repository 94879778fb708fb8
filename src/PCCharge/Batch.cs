/*
 * Shows the card transactions of the payment server's open batch and settles that batch on
 * request. The processor is rebuilt from the user's PC Charge config on every load and every
 * settle. LoadOpenBatch queries credit and then debit cards, keeps the captured, unvoided and
 * unbatched rows in one table, and shows their count and net amount. After a successful settle the
 * list is loaded again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.CardProcess;
using GlobalData;

namespace DrateFen.PCCharge
{
    /// <summary>
    /// PC-Charge settlement (end of day): lists the approved credit and debit transactions of the
    /// payment server's open batch and, on Settle, has the server close the batch.
    /// </summary>
    public class Batch : Form
    {
        /// <summary>
        /// Rights level; only "FullAccess" enables Settle.
        /// </summary>
        public string Flag = "";
        private Label lblTotal;
        private Button btnSettle, btnClose;
        private DataGridView dgvBatch;

        public Batch()
        {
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
            // The same "200" rights key is used by DeviceSettings.
            Flag = ClsGeneral.GetUserRights("200");
            if (Flag != "FullAccess" && Flag != "ReadOnly")
            {
                Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            dgvBatch = new DataGridView
            {
                Name = "dgvBatch", Location = new Point(12, 12), Size = new Size(660, 330), TabIndex = 0,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, RowHeadersVisible = false
            };
            lblTotal = new Label { Name = "lblTotal", Text = "", AutoSize = true, Location = new Point(12, 358) };
            btnSettle = new Button { Name = "btnSettle", Text = "&Settle", Location = new Point(482, 350), Size = new Size(90, 28), TabIndex = 1 };
            btnClose = new Button { Name = "btnClose", Text = "&Close", Location = new Point(582, 350), Size = new Size(90, 28), TabIndex = 2 };
            btnSettle.Click += new EventHandler(btnSettle_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { dgvBatch, lblTotal, btnSettle, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(684, 390);
            Name = "Batch";
            Text = "PC Charge Settlement";
            Load += new EventHandler(Batch_Load);
        }

        private void Batch_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.Pos;
            btnSettle.Enabled = Flag == "FullAccess";
            LoadOpenBatch();
        }

        private ICardProcessor Processor()
        {
            Config config = new Config("", GlobalVariables.UserRID);
            // When the config is invalid the message is shown here and null is returned; every
            // caller stops on null.
            if (!config.IsValidSeting)
            {
                Validation.v.MsgBox("PC Charge Setting for User '" + GlobalVariables.UserId + "' found invalid..!!");
                return null;
            }
            return FactoryProcessCard.getProcessor(config);
        }

        /// <summary>The approved, not voided, not settled transactions of both card types.</summary>
        private void LoadOpenBatch()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The grid and the total are cleared first, so a failed reload never leaves the
                // previous batch showing.
                dgvBatch.DataSource = null;
                lblTotal.Text = "";
                ICardProcessor processor = Processor();
                if (processor == null)
                {
                    btnSettle.Enabled = false;
                    return;
                }
                DataTable open = null;
                foreach (string cardType in new[] { "CreditCard", "DebitCard" })
                {
                    ProcessResult result = processor.TransactionEnquiry("", "", cardType);
                    // A validation result from either card type stops the load with Settle
                    // disabled. Nothing is shown, because the grid is bound only after both
                    // queries succeed.
                    if (result.Isvalidation)
                    {
                        Validation.v.MsgBox(result.Result);
                        btnSettle.Enabled = false;
                        return;
                    }
                    DataTable dt = Report.Transactions(result.XMLResponse);
                    if (open == null)
                        open = dt.Clone();
                    foreach (DataRow row in dt.Rows)
                        if (row["Result"].ToString() == "CAPTURED" && row["Status"].ToString() == "" && row["Batch"].ToString() == "")
                            open.ImportRow(row);
                }
                dgvBatch.DataSource = open;
                dgvBatch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                // The amount is written with the invariant culture, for example 12.5 shows as "$
                // 12.50".
                lblTotal.Text = "Transactions : " + open.Rows.Count + "     Net Amount : "
                    + Report.Approved(open).ToString("$ 0.00", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Batch", "LoadOpenBatch", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        private void btnSettle_Click(object sender, EventArgs e)
        {
            try
            {
                if (Validation.v.MsgBoxWarningYesNo("Settle the current PC Charge batch..?") != DialogResult.Yes)
                    return;
                ICardProcessor processor = Processor();
                if (processor == null)
                    return;
                Cursor = Cursors.WaitCursor;
                ProcessResult result = processor.SettleBatch();
                Cursor = Cursors.Arrow;
                // Settling counts as successful only when the result is not a validation result
                // and Result is exactly "OK".
                if (result.Isvalidation || result.Result != "OK")
                {
                    Validation.v.MsgBox(result.Isvalidation ? result.Result : "Settlement failed : " + result.Result);
                    return;
                }
                Validation.v.MsgBox("Batch " + result.TicketNumber + " settled.\r\n\r\nNet Amount : $ " + result.AuthAmount);
                // The reload shows whatever the server still reports as open after the settle.
                LoadOpenBatch();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Batch", "btnSettle_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Restores the cursor even when SettleBatch throws before the earlier reset runs.
                Cursor = Cursors.Arrow;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
