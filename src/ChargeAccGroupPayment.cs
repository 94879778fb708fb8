/*
 * Implements a Windows Forms screen for charge-account group payments. The user picks an active
 * group from cmbGroup, and Generate (getdata) loads that group's statement into dgvDisplayPrint.
 * It also sums TotalDue, subtracts the credited amounts stored for the group, and fills the footer
 * labels. Payment opens a PatientPayment popup with the group's billing ID and the computed
 * balance, then reloads after a save. Edit Payment (getRetunData) rebinds the same grid to the
 * group's payment list with an Edit button column. Delete archives each checked payment and
 * removes it with its cash-ledger row. Handlers tell the two grid views apart by which columns
 * exist, such as btnPayment, btnEditPayment, transtype and particular, and the totalbalance field
 * carries the balance from getdata to the popups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using GlobalData;
using DrateFen.BLL;
using System.Management;
using System.Globalization;

namespace DrateFen
{
    public partial class ChargeAccGroupPayment : Form
    {
        /// <summary>
        /// Runs the rights check before InitializeComponent and stores its bool result in Tag. When
        /// access is refused, Close is called and the constructor returns before any control is
        /// created. An exception from either step is shown and logged instead of being thrown to
        /// the caller.
        /// </summary>
        public ChargeAccGroupPayment()
        {
            try
            {
                this.Tag = CheckUserRights(); if (!(bool)this.Tag) { Close(); return; }
                InitializeComponent();
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "ChargeAccGroupPayment", err.Message, err);
            }
        }
        /// <summary>
        /// Supplies ChargeAccountGroupStatementForPayment, which getdata uses to load the statement
        /// rows for the selected group.
        /// </summary>
        private AccReceivable objAccRec = new AccReceivable();
        /// <summary>
        /// Holds the rights string read by CheckUserRights; the Load handler's finally block reads
        /// it again to decide whether printing is allowed.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Set by getdata. It is first the sum of the TotalDue cells and then that sum minus the
        /// payments received. For example, TotalDue values of 120.50 and 79.50 with 50 already paid
        /// leave 150. It is passed as PBalance to the payment popups.
        /// </summary>
        double totalbalance = 0;
        /// <summary>
        /// Holds the last payment popup that was opened; its IsSaved flag is read after
        /// BackGroundPopup returns to decide whether to reload.
        /// </summary>
        private PatientPayment objPatientPayment;

        Master objMaster = new Master();

        /// <summary>
        /// Returns true only when the rights string is exactly "FullAccess" or "ReadOnly". Any
        /// other value, including an empty string, shows the authorization message and returns
        /// false. An exception also returns false after it is logged.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                Flag = ClsGeneral.GetUserRights("174");
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "CheckUserRights", err.Message, err);
                return false;
            }
        }

        /// <summary>
        /// Looks the sender up by name across the whole control tree and gives the first match the
        /// current-control background colour. Allctrls is overwritten on every call.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronCurrentControl((Control)Allctrls[0]);
        }

        /// <summary>
        /// Restores the normal background on the first control whose name matches the control
        /// losing focus, mirroring obj_KeyDown_Enter.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronControl((Control)Allctrls[0]);
        }


        /// <summary>
        /// Prepares the empty screen. The grid stays hidden until a statement is generated, the
        /// group list is loaded, and Payment is disabled until a real group is chosen.
        /// </summary>
        private void ChargeAccPayment_Load(object sender, EventArgs e)
        {
            try
            {
                dgvDisplayPrint.Visible = false;
                
                lblGroupName__.Text = "Group : ";
                FilleCombo();
                cmbGroup.Focus();
                cmbGroup.SelectAll();
                lblRecord.Text = "";
                btnPayment.Enabled = false;
                btnDeletepayment.Enabled = true;
          
                // Passes the same disabled state to ClsGeneral.EnabledButton in addition to
                // setting Enabled directly.
                ClsGeneral.EnabledButton(new Button[] { btnPayment }, false);
                
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "ChargeAccPayment_Load", err.Message, err);
            }
            finally
            {
                // Runs in finally, so the Print button follows the rights string even if loading
                // failed. Users with "ReadOnly" get a disabled Print button, and every other value
                // enables it.
                if (Flag == "ReadOnly")
                {
                    btnPrintSummary.Enabled = false;
                }
                else
                {
                    btnPrintSummary.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Binds the active groups (status = 1) to cmbGroup. A placeholder row with RecordID "0" is
        /// inserted at index 0, so index 0 always means no group. getdata and
        /// cmbGroup_SelectedIndexChanged both treat only an index above 0 as a real group.
        /// </summary>
        private void FilleCombo()
        {
            try
            {
                DataTable dt = DB.GetData("Select RecordID, Groupname from RX_ChargeAccountGroup where status =1");
                DataRow dr = dt.NewRow();
                dr[0] = "0";
                dr[1] = "Select Group";
                dt.Rows.InsertAt(dr, 0);
                cmbGroup.DataSource = dt;
                cmbGroup.DisplayMember = "GroupName";
                cmbGroup.ValueMember = "RecordID";
                cmbGroup.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("GARLADOR.ChargeAccountStatement", "FilleCombo", err.Message, err);
            }
        }
        /// <summary>
        /// Prepends a "0"/"Select" row to the given table and binds it with the given display
        /// member and RecordID as the value. The first two columns are assumed to be the id and the
        /// text. A null table is replaced by a two-column table holding just that placeholder row.
        /// AcceptChanges marks the inserted row as unchanged.
        /// </summary>
        private void FillNursingCombo(ComboBox cmb, DataTable dt, string dismem)
        {
            try
            {
                if (dt != null)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, 0);
                    dt.Rows[0][0] = "0";
                    dt.Rows[0][1] = "Select";
                    dt.AcceptChanges();
                    cmb.DataSource = dt;
                    cmb.DisplayMember = dismem;
                    cmb.ValueMember = "RecordID";
                }
                else
                {
                    DataTable dt1 = null;
                    dt1 = new DataTable();
                    DataColumn dc1 = new DataColumn();
                    DataColumn dc2 = new DataColumn();
                    dt1.Columns.Add(dc1);
                    dt1.Columns.Add(dc2);

                    DataRow dr = dt1.NewRow();
                    dt1.Rows.InsertAt(dr, 0);
                    dt1.Rows[0][0] = "0";
                    dt1.Rows[0][1] = "Select";
                    dt1.AcceptChanges();

                    cmb.DataSource = dt1;
                }

            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "FillNursingCombo", err.Message, err);
            }
        }

        /// <summary>
        /// Shows the wait cursor while getdata runs; the finally block restores the arrow cursor
        /// even when loading fails.
        /// </summary>
        private void btnGenStatement_Click_1(object sender, EventArgs e)
        {
            try
            {

                Cursor.Current = Cursors.WaitCursor;
                getdata();

            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "btnGenStatement_Click", err.Message, err);
            }

            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ticks cell 0 of every grid row, which assumes the checkbox column sits at index 0.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow gRow in dgvDisplayPrint.Rows)
                {
                    gRow.Cells[0].Value = true; ;
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "btnSelectAll_Click", err.Message, err);
            }
        }

        /// <summary>
        /// Clears cell 0 of every grid row, the reverse of btnSelectAll_Click.
        /// </summary>
        private void btnUnselect_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow gRow in dgvDisplayPrint.Rows)
                {
                    gRow.Cells[0].Value = false;
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "btnSelectAll_Click", err.Message, err);
            }
        }

        /// <summary>
        /// Loads the statement view for the selected group and computes the footer totals. On
        /// success it enables Payment, disables Delete and moves focus to the serial-number search
        /// box. When the group yields no rows, it disables Payment, hides the grid and returns
        /// focus to the group list.
        /// </summary>
        private void getdata()
        {
            try
            {
                DataTable dt = new DataTable();
                DataSet ds = new DataSet();
                string treatType = "0";
                // Index 0 is the "Select Group" placeholder, so it is rejected before any query
                // runs.
                if (cmbGroup.SelectedIndex > 0)
                {
                    treatType = cmbGroup.SelectedValue.ToString().Trim();
                }
                else
                {
                    Validation.v.MsgBox("Invalid Group...");
                    cmbGroup.Focus();
                    cmbGroup.SelectAll();
                    return;
                }
                // The statement is requested for today's program date in MM/dd/yyyy form and the
                // selected group id.
                dt = objAccRec.ChargeAccountGroupStatementForPayment(GlobalVariables.CurrentDate.ToString("MM/dd/yyyy"), treatType);

                if (dt.Rows.Count > 0)
                {
                    btnPayment.Enabled = true;
                    btnDeletepayment.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { btnPayment }, true);
                    dgvDisplayPrint.Visible = true;
                    dgvDisplayPrint.DataSource = dt;


                    // Reset before summing so that generating twice does not add the first total
                    // again.
                    totalbalance = 0;
                    foreach (DataGridViewRow item in dgvDisplayPrint.Rows)
                    {
                        if (item.Cells["TotalDue"].Value != null)
                        {

                            // A TotalDue cell that is not numeric counts as 0 instead of making
                            // the conversion fail.
                            totalbalance = totalbalance + Convert.ToDouble(ClsGeneral.IsNumeric(item.Cells["TotalDue"].Value.ToString()) ? item.Cells["TotalDue"].Value.ToString() : "0");
                        }
                    }
                    lblTotalBalance.Text = "Total Balance : " + String.Format("{0:0.00}", Convert.ToDouble(totalbalance));

                    // SUM always returns one row, but its value is DBNull when the group has no
                    // active transactions. Its text is then empty, so the payment and due labels
                    // are left as they were.
                    DataTable dt2 = DB.GetData("select sum(convert(money,isnull(amtcredited,0))) as 'AmountPaid' from rx_chargeaccgrouptransaction where  BillingID='" + SqlText(cmbGroup.SelectedValue) + "' and status = '1' ");
                    if (dt2.Rows.Count > 0)
                    {
                        if (dt2.Rows[0]["AmountPaid"].ToString() != "")
                        {
                            lblTotalPayment.Text = "Total Payment Received : " + String.Format("{0:0.00}", Convert.ToDouble(dt2.Rows[0]["AmountPaid"].ToString()));
                            // The result of the subtraction stays in totalbalance, so the popups
                            // later receive the amount still due rather than the gross total.
                            totalbalance = totalbalance - Convert.ToDouble(ClsGeneral.IsNumeric(dt2.Rows[0]["AmountPaid"].ToString().Trim()) ? dt2.Rows[0]["AmountPaid"].ToString().Trim() : "0");
                            lblTotalDue.Text = "Total Amount Due : " + String.Format("{0:0.00}", Convert.ToDouble(totalbalance));
                        }
                    }

                    // The Edit button column added by getRetunData is not data-bound, so it
                    // survives rebinding; it is hidden here in the statement view.
                    if (dgvDisplayPrint.Columns["btnEditPayment"] != null) dgvDisplayPrint.Columns["btnEditPayment"].Visible = false;

                    // Layout runs before onlyread. onlyread leaves column 0 editable and locks
                    // every column after it.
                    gridwidth();
                    onlyread();
                    lblRecord.Text = "Total Record : " + dt.Rows.Count.ToString();
                    label3__.Visible = true;
                    txtSNo.Visible = true;
                    txtSNo.Focus();
                    txtSNo.SelectAll(); ;
                }
                else
                {
                    btnPayment.Enabled = false;
                    btnDeletepayment.Enabled = true;
                  
                    ClsGeneral.EnabledButton(new Button[] { btnPayment }, false);
                    Validation.v.MsgBox("Record Not Found..!!");
                    dt.Clear();
                    dgvDisplayPrint.Visible = false;
                    lblRecord.Text = "";
                    cmbGroup.Focus();
                    cmbGroup.SelectAll();
                    label3__.Visible = false;
                    txtSNo.Visible = false;
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "getdata", err.Message, err);
            }
        }
        /// <summary>
        /// Rewrites every Balance and TotalDue cell as text with two decimals, for example 12.5
        /// becomes "12.50". A null cell throws, and the exception is caught and logged, leaving the
        /// remaining rows unformatted.
        /// </summary>
        private void format()
        {
            try
            {
                for (int i = 0; i < dgvDisplayPrint.Rows.Count; i++)
                {
                    string amt = dgvDisplayPrint.Rows[i].Cells["Balance"].Value.ToString();
                    dgvDisplayPrint.Rows[i].Cells["Balance"].Value = String.Format("{0:0.00}", Convert.ToDouble(amt));

                    string totaldue = dgvDisplayPrint.Rows[i].Cells["TotalDue"].Value.ToString();
                    dgvDisplayPrint.Rows[i].Cells["TotalDue"].Value = String.Format("{0:0.00}", Convert.ToDouble(totaldue));
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "format", err.Message, err);
            }
        }
        /// <summary>
        /// Lays out the statement view. Every named column except Select must exist, otherwise that
        /// line throws and the remaining layout steps are skipped. Remark cells that hold text are
        /// coloured salmon, marking the rows whose remark opens on click.
        /// </summary>
        private void gridwidth()
        {
            try
            {

                ClsGeneral.DgvSetting(dgvDisplayPrint, false, "Balance,TotalDue", "SNo,Select,Remark");
                dgvDisplayPrint.ReadOnly = false;
                dgvDisplayPrint.Columns["SNo"].Width = 35;
                dgvDisplayPrint.Columns["SNo"].HeaderText = "";
                if (dgvDisplayPrint.Columns["Select"] != null)
                {
                    dgvDisplayPrint.Columns["Select"].Visible = false;
                }
                dgvDisplayPrint.Columns["Balance"].Visible = false;
                dgvDisplayPrint.Columns["TotalDue"].Width = 100;
                dgvDisplayPrint.Columns["Address"].Width = 250;
                dgvDisplayPrint.Columns["Remark"].Width = 40;
                dgvDisplayPrint.Columns["Patient Name"].Width = 170;
                dgvDisplayPrint.Columns["BillingType"].Width = 80;
                dgvDisplayPrint.Columns["RecordID"].Visible = false;
                dgvDisplayPrint.Columns["GroupID"].Visible = false;
                dgvDisplayPrint.Columns["PatientID"].Visible = false;
                dgvDisplayPrint.Columns["Billing Type"].Visible = false;
                dgvDisplayPrint.Columns["ViewRemark"].Visible = false;
                ClsGeneral.RemoveCommainString(dgvDisplayPrint, "Address");
                foreach (DataGridViewRow Row in dgvDisplayPrint.Rows)
                {
                    if (dgvDisplayPrint.Rows[Row.Index].Cells["Remark"].Value.ToString().Trim() != "")
                        dgvDisplayPrint.Rows[Row.Index].Cells["Remark"].Style.BackColor = Color.Salmon;
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "gridwidth", err.Message, err);
            }
        }
        /// <summary>
        /// Lays out the payment-list view produced by getRetunData. The transtype and RoutID
        /// columns are hidden but are still read later by GetPopup.
        /// </summary>
        private void gridwidthForEdit()
        {
            try
            {

                ClsGeneral.DgvSetting(dgvDisplayPrint, true, "Amount Paid", "SNo");
                dgvDisplayPrint.ReadOnly = false;
                dgvDisplayPrint.Columns["Select"].Width = 20;
                dgvDisplayPrint.Columns["Select"].HeaderText = "";
                dgvDisplayPrint.Columns["SNo"].Width = 35;
                dgvDisplayPrint.Columns["SNo"].HeaderText = "";
                dgvDisplayPrint.Columns["Dated"].Width = 80;
                dgvDisplayPrint.Columns["RoutID"].Visible = false;
                dgvDisplayPrint.Columns["Particular"].Width = 310;
                dgvDisplayPrint.Columns["GroupName"].Width = 250;
                dgvDisplayPrint.Columns["Remark"].Visible = false;
                dgvDisplayPrint.Columns["Amount Paid"].Width = 200;
                dgvDisplayPrint.Columns["btnEditPayment"].Width = 60;
                dgvDisplayPrint.Columns["PatientID"].Visible = false;
                dgvDisplayPrint.Columns["transtype"].Visible = false;
                dgvDisplayPrint.Columns["RecordID"].Visible = false;

            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "gridwidth", err.Message, err);
            }

        }



        /// <summary>
        /// Starts at column 1, so column 0 stays editable and every later column becomes read-only.
        /// A checkbox the user must tick therefore has to sit at index 0.
        /// </summary>
        private void onlyread()
        {
            try
            {
                for (int i = 1; i < dgvDisplayPrint.Columns.Count; i++)
                {
                    dgvDisplayPrint.Columns[i].ReadOnly = true;
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "onlyread", err.Message, err);
            }
        }

        /// <summary>
        /// Clicks on the header row (RowIndex -1) are ignored. A click on a Remark cell that holds
        /// text opens the patient's full remark from ViewRemark in a modal dialog.
        /// </summary>
        private void dgvDisplayPrint_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (e.RowIndex > -1)
                {
                    if (dgvDisplayPrint.Columns[e.ColumnIndex].Name.ToLower().Trim() == "remark")
                    {
                        if (dgvDisplayPrint.Rows[e.RowIndex].Cells["Remark"].Value.ToString().Trim() != "")
                        {
                            PatientRemark objRemark = new PatientRemark();
                            objRemark.PName = dgvDisplayPrint.Rows[e.RowIndex].Cells["Patient Name"].Value.ToString().ToUpper().Trim();
                            objRemark.PRemark = dgvDisplayPrint.Rows[e.RowIndex].Cells["ViewRemark"].Value.ToString().ToUpper().Trim();
                            ClsGeneral.MDIFormSetting(objRemark);
                            objRemark.ShowDialog();
                        }
                    }
                    // Every body-cell click is passed to GetPopup with its column name. A popup
                    // opens only for the btnPayment or btnEditPayment columns, but the
                    // returned-transaction warning fires for a click in any column of such a row.
                    GetPopup(dgvDisplayPrint.Columns[e.ColumnIndex].Name, e.RowIndex);

                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "dgvDisplayPrint_CellClick", err.Message, err);
            }
        }

        /// <summary>
        /// Colours the select and SNo cells of each row by their checkbox state. With "find",
        /// checked rows get the colour on their selection background; any other flag sets the
        /// normal background. Unchecked rows get the empty colour either way. EndEdit first commits
        /// a pending checkbox edit so its value is read.
        /// </summary>
        private void DgvSNoChangeColor(string flag)
        {
            dgvDisplayPrint.EndEdit();
            foreach (DataGridViewRow dr in dgvDisplayPrint.Rows)
            {
                if (flag == "find")
                {
                    if (Convert.ToBoolean(dr.Cells["select"].Value))
                    {
                        dr.Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                        dr.Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                        dr.Cells["SNo"].Style.SelectionForeColor = Color.Black;
                    }
                    else
                    {
                        dr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                        dr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                }
                else
                {
                    if (Convert.ToBoolean(dr.Cells["select"].Value))
                    {
                        dr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoColor;
                        dr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoColor;
                        dr.Cells["SNo"].Style.SelectionForeColor = Color.Black;
                    }
                    else
                    {
                        dr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                        dr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                }
            }
            dgvDisplayPrint.EndEdit();
        }
        /// <summary>
        /// ClsGeneral.DgvPrinting prepares printDocument1 from the current grid. A new 850x600
        /// preview at zoom 1 is then shown through BackGroundPopup.
        /// </summary>
        private void PrintReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ClsGeneral.DgvPrinting(dgvDisplayPrint, printDocument1, "Charge Account Summary", "", "");
                ClsGeneral.BackGroundPopup(new PrintPreviewDialog { Document = printDocument1, Width = 850, Height = 600, PrintPreviewControl = { Zoom = 1 } });
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "PrintReport", err.Message, err);
            }
        }

        /// <summary>
        /// Printing is refused when the grid has no rows.
        /// </summary>
        private void btnPrintSummary_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvDisplayPrint.Rows.Count > 0)
                {
                    PrintReport();
                }
                else
                {
                    Validation.v.MsgBox("Record Not Found..!!");
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "btnPrintSummary_Click", err.Message, err);
            }
        }
        /// <summary>
        /// Called once per page. The btnPayment column is hidden while the grid is drawn and shown
        /// again in finally. HasMorePages is set when the printer reports rows left, so the next
        /// page continues from there.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                if (dgvDisplayPrint.Columns["btnPayment"] != null)
                {
                    dgvDisplayPrint.Columns["btnPayment"].Visible = false;
                }
                bool more = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (more == true)
                    e.HasMorePages = true;
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("ChargeAccGroupPayment", "printDocument1_PrintPage", err.Message, err);
            }
            finally
            {
                if (dgvDisplayPrint.Columns["btnPayment"] != null)
                {
                    dgvDisplayPrint.Columns["btnPayment"].Visible = true;
                }
            }
        }

        private void btnPrintSummary_Leave(object sender, EventArgs e)
        {

        }

        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Accepts only digits and control keys. Enter looks up a row by serial number: once
        /// ClsGeneral.Search_SNo accepts the text, the row whose SNo equals ClsGeneral.SearchSNo
        /// gets the same popup as a click on its button. For example, typing 3 and pressing Enter
        /// opens row 3's popup.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar));
            if (e.KeyChar == '\r')
            {
                if (dgvDisplayPrint.Controls.Count > 0 && dgvDisplayPrint.Visible)
                {
                    // Gives Search_SNo the current row count as its upper bound before it
                    // validates the typed number.
                    ClsGeneral.MaxRowCount = dgvDisplayPrint.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo))
                    {
                        foreach (DataGridViewRow dgvrow in dgvDisplayPrint.Rows)
                        {
                            if (ClsGeneral.SearchSNo == dgvrow.Cells["SNo"].Value.ToString())
                            {
                                // The Payment column takes priority. When it is absent, the Edit
                                // column of the payment-list view is used instead.
                                if (dgvDisplayPrint.Columns["btnPayment"] != null)
                                {
                                    GetPopup(dgvDisplayPrint.Columns["btnPayment"].Name, dgvrow.Index);
                                }
                                else if (dgvDisplayPrint.Columns["btnEditPayment"] != null)
                                {
                                    GetPopup(dgvDisplayPrint.Columns["btnEditPayment"].Name, dgvrow.Index);
                                }
                                txtSNo.Focus();
                                txtSNo.SelectAll();
                            }
                        }
                    }
                    else
                    {
                        txtSNo.Focus();
                        txtSNo.SelectAll();
                    }
                }
                else
                {
                    // With no visible grid to search, focus goes back to the group list.
                    cmbGroup.Focus();
                    cmbGroup.SelectAll();
                }
            }
        }

        /// <summary>
        /// Rows with transtype "2", or whose Particular text contains "returned" in any letter
        /// case, are refused with a message before either popup can open. The column checks come
        /// first because the statement view has neither column.
        /// </summary>
        private void GetPopup(string type, int rowindex)
        {
            if (dgvDisplayPrint.Columns["transtype"] != null && dgvDisplayPrint.Rows[rowindex].Cells["transtype"].Value.ToString() == "2")
            {
                Validation.v.MsgBox("'Credit Card Returned' Transaction can not be edited..!!");
                btnEditPayment.Focus();
                btnEditPayment.Select();
            }
            else if (dgvDisplayPrint.Columns["particular"] != null && dgvDisplayPrint.Rows[rowindex].Cells["particular"].Value.ToString().ToLower().Contains("returned"))
            {
                Validation.v.MsgBox("'Payment Returned' Transaction can not be edited..!!");
                btnEditPayment.Focus();
                btnEditPayment.Select();
            }
            else
            {
                // Opens the payment popup for the clicked row's patient, the group's billing ID
                // and totalbalance. After a save it reloads the statement, then clears the labels
                // and grid and resets the group list to the placeholder.
                if (type == "btnPayment")
                {
                    objPatientPayment = new PatientPayment();
                    objPatientPayment.PatientID = dgvDisplayPrint.Rows[rowindex].Cells["PatientID"].Value.ToString();
                    objPatientPayment.BillingID = cmbGroup.SelectedValue.ToString().Trim();
                    objPatientPayment.PName = cmbGroup.Text.ToString().Trim();
                    objPatientPayment.type = "groupPayment";
                    objPatientPayment.PBalance = totalbalance.ToString();
                    ClsGeneral.FormSetting(objPatientPayment);
                    objPatientPayment.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                    ClsGeneral.BackGroundPopup(objPatientPayment);
                    cmbGroup.Focus();
                    cmbGroup.SelectAll();
                    if (objPatientPayment.IsSaved)
                    {
                        getdata();
                        lblTotalPayment.Text = "";
                        lblTotalBalance.Text = "";
                        lblTotalDue.Text = "";
                        btnPayment.Enabled = false;
                        btnDeletepayment.Enabled = true;
                      
                        ClsGeneral.EnabledButton(new Button[] { btnPayment }, false);

                        dgvDisplayPrint.Visible = false;
                        lblRecord.Text = "";
                        dgvDisplayPrint.DataSource = null;
                        cmbGroup.SelectedValue = "0";
                        cmbGroup.SelectedIndex = 0;
                        cmbGroup.Focus();
                        cmbGroup.SelectAll();
                    }
                }
                else if (type == "btnEditPayment")
                {
                    objPatientPayment = new PatientPayment();

                    // Removes the uppercase text "PAYMENT BY" from Particular to get the pay mode.
                    // For example, "PAYMENT BY CHECK" gives " CHECK"; the match is case-sensitive.
                    objPatientPayment.Paymode = dgvDisplayPrint.Rows[rowindex].Cells["Particular"].Value.ToString().Replace("Payment by".ToUpper(), "");
                    objPatientPayment.RouteID = "";
                    if (dgvDisplayPrint.Rows[rowindex].Cells["RoutID"].Value.ToString().Trim() != "")
                    {
                        objPatientPayment.RouteID = dgvDisplayPrint.Rows[rowindex].Cells["RoutID"].Value.ToString();
                    }
                    objPatientPayment.recordid = dgvDisplayPrint.Rows[rowindex].Cells["RecordId"].Value.ToString();
                    objPatientPayment.type = "groupeditPayment";
                    objPatientPayment.BillingID = cmbGroup.SelectedValue.ToString().Trim();
                    objPatientPayment.PName = cmbGroup.Text.ToString().Trim();
                    // In edit mode the popup's balance field carries the row's paid amount, not
                    // the group balance.
                    objPatientPayment.PBalance = dgvDisplayPrint.Rows[rowindex].Cells["Amount Paid"].Value.ToString();
                    objPatientPayment.PaymentDate = dgvDisplayPrint.Rows[rowindex].Cells["Dated"].Value.ToString();
                    ClsGeneral.FormSetting(objPatientPayment);
                    objPatientPayment.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                    ClsGeneral.BackGroundPopup(objPatientPayment);
                    cmbGroup.Focus();
                    cmbGroup.SelectAll();
                    if (objPatientPayment.IsSaved)
                    {
                        // After an edit is saved, the payment list is reloaded without a message,
                        // then the screen is reset to the placeholder group in the same way as
                        // after a new payment.
                        getRetunData(false);
                        lblTotalPayment.Text = "";
                        lblTotalBalance.Text = "";
                        lblTotalDue.Text = "";
                        btnPayment.Enabled = false;
                        btnDeletepayment.Enabled = true;
                     
                        ClsGeneral.EnabledButton(new Button[] { btnPayment }, false);

                        dgvDisplayPrint.Visible = false;
                        lblRecord.Text = "";
                        dgvDisplayPrint.DataSource = null;
                        cmbGroup.SelectedValue = "0";
                        cmbGroup.SelectedIndex = 0;
                        cmbGroup.Focus();
                        cmbGroup.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard focus reuses the mouse-hover styling, so tabbing onto a button looks the same
        /// as pointing at it.
        /// </summary>
        private void btnPrintSummary_Enter(object sender, EventArgs e)
        {
            btnPrintSummary_MouseEnter(sender, e);
        }

        private void btnPrintSummary_Leave_1(object sender, EventArgs e)
        {
            btnPrintSummary_MouseLeave(sender, e);
        }

        /// <summary>
        /// Reapplies the button's look for its current Enabled state rather than forcing either
        /// state.
        /// </summary>
        private void btnPrintSummary_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void btnPrintSummary_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Switches the grid to the group's payment list from RXP_GetGroupPayments. The group id is
        /// read from the first row's GroupId cell, so a group must already be loaded into the grid.
        /// With no rows it falls back to "0". Payment is disabled and Delete enabled because this
        /// view is where deletions happen.
        /// </summary>
        private void getRetunData(bool showmsg)
        {
            btnPayment.Enabled = false;
            btnDeletepayment.Enabled = true;
            ClsGeneral.EnabledButton(new Button[] { btnPayment }, false);

            string treatType = "0";
            if (dgvDisplayPrint.Rows.Count > 0)
            {
                treatType = dgvDisplayPrint.Rows[0].Cells["GroupId"].Value.ToString();
            }
            if (treatType == "")
            {
                Validation.v.MsgBox("No Record Selected..");
                btnEditPayment.Focus();
                btnEditPayment.Select();
            }
            else
            {
                if (treatType == "") treatType = "0";
                DataTable dt = DB.GetData("RXP_GetGroupPayments", "@BillingID", treatType);
                if (dt.Rows.Count > 0)
                {
                    // Unbound button and Select columns left from an earlier view are removed
                    // before rebinding, so they are not duplicated or shown with stale values.
                    if (dgvDisplayPrint.Columns.Count > 1)
                    {
                        if (dgvDisplayPrint.Columns["btnPayment"] != null) dgvDisplayPrint.Columns.Remove("btnPayment");
                        if (dgvDisplayPrint.Columns["btnEditPayment"] != null) dgvDisplayPrint.Columns.Remove("btnEditPayment");
                        if (dgvDisplayPrint.Columns["Select"] != null) dgvDisplayPrint.Columns.Remove("Select");
                    }

                    dgvDisplayPrint.Visible = true;
                    dgvDisplayPrint.DataSource = dt;
                    if (dgvDisplayPrint.Columns["btnPayment"] != null) dgvDisplayPrint.Columns["btnPayment"].Visible = false;

                    // Inserts the Edit button column at index 1 with "Edit" as its fixed text.
                    // gridwidthForEdit then sizes this column, and txtSNo searches use it.
                    if (dgvDisplayPrint.Columns["btnEditPayment"] == null)
                    {

                        DataGridViewButtonColumn btncolum1 = new DataGridViewButtonColumn();
                        btncolum1.HeaderText = "Edit";
                        btncolum1.Text = "Edit";
                        btncolum1.Name = "btnEditPayment";
                        btncolum1.UseColumnTextForButtonValue = true;
                        dgvDisplayPrint.Columns.Insert(1, btncolum1);
                    }
                    gridwidthForEdit();
                    onlyread();
                    lblRecord.Text = "Total Record : " + dt.Rows.Count.ToString();
                    label3__.Visible = true;
                    txtSNo.Visible = true;
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
                else
                {
                    // Only the Edit Payment button passes true, so reloads after a save or delete
                    // hide the grid without a message.
                    if (showmsg) Validation.v.MsgBox("No Record Found");
                    dgvDisplayPrint.Visible = false;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getRetunData(true);
        }

        /// <summary>
        /// EndEdit commits any cell still being edited before the export reads the grid.
        /// progressBar1 is passed to ClsGeneral.ExportReport, and the cursor is reset in finally.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                dgvDisplayPrint.EndEdit();
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (dgvDisplayPrint.Rows.Count > 0)
                {
                    ClsGeneral.ExportReport(dgvDisplayPrint, "ChargeAccountPayment", progressBar1);
                }
                else
                {
                    Validation.v.MsgBox("Record Not Found..!!"); ;
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("Charge Account Payment", "btnExport_Click", err.Message, err);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Escape closes the form.
        /// </summary>
        private void ChargeAccPayment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) { Close(); }
        }

        /// <summary>
        /// Enter moves focus to the Generate button.
        /// </summary>
        private void txtPatienName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') btnGenStatement.Focus();
        }

        /// <summary>
        /// Enter moves focus to the Generate button, the same as txtPatienName_KeyPress.
        /// </summary>
        private void txtInvoice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') btnGenStatement.Focus();
        }
       

        /// <summary>
        /// Opens a group-level payment without a patient id, flagged with IsFromGroupPayment and
        /// given totalbalance as the balance. It needs rows loaded first, and reloads the statement
        /// after a save.
        /// </summary>
        private void btnPayment_Click(object sender, EventArgs e)
        {
            if (dgvDisplayPrint.Rows.Count > 0)
            {
                objPatientPayment = new PatientPayment();
                objPatientPayment.BillingID = cmbGroup.SelectedValue.ToString().Trim();
                objPatientPayment.PName = cmbGroup.Text.ToString().Trim();
                objPatientPayment.IsFromGroupPayment = true;
                objPatientPayment.type = "groupPayment";
                objPatientPayment.PBalance = totalbalance.ToString();
                ClsGeneral.FormSetting(objPatientPayment);
                objPatientPayment.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                ClsGeneral.BackGroundPopup(objPatientPayment);
                cmbGroup.Focus();
                cmbGroup.SelectAll();
                if (objPatientPayment.IsSaved)
                {
                    getdata();
                }
            }
        }

        /// <summary>
        /// Keeps the two buttons opposed. A real group enables Payment and disables Delete, while
        /// the placeholder at index 0 does the reverse.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnPayment.Enabled = false;
            btnDeletepayment.Enabled = true;
            ClsGeneral.EnabledButton(new Button[] { btnPayment }, false);

            if (cmbGroup.SelectedIndex > 0)
            {
                btnPayment.Enabled = true;
                btnDeletepayment.Enabled = false;
                ClsGeneral.EnabledButton(new Button[] { btnPayment }, true);
            }
        }

        private void grpDetails_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Builds the text for SQL from the value's integer form using the invariant culture. For
        /// example, "42" stays "42", while "4.2" or "abc" throws a FormatException.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; a null value yields an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Deletes every checked payment row. For each one, the matching POS_CashLedger row (refid
        /// = payment recordid) is found first. Only when it exists, the payment is copied to
        /// Rx_ChargeAccPaymentHistory as 'DeleteGroupChargeAcc', and both rows are deleted. A
        /// POS_tTransation entry with TransationId 15 is then added, recording the amount. The copy
        /// runs before the delete so it can still read the row.
        /// </summary>
        private void btnDeletepayment_Click(object sender, EventArgs e)
        {
            // An empty result means no row was ticked, so nothing is touched.
            string str = ClsGeneral.GetCheckedDetail(dgvDisplayPrint, "select", "recordid");
            if (str == "")
            {
                Validation.v.MsgBox("Invalid record selected..!!");
                btnGenStatement.Focus();
                return;
            }
            if (dgvDisplayPrint.Rows.Count > 0)
            {

                foreach (DataGridViewRow dr in dgvDisplayPrint.Rows)
                {
                    if (Convert.ToBoolean(dr.Cells["select"].Value))
                    {

                        try
                        {

                           
                            // A payment with no cash-ledger row is skipped and left in place.
                            DataTable dt1 = DB.GetData("select recordid from POS_CashLedger where refid = " + SqlNumber(dr.Cells["recordid"].Value));
                            if (dt1.Rows.Count > 0)
                            {
                                try
                                {

                                    DB.GetData(@"INSERT INTO dbo.Rx_ChargeAccPaymentHistory(ChargeAccEditType,recordid,RxID,BillingID,PatientID,Perticular,TransactionDate,AmtDebited,AmtCredited,Remark,
                            [Status],CreatedDate,Isreturned,Transtype,createdBy)
                             select 'DeleteGroupChargeAcc',recordid,RxID,BillingID,PatientID,Perticular,TransactionDate,AmtDebited,AmtCredited,Remark,
                            [Status],CreatedDate,Isreturned,Transtype,CreatedBy from rx_chargeaccgrouptransaction where recordid = " + SqlNumber(dr.Cells["recordid"].Value));
                                    DB.GetData("delete from rx_chargeaccgrouptransaction where recordid = " + SqlNumber(dr.Cells["recordid"].Value));
                                    DB.GetData("delete from POS_CashLedger where recordid = " + SqlNumber(dt1.Rows[0]["recordid"]));
                                    // If no POS_tTransation row references the ledger row, reading
                                    // its first row throws. The audit insert is then skipped after
                                    // both deletes have already run.
                                    DataTable dt2 = DB.GetData("select recordid from POS_tTransation where refid = " + SqlNumber(dt1.Rows[0]["recordid"]));
                                    DB.GetData("  insert into POS_tTransation(TransationId,   RefID, Description,CreateDate,CreateBy,RphID)" +
                                   "values (15," + SqlNumber(dt2.Rows[0]["recordid"]) + ",'Group Charge Account Payment Deleted of Amount: " + SqlText(dr.Cells["Amount Paid"].Value) + "',getdate(),'" + SqlText(GlobalVariables.UserRID) + "','" + SqlText(GlobalVariables.RPH_RecordID) + "')  "
                                    );
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                }
                // Reloads the payment list silently. The success message is shown after the loop
                // whether or not each row's steps completed.
                getRetunData(false);
                Validation.v.MsgBox("Payment Deleted Successfully..!!");
            }
            else
            {
                Validation.v.MsgBox("Invalid record selected..!!");
                btnGenStatement.Focus();
                return;
            }
        }

    }
}
