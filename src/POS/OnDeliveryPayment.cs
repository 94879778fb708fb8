/*
 * Lists on-delivery sales bills, either for one bill number or for a range of creation days, and
 * opens a popup to enter or edit the delivery payment for the marked bills. The Type combo chooses
 * between unpaid bills and bills that already have a payment. Load sets both date pickers from
 * ClsDate.ServerDateTime and selects Type index 0. Generate, or Enter in the bill box, calls
 * getdata, which builds the query for the chosen type, binds the resulting DataTable to dgvSearch
 * and applies the column layout that fits it. Clicking a row marks its Select cell, and Payment
 * then acts on every marked row and reloads the grid quietly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using TemplateParser;


namespace DrateFen.POS
{
    public class OnDeliveryPayment : Form
    {
        #region controls...
        private Panel panel1__;
        private Label label4__;
        private TextBox txtBillNo;
        private Button btnGenerate;
        private Button btnCancel;
        private Button btnPayment;
        private Label label3__;
        private Label label2__;
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private Label label1__;
        private DataGridView dgvSearch;
        private ComboBox cmbPaid;
        private Label lblStatusToDisplay__;
        private Panel panel1;
        /// <summary>
        /// Reused by the Enter and Leave handlers to hold the controls whose name matches the
        /// sender; only the first match is recoloured.
        /// </summary>
        Control[] Allctrls;
        private IContainer components = null;
        #endregion

        #region "DESIGNER"
        /// <summary>
        /// Releases components only when disposing and when it exists, then lets the base form free
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests the SteelBlue header strip panel1__ and the grid inside panel1, suspending layout
        /// on each container while children are added. Here cmbPaid gets Non-Paid at index 0 and
        /// Paid at index 1, the indexes that getdata and btnPayment_Click branch on. The three
        /// buttons share the hover and focus handlers, and btnCancel is the form's CancelButton, so
        /// Esc closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            panel1__ = new Panel();
            cmbPaid = new ComboBox();
            lblStatusToDisplay__ = new Label();
            label4__ = new Label();
            txtBillNo = new TextBox();
            btnGenerate = new Button();
            btnCancel = new Button();
            btnPayment = new Button();
            label3__ = new Label();
            label2__ = new Label();
            dtpTo = new DateTimePicker();
            dtpFrom = new DateTimePicker();
            label1__ = new Label();
            dgvSearch = new DataGridView();
            panel1 = new Panel();
            panel1__.SuspendLayout();
            ((ISupportInitialize)dgvSearch).BeginInit();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1__
            // 
            panel1__.BackColor = Color.SteelBlue;
            panel1__.Controls.Add(cmbPaid);
            panel1__.Controls.Add(lblStatusToDisplay__);
            panel1__.Controls.Add(label4__);
            panel1__.Controls.Add(txtBillNo);
            panel1__.Controls.Add(btnGenerate);
            panel1__.Controls.Add(btnCancel);
            panel1__.Controls.Add(btnPayment);
            panel1__.Controls.Add(label3__);
            panel1__.Controls.Add(label2__);
            panel1__.Controls.Add(dtpTo);
            panel1__.Controls.Add(dtpFrom);
            panel1__.Controls.Add(label1__);
            panel1__.Location = new Point(3, 3);
            panel1__.Name = "panel1__";
            panel1__.Size = new Size(1009, 40);
            panel1__.TabIndex = 1;
            // 
            // cmbPaid
            // 
            cmbPaid.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPaid.DropDownWidth = 120;
            cmbPaid.FormattingEnabled = true;
            cmbPaid.Items.AddRange(new object[] { "Non-Paid", "Paid" });
            cmbPaid.Location = new Point(569, 10);
            cmbPaid.Name = "cmbPaid";
            cmbPaid.Size = new Size(86, 21);
            cmbPaid.TabIndex = 38;
            cmbPaid.Leave += new EventHandler(obj_KeyDown_Leave);
            cmbPaid.Enter += new EventHandler(obj_KeyDown_Enter);
            // 
            // lblStatusToDisplay__
            // 
            lblStatusToDisplay__.AutoSize = true;
            lblStatusToDisplay__.ForeColor = Color.White;
            lblStatusToDisplay__.Location = new Point(535, 14);
            lblStatusToDisplay__.Name = "lblStatusToDisplay__";
            lblStatusToDisplay__.Size = new Size(31, 13);
            lblStatusToDisplay__.TabIndex = 39;
            lblStatusToDisplay__.Text = "Type";
            // 
            // label4__
            // 
            label4__.AutoSize = true;
            label4__.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4__.ForeColor = Color.White;
            label4__.Location = new Point(421, 16);
            label4__.Name = "label4__";
            label4__.Size = new Size(44, 13);
            label4__.TabIndex = 9;
            label4__.Text = "Bill No";
            // 
            // txtBillNo
            // 
            txtBillNo.BorderStyle = BorderStyle.FixedSingle;
            txtBillNo.Location = new Point(472, 11);
            txtBillNo.Name = "txtBillNo";
            txtBillNo.Size = new Size(58, 20);
            txtBillNo.TabIndex = 8;
            txtBillNo.KeyPress += new KeyPressEventHandler(txtBillNo_KeyPress);
            // 
            // btnGenerate
            // 
            btnGenerate.Location = new Point(661, 9);
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new Size(88, 23);
            btnGenerate.TabIndex = 7;
            btnGenerate.Text = "&Generate";
            btnGenerate.UseVisualStyleBackColor = true;
            btnGenerate.MouseLeave += new EventHandler(btnGenerate_MouseLeave);
            btnGenerate.Click += new EventHandler(btnGenerate_Click);
            btnGenerate.Leave += new EventHandler(btnGenerate_Leave);
            btnGenerate.Enter += new EventHandler(btnGenerate_Enter);
            btnGenerate.MouseEnter += new EventHandler(btnGenerate_MouseEnter);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(872, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.MouseLeave += new EventHandler(btnGenerate_MouseLeave);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnCancel.Leave += new EventHandler(btnGenerate_Leave);
            btnCancel.Enter += new EventHandler(btnGenerate_Enter);
            btnCancel.MouseEnter += new EventHandler(btnGenerate_MouseEnter);
            // 
            // btnPayment
            // 
            btnPayment.Location = new Point(757, 8);
            btnPayment.Name = "btnPayment";
            btnPayment.Size = new Size(107, 23);
            btnPayment.TabIndex = 5;
            btnPayment.Text = "Pay&ment";
            btnPayment.UseVisualStyleBackColor = true;
            btnPayment.MouseLeave += new EventHandler(btnGenerate_MouseLeave);
            btnPayment.Click += new EventHandler(btnPayment_Click);
            btnPayment.Leave += new EventHandler(btnGenerate_Leave);
            btnPayment.Enter += new EventHandler(btnGenerate_Enter);
            btnPayment.MouseEnter += new EventHandler(btnGenerate_MouseEnter);
            // 
            // label3__
            // 
            label3__.AutoSize = true;
            label3__.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label3__.ForeColor = Color.White;
            label3__.Location = new Point(285, 16);
            label3__.Name = "label3__";
            label3__.Size = new Size(22, 13);
            label3__.TabIndex = 4;
            label3__.Text = "To";
            // 
            // label2__
            // 
            label2__.AutoSize = true;
            label2__.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2__.ForeColor = Color.White;
            label2__.Location = new Point(144, 16);
            label2__.Name = "label2__";
            label2__.Size = new Size(34, 13);
            label2__.TabIndex = 3;
            label2__.Text = "From";
            // 
            // dtpTo
            // 
            dtpTo.CustomFormat = "MM/dd/yyyy";
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.Location = new Point(317, 11);
            dtpTo.Name = "dtpTo";
            dtpTo.Size = new Size(100, 20);
            dtpTo.TabIndex = 2;
            // 
            // dtpFrom
            // 
            dtpFrom.CustomFormat = "MM/dd/yyyy";
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.Location = new Point(183, 12);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new Size(96, 20);
            dtpFrom.TabIndex = 1;
            // 
            // label1__
            // 
            label1__.AutoSize = true;
            label1__.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1__.ForeColor = Color.White;
            label1__.Location = new Point(9, 11);
            label1__.Name = "label1__";
            label1__.Size = new Size(134, 17);
            label1__.TabIndex = 0;
            label1__.Text = "Delivery Payment";
            // 
            // dgvSearch
            // 
            dgvSearch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSearch.Location = new Point(2, 45);
            dgvSearch.Name = "dgvSearch";
            dgvSearch.Size = new Size(1010, 620);
            dgvSearch.TabIndex = 564251;
            dgvSearch.CellClick += new DataGridViewCellEventHandler(dgvSearch_CellClick);
            // 
            // panel1
            // 
            panel1.Controls.Add(panel1__);
            panel1.Controls.Add(dgvSearch);
            panel1.Location = new Point(3, 1);
            panel1.Name = "panel1";
            panel1.Size = new Size(1015, 668);
            panel1.TabIndex = 564252;
            // 
            // OnDeliveryPayment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(1017, 672);
            this.Controls.Add(panel1);
            this.Name = "OnDeliveryPayment";
            this.Text = "OnDeliveryPayment";
            this.Load += new EventHandler(OnDeliveryPayment_Load);
            panel1__.ResumeLayout(false);
            panel1__.PerformLayout();
            ((ISupportInitialize)dgvSearch).EndInit();
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region "CONSTRUCTION"

        public OnDeliveryPayment()
        {
            Tag = true; InitializeComponent();
        }
        /// <summary>
        /// Both pickers start at the server's current date, so the first search covers only that
        /// day, and index 0 starts the form in Non-Paid mode. A failure is logged under this
        /// handler's name and shown, and the form stays open.
        /// </summary>
        private void OnDeliveryPayment_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = DrateFen.Properties.Resources.Pos;
                dtpFrom.Value = global::ClsDate.ServerDateTime();
                dtpTo.Value = global::ClsDate.ServerDateTime();
                cmbPaid.SelectedIndex = 0;
                // Focusing Generate lets a plain Enter press right after opening run the first
                // search.
                btnGenerate.Focus();
                btnGenerate.Select();
            }
            catch (Exception s)
            {
                Errorlog.WriteError(this.Name, "OnDeliveryPayment_Load", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
        }

        #endregion

        #region "EventHandler"
        /// <summary>
        /// Passes true so an empty result shows the not-found message; getdata catches its own
        /// errors.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                getdata(true);
            }
            catch (Exception s)
            {
                Errorlog.WriteError(this.Name, "btnGenerate_Click", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
        }
        #endregion

        #region

        /// <summary>
        /// IsShow only decides whether an empty result shows "Record not found.", and
        /// btnPayment_Click passes false for its silent refresh. A non-blank bill number replaces
        /// the date filter entirely; otherwise both pickers bound the creation day inclusively.
        /// </summary>
        private void getdata(bool IsShow)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string sQuery = "";
                // If the text does not parse, TryParse leaves billNo at 0, so "12a" searches for
                // RecordID 0.
                long billNo;
                if (cmbPaid.SelectedIndex == 0)//non paid
                {
                    // Unpaid rows have ondelivery 1 and are numbered into SNo by descending
                    // RecordID. The constant 'View' column becomes the Preview cell that prints
                    // when clicked.
                    sQuery = "select row_number() over(order by C.RecordID desc) as 'SNo',C.RecordID as 'BillNo',convert(varchar,C.CreatedDate,101)+'  '+convert(varchar,C.CreatedDate,108) as 'Date',(U.FirstName +','+ U.LastName) as 'RPH', C.AmountToCollect as 'AmountToCollect','View' as 'Preview' from pos_pos C  left join rx_User U on C.CreatedBy = U.RecordID  where isnull(c.ondelivery,0)=1 ";
                    if (txtBillNo.Text.Trim() != "")
                    {
                        long.TryParse(txtBillNo.Text.Trim(), out billNo);
                        // For the text " 42 " this appends and C.RecordID=42, and the date pickers
                        // are ignored.
                        sQuery = sQuery + " and C.RecordID=" + billNo + "";
                    }
                    else
                    {
                        // CreatedDate is cut to its MM/dd/yyyy day before comparing, so with both
                        // pickers on the same day a bill created at any time that day matches.
                        sQuery = sQuery + "  and convert(datetime,convert(varchar(20),C.CreatedDate,101))  >=convert(datetime,'" + dtpFrom.Value.ToString("MM/dd/yyyy") + "')"
                                          + "  and convert(datetime,convert(varchar(20),C.CreatedDate,101))  <= convert(datetime,'" + dtpTo.Value.ToString("MM/dd/yyyy") + "') order by C.RecordID desc";
                    }
                    // The caption follows the mode, and the ampersand keeps M as the access key in
                    // both captions.
                    btnPayment.Text = ("Pay&ment");
                }
                if (cmbPaid.SelectedIndex == 1)//paid
                {
                    // Paid rows have ondelivery 2 and add the received amount, the remainder, the
                    // payment day and the remark, with no Preview column. AmountToCollect 50 with
                    // OnDeliveryPayment 20 gives RemainingAmt 30.
                    sQuery = "select row_number() over(order by C.RecordID desc) as 'SNo',C.RecordID as 'BillNo',convert(varchar,C.CreatedDate,101)+'  '  +convert(varchar,C.CreatedDate,108) as 'Date',(U.FirstName +','+ U.LastName) as 'RPH', "
                             + " C.AmountToCollect as 'AmountToCollect',C.OnDeliveryPayment as 'ReceivedAmount',replace((convert(money,C.AmountToCollect)-convert(money,C.OnDeliveryPayment)),'.00','.00') as 'RemainingAmt', convert(varchar(20),C.OnDeliveryPaymentDate,101) as 'PaymentDate',C.OnDeliveryRemark as 'Remark' from pos_pos C "
                             + " left join rx_User U on C.CreatedBy = U.RecordID  where isnull(c.ondelivery,0)=2";
                    if (txtBillNo.Text.Trim() != "")
                    {
                        long.TryParse(txtBillNo.Text.Trim(), out billNo);
                        // Same rule as the unpaid branch: a bill number overrides the date range.
                        sQuery = sQuery + " and C.RecordID=" + billNo + "";
                    }
                    else
                    {
                        sQuery = sQuery + "  and convert(datetime,convert(varchar(20),C.CreatedDate,101))  >=convert(datetime,'" + dtpFrom.Value.ToString("MM/dd/yyyy") + "')"
                                          + "  and convert(datetime,convert(varchar(20),C.CreatedDate,101))  <= convert(datetime,'" + dtpTo.Value.ToString("MM/dd/yyyy") + "') order by C.RecordID desc";
                    }
                    btnPayment.Text = ("Edit Pay&ment");
                }
                // The layout helpers below look up the column aliases that this query defines.
                DataTable ddlDT = DB.GetData(sQuery);
                // With no rows the grid is unbound rather than left showing the previous search.
                if (ddlDT.Rows.Count > 0)
                {
                    dgvSearch.DataSource = ddlDT;
                    // dgvPaidsetting fits the Non-Paid columns, including Preview, and
                    // dgvNonPaidsetting fits the Paid ones with ReceivedAmount, RemainingAmt,
                    // PaymentDate and Remark.
                    if (cmbPaid.SelectedIndex == 0)//non paid
                        dgvPaidsetting();
                    if (cmbPaid.SelectedIndex == 1)//paid
                        dgvNonPaidsetting();
                    btnPayment.Focus();
                    btnPayment.Select();
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                    if (IsShow)
                        Validation.v.MsgBox("Record not found.");
                    dgvSearch.DataSource = null;
                }
            }
            catch (Exception s)
            {
                Errorlog.WriteError(this.Name, "getdata", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
            finally
            {
                // Whatever the outcome, the cursor is restored and focus moves to the From picker,
                // after any earlier focus on Payment.
                this.Cursor = Cursors.Arrow;
                dtpFrom.Focus();
                dtpFrom.Select();
            }
        }

        /// <summary>
        /// Passes the grid, the AmountToCollect column and the Select,SNo,Preview list to
        /// ClsGeneral.DgvSetting, then clears the Select and SNo headers and fixes each width. Each
        /// Preview cell is painted green with black text. A column missing from the result fails
        /// the lookup, and the catch logs and shows the error.
        /// </summary>
        private void dgvPaidsetting()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvSearch, true, "AmountToCollect", "Select,SNo,Preview");
                dgvSearch.Columns["Select"].HeaderText = "";
                dgvSearch.Columns["Select"].Width = 20;

                dgvSearch.Columns["SNo"].HeaderText = "";
                dgvSearch.Columns["SNo"].Width = 30;

                dgvSearch.Columns["BillNo"].Width = 60;
                dgvSearch.Columns["Date"].Width = 150;
                dgvSearch.Columns["RPH"].Width = 180;
                dgvSearch.Columns["AmountToCollect"].Width = 150;

                dgvSearch.Columns["Preview"].Width = 60;
                dgvSearch.Columns["Preview"].HeaderText = "";
                foreach (DataGridViewRow r in dgvSearch.Rows)
                {
                    r.Cells["Preview"].Style.ForeColor = Color.Black;
                    r.Cells["Preview"].Style.BackColor = Color.Green;
                }
            }
            catch (Exception s)
            {
                Errorlog.WriteError(this.Name, "dgvsetting", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
        }

        /// <summary>
        /// Same steps for the Paid result, passing all three amount columns to DgvSetting and
        /// sizing the payment day and remark; no cell colouring happens here.
        /// </summary>
        private void dgvNonPaidsetting()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvSearch, true, "AmountToCollect,ReceivedAmount,RemainingAmt", "Select,SNo,Preview");
                dgvSearch.Columns["Select"].HeaderText = "";
                dgvSearch.Columns["Select"].Width = 20;

                dgvSearch.Columns["SNo"].HeaderText = "";
                dgvSearch.Columns["SNo"].Width = 30;

                dgvSearch.Columns["BillNo"].Width = 60;
                dgvSearch.Columns["Date"].Width = 150;
                dgvSearch.Columns["RPH"].Width = 180;
                dgvSearch.Columns["AmountToCollect"].Width = 100;
                dgvSearch.Columns["ReceivedAmount"].Width = 100;
                dgvSearch.Columns["RemainingAmt"].Width = 100;
                dgvSearch.Columns["PaymentDate"].Width = 100;
                dgvSearch.Columns["Remark"].Width = 150;
            }
            catch (Exception s)
            {
                Errorlog.WriteError(this.Name, "dgvsetting", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
        }
        #endregion

        #region common leave/enter button color
        /// <summary>
        /// Controls.Find searches nested controls too, so cmbPaid is found inside both panels
        /// before being highlighted.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);

            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// Restores the normal back colour of the first control found with the sender's name.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);

            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        /// <summary>
        /// Keyboard focus reuses the hover styling, so tabbing onto any of the three buttons looks
        /// the same as pointing at it.
        /// </summary>
        private void btnGenerate_Enter(object sender, EventArgs e)
        {
            btnGenerate_MouseEnter(sender, e);
        }

        private void btnGenerate_Leave(object sender, EventArgs e)
        {
            btnGenerate_MouseLeave(sender, e);
        }

        private void btnGenerate_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// On mouse leave the button is styled from its current Enabled state, so a disabled button
        /// keeps its disabled look.
        /// </summary>
        private void btnGenerate_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }
        #endregion

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. Every row is unmarked and recoloured
        /// before the clicked row is marked, so a click leaves only that row marked for
        /// btnPayment_Click.
        /// </summary>
        private void dgvSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    foreach (DataGridViewRow r in dgvSearch.Rows)
                    {
                        dgvSearch.Rows[r.Index].Cells["Select"].Value = false;
                        dgvSearch.Rows[r.Index].Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                        dgvSearch.Rows[r.Index].Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                    dgvSearch.Rows[e.RowIndex].Cells["select"].Value = true;
                    dgvSearch.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                    dgvSearch.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;

                    // ColumnIndex -1 is the row header; only a Preview cell starts printing, and
                    // that cell exists only in the Non-Paid result.
                    if (e.ColumnIndex > -1 && dgvSearch.Columns[e.ColumnIndex].Name == "Preview")
                    {
                        PrintReceipt(dgvSearch.Rows[e.RowIndex].Cells["BillNo"].Value.ToString().Trim());
                    }
                }
            }
            catch (Exception s)
            {
                Errorlog.WriteError(this.Name, "dgvSearch_CellClick", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
        }

        /// <summary>
        /// Returns at once for an empty bill number; otherwise it asks POS_Payment.GetBill for the
        /// SALES bill in printpreview mode. Focus returns to Generate whether or not that call
        /// fails.
        /// </summary>
        private void PrintReceipt(string BillNo)
        {
            try
            {
                if (BillNo == "") return;
                POS_Payment P = new POS_Payment();
                P.GetBill(BillNo, "SALES", "printpreview", true);
            }
            catch (Exception s)
            {
                Errorlog.WriteError("ReprintReceiptReport", "PrintReceipt", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
            finally
            {
                btnGenerate.Focus();
                btnGenerate.Select();
            }
        }

        /// <summary>
        /// One popup instance is filled and passed to ClsGeneral.BackGroundPopup for each marked
        /// row. In Paid mode a bill with nothing left to collect asks for confirmation first, and
        /// No ends the handler before the refresh. Afterwards getdata(false) reloads the grid
        /// without the not-found message.
        /// </summary>
        private void btnPayment_Click(object sender, EventArgs e)
        {
            try
            {
                OnDeliveryPaymentPopup frm = new OnDeliveryPaymentPopup();
                if (cmbPaid.SelectedIndex == 1)//paid
                {
                    foreach (DataGridViewRow r in dgvSearch.Rows)
                    {
                        if (Convert.ToBoolean(dgvSearch.Rows[r.Index].Cells["Select"].FormattedValue) && dgvSearch.Rows[r.Index].Cells["BillNo"].Value.ToString().Trim() != "")
                        {
                            // 50 to collect and 50 received gives 0, which prompts; 50 and 20
                            // gives 30 and goes straight to editing.
                            if (Convert.ToDouble(dgvSearch.Rows[r.Index].Cells["AmountToCollect"].Value.ToString().Trim()) - Convert.ToDouble(dgvSearch.Rows[r.Index].Cells["ReceivedAmount"].Value.ToString().Trim()) <= 0)
                            {
                                if (Validation.v.MsgBoxWarningYesNo("Bill # " + dgvSearch.Rows[r.Index].Cells["BillNo"].Value.ToString().Trim() + " Already Paid.\r\n\r\n Do you want to continue?") == DialogResult.No)
                                {
                                    btnPayment.Focus();
                                    btnPayment.Select();
                                    return;
                                }
                            }
                            // Edit mode shows the earlier received amount and pre-fills the full
                            // bill amount to two decimals, so 45.5 becomes 45.50.
                            frm.IsEditPayment = true;
                            frm.lblHeader.Text = "Edit Delivery Payment";
                            frm.lblReceivedAmt.Visible = true;
                            frm.lblBillNo.Text = dgvSearch.Rows[r.Index].Cells["BillNo"].Value.ToString().Trim();
                            frm.lblReceivedAmt.Text = "Received Amt - " + dgvSearch.Rows[r.Index].Cells["ReceivedAmount"].Value.ToString().Trim();
                            frm.lblBillAmount.Text = dgvSearch.Rows[r.Index].Cells["AmountToCollect"].Value.ToString().Trim();
                            frm.txtAmountPaid.Text = string.Format("{0:0.00}", Convert.ToDouble(dgvSearch.Rows[r.Index].Cells["AmountToCollect"].Value.ToString().Trim()));
                            frm.txtAmountPaid.Focus();
                            frm.txtAmountPaid.Select();
                            ClsGeneral.FormSetting(frm);

                            frm.FormBorderStyle = FormBorderStyle.FixedSingle;
                            frm.FormBorderStyle = FormBorderStyle.Fixed3D;
                            ClsGeneral.BackGroundPopup(frm);
                            btnPayment.Focus();
                            btnPayment.Select();
                        }
                    }
                }
                if (cmbPaid.SelectedIndex == 0)//non paid
                {
                    foreach (DataGridViewRow r in dgvSearch.Rows)
                    {
                        if (Convert.ToBoolean(dgvSearch.Rows[r.Index].Cells["Select"].FormattedValue) && dgvSearch.Rows[r.Index].Cells["BillNo"].Value.ToString().Trim() != "")
                        {
                            // New-payment mode hides the received label and copies AmountToCollect
                            // as text, selecting it all so typing replaces it.
                            frm.IsEditPayment = false;
                            frm.lblHeader.Text = "Delivery Payment";
                            frm.lblReceivedAmt.Visible = false;
                            frm.lblBillNo.Text = dgvSearch.Rows[r.Index].Cells["BillNo"].Value.ToString().Trim();
                            frm.lblBillAmount.Text = dgvSearch.Rows[r.Index].Cells["AmountToCollect"].Value.ToString().Trim();
                            frm.txtAmountPaid.Text = dgvSearch.Rows[r.Index].Cells["AmountToCollect"].Value.ToString().Trim();
                            frm.txtAmountPaid.Focus();
                            frm.txtAmountPaid.SelectAll();
                            ClsGeneral.FormSetting(frm);

                            frm.FormBorderStyle = FormBorderStyle.FixedSingle;
                            frm.FormBorderStyle = FormBorderStyle.Fixed3D;
                            ClsGeneral.BackGroundPopup(frm);
                            btnPayment.Focus();
                            btnPayment.Select();
                        }
                    }
                }
                // false keeps an empty list after paying from showing the not-found message.
                getdata(false);
            }
            catch (Exception s)
            {
                Errorlog.WriteError("ReprintReceiptReport", "PrintReceipt", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
            finally
            {
                btnGenerate.Focus();
                btnGenerate.Select();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only Enter, character 13, with non-blank text starts a search; other keys reach the box
        /// unchanged, so non-digits can be typed and later parse to 0 in getdata.
        /// </summary>
        private void txtBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (txtBillNo.Text.Trim() != "")
                    {
                        getdata(true);
                    }
                }
            }
            catch (Exception s)
            {
                Errorlog.WriteError(this.Name, "txtBillNo_KeyPress", s.Message, s);
                Validation.v.MsgBox(s.Message);
            }
        }  
    }
}
