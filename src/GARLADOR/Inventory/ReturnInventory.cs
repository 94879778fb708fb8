/*
 * Lets the user look up an item, list its purchase rows (or its earlier return rows) in
 * dgvDisplayPrint, open one row into the grpQtyReturn panel and save, edit or delete a return of
 * stock against it. Control runs from btnSearch_Click or GetReturnedInv, through a double-click or
 * an SNo typed in txtSNo into getSearchData, then btnReturn_Click checks the quantity and
 * ReturnQty writes through InventoryUpdate.ReturnInventory and reloads the list. The steps share
 * state held on the form: IsEditMode, Return_Qty, vendorid, dtDrug, the hidden textBox1 holding
 * the opened row's RecordID, and txtDrugName.Tag holding its ItemID. A list must be loaded before
 * a row is opened, and a row must be opened before saving, because each step reads what the one
 * before it stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DrateFen.BLL;
using static DrateFen.Validation;
using DrateFen;
using System.Drawing.Printing;

namespace GARLADOR.Inventory
{
    public partial class ReturnInventory : System.Windows.Forms.Form
    {
        #region Variable
        
        /// <summary>
        /// Source of the inventory lists through SearchInventory, called with no status for
        /// purchase rows or with "Returned" / "Purchased".
        /// </summary>
        Drug objDrug = new Drug();
        /// <summary>
        /// Serves two roles: GetIDInventory loads one row for the panel, and in ReturnQty its
        /// properties are filled and the object is passed to its own ReturnInventory.
        /// </summary>
        DrateFen.BLL.InventoryUpdate objInventoryUpdate = new DrateFen.BLL.InventoryUpdate();
        /// <summary>
        /// Filled from the opened row's VendorID in getSearchData and sent back unchanged in
        /// ReturnQty.
        /// </summary>
        string vendorid = "";
        /// <summary>
        /// The table bound to dgvDisplayPrint; each search replaces it.
        /// </summary>
        System.Data.DataTable dtDrug = new DataTable();
        /// <summary>
        /// Rights string from CheckUserRights; when it is "ReadOnly", the load handler disables
        /// Print and Return.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// True when the grid lists already-returned rows, so an opened row is an existing return
        /// to edit or delete; false when it lists purchase rows for a new return.
        /// </summary>
        bool IsEditMode = false;
        /// <summary>
        /// Quantity already debited by the return being edited ("0" for a new one). btnReturn_Click
        /// adds it back to each limit, because the old amount is being replaced, not added to.
        /// </summary>
        string Return_Qty = "0";
        /// <summary>
        /// Result of the last Controls.Find in the focus-colour handlers.
        /// </summary>
        System.Windows.Forms.Control[] Allctrls;
        
        #endregion Variable

        #region Form Events

        /// <summary>
        /// Rights are checked before InitializeComponent; if they are refused, Close is called and
        /// the controls are never built.
        /// </summary>
        public ReturnInventory()
        {
            try
            {
                // Tag keeps the boolean from CheckUserRights, and the next line casts it back.
                this.Tag = CheckUserRights();
                if ((bool)this.Tag == false)
                   {                       
                     this.Close();                       
                   }
                else
                {
                    InitializeComponent();
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "ReturnInventory", ex.Message, ex);
            }
        }

        /// <summary>
        /// Represents                : To Check User Rights
        /// </summary>
        /// <returns></returns>
        private bool CheckUserRights()
        {
            try
            {
                // Only "FullAccess" or "ReadOnly" for rights key "172" let the form open; any
                // other value, or an exception while reading it, gives false.
                Flag = ClsGeneral.GetUserRights("172");
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "CheckUserRights", ex.Message, ex);
                return false;
            }
           
        }
       
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // The search includes nested children (true) because sender may sit inside a panel or
            // a composite control; only the first control found with that name is recoloured.
            this.Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);

        }

        void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            // Counterpart of obj_KeyDown_Enter: restores the normal colour on the first control
            // with the sender's name.
            this.Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        /// <summary>
        /// Represents                 :  Form Load event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnInventory_Load(object sender, EventArgs e)
        {            
            try
            {
                // The inner text boxes of txtDrugSearch and txtReturnQty get their key, focus and
                // leave handlers here; the designer wires none to them.
                txtDrugSearch.TextBox1.Leave +=new EventHandler(txtDrugSearch_Leave);
                txtDrugSearch.TextBox1.KeyPress += new KeyPressEventHandler(txtDrugSearch_KeyPress);
                txtDrugSearch.TextBox1.Enter +=new EventHandler(obj_KeyDown_Enter);
                txtReturnQty.textBox1.Leave +=new EventHandler(obj_KeyDown_Leave);
                txtReturnQty.textBox1.KeyPress +=new KeyPressEventHandler(txtReturnQty_KeyPress);
                txtReturnQty.textBox1.Enter += new EventHandler(obj_KeyDown_Enter);
                
                txtDrugSearch.Width = 232;
                txtDrugSearch.CtrlType = "Oneclickitem";
                toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                txtReturnQty.IsValidateFired = true;
                txtReturnQty.SetDecimalPoint(2, 999999);
                // Starting layout: only the search bar shows; search results reveal the grid, and
                // opening a row swaps the search bar for the return panel.
                dgvDisplayPrint.Visible = false;
                grpDisplayResult.Visible = true;
                grpQtyReturn.Visible = false;
                txtReturnQty.textBox1.Width = txtReturnQty.Width;
                // Item details are shown only; the user enters just the return quantity, reason
                // and inventory type.
                txtDrugName.ReadOnly = true;
                txtNDC.ReadOnly = true;
                txtVendor.ReadOnly = true;
                txtInvoiceNo.ReadOnly = true;
                txtQty.ReadOnly = true;
                 __txtQoh.ReadOnly = true;
                 txtCost.ReadOnly = true;

                 txtDrugSearch.TextBox1.Focus();
                dgvDisplayPrint.ReadOnly = true;
                // The type list must exist before getSearchData selects the opened row's type in
                // it.
                fillInventoryType();
                // The Find box stays hidden until a search returns rows.
                txtSNo.Visible = false;
                label2.Visible = false;
                // This is the second KeyPress handler on the same box. Handlers run in the order
                // added, so txtDrugSearch_KeyPress has already moved focus on Enter before this
                // one checks the suggestion grid.
                txtDrugSearch.TextBox1.KeyPress += new KeyPressEventHandler(TextBox1_KeyPress);
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "ReturnInventory_Load", ex.Message, ex);
            }
            finally
            {
                // Runs even when setup throws, so the rights-based button state is always applied;
                // any Flag other than "ReadOnly" enables the buttons.
                if (Flag == "ReadOnly")
                {
                    btnPrint.Enabled = false;
                    btnReturn.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { btnPrint, btnReturn }, false);
                }
                else
                {
                    btnPrint.Enabled = true;
                    btnReturn.Enabled = true;
                    ClsGeneral.EnabledButton(new Button[] { btnPrint, btnReturn }, true);
                }

            } 
        }

        /// <summary>
        /// Binds cmbInventoryType to active types (a null status counts as 0, so it is excluded),
        /// highest RecordID first, under a placeholder row "Select" with RecordID 0. For example,
        /// active types 3 and 2 give Select(0), type 3, type 2. ReturnQty refuses to save while
        /// index 0 is chosen.
        /// </summary>
        public void fillInventoryType()
        {
            try
            {
                DataTable dtDrugStrength = null;
                dtDrugStrength = new DataTable();
                dtDrugStrength = DrateFen.BLL.DB.GetData("select RecordID,InvType from rx_inventorytype where isnull(status,0)=1 order by recordid desc");
                if (dtDrugStrength != null)
                {
                    DataRow drow = dtDrugStrength.NewRow();
                    // The placeholder is inserted at index 0 so that SelectedIndex 0 means
                    // "nothing chosen" everywhere in the form.
                    dtDrugStrength.Rows.InsertAt(drow, 0);
                    dtDrugStrength.Rows[0]["RecordID"] = "0";
                    dtDrugStrength.Rows[0]["InvType"] = "Select";
                    // Accepts the inserted row so the table carries no pending additions when it
                    // is bound.
                    dtDrugStrength.AcceptChanges();

                    this.cmbInventoryType.DataSource = dtDrugStrength;
                    this.cmbInventoryType.DisplayMember = "InvType";
                    this.cmbInventoryType.ValueMember = "RecordID";
                    this.cmbInventoryType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.InventoryUpdate", "fillInventoryType", ex.Message, ex);
            }
        }


        #endregion Form Events

        #region Button Click Events

        private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the Display button only while the search control's suggestion
            // grid is hidden; while it is visible, the key is left to the suggestion list.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (DGVsearchDrug.Visible == true)
                {

                }
                else
                    btnSearch.Focus();

            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Two guards: nothing typed, or a blank Tag, which is where the search control
                // leaves the key passed to SearchInventory, so text typed without choosing an item
                // is refused.
                if (string.IsNullOrEmpty(txtDrugSearch.TextBox1.Text))
                {
                    v.MsgBox("Please Enter Drug Name");
                    txtDrugSearch.TextBox1.Focus();
                }
                else if (txtDrugSearch.Tag.ToString().Trim() == "")
                {
                    v.MsgBox("Please Enter valid Drug Name");
                    txtDrugSearch.TextBox1.Focus();
                }
                else
                {
                    // Purchase rows for the chosen item; IsEditMode is set false so an opened row
                    // starts a new return.
                    dtDrug = objDrug.SearchInventory(txtDrugSearch.Tag.ToString());
                    if (dtDrug.Rows.Count > 0)
                    {
                        IsEditMode = false;
                        txtSNo.Visible = true;
                        label2.Visible = true;
                        txtSNo.Text = "";
                        grpDisplayResult.Visible = true;
                        grpQtyReturn.Visible = false;
                        dgvDisplayPrint.Visible = true;
                        dgvDisplayPrint.DataSource = dtDrug;
                        SetDrugListColumnWidth();
                        // Focus goes to the Find box so a serial number can be typed and confirmed
                        // with Enter.
                        txtSNo.Focus();
                        txtSNo.SelectAll();
                    }
                    else
                    {
                        v.MsgBox("Record Not Found..!!");
                        // Empties the table, which the grid may still be bound to from an earlier
                        // search.
                        dtDrug.Clear();
                        txtSNo.Visible = false;
                        label2.Visible = false;
                        dgvDisplayPrint.Visible = false;
                        txtDrugSearch.TextBox1.Focus();
                        txtDrugSearch.TextBox1.SelectAll();
                    }
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "btnSearch_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Same flow as btnSearch_Click, but it asks SearchInventory for "Returned" rows and sets
        /// IsEditMode true, so an opened row is an existing return.
        /// </summary>
        private void GetReturnedInv()
        {
            try
            {
                if (string.IsNullOrEmpty(txtDrugSearch.TextBox1.Text))
                {
                    v.MsgBox("Please Enter Drug Name");
                    txtDrugSearch.TextBox1.Focus();
                }
                else if (txtDrugSearch.Tag.ToString().Trim() == "")
                {
                    v.MsgBox("Please Enter valid Drug Name");
                    txtDrugSearch.TextBox1.Focus();
                }
                else
                {
                    // The grid is unbound before the new table is loaded into dtDrug.
                    dgvDisplayPrint.DataSource = null;
                    dtDrug = objDrug.SearchInventory(txtDrugSearch.Tag.ToString(), "Returned");
                    if (dtDrug.Rows.Count > 0)
                    {
                        IsEditMode = true;
                        txtSNo.Visible = true;
                        label2.Visible = true;

                        txtSNo.Text = "";
                        grpDisplayResult.Visible = true;
                        grpQtyReturn.Visible = false;
                        dgvDisplayPrint.Visible = true;
                        dgvDisplayPrint.DataSource = dtDrug;
                        SetDrugListColumnWidth();
                        txtSNo.Focus();
                        txtSNo.SelectAll();
                    }
                    else
                    {
                        v.MsgBox("Record Not Found..!!");
                        dtDrug.Clear();
                        txtSNo.Visible = false;
                        label2.Visible = false;
                        dgvDisplayPrint.Visible = false;
                        txtDrugSearch.TextBox1.Focus();
                        txtDrugSearch.TextBox1.SelectAll();
                    }
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "btnSearch_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Represents                 :  To Set Width For Drug List
        /// </summary>
        private void SetDrugListColumnWidth()
        {
            try
            {
                // Depends on the columns SearchInventory returns: UPC, RecordID, SNo, ItemName,
                // Invoice No., Dated, QTY, QOH, Type. If any is missing, the indexer throws and
                // the remaining widths stay unset. RecordID is hidden but still read by
                // getSearchData, and SNo is what txtSNo_KeyPress matches.
                ClsGeneral.DgvSetting(dgvDisplayPrint, false, "AcqCost,QTY Purchased,QOH", "SNo");
                dgvDisplayPrint.Columns["UPC"].Width = 65;
                dgvDisplayPrint.Columns["RecordID"].Visible = false;
                dgvDisplayPrint.Columns["SNo"].Width = 50;
                dgvDisplayPrint.Columns["SNo"].HeaderText = "";
                dgvDisplayPrint.Columns["ItemName"].Width = 180;
                dgvDisplayPrint.Columns["Invoice No."].Width = 80;
                dgvDisplayPrint.Columns["Dated"].Width = 60;
                dgvDisplayPrint.Columns["QTY"].Width = 70;
                dgvDisplayPrint.Columns["QOH"].Width = 80;
                dgvDisplayPrint.Columns["Type"].Width = 80;
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "SetDrugListColumnWidth", ex.Message, ex);
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank, "0.00" or negative quantities are refused; text that is not a number
                // makes Convert throw and ends in the catch.
                if (txtReturnQty.textBox1.Text.Trim() == "0.00" || txtReturnQty.textBox1.Text.Trim() == "" || Convert.ToDecimal(txtReturnQty.textBox1.Text.Trim()) < 0)
                {
                    v.MsgBox("Please Enter Qty..!!");
                    txtReturnQty.textBox1.Focus();
                }
                else if (cmbReason.SelectedIndex == 0)
                {
                    v.MsgBox("Please Spacify Reason For Return..!!");
                    cmbReason.Focus();
                }
                else
                {
                    // Editing: reload the purchase row the return points to (RefRecordid of the
                    // return whose RecordID is in textBox1). The limit is QtyCredited −
                    // returnedQty + Return_Qty. Example: credited 10, returned 6 including this
                    // return's 4 gives 10 − 6 + 4 = 8. If no parent row is found, no purchase
                    // limit applies.
                    if (IsEditMode)
                    {
                        DataTable dtemp = DrateFen.BLL.DB.GetData("select * from pos_inventoryupdate where recordid in ( select RefRecordid from pos_inventoryupdate where recordid = " + Convert.ToInt64(textBox1.Text.Trim()) + " )");
                        if (dtemp.Rows.Count > 0)
                        {
                            if (Convert.ToDecimal(txtReturnQty.textBox1.Text.Trim()) > (Convert.ToDecimal(dtemp.Rows[0]["QtyCredited"])-Convert.ToDecimal(dtemp.Rows[0]["returnedQty"])) + Convert.ToDecimal(Return_Qty))
                            {
                                v.MsgBox("Return Qty Should be less then Qty Purchased..!!");
                                txtReturnQty.textBox1.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {
                        decimal alreadyReturned;
                        // TryParse leaves 0 when the box is blank or not a number, so a missing
                        // value does not block the check.
                        decimal.TryParse(txtQtyAlreadyReturned.Text.Trim(), out alreadyReturned);
                        // New return: limit is Qty Purchased − (already returned + Return_Qty),
                        // and Return_Qty is "0" here. Example: 10 purchased and 3 returned allows
                        // up to 7; 7.5 is refused.
                        if (Convert.ToDecimal(txtReturnQty.textBox1.Text.Trim()) > Convert.ToDecimal(txtQty.Text.Trim()) - (alreadyReturned + Convert.ToDecimal(Return_Qty)))
                        {
                            v.MsgBox("Return Qty Should be less then Qty Purchased..!!");
                            txtReturnQty.textBox1.Focus();
                            return;
                        }
                    }

                    // Stock check: the quantity may not exceed QOH plus the amount this edit gives
                    // back. Example: QOH 2 while editing a return of 5 allows up to 7.
                    if (Convert.ToDecimal(txtReturnQty.textBox1.Text.Trim()) > Convert.ToDecimal(__txtQoh.Text.Trim()) + Convert.ToDecimal(Return_Qty))
                    {
                        v.MsgBox("Return Qty Should be less then QOH..!!");
                        txtReturnQty.textBox1.Focus();                        
                    }
                    else if (cmbReason.Text == "Select")
                    {
                        v.MsgBox("Please Select Reason");
                        cmbReason.Focus();
                    }
                    else
                    {
                        // "0" tells ReturnQty to save rather than delete.
                        ReturnQty("0");
                    }
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "btnReturn_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Opens one grid row: reads the hidden RecordId cell of that row and loads the full record
        /// with GetIDInventory. The result fills the panel and the shared fields (textBox1 =
        /// RecordID, txtDrugName.Tag = ItemID, vendorid) that btnReturn_Click and ReturnQty read
        /// later.
        /// </summary>
        public void getSearchData(int rowindex)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // rowindex must be a valid row of the current grid; a null RecordId cell throws
                // and is caught below.
                dt = objInventoryUpdate.GetIDInventory(Convert.ToInt64(dgvDisplayPrint.Rows[rowindex].Cells["RecordId"].Value.ToString()));
                if (dt.Rows.Count < 1)
                {
                    v.MsgBox("No Record Found..!!");
                    return;
                }
                // Clears the panel first so the reason and type go back to their placeholders
                // before the new values are set.
                BlankField();
                grpQtyReturn.Visible = true;
                grpDisplayResult.Visible = false;
                dgvDisplayPrint.Visible = false;
                string ItemID = dt.Rows[0]["ItemID"].ToString();
                txtDrugName.Text = dt.Rows[0]["ItemName"].ToString();
                txtDrugName.Tag = dt.Rows[0]["ItemID"].ToString();
                txtNDC.Text = dt.Rows[0]["UPC"].ToString();
                txtInvoiceNo.Text = dt.Rows[0]["InvoiceNo"].ToString();
                txtVendor.Text = dt.Rows[0]["VendorName"].ToString();
                txtCost.Text = dt.Rows[0]["AcqCost"].ToString();
                textBox1.Text = dt.Rows[0]["Recordid"].ToString();
                vendorid = dt.Rows[0]["VendorID"].ToString();
                txtQtyAlreadyReturned.Text = dt.Rows[0]["ReturnedQty"].ToString();
                txtQty.Text = dt.Rows[0]["QTYCredited"].ToString();
                if (dt.Rows[0]["InventoryType"].ToString().Trim() != "")
                {
                    // Given as the number the combo holds: a text value matches no item under Mono.
                    cmbInventoryType.SelectedValue = dt.Rows[0]["InventoryType"];
                }
                else
                {
                    cmbInventoryType.SelectedIndex = 0;
                }

                if (IsEditMode)
                {
                    // Editing: the box is pre-filled with the quantity this return debited, and
                    // Return_Qty remembers it for the limits in btnReturn_Click. Purchase and
                    // already-returned fields are hidden, and Delete is shown.
                    txtReturnQty.textBox1.Text = dt.Rows[0]["QTYDebited"].ToString();
                    Return_Qty = txtReturnQty.textBox1.Text;
                    btnDelete.Visible = true;
                    txtQtyAlreadyReturned.Visible = false;
                    label3.Visible = false;
                    txtQty.Visible = false;
                    lblQty.Visible = false;
                    cmbReason.Text = dt.Rows[0]["Particular"].ToString();
                    btnReturn.Text = "Edit &Return Inv";
                }
                else
                {
                    // New return: nothing is added back to the limits, and Delete is hidden.
                    Return_Qty = "0";
                    txtQtyAlreadyReturned.Visible = true;
                    btnDelete.Visible = false;
                    label3.Visible = true;
                    txtQty.Visible = true;
                    lblQty.Visible = true;
                    btnReturn.Text = "&Return Inv";
                }
                txtReturnQty.textBox1.Focus();
                
                // QOH comes from POS_OneClickItem for this ItemID. The ID is written as a quoted
                // literal with any single quote doubled; if no row matches, the box keeps its
                // previous text.
                DataTable dtQtyOnHand = DrateFen.BLL.DB.GetData("select Qty_In_Hand from POS_OneClickItem where recordid ='"+ItemID.Replace("'", "''")+"'");
                if (dtQtyOnHand.Rows.Count > 0)
                {
                    __txtQoh.Text = dtQtyOnHand.Rows[0]["Qty_In_Hand"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("ReturnInventory","getSearchData",ex.Message, ex);
            }
        }

        /// <summary>
        /// Resets the entered and loaded fields and puts both combos back on their placeholder at
        /// index 0. __txtQoh, txtQtyAlreadyReturned and textBox1 are left as they are.
        /// </summary>
        private void BlankField()
        {
            try
            {
                txtDrugName.Text = "";
                txtNDC.Text = "";
                txtVendor.Text = "";
                txtInvoiceNo.Text = "";
                txtQty.Text = "";
                txtReturnQty.textBox1.Text = "";
                txtCost.Text = "";
                cmbReason.SelectedIndex = 0;
                cmbInventoryType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "BlankField", ex.Message, ex);
            }
        }

        /// <summary>
        /// Saves ("0") or deletes ("1") the return for the opened row. Delete comes straight from
        /// btnDelete and skips btnReturn_Click's quantity and reason checks, but a type must still
        /// be chosen. After the call, the list is reloaded and the form returns to the search view.
        /// </summary>
        private void ReturnQty(string IsDelete)
        {
            try
            {
                if (cmbInventoryType.SelectedIndex == 0)
                {
                    v.MsgBox("Invalid Inventory Type");
                    cmbInventoryType.Focus();
                    cmbInventoryType.SelectAll();
                    return;
                }

                objInventoryUpdate.VendorID = vendorid.Trim();
                objInventoryUpdate.ItemID = txtDrugName.Tag.ToString();
                objInventoryUpdate.Particular = cmbReason.Text.Trim();
                objInventoryUpdate.InvoiceNO = txtInvoiceNo.Text.Trim();
                objInventoryUpdate.QtyDebited = txtReturnQty.textBox1.Text.Trim();
                objInventoryUpdate.RecordID = Convert.ToInt64(textBox1.Text.Trim());
                objInventoryUpdate.AcqCost = txtCost.Text.Trim();
                objInventoryUpdate.CreatedBy = GlobalData.GlobalVariables.UserRID.ToString();
                // The BLL object takes the mode and delete flag as "1"/"0" strings.
                objInventoryUpdate.IsEditMode = IsEditMode ? "1" : "0";
                objInventoryUpdate.IsDelete = IsDelete;
                // SelectedValue is the RecordID column bound in fillInventoryType.
                objInventoryUpdate.InventoryType = cmbInventoryType.SelectedValue.ToString().Trim();
                objInventoryUpdate.ReturnInventory(objInventoryUpdate);
                if (IsDelete == "1")
                {
                    v.MsgBox("Qty Returned Deleted Successfully..!!");
                }
                else
                {
                    v.MsgBox("Qty Returned Successfully..!!");
                }
                BlankField();
                grpDisplayResult.Visible = true;
                grpQtyReturn.Visible = false;
                // Reload prefers returned rows and switches to edit mode if there are any;
                // otherwise it shows purchase rows in new-return mode. For example, deleting an
                // item's only return brings back its purchase list.
                if (txtDrugSearch.TextBox1.Text.Trim() != "")
                {
                    dtDrug = objDrug.SearchInventory(txtDrugSearch.Tag.ToString(), "Returned");
                    if (dtDrug.Rows.Count > 0)
                    {
                        IsEditMode = true;
                    }
                    else
                    {
                        dtDrug = objDrug.SearchInventory(txtDrugSearch.Tag.ToString(), "Purchased");
                        IsEditMode = false;
                    }
                    dgvDisplayPrint.DataSource = dtDrug;
                    dgvDisplayPrint.Visible = true;
                }
                txtDrugSearch.TextBox1.Focus();
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("ReturnInventory", "ReturnQty", ex.Message, ex);
            }
        }

        /// <summary>
        /// Purpose                    :  To Close The Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelDisplay_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "btnCancelDisplay_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Purpose                    :  To Cancel The Return Entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaves without saving: the panel is cleared and the grid is shown again with its
                // previous rows; IsEditMode is unchanged.
                BlankField();
                grpDisplayResult.Visible = true;
                grpQtyReturn.Visible = false;
                dgvDisplayPrint.Visible = true;
                txtDrugSearch.TextBox1.Focus();
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ReturnInventory", "btnCancel_Click", ex.Message, ex);
            }
        }

        private void dgvDisplayPrint_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a header double-click, which opens nothing.
                if (e.RowIndex > -1)
                {
                    getSearchData(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("ReturnInventory", "dgvDisplayPrint_CellDoubleClick", ex.Message, ex);
            }
        }

        /// <summary>
        /// Represents                 :  To Print Report
        /// </summary>
        private void PrintReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // printDocument1_PrintPage draws through ClsGeneral.MyDataGridViewPrinter, so the
                // grid and title are handed to ClsGeneral.DgvPrinting before the preview asks for
                // pages.
                ClsGeneral.DgvPrinting(dgvDisplayPrint, printDocument1, txtDrugSearch.TextBox1.Text + " Inventory Purchase Report", "", "");

                PrintPreviewDialog pd = new PrintPreviewDialog();
                pd.Document = printDocument1;
                pd.Width = 850;
                pd.Height = 600;
                pd.PrintPreviewControl.Zoom = 1.0;

                ClsGeneral.BackGroundPopup(pd);
            }
            catch (Exception ex)
            {
               v.MsgBox(ex.Message);
               Errorlog.WriteError("ReturnInventory", "PrintReport", ex.Message, ex);
            }
        }

        /// <summary>
        /// Represents                 :  Button Click / Display Popup To Display Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing needs rows in the grid.
                if (dgvDisplayPrint.Rows.Count > 0)
                {
                    PrintReport();
                }
                else
                {
                    v.MsgBox("Record Not Display..!!");
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("ReturnInventory", "btnPrint_Click", ex.Message, ex);
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            try
            {
                // Setting HasMorePages makes the document raise PrintPage again for the next page;
                // leaving it false ends the print.
                bool morePages = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (morePages)
                    e.HasMorePages = true;
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("ReturnInventory", "printDocument1_PrintPage", ex.Message, ex);
            }
        }
        #endregion Button Click Events

        #region Methods

        private void btnCancel_Leave(object sender, EventArgs e)
        {
        }

        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the box; Enter is a control character, so it
            // passes.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (dgvDisplayPrint.Controls.Count > 0 && dgvDisplayPrint.Visible)
                {
                    // MaxRowCount is set to the row count before Search_SNo reads txtSNo. When
                    // that returns true, each row whose SNo equals ClsGeneral.SearchSNo is opened.
                    ClsGeneral.MaxRowCount = dgvDisplayPrint.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo))
                    {
                        foreach (DataGridViewRow dgvrow in dgvDisplayPrint.Rows)
                        {
                            if (ClsGeneral.SearchSNo == dgvrow.Cells["SNo"].Value.ToString())
                            {
                                getSearchData(dgvrow.Index);
                            }
                        }
                        txtSNo.Focus();
                        txtSNo.SelectAll();
                    }
                }
                else
                {
                    // With no grid shown, Enter sends the user back to the item search.
                    txtDrugSearch.TextBox1.Focus();
                    txtDrugSearch.TextBox1.SelectAll();
                }
            }
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            // Keyboard focus gets the same highlight as mouse hover.
            btnCancel_MouseEnter(sender, e);
        }

        private void btnCancel_Leave_1(object sender, EventArgs e)
        {
            btnCancel_MouseLeave(sender, e);
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            // Reapplies the button's current Enabled state, so a button disabled for ReadOnly
            // keeps its disabled look after hover.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void txtDrugSearch_Leave(object sender, EventArgs e)
        {
        }

        #endregion Methods

        private void btnEditReturned_Click(object sender, EventArgs e)
        {
            // Lists the item's earlier returns for editing or deleting.
            GetReturnedInv();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Designer wires btnDelete to this handler; it deletes the opened return.
            ReturnQty("1");
        }

        private void txtDrugSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the item search moves focus to the Display button.
            if (e.KeyChar == (char)(Keys.Enter))
            {
                btnSearch.Focus();
            }
        }

        private void txtReturnQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter chain for the return panel: quantity, then reason, then the Return button.
            if (e.KeyChar == (char)(Keys.Enter))
            {
                cmbReason.Focus();
            }
        }

        private void cmbReason_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Enter))
            {
                btnReturn.Focus();
            }
        }

        private void ReturnInventory_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Escape closes the form.
            if (e.KeyChar == (char)(Keys.Escape))
            {
                Close();
            }

        }

    }
}
