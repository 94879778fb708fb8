/*
 * Runs the sale grid of a point-of-sale form. It totals the line items into the summary boxes and
 * eligibility labels, reopens a clicked row for editing in a popup chosen by department, category
 * and column, and removes ticked rows or clears the whole sale. Payment works through a fixed
 * order: the discount check, the ResetBill gate, the patient lookup in GetPatient, the batch check
 * and snapshot in GetPosData, then the POS_Payment popup, whose result drives
 * AfterPaymentSettings. Select All, row ticking and Delete share the deletealrec flag. A serial
 * pole display gets the running total and a centred welcome line through setdata and LineDisplay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gma.UserActivityMonitor;
using GlobalData;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using DrateFen.PCCharge;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Management;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Configuration;


namespace DrateFen
{
    public partial class RxPOSForm : Form
    {
        /// <summary>
        /// Recomputes every summary figure from scratch by walking all grid rows, so it must run
        /// after any row is added, edited or removed. GetPosData and btnPayment read the text boxes
        /// and labels it fills. Any cell that fails to convert stops the whole pass, which is
        /// logged and shown, and leaves the earlier totals on screen.
        /// </summary>
        private void AddDatainTextBoxOTC()
        {
            try
            {
                decimal amt = 0;
                int qty = 0;
                decimal dis = 0;
                decimal tax = 0;
                decimal totalamt = 0;
                decimal coupons = 0;
                decimal foodstamp = 0;
                decimal discountableitem = 0;
                decimal fsaeligible = 0;
                decimal fsaprescriptionamt = 0;

                // Money cells are stored as text with a "$" prefix, so each one is stripped and
                // trimmed before Convert.ToDecimal parses it.
                for (int i = 0; i < dgvRecords.Rows.Count; i++)
                {
                    amt += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Amount"].Value.ToString().Replace("$", "").Trim());
                    qty += Convert.ToInt32(dgvRecords.Rows[i].Cells["Qty"].Value.ToString());
                    // The "%" is stripped as well, so a percent-style discount cell adds its bare
                    // number to the discount total.
                    dis += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Discount"].Value.ToString().Replace("$", "").Replace("%", "").Trim());
                    tax += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Tax"].Value.ToString().Replace("$", "").Trim());
                    totalamt += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Total"].Value.ToString().Replace("$", "").Trim());
                    // The flag columns hold "1" for yes; the check is an exact string match, so
                    // "1.0" or " 1" do not count.
                    if (dgvRecords.Rows[i].Cells["DiscountableItem"].Value.ToString() == "1")
                    {
                        // The discount-eligible figure is quantity times the per-unit eligible
                        // amount, not the row total. For example, qty 3 with DiscountEligibleAmt
                        // $2.50 adds 7.50.
                        discountableitem += Convert.ToDecimal(dgvRecords.Rows[i].Cells["qty"].Value.ToString().Replace("$", "").Trim()) * Convert.ToDecimal(dgvRecords.Rows[i].Cells["DiscountEligibleAmt"].Value.ToString().Replace("$", "").Trim());
                    }
                    // The coupon and food-stamp figures add the full row Total, tax included, for
                    // each flagged row.
                    if (dgvRecords.Rows[i].Cells["Coupons"].Value.ToString() == "1")
                    {
                        coupons += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Total"].Value.ToString().Replace("$", "").Trim());
                    }
                    if (dgvRecords.Rows[i].Cells["FoodStamp"].Value.ToString() == "1")
                    {
                        foodstamp += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Total"].Value.ToString().Replace("$", "").Trim());
                    }
                    // Any FSAType other than "0" counts as FSA eligible. Type "2" is also added to
                    // the prescription share. For example, a $10 row of type 1 and a $5 row of
                    // type 2 give an eligible amount of 15.00 and a prescription amount of 5.00.
                    if (dgvRecords.Rows[i].Cells["FSAType"].Value.ToString() != "0")
                    {
                        fsaeligible += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Total"].Value.ToString().Replace("$", "").Trim());
                    }
                    if (dgvRecords.Rows[i].Cells["FSAType"].Value.ToString() == "2")
                    {
                        fsaprescriptionamt += Convert.ToDecimal(dgvRecords.Rows[i].Cells["Total"].Value.ToString().Replace("$", "").Trim());
                    }
                }
                // The text boxes take the decimal's default ToString, so they keep the scale of
                // the summed values. The labels below are forced to two decimals.
                txtSubTotal.Text = amt.ToString();
                txtDiscount.Text = dis.ToString();
                txtSalesTax.Text = tax.ToString();
                txtAmountToCollect.Text = totalamt.ToString();
                btn__QtyCount.Text = qty.ToString();
                lblDiscountEligible.Text = string.Format("{0:0.00}", discountableitem);
                lblCouponEligible.Text = string.Format("{0:0.00}", coupons);
                lblFoodStampEligible.Text = string.Format("{0:0.00}", foodstamp);
                lblFSAEligible.Text = string.Format("{0:0.00}", fsaeligible);
                lblFSAPrescriptionAmount.Text = string.Format("{0:0.00}", fsaprescriptionamt);
                // The remaining amount starts equal to the full amount to collect. The
                // quick-amount buttons are then set from that number with the "$" removed.
                lblPayAmount.Text = "$ " + txtAmountToCollect.Text;
                lblRemaining.Text = lblPayAmount.Text;
                POS_Payment.SetNearByAmount(lblRemaining.Text.Replace("$", "").Trim(), btn11, btn22, btn33, toolTip1);


            }
            catch (Exception ex)
            {

                Errorlog.WriteError("POS Form", "AddDatainTextBoxOTC", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void DefaultSettings()
        {
        }

        /// <summary>
        /// Fixes the visible column widths, renames the "Unit Price" header to "Cost" and sets
        /// every current row to 32 pixels. Rows added later keep the grid's own default height.
        /// </summary>
        private void SetDisplayPrintColumnWidth()
        {
            try
            {
                dgvRecords.Columns["Select"].HeaderText = "";
                dgvRecords.Columns["Select"].Width = 30;
                dgvRecords.Columns["Description"].Width = 280;
                dgvRecords.Columns["Qty"].Width = 40;
                dgvRecords.Columns["Unit Price"].Width = 54;
                dgvRecords.Columns["Unit Price"].HeaderText = "Cost";
                dgvRecords.Columns["Discount"].Width = 80;
                dgvRecords.Columns["Tax"].Width = 56;
                dgvRecords.Columns["Amount"].Width = 84;
                dgvRecords.Columns["Total"].Width = 80;

                foreach (DataGridViewRow DGR in dgvRecords.Rows)
                {
                    DGR.Height = 32;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "SetDisplayPrintColumnWidth", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }

        }
        /// <summary>
        /// A click on the Select column toggles that row's tick. A click on any other cell loads
        /// the row's values into the form-level fields and opens an edit popup. The outer finally
        /// restores the cursor, even after an early return.
        /// </summary>
        private void dgvRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            { 
            try
            {
                // RowIndex -1 is the header row, which has no data to edit.
                if (e.RowIndex == -1)
                    return;
                if (dgvRecords.Columns[e.ColumnIndex].Name != "Select")
                {
                    if (dgvRecords.Rows[e.RowIndex].Cells[e.ColumnIndex] == null)
                        return;
                    Description = "";
                    rowindex = e.RowIndex;
                    dept = ((DataGridView)sender).Rows[e.RowIndex].Cells["Department"].Value.ToString();
                    Category = ((DataGridView)sender).Rows[e.RowIndex].Cells["Category"].Value.ToString();
                    Qty = Convert.ToInt32(((DataGridView)sender).Rows[e.RowIndex].Cells["Qty"].Value.ToString());
                    DisType = ((DataGridView)sender).Rows[e.RowIndex].Cells["DisType"].Value.ToString().ToString();
                    UnitPrice = Convert.ToDecimal(((DataGridView)sender).Rows[e.RowIndex].Cells["Unit Price"].Value.ToString().Replace("$", "").Trim());
                    DisAmount = Convert.ToDecimal(((DataGridView)sender).Rows[e.RowIndex].Cells["DisAmount"].Value.ToString().Replace("%", "").Replace("$", "").Trim());

                    // Routing by department and column: a non-Rx row that is not OneClick opens
                    // GetOTCRow; a OneClick row opens GetOneClickRow, or GetOneClickTax when the
                    // Tax column was clicked. A Tax click on a plain OTC row does nothing.
                    if (dept.ToLower().Trim() != "rx")
                    {
                        if ((Category.ToLower().Trim() != "oneclick") && (dgvRecords.Columns[e.ColumnIndex].Name != "Tax"))
                        {
                            GetOTCRow(((DataGridView)sender).Rows[e.RowIndex].Cells["Amount"].Value.ToString().Replace("$", "").Trim(), dept, Category, rowindex, Qty, DisType, UnitPrice, DisAmount, Description);
                        }
                        else if ((Category.ToLower().Trim() == "oneclick") && (dgvRecords.Columns[e.ColumnIndex].Name != "Tax"))
                        {
                            GetOneClickRow(((DataGridView)sender).Rows[e.RowIndex].Cells["Amount"].Value.ToString().Replace("$", "").Trim(), dept, Category, rowindex, Qty, DisType, UnitPrice, DisAmount, Description);
                        }
                        else if ((Category.ToLower().Trim() == "oneclick") && (dgvRecords.Columns[e.ColumnIndex].Name == "Tax"))
                        {
                            GetOneClickTax(((DataGridView)sender).Rows[e.RowIndex].Cells["Amount"].Value.ToString().Replace("$", "").Trim(), dept, Category, rowindex, Qty, DisType, UnitPrice, DisAmount, Description);
                        }
                    }
                    else
                    {
                        // Rx rows are edited only through GetRxAmount, and only Rx rows pass their
                        // Description along. Clicking Tax on an Rx row is ignored.
                        if (dgvRecords.Columns[e.ColumnIndex].Name.ToLower() != "Tax".ToLower())
                        {
                            Description = ((DataGridView)sender).Rows[e.RowIndex].Cells["Description"].Value.ToString();
                            GetRxAmount(((DataGridView)sender).Rows[e.RowIndex].Cells["Amount"].Value.ToString().Replace("$", "").Trim(), dept, Category, rowindex, Qty, DisType, UnitPrice, DisAmount, Description);
                        }
                    }
                }
                else if (dgvRecords.Columns[e.ColumnIndex].Name == "Select")
                {
                    // The toggle reads FormattedValue rather than Value, so a cell whose value is
                    // still null counts as unticked and becomes ticked.
                    dgvRecords.Rows[e.RowIndex].Cells["Select"].Value = !(Boolean) dgvRecords.Rows[e.RowIndex].Cells["Select"].FormattedValue;
                    deletealrec = false; // a row ticked by hand after Select All: Delete removes only the ticked rows
                     DgvSNoChangeColor("");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "dgvRecords_CellClick", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            }
            finally { setcursor(); }
        }
        /// <summary>
        /// Recolours the Select cell of every row by its tick state. EndEdit runs first so a
        /// checkbox still in edit mode is committed before it is read.
        /// </summary>
        private void DgvSNoChangeColor(string flag)
        {
            dgvRecords.EndEdit();
            foreach (DataGridViewRow Dr in dgvRecords.Rows)
            {
                // With "find", ticked rows get a selection back colour, so the highlight shows
                // while the row is selected, and unticked rows get the plain empty colour. Any
                // other flag sets the normal back colour for both states.
                if (flag == "find")
                { 
                    if (Convert.ToBoolean(Dr.Cells["select"].Value) == true)
                    {
                        Dr.Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                    }
                    else
                    {
                        Dr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                }
                else
                {
                    if (Convert.ToBoolean(Dr.Cells["select"].Value) == true)
                    {
                        Dr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoColor;
                    }
                    else
                    {
                        Dr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    } 
                }
            }
            dgvRecords.EndEdit();
        }
        /// <summary>
        /// Handling this event replaces the grid's default error dialog. Marking it cancelled keeps
        /// a bad cell value from surfacing to the cashier.
        /// </summary>
        private void dgvRecords_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                e.Cancel = true;
             }
            catch (Exception ex )
            {
                Errorlog.WriteError("POS Form", "dgvRecords_DataError", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Reopens a OneClick line in a POS_Category dialog in Edit mode, prefilled with the row's
        /// quantity, discount, unit price and discount type. The grid row is rewritten through
        /// FillOneClickData only when OkPressed is 1 after the popup returns.
        /// </summary>
        private void GetOneClickRow(string amt, string dept, string Category, int rowindex, int Qty, string DisType, Decimal UnitPrice, Decimal DisAmount, string Description)
        {
            try
            {
                POS_Category PosCategory = new POS_Category();
                PosCategory.txtAmount.textBox1.Focus();
                PosCategory.CurrentAmount = Convert.ToDecimal(dgvRecords.Rows[rowindex].Cells["Amount"].Value.ToString().Replace("$", "").Trim());
                PosCategory.FormMode = "Edit";
                PosCategory.txtQty.textBox1.Text = Qty.ToString();
                PosCategory.txtDiscount.textBox1.Text = DisAmount.ToString();
                // Removing ".00" shows whole prices without decimals; for example, 5.00 appears as
                // "5".
                PosCategory.txtAmount.textBox1.Text = UnitPrice.ToString().Replace(".00", "");
                PosCategory.DiscountType = DisType;
                PosCategory.lockselectedindex = 1;
                ClsGeneral.BackGroundPopup(PosCategory);
                if (PosCategory.OkPressed == 1)
                {
                    FillOneClickData(PosCategory, dgvRecords.Rows[rowindex].Cells["Description"].Value.ToString(), dept, rowindex);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "GetOneClickRow", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Works like the OneClick edit, but the quantity box and the plus/minus buttons are
        /// disabled, so only the price and discount of an Rx line can change. FillrxData writes the
        /// result back.
        /// </summary>
        private void GetRxAmount(string amt, string dept, string Category, int rowindex, int Qty, string DisType, Decimal UnitPrice, Decimal DisAmount, string Description)
        {

            try
            {
                POS_Category PosCategory = new POS_Category();
                PosCategory.txtAmount.textBox1.Focus();
                PosCategory.CurrentAmount = Convert.ToDecimal(dgvRecords.Rows[rowindex].Cells["Amount"].Value.ToString().Replace("$", "").Trim());
                PosCategory.FormMode = "Edit";

                PosCategory.txtQty.Enabled = false;
                PosCategory.btnPlus.Enabled = false;
                PosCategory.btnMinus.Enabled = false;
                PosCategory.txtDiscount.textBox1.Text = DisAmount.ToString();
                PosCategory.txtAmount.textBox1.Text = UnitPrice.ToString().Replace(".00", "");
                PosCategory.DiscountType = DisType;
                PosCategory.lockselectedindex = 1;
                ClsGeneral.BackGroundPopup(PosCategory);
                if (PosCategory.OkPressed == 1)
                {
                    FillrxData(PosCategory, dgvRecords.Rows[rowindex].Cells["Description"].Value.ToString(), dept, rowindex);
                }

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "GetOneClickRow", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {

            }
        }
        /// <summary>
        /// Edits a OneClick line's tax in a POSTax dialog. The department value is passed in as
        /// RecordID and Tax starts at 0. SetOneClickTax applies the result only when OK was
        /// pressed.
        /// </summary>
        private void GetOneClickTax(string amt, string dept, string Category, int rowindex, int Qty, string DisType, Decimal UnitPrice, Decimal DisAmount, string Description)
        {
            try
            {
                POSTax PosCategory = new POSTax();
                PosCategory.RecordID = dept.ToString();
                PosCategory.CurrentAmount = Convert.ToDecimal(dgvRecords.Rows[rowindex].Cells["Amount"].Value.ToString().Replace("$", "").Trim());
                PosCategory.FormMode = "Edit";
                PosCategory.Quentity = Qty.ToString();
                PosCategory.DiscountAmount = DisAmount.ToString();
                PosCategory.Amount = UnitPrice.ToString().Replace(".00", "");
                PosCategory.DiscountType = DisType;
                PosCategory.lockselectedindex = 1;
                PosCategory.Tax = 0;
                ClsGeneral.BackGroundPopup(PosCategory);
                if (PosCategory.OkPressed == 1)
                {
                    SetOneClickTax(PosCategory, dgvRecords.Rows[rowindex].Cells["Description"].Value.ToString(), dept, rowindex);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "GetOTCRow", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// The dialog comes from addCategoryToForm for the row's department and category, so its
        /// contents depend on both. On OK, AddOTCRow rewrites the row using the form-level deptName
        /// rather than the dept argument.
        /// </summary>
        private void GetOTCRow(string amt, string dept, string Category, int rowindex, int Qty, string DisType, Decimal UnitPrice, Decimal DisAmount, string Description)
        {
            try
            {
                POS_Category PosCategory = addCategoryToForm(dept, Category);
                PosCategory.txtAmount.textBox1.Focus();
                PosCategory.CurrentAmount = Convert.ToDecimal(dgvRecords.Rows[rowindex].Cells["Amount"].Value.ToString().Replace("$", "").Trim());
                PosCategory.FormMode = "Edit";
                PosCategory.txtQty.textBox1.Text = Qty.ToString();
                PosCategory.txtDiscount.textBox1.Text = DisAmount.ToString();
                PosCategory.txtAmount.textBox1.Text = UnitPrice.ToString().Replace(".00", "");
                PosCategory.DiscountType = DisType;
                PosCategory.lockselectedindex = 1;
                ClsGeneral.BackGroundPopup(PosCategory);
                if (PosCategory.OkPressed == 1)
                {
                    AddOTCRow(PosCategory, deptName, dept, rowindex);
                }

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "GetOTCRow", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Edits an Rx line's discount in an RxPOSOpeningBalence dialog in "Rx" mode. The discount
        /// text box is replaced by "0" when left blank so it still converts; non-numeric text
        /// throws and is logged. FillRxData applies the result only when OK was pressed.
        /// </summary>
        private void GetRxRow(string amt, string dept, string Category, int rowindex, int Qty, string DisType, Decimal UnitPrice, Decimal DisAmount, string Description)
        {
            try
            {

                RxPOSOpeningBalence openingeBalence = new RxPOSOpeningBalence();
                openingeBalence.CurrentAmount = Convert.ToDecimal(dgvRecords.Rows[rowindex].Cells["Amount"].Value.ToString().Replace("$", "").Trim());
                openingeBalence.openMode = "Rx";
                openingeBalence.txtAmount.textBox1.Text = DisAmount.ToString();
                openingeBalence.DiscountType = DisType;
                openingeBalence.unitPrice = UnitPrice;
                ClsGeneral.BackGroundPopup(openingeBalence);
                if (openingeBalence.txtAmount.textBox1.Text.Trim() == "")
                {
                    openingeBalence.txtAmount.textBox1.Text = "0";
                }
                // The discount and its type are read before the OkPressed check, but they are used
                // only when OK was pressed.
                Decimal Discount = Convert.ToDecimal(openingeBalence.txtAmount.textBox1.Text);
                string DiscountType = openingeBalence.DiscountType;
                int RowIndex = rowindex;
                string Description1 = Description;
                if (openingeBalence.OkPressed == 1)
                {
                    FillRxData(openingeBalence, Qty, UnitPrice, DiscountType, Discount, RowIndex, Description1);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "GetRxRow", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// A plain Escape matches both the KeyData text test and the KeyCode test. Escape with a
        /// modifier matches only the KeyCode test. Either way the key is marked handled.
        /// </summary>
        private void RxPOSForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Keys key = e.KeyData;
                if (key.ToString().Trim()== "Escape")
                {
                    MemoryManagement.FlushMemory();
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Escape)
                {
                    
                    MemoryManagement.FlushMemory();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "RxPOSForm_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Sets CurrentPatient and CurrentBillingID from the first Rx row whose RxNumber is found
        /// in the other database. Both start at "0", and both are filled from PatientID. The method
        /// only ever sets status to true: a non-Rx row or a matched Rx row does so, and otherwise
        /// the caller's value stays as it was.
        /// </summary>
        private void GetPatient(ref bool status)
        {
            CurrentPatient = "0";
            CurrentBillingID = "0";
            foreach (DataGridViewRow row in dgvRecords.Rows)
            {
                // The department check is exact and case-sensitive, so "rx" or "RX" falls into the
                // else branch. The CellClick routing, by contrast, ignores case.
                if (row.Cells["Department"].Value.ToString().Trim() == "Rx")
                {
                    // The UseFillwareDB setting is read again for every Rx row; the lookup into
                    // the other database runs only when it is "1".
                    dtUseAnotherDb = DB.GetData("select isnull( UseFillwareDB,0) as UseFillwareDB from Pos_OtherSetting");
                    UseAnotherDb = dtUseAnotherDb.Rows[0]["UseFillwareDB"].ToString();
                    if (UseAnotherDb == "1")
                    {
                        // Single quotes in the Rx number are doubled before being placed in the
                        // SQL text. The connection string comes from the "Connect" entry, decoded
                        // by ClsGeneral.DecodePassword.
                        DataTable dt1 = DB.GetData("Select PatientID BillingID,PatientID, '1' status from rx where RxNumber ='" + row.Cells["RxRecordID"].Value.ToString().Trim().Replace("'", "''") +
                                    "'", ClsGeneral.DecodePassword(ConfigurationManager.ConnectionStrings["Connect"].ConnectionString));
                        if (dt1.Rows.Count > 0)
                        {
                            CurrentPatient = dt1.Rows[0]["PatientID"].ToString();
                            CurrentBillingID = dt1.Rows[0]["PatientID"].ToString();
                            status = true;
                            break;
                        }
                    }
                }
                else
                {
                    status = true;
                }
            }
        }
        /// <summary>
        /// ResetBill must approve before anything is removed. Select All sets deletealrec, which
        /// clears the whole sale while every row is still ticked; otherwise only the ticked rows
        /// are removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                try { 
                if (!ResetBill())
                    return;
                if (dgvRecords.Rows.Count > 0)
                {

                    // Both conditions must hold: Select All must have set the flag, and every row
                    // must still show ticked. Any unticked row sends the request to the per-row
                    // removal.
                    if (deletealrec && dgvRecords.Rows.Cast<DataGridViewRow>().All(r => (Boolean)r.Cells["Select"].FormattedValue))
                    {
                        BlankControl();
                        deletealrec = false;
                    }
                    else
                    {
                        string qty;
                        // The rows are copied to a list first, because removing a row while
                        // enumerating the grid's own collection would break the loop.
                        foreach (DataGridViewRow row in dgvRecords.Rows.Cast<DataGridViewRow>().ToList())
                        {
                            if ((Boolean)row.Cells["Select"].FormattedValue == true)
                            {
                                qty = row.Cells["Qty"].Value.ToString().Trim();
                                if (qty == "") qty = "0";
                                dgvRecords.Rows.Remove(row);
                            }
                        }
                        // After rows are removed, the patient is looked up again and the totals
                        // are rebuilt from what is left in the grid.
                        GetPatient(ref PatActiveStatus);
                        dgvRecords.EndEdit();
                        
                        AddDatainTextBoxOTC();
                        setcursor();
                    }
                }
            }
                catch (Exception ex)
                {
                    Errorlog.WriteError("POS Form", "btnDelete_Click", ex.Message, ex);
                    Validation.v.MsgBox(ex.Message);
                }
        }
            finally { setcursor(); }
        }
        /// <summary>
        /// Empties the grid and hides the column headers. Columns and data source are left as they
        /// are.
        /// </summary>
        private void clearallcolumns()
        {
            try
            {
                dgvRecords.Rows.Clear();
                dgvRecords.ColumnHeadersVisible = false;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "clearallcolumns", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, which applies the ResetBill gate and the confirmation
                // prompt.
                this.Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "btnClose_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Snapshots the sale into objPOSParent for the payment screen. The parent totals come from
        /// the summary text boxes filled by AddDatainTextBoxOTC, and there is one POSChild for each
        /// grid row. Returns false, with a message, when the batch is closed or any value fails to
        /// convert.
        /// </summary>
        private bool GetPosData()
        {
            try
            {
                
                // A closed daily batch blocks the sale before anything is built, and the cashier
                // is told to log in again.
                if(!IsBatchOpen())
                {
                    Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
                    return false;
                }
                objPOSParent = new BLL.POS.POSParent();
                objPOSParent.SubTotal = Convert.ToDecimal(txtSubTotal.Text.ToString());
                objPOSParent.Discount = Convert.ToDecimal(txtDiscount.Text.ToString());
                objPOSParent.SalesTax = Convert.ToDecimal(txtSalesTax.Text.ToString());
                objPOSParent.Country_StateTax = 0;
                objPOSParent.AmountToCollect = Convert.ToDecimal(txtAmountToCollect.Text.ToString());
                objPOSParent.CreatedBy = Convert.ToInt32(GlobalData.GlobalVariables.UserRID);
                // The child array is sized to the row count, and the loop fills each slot by the
                // same index.
                objPOSParent.PosChilds = new POSChild[dgvRecords.Rows.Count];
                objPOSParent.ModifiedBy = Convert.ToInt32(GlobalData.GlobalVariables.UserRID);
                PaidAmount = txtAmountToCollect.Text.ToString();
                for (int i = 0; i < dgvRecords.Rows.Count; i++)
                {
                    objPOSChild = new POSChild();
                    objPOSChild.RxID = dgvRecords.Rows[i].Cells["RxRecordID"].Value.ToString();
                    objPOSChild.Description = dgvRecords.Rows[i].Cells["Description"].Value.ToString();    
                    objPOSChild.Qty = Convert.ToInt32(dgvRecords.Rows[i].Cells["Qty"].Value.ToString());
                    objPOSChild.UnitPrice = Convert.ToDecimal(dgvRecords.Rows[i].Cells["Unit Price"].Value.ToString().Replace("$", "").Trim());    
                    objPOSChild.Discount = Convert.ToDecimal(dgvRecords.Rows[i].Cells["Discount"].Value.ToString().Replace("$", "").Trim());
                    objPOSChild.Tax = Convert.ToDecimal(dgvRecords.Rows[i].Cells["Tax"].Value.ToString().Replace("$", "").Trim());
                    objPOSChild.TotalAmount = Convert.ToDecimal(dgvRecords.Rows[i].Cells["Total"].Value.ToString().Replace("$", "").Trim());
                   
                    objPOSChild.CreatedBy = Convert.ToInt32(GlobalData.GlobalVariables.UserRID);
                    objPOSChild.ModifiedBy = Convert.ToInt32(GlobalData.GlobalVariables.UserRID);
                    // Only OneClick rows carry their OTCRecordID, with a null cell saved as "0".
                    // Every other row is saved with "0".
                    if (dgvRecords.Rows[i].Cells["Category"].Value.ToString().ToLower() == "oneclick")
                    {
                        objPOSChild.OTCRecordID = (dgvRecords.Rows[i].Cells["OTCRecordID"].Value == null) ? "0" : dgvRecords.Rows[i].Cells["OTCRecordID"].Value.ToString();
                    }
                    else
                    {
                        objPOSChild.OTCRecordID = "0";
                    }
                    objPOSParent.PosChilds[i] = objPOSChild;
                }

                return true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Closing is refused when ResetBill returns false or the cashier answers No. Only a
        /// confirmed close puts the welcome text back on the pole display. FlushMemory runs on
        /// every path.
        /// </summary>
        private void RxPOSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ResetBill())
            {
                e.Cancel = true;
            }
            else if (Validation.v.MsgBoxWarningYesNo("Are you sure you want to close ?") == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                LineDisplay("    Welcome to    \r\n" + setdata(GlobalData.GlobalVariables.PollMessage, 20), true);
            }
            MemoryManagement.FlushMemory();
        }

        /// <summary>
        /// The batch counts as open unless the newest POS_CashLedger row with Description '3' has
        /// isdailybatchclosed equal to "1". Any exception, such as a lost connection, is treated as
        /// a closed batch.
        /// </summary>
        private bool IsBatchOpen()
        {
            try
            {
                if (DB.GetDataField("select top 1 isnull(isdailybatchclosed,0) isdailybatchclosed from POS_CashLedger where [Description] = '3' order by recordid desc  ", "isdailybatchclosed", 0) != "1") { return true; } else { return false; };
            }
            catch { return false; }
        }
        /// <summary>
        /// Validates the sale, snapshots it and hands it to the POS_Payment popup; the form is
        /// reset through AfterPaymentSettings only after a completed payment. The checks run in
        /// order: discount, empty grid, ResetBill, patient lookup, then GetPosData.
        /// </summary>
        private void btnPayment_Click(object sender, EventArgs e)
        {
             MemoryManagement.FlushMemory();
            
            // A true result from CheckDiscountValidAmount stops payment and puts the cursor in the
            // discount box, with its text selected, for correction.
            if (CheckDiscountValidAmount())
            { 
                txtDiscount.Focus();
                txtDiscount.SelectAll();
                return;
            }
            if (dgvRecords.Rows.Count <= 0)
            {
                Validation.v.MsgBox("No record found..!!");
                setcursor();
                return;
            }
            if (!ResetBill())
                return;
            try
            {
                try
                {

                    GetPatient(ref PatActiveStatus);

                    bool IsValid = GetPosData();
                    if (!IsValid)
                        return;
                    POS_Payment posObj = new POS_Payment();
                    posObj.EsignDeviceID = EsignDeviceID;
                    posObj.EsignDeviceName = EsignDeviceName;
                    posObj.PinPadType = PinPadType;
                    posObj.PcChargeVersion = PcChargeVersion;
                    posObj.IsPinPadInit = IsPinPadInit;
                    posObj.IsVerifoneSwiper = IsVerifoneSwiper;
                    // The UPED device is passed on only when it exists, and m_Device only when the
                    // pin pad type is "OCXDevice".
                    if (UPED != null)
                    {
                        posObj.UPED_Payment = UPED;
                    }
                    if (PinPadType == "OCXDevice")
                    {
                        posObj.m_Device_Payment = m_Device;
                    }
                    posObj.obj_Parent = objPOSParent;
                    // The food-stamp, coupon and FSA options are switched on from the eligibility
                    // labels that AddDatainTextBoxOTC computed. Each needs an amount above zero.
                    if (Convert.ToDecimal(lblFoodStampEligible.Text.Trim()) > 0)
                    {
                        posObj.IsFoodStamp = true;
                    }
                    else
                    { 
                        posObj.IsFoodStamp = false;
                    }
                    if (Convert.ToDecimal(lblCouponEligible.Text.Trim()) > 0)
                    {
                        posObj.IsCoupon = true;
                    }
                    else
                    {
                        posObj.IsCoupon = false;
                    }
                    if (Convert.ToDecimal(lblFSAEligible.Text.Trim()) > 0)
                    {
                        posObj.IsFSA = true;
                        posObj.FSAAmount = lblFSAEligible.Text.Trim();
                        posObj.FSAPrescriptionAmount = lblFSAPrescriptionAmount.Text.Trim();
                    }
                    else
                    {
                        posObj.IsFSA = false;
                    }
                    posObj.CurrentPatientID = CurrentPatient;
                    posObj.CurrentBillingID = CurrentBillingID;
                    posObj.thermalprinter = thermalprinter;
                    for (int i = 0; i < dgvRecords.Rows.Count-1; i++)
                    {
                        if (ClsGeneral.IsNumeric(dgvRecords.Rows[i].Cells["rxRecordID"].Value.ToString()))
                         {
                             posObj.RxPatientEmailID = posObj.RxPatientEmailID + dgvRecords.Rows[i].Cells["rxRecordID"].Value.ToString()+",";
                         } 
                    }
                     posObj.RxPatientEmailID = "";
                    ClsGeneral.BackGroundPopup(posObj);

                    // When the returned payment-mode list contains a comma, its last character is
                    // removed; for example, "Cash,Card," becomes "Cash,Card".
                    if (posObj.PaymentMaidMode.Contains(","))
                    {
                        posObj.PaymentMaidMode = posObj.PaymentMaidMode.Remove(posObj.PaymentMaidMode.Length - 1);
                    }
                    // IspaymentMaid equal to 1 marks a completed payment. Any other value leaves
                    // the sale on screen.
                    if (posObj.IspaymentMaid == 1)
                    {
                        AfterPaymentSettings(posObj.PaymentMaidMode, posObj.BillNumber);
                    }

                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("POS Form", "btnPayment_Click", ex.Message, ex);
                    Validation.v.MsgBox(ex.Message);
                }
            }
            finally { setcursor(); }
        }

        /// <summary>
        /// Resets the form for a new sale: eligibility labels, patient, the grid's data source and
        /// rows, summary boxes, bill state and the pole display. SetItem("-1") and CreateOTCTable
        /// run before the rows are cleared.
        /// </summary>
        private void BlankControl()
        {
            lblDiscountEligible.Text = "0.00";
            lblCouponEligible.Text = "0.00";
            lblFoodStampEligible.Text = "0.00";
            lblFSAEligible.Text = "0.00";

            CurrentPatient = "0";
            CurrentBillingID = "0";
             
            dgvRecords.DataSource = null;
            SetItem("-1");
            CreateOTCTable();
             clearallcolumns();
            txtSubTotal.Text = "0.00";
            txtDiscount.Text = "0.00";
            txtSalesTax.Text = "0.00";
            txtAmountToCollect.Text = "0.00";
            txtDisUpdate.textBox1.Text = "0.00";
            lblPayAmount.Text = "$ " + txtAmountToCollect.Text;
            lblRemaining.Text = lblPayAmount.Text;
            BlankBill();
            btn__QtyCount.Text = "0";
            txtItemSku.Text = "";
            LineDisplay("    Welcome to    \r\n" + setdata(GlobalData.GlobalVariables.PollMessage, 20), true);
            setcursor();

            MemoryManagement.FlushMemory();
        }
        /// <summary>
        /// Clears the bill number and payment state and sets the three quick-amount buttons back to
        /// "$ 0".
        /// </summary>
        private void BlankBill()
        {
            BillNumber = "0";
            Balance = 0;
            CashPaid = 0;
            OnDeliveryPaid = 0;
            PaymentMaidMode = "";
            btn11.Text = "$ 0";
            btn22.Text = "$ 0";
            btn33.Text = "$ 0";
         }
        /// <summary>
        /// Centres text for the pole display by padding both sides with the same number of spaces.
        /// For "Total : 12.50" (13 characters) and size 20, extraspace is 20 - 13 + 2 = 9, so
        /// Spacelength is 4 and the result is 4 spaces, the text, then 4 spaces.
        /// </summary>
        public string setdata(string str, int size)
        {
            int extraspace;
            string result = "";
            int Spacelength = 0;
            int length = 0;
            string spacechar = "";
            // Trimmed text of size characters or more skips the padding, so the method returns an
            // empty string.
            if (str.Trim().Length < size)
            {
                // Text exactly one short of size comes back untrimmed with a single trailing
                // space.
                if (str.Trim().Length == (size - 1)) return str + " ";
                extraspace = size - str.Trim().Length + 2; //2 space for even display on both side so added 2 space
                Spacelength = extraspace / 2;
                length = Spacelength;
                if (extraspace % 2 > 0)  // if odd space required, adding 1 space 
                {
                    length = length + 1;
                }
                for (int i = 1; i <= Spacelength; i++)
                {
                    spacechar = spacechar + " ";
                }
                result = spacechar + str.Trim();
                spacechar = "";
                for (int i = 1; i <= Spacelength; i++)
                {
                    spacechar = spacechar + " ";
                }
                result = result + spacechar;
            }
            return result;
        }
        /// <summary>
        /// Sends text to the serial pole display: first the single character held in c, then the
        /// data as ASCII. The port is opened if needed, then closed and disposed after each write.
        /// It returns quietly when port is null, and every exception is swallowed, so display
        /// faults never reach the sale.
        /// </summary>
        public void LineDisplay(string Data, bool IsnewLine)
        {

            try
            {
                if (port == null) return;
                if (c == null) { c = new char[] { (char)0x0C }; }
                buffer = Encoding.ASCII.GetBytes(Data);
                if (!port.IsOpen)
                    port.Open();
                port.Handshake = Handshake.None;
                port.Write(c, 0, 1);
                port.Write(buffer, 0, buffer.Length);
                port.Close();
                port.Dispose();
            }
            catch
            {
            }
        }
        private void reportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Department info is reloaded after the department dialog returns, so edits made there
        /// reach this form.
        /// </summary>
        private void addEditDepartmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new POSDepartment());
            GetDepartmentInfo();
        }
        /// <summary>
        /// Gives a dialog the shared popup look: no control box, fixed border, centred on screen,
        /// empty title. It then shows it through BackGroundPopup. Errors are swallowed.
        /// </summary>
        private void LoadForm(Form sender)
        {
            try
            {
            ClsGeneral.FormSetting(sender);
            sender.ControlBox = false;
            sender.FormBorderStyle = FormBorderStyle.FixedSingle;
            sender.StartPosition = FormStartPosition.CenterScreen;
            sender.Text = "";
            ClsGeneral.BackGroundPopup(sender);

            }
            catch
            {
            }

        }

        private void reportsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new PCCharge.Report());
        }

        private void settlementEODToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new PCCharge.TransInquiry());
        }

        private void settlementEODToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new PCCharge.Batch());
        }

        private void txtItemSku_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every change to the amount to collect is pushed to the pole display, centred to 20
        /// characters. For example, "Total : 12.50" is padded as shown in setdata.
        /// </summary>
        private void txtAmountToCollect_TextChanged(object sender, EventArgs e)
        {
            LineDisplay(setdata("Total : " + txtAmountToCollect.Text.Trim(), 20), true);
        }

        private void cashPickUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            objCashPickUp = new CashPickUp();
            ClsGeneral.BackGroundPopup(objCashPickUp);
        }

        private void batchReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm( new POS_BatchReport());
        }

        private void returnedRxReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new ReturnedRxReport());
        }

        /// <summary>
        /// Ticks the first column of every row, recolours the tick cells and sets deletealrec. The
        /// next Delete can then clear the whole sale, as long as no row is unticked in between.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    foreach (DataGridViewRow row in dgvRecords.Rows)
                    {
                        row.Cells[0].Value = true;
                    }
                    DgvSNoChangeColor("");
                    deletealrec = true;
                }
                catch (Exception ex)
                {
                    Validation.v.MsgBox(ex.Message);
                    Errorlog.WriteError("RxPOSForm", "btnSelectAll_Click", ex.Message, ex);

                }
            }
            finally { setcursor(); }
        }


    }
}
