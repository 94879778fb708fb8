/*
 * Maintains the rows of the POS_OneClickItem table through one Windows form that switches between
 * an entry panel and a searchable list. The constructor admits only users whose rights string is
 * FullAccess or ReadOnly. Load then calls add, which blanks the fields, sets isUpdate to false and
 * builds Enter and Tab navigation over the CtrlNames order. display fills dgvBatchCash from a
 * query; a double-click, a serial number typed into txtSNo or the Alt+F popup passes a Recordid to
 * setdata, which reads that row into the fields, keeps the key in SigNameEdit and sets isUpdate.
 * Save checks the fields with validateData and hands them to objPOSDept.OneClickItemAdd as an
 * "add", or as an "update" keyed by SigNameEdit, while Delete removes the row with that key and
 * reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using GlobalData;
using GARLADOR;
using System.IO;
using System.Drawing.Imaging;

namespace DrateFen.POS
{
    /// <summary>
    /// Two groups of panels take turns. Entry mode shows grpItem with the grpBtn__ buttons, and
    /// list mode shows grpSearch__ with dgvBatchCash. add and setdata switch to entry mode, while
    /// btnDisplay_Click and display switch to list mode. isUpdate tells Save whether the entry
    /// panel holds a new item or one loaded from the list.
    /// </summary>
    class POSOneClickItem : Form
    {
        /// <summary>
        /// Carries the field values into OneClickItemAdd for both adding and updating. It is
        /// created in the constructor only after the rights check passes. save and update set each
        /// property they pass before every call.
        /// </summary>
        POSDept objPOSDept;
        /// <summary>
        /// Scratch array for the latest Controls.Find result, shared by the navigation helpers.
        /// Each lookup replaces it, and findPreviouscontrolIndex reuses it while recursing, so its
        /// value only means something right after the Find that filled it.
        /// </summary>
        System.Windows.Forms.Control[] Allctrls;
        /// <summary>
        /// Names of the controls in the order Enter and Tab visit them, set by EnterChange. A
        /// control missing from this list is never reached by the custom navigation, and
        /// ProcessCmdKey consumes Tab and Shift+Tab when the active control is not in it.
        /// </summary>
        private string[] CtrlNames;
		Validation objValidation = new Validation();
		NumericTextBox objNumericTextBox = new NumericTextBox();
		/// <summary>
		/// Last table produced by display. It stays bound to the grid until the next query, and it
		/// is shown again when display runs with arguments that select no query.
		/// </summary>
		DataTable DtTrans = null;
		/// <summary>
		/// Rights string from CheckUserRights. Save and Delete compare it with "ReadOnly", so it
		/// keeps its value for the life of the form.
		/// </summary>
		public string Flag = "";
        /// <summary>
        /// Recordid of the item setdata last loaded. update and the Delete handler use it as the
        /// row key. add does not clear it, so isUpdate, not this value, decides whether Save
        /// updates.
        /// </summary>
        public string SigNameEdit = "";
        /// <summary>
        /// While this is "1", a successful Save of a new item resets it to "0" and closes the form.
        /// blankForm keeps txtBarCode's text whenever this is anything other than "0".
        /// </summary>
        public string IsFromPOS = "0";
        /// <summary>
        /// False in entry mode for a new item, and true after setdata loads a row. Save chooses
        /// update or save from it, and Delete acts only when it is true.
        /// </summary>
        bool isUpdate = false;
        /// <summary>
        /// Popup for Alt+F. A new one is built on each press, and its Flag and SNo are read after
        /// it closes.
        /// </summary>
        SearchPopUp objSearchPopUp;
        private ToolTip toolTip1;
        private Button btnAdd;
        private ToolTip toolTip2;
        private Panel grpItem;
        private TextBox txtItemName;
        private Label lblSigInfo;
        private TextBox txtPrice;
        private Label lblSigName;
        private Button btnClear;
        private Button btnDisplay;
        private Button btnCancel;
        private Button btnSave;
        private Panel grpHeader__;
        private Label lblFind__;
        private TextBox txtSNo;
        public System.Windows.Forms.Label label2;
        private Panel grpBtn__;
        private Panel panel3;
        private CheckBox chkActive;
        private Label label4;
        private Button btnClose;
        private Button btnDelete;
        private TextBox txttax;
        private Label label3;
        private Label lblBarCode;
        private CheckBox chkIsDispalyOnPOS;
        private Label label5;
        private DataGridView dgvList;
        private DataGridView dgvBatchCash;
        private TextBox txtDiscount;
        private Label label8;
        private Label label7;
        private TextBox txtAcqCost;
        private TextBox txtManufacturer;
        private Label label6;
        private Label label11;
        private ComboBox cmbFSAType;
        private Label label10;
        private ComboBox cmbAcceptCoupons;
        private Label label9;
        private ComboBox cmbAcceptFoodStamp;
        private Label lblDepartment;
        private ComboBox cmbDiscountableItem;
        private TextBox txtShortItemDesc;
        private Label label12;
        private Panel grpSearch__;
        private Button btnSearch;
        public TextBox txtSearchItem;
        private Label label13__;
        private Button btnDisplayAll;
        private int maxBarcodeLength = 12;
        private TextBox txtMaxQtyOnHand;
        private TextBox txtMinQtyOnHand;
        private TextBox txtUPC;
        private TextBox txtPkgSize;
        private Label labMaxQtyOnHand;
        private Label labMinQtyOnHand;
        private Label labupc;
        private Label labPkgSize;
        private TextBox txtQtyInHand;
        private Label labQtyInHand;
        public TextBox txtBarCode;
        private Label lblMckessonitem;
        private TextBox txtMckessonitem;
        private Panel panel1;
        #region --> POS_OneClickItem Form Load

        public POSOneClickItem()
        {
            // The rights result is kept in Tag. On refusal Close is called and the constructor
            // returns before InitializeComponent, so that instance gets no designer controls and
            // no objPOSDept.
            this.Tag = CheckUserRights();
            if ((bool)this.Tag == false)
            {
                this.Close();
                return;
            }
            
            this.InitializeComponent();
            objPOSDept = new POSDept();
        }

       

        private void POSOneClickItem_Load(object sender, EventArgs e)
        {
            try
            {
                // add puts the form in new-item mode and builds the navigation list. The grid's
                // double-click handler is attached here, not in InitializeComponent. The finally
                // block puts the cursor in txtBarCode even when add throws.
                add();
                dgvBatchCash.CellDoubleClick += new DataGridViewCellEventHandler(dgvBatchCash_DoubleClick);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSOneClickItem", "POSOneClickItem_Load", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return;
            }
            finally
            {
                txtBarCode.Focus();
                txtBarCode.SelectAll(); 
            }
            
        }
        #endregion

        #region --> "dgvBatchCash_CellDoubleClick"
        void dgvBatchCash_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Reads the hidden Recordid column of the clicked row. A double-click on the
                // column header gives RowIndex -1, and the catch below shows and logs the
                // exception from Rows[-1].
                setdata(dgvBatchCash.Rows[e.RowIndex].Cells["Recordid"].Value.ToString().Trim());
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Rx_Sig", "dgvBatchCash_CellDoubleClick", ex.Message, ex);
                return;
            }
        
        }
        #endregion

        #region --> Check User Rights
        private bool CheckUserRights()
        {
            try
            {
                Flag = ClsGeneral.GetUserRights("192");
                // Only FullAccess and ReadOnly open the form. Any other value, or an exception
                // while reading rights, refuses access. A ReadOnly user may look, but Save and
                // Delete do nothing for them.
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Rx_Sig", "CheckUserRights", ex.Message, ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Prepares each control named in CtrlNames for the custom navigation. Names starting with
        /// btn or tab are left alone. Text boxes, combo boxes and masked boxes get TabStop off, the
        /// Return handler and the enter and leave highlight, and text boxes are also forced to
        /// upper case. Date pickers and check boxes get only TabStop off and the Return handler.
        /// Types are matched by their full type name, so a subclass of TextBox falls through every
        /// branch.
        /// </summary>
        private void ChangeControlonEnter() {
            try
            {
                foreach (string ctrlName in CtrlNames)
                {
                    Allctrls = this.Controls.Find(ctrlName, true);
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else if (Allctrls.Length == 1)
                    {
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // TabStop is turned off so the built-in Tab order skips these
                            // controls. ProcessCmdKey handles Tab instead, using CtrlNames.
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((System.Windows.Forms.TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;                           
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Rx_Sig", "ChangeControlonEnter", ex.Message, ex);
                return;
            }
        }
        #region --> obj_KeyDown_Enter of ChangeControlonEnter
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // Finds the control again by the sender's name and passes the first match to the
            // highlight helper. The Leave handler below does the same with the normal-colour
            // helper.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        #endregion
        #region --> obj_KeyDown_Leave of ChangeControlonEnter
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        #endregion
        #region --> SetFocus Method
        /// <summary>
        /// This does not focus str itself. For buttons, tab names, text boxes, combo and masked
        /// boxes, date pickers and check boxes it sends a synthetic Return to obj_KeyDown, which
        /// moves focus to the control after str in CtrlNames. ProcessCmdKey relies on this by
        /// passing the index one before its target. The ACTB, SearchCombo and NumGARLADORCtrl
        /// branches are empty and change no focus.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    }
                    else
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                        {
                            obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                        }
                        else
                            if (Allctrls[0].GetType().ToString() == "GARLADOR.ACTB")
                            {
                            }
                            else
                                if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                                {
                                }
                                else
                                    if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                                    {
                                    }
                                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                                    {
                                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                                    }
                                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                                    {
                                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                                    }

            }
            catch (Exception ex) 
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Rx_Sig", "ChangeControlonEnter", ex.Message, ex);
                return;
            }
        }
        #endregion
        #region --> ProcessCmdKey
        /// <summary>
        /// Intercepts key-down and system key-down messages (0x100 and 0x104, the Windows
        /// WM_KEYDOWN and WM_SYSKEYDOWN codes) before the focused control sees them. Each handled
        /// key returns true, so neither the control nor the base form processes it, and every other
        /// key goes to base.ProcessCmdKey. Keys are matched by the text of keyData, so "Tab, Shift"
        /// is the flags string for Shift+Tab, and any other modifier combination does not match.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int myindex = 0;
            int i = 0;
            if (msg.Msg == 0x100  || msg.Msg == 0x104)
            {
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    myindex = 0;
                    foreach (string myvar in CtrlNames)
                    {
                        if (myvar.Equals(this.ActiveControl.Name))
                        {
                            // findPreviouscontrolIndex returns the index one before the target,
                            // because SetFocus moves past the control it is given. Example: in
                            // txtItemName (index 3) with txtMckessonitem (index 2) visible, it
                            // returns 1, SetFocus("txtUPC") sends Return, and focus lands on index
                            // 2. A result of -1 means the target is index 0, which has no
                            // predecessor, so it is focused directly. A result of -2 or less means
                            // the search ran past the start, so focus wraps to the last name.
                            i = findPreviouscontrolIndex(myindex);
                            if (i == -1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (i <= -2)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            else
                            {
                                SetFocus(CtrlNames[i]);
                            }
                            return true;
                        }
                        myindex++;
                    }
                    // When the active control is not in CtrlNames, Shift+Tab is still consumed and
                    // focus does not move. The Tab branch below does the same.
                    return true;
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    myindex = 0;
                    foreach (string myvar in CtrlNames)
                    {
                        if (myvar.Equals(this.ActiveControl.Name))
                        {
                            // Tab acts like Return: SetFocus on the current name moves to the next
                            // control in CtrlNames. On the last name, myindex - (CtrlNames.Length
                            // - 1) is 0. With the 27 names from EnterChange, index 26 therefore
                            // wraps to CtrlNames[0], txtBarCode.
                            if (myindex == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(myvar, true)[0], this.Controls.Find(CtrlNames[myindex - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                SetFocus(CtrlNames[myindex]);
                                return true;
                            }

                        }
                        myindex++;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "PageUp")
                {
                    // PageUp scrolls the list one row toward the top and pins it at row 0 once it
                    // gets there.
                    if (dgvBatchCash.Rows.Count > 0)
                    {
                        if (dgvBatchCash.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else
                        {
                            if (dgvBatchCash.FirstDisplayedScrollingRowIndex >= (dgvBatchCash.Rows.Count - 1))
                            {
                                dgvBatchCash.FirstDisplayedScrollingRowIndex = (dgvBatchCash.FirstDisplayedScrollingRowIndex - 1);
                            }
                            else
                            {
                                dgvBatchCash.FirstDisplayedScrollingRowIndex = (dgvBatchCash.FirstDisplayedScrollingRowIndex - 1);
                            }
                        }
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Next")
                {
                    // The page-down branch scrolls one row toward the end. When the first
                    // displayed row is already at or past the last index, it is set to the last
                    // row.
                    if (dgvBatchCash.Rows.Count > 0)
                    {
                        if (dgvBatchCash.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = (dgvBatchCash.FirstDisplayedScrollingRowIndex + 1);
                        }
                        else
                        {
                            if (dgvBatchCash.FirstDisplayedScrollingRowIndex >= (dgvBatchCash.Rows.Count - 1))
                            {
                                dgvBatchCash.FirstDisplayedScrollingRowIndex = dgvBatchCash.Rows.Count - 1;
                            }
                            else
                            {
                                dgvBatchCash.FirstDisplayedScrollingRowIndex = (dgvBatchCash.FirstDisplayedScrollingRowIndex + 1);
                            }
                        }
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes the form from any control, even while text is being typed.
                    this.Close();
                    return true;
                }
                else if (keyData.ToString().Trim() == "F, Alt")
                {
                    // Alt+F opens the serial-number popup only while the list is showing rows, and
                    // MaxRowCount gives the popup the row count. A Flag of "1" means a number was
                    // chosen, and the row whose SNo cell text equals it is loaded. SNo comes from
                    // ROW_NUMBER in display, so at most one row matches. Any other outcome returns
                    // focus to txtItemName.
                    if (dgvBatchCash.Rows.Count > 0 && dgvBatchCash.Visible)
                    {
                        objSearchPopUp = new SearchPopUp();
                        ClsGeneral.MDIFormSetting(objSearchPopUp);
                        objSearchPopUp.MaxRowCount = dgvBatchCash.Rows.Count;
                        ClsGeneral.BackGroundPopup(objSearchPopUp);
                        if (objSearchPopUp.Flag == "1")
                        {
                            foreach (DataGridViewRow row in dgvBatchCash.Rows) // Loop over the rows.
                            {

                                if (objSearchPopUp.SNo == row.Cells["SNo"].Value.ToString())
                                {
                                    setdata(dgvBatchCash.Rows[row.Index].Cells["Recordid"].Value.ToString().Trim());
                                }
                            }
                        }
                        else
                        {
                            txtItemName.Focus();
                            txtItemName.Select();
                        }
                    }

                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region --> findPreviouscontrolIndex of ProcessCmdKey
        /// <summary>
        /// Returns one less than the index of the nearest earlier control that is visible and
        /// enabled, stepping back over hidden or disabled ones by recursion. At index 0 it returns
        /// -2, so the caller wraps to the last name. Example: in list mode grpItem and grpBtn__ are
        /// hidden, so from txtSNo (index 23) every earlier name is skipped down to index 0, and
        /// focus wraps to btnDisplay. A TabPage predecessor moves its TabControl back one tab, and
        /// the search continues past it.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return (currentIndex - 2);
            }
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                        }
                        return (findPreviouscontrolIndex(currentIndex - 1));
                    }
                    else
                    {
                        return (currentIndex - 2);
                    }
                }
                else
                {
                    return (findPreviouscontrolIndex(currentIndex - 1));
                }

            }
        }
        #endregion

        #region --> obj_TextChanged of ChangeControlonEnter
        private void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    ((System.Windows.Forms.TextBox)sender).Text = ((System.Windows.Forms.TextBox)sender).Text.ToUpper();
                    ((TextBox)sender).Select(((System.Windows.Forms.TextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    ((System.Windows.Forms.MaskedTextBox)sender).Text = ((System.Windows.Forms.MaskedTextBox)sender).Text.ToUpper();
                    ((MaskedTextBox)sender).Select(((System.Windows.Forms.MaskedTextBox)sender).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Rx_Sig", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return;
            }
        }
        #endregion

        #region --> GetFocusOnNextControl
        /// <summary>
        /// Moves focus from CurrentCtrl to the next visible, enabled name in CtrlNames. When the
        /// next control is hidden or disabled, CurrentCtrl is renamed to it and the outer loop
        /// carries on, so the next iteration matches that name and tries the one after. Example:
        /// after add, txtSNo is hidden, so moving on from btnClose (index 22) skips txtSNo and
        /// focuses btnAdd. At the last name there is no next control and nothing happens.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int myindex = 0;
                int i = 0;
                foreach (string myvar in CtrlNames)
                {
                    if (myvar == CurrentCtrl)
                    {
                        i = myindex + 1;
                        if (CtrlNames.Length <= i)
                        {
                            return;
                        }
                        Allctrls = this.Controls.Find(CtrlNames[i], true);
                        if (Allctrls[0].Name.Contains("tb"))
                        {
                            continue;
                        }

                        while (true)
                        {
                            i = i + 1;
                            if (!(Allctrls[0].Visible && Allctrls[0].Enabled))
                            {
                                CurrentCtrl = Allctrls[0].Name;
                                break;
                            }
                            else
                            {
                                if (Allctrls.Length == 1)
                                {
                                    ClsGeneral.setctrlfocus(this.Controls.Find(myvar, true)[0], Allctrls[0]);
                                    return;
                                }
                            }
                        }
                    }
                    myindex++;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Rx_Sig", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return;
            }
        }
        #endregion

        #region --> obj_KeyDown of ChangeControlonEnter
        /// <summary>
        /// Only Return is acted on, and other keys reach the control as usual. SetFocus also calls
        /// this directly with a made-up Return event, which is how Tab and Shift+Tab share the
        /// Return path.
        /// </summary>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For a box inside NumGARLADORCtrl, navigation starts from the parent's name
                    // rather than the inner box's. Inside SearchCombo, Return is left to that
                    // control.
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                        return;
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                    {
                        return;
                    }
                    GetFocusOnNextControl(((Control)sender).Name);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Rx_Sig", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return;
            }
        }
        #endregion

        #region --> EnterChange
        private void EnterChange()
        {
            try
            {
                // This order is the navigation order: the entry fields top to bottom, then the
                // entry-mode buttons, then txtSNo and the header buttons. txtQtyInHand is
                // read-only and not listed, so navigation never stops on it. A new field needs its
                // name here in the wanted position, or Enter and Tab will jump over it.
                CtrlNames = new string[] {"txtBarCode","txtUPC","txtMckessonitem", "txtItemName","txtShortItemDesc", "txtManufacturer", "txtPrice", "txtAcqCost", "txttax", "chkActive", "txtDiscount", "chkIsDispalyOnPOS", "cmbDiscountableItem","txtPkgSize","cmbAcceptFoodStamp", "cmbFSAType","cmbAcceptCoupons","txtMinQtyOnHand","txtMaxQtyOnHand",
                    "btnSave", "btnCancel","btnDelete","btnClose","txtSNo","btnAdd","btnClear","btnDisplay"};
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Rx_Sig", "EnterChange", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return;
            }
        }
        #endregion

        #region --> Add New Sig
        /// <summary>
        /// Puts the form into new-item mode. It blanks the fields, clears isUpdate so Save will
        /// insert, hides the list and search bar, and attaches the navigation handlers through
        /// EnterChange. Price and tax are set to "0.00" after blankForm, so tax shows "0.00" rather
        /// than blankForm's "0".
        /// </summary>
        public void add()
        {
            
            try
            {

                    blankForm();
                    isUpdate = false;
                    grpBtn__.Visible = true;
                    grpSearch__.Visible = false;
                    grpItem.Visible = true;
                    btnSave.Text = "Save";
                    EnterChange();
                  
                    ClsGeneral.DgvSetting(dgvBatchCash);
                    dgvBatchCash.ReadOnly = false;
                    dgvBatchCash.Columns["Select"].Visible = false;
                    btnSave.Visible = true;
                    btnCancel.Visible = true;
                    btnClose.Visible = true;
                    txtPrice.Text = "0.00";
                    txtItemName.Text = "";
                    txttax.Text = "0.00";
                    btnDisplay.Visible = true;
                    btnClear.Enabled = false;
                    lblFind__.Visible = false;
                    txtSNo.Visible = false;
                    btnSave.Enabled = true;
                    ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnSave, this.btnDisplay, this.btnCancel }, true);
                    ClsGeneral.EnabledButton(new Button[] { this.btnClear }, false);
                    ClsGeneral.SelectedButton(this.btnAdd);
                    grpItem.Visible = true;
                    dgvBatchCash.Visible = false;
                    txtItemName.Visible = true;
                    txttax.Visible = true;
                    txtPrice.Visible = true;
                    lblSigInfo.Visible = true;
                    lblSigName.Visible = true;
                    chkActive.Checked = true;
                    chkIsDispalyOnPOS.Checked = false;
                    txtBarCode.Focus();
                    txtBarCode.Select();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Rx_Sig", "Rx_Sig_Load", ex.Message, ex);
                return;
            }
            finally
            {
                // The finally block runs even if the reset threw. When GlobalVariables.Sig_2 holds
                // a name and the grid is bound with rows, the first row whose Sig Name cell equals
                // it, ignoring case and outer spaces, is loaded with setdata, and the search stops
                // there.
                if (GlobalVariables.Sig_2 != null && GlobalVariables.Sig_2 != "")
                {
                    if (dgvBatchCash.DataSource != null)
                    {
                        if (dgvBatchCash.Rows.Count > 0)
                        {
                            foreach (DataGridViewRow row in dgvBatchCash.Rows)
                            {
                                if (row.Cells["Sig Name"].Value.ToString().Trim().ToUpper() == GlobalVariables.Sig_2.Trim().ToUpper())
                                {
                                    setdata(dgvBatchCash.Rows[row.Index].Cells["Recordid"].Value.ToString().Trim());
                                    break;
                                }
                            }
                        }
                    }
                }
                txtBarCode.Focus();
                txtBarCode.Select();
            }
        }
        #endregion

        /// <summary>
        /// Resets every entry field to its empty or zero value and each combo to index 0, which is
        /// "No" or "Not Eligible" in the designer lists. It leaves isUpdate, SigNameEdit and panel
        /// visibility alone; add and the Save path handle those.
        /// </summary>
        private void blankForm()
        {
            cmbDiscountableItem.SelectedIndex = 0;
            cmbAcceptFoodStamp.SelectedIndex = 0;
            cmbAcceptCoupons.SelectedIndex = 0;
            cmbFSAType.SelectedIndex = 0;
            // The barcode is kept unless IsFromPOS is "0", so text already placed in the public
            // txtBarCode survives the reset.
            if (IsFromPOS == "0")
            {
                txtBarCode.Text = "";
            }
            txtItemName.Text = "";
            txtShortItemDesc.Text = "";
            txtManufacturer.Text = "";
            txtPrice.Text = "0.00";
            txtAcqCost.Text = "0.00";
            txttax.Text = "0";
            txtDiscount.Text = "0.00"; ;
            chkActive.Checked = true;
            chkIsDispalyOnPOS.Checked = false;
            txtPkgSize.Text = "0";
            txtUPC.Text = "";
            txtMinQtyOnHand.Text = "0";
            txtMaxQtyOnHand.Text = "0";
            txtQtyInHand.Text = "0";
            txtMckessonitem.Text = "";
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            add();
        }

        #region --> Clear
        /// <summary>
        /// Handles both the EDIT button and Cancel. It clears name, price, tax and the
        /// serial-number box, then shows the list again, filtered by the search text if there is
        /// any, or in full. The other entry fields keep their values until add or setdata
        /// overwrites them.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtItemName.Text = "";
                txtPrice.Text = "0.00";
                txttax.Text = "0.00";
                ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnClear, this.btnDisplay, this.btnSave, this.btnCancel }, true);
                ClsGeneral.SelectedButton(this.btnClear);
                txtSNo.Text = "";
                txtItemName.Focus();
                if (txtSearchItem.Text.ToString().Trim() != "")
                {
                    display(false, txtSearchItem.Text.ToString());
                }
                else { display(true, ""); }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Rx_Sig", "btnClear_Click", ex.Message, ex);
                return;
            }
        }
        #endregion
        
        #region --> Set Data on Form Load
        /// <summary>
        /// Loads one row for editing and switches to entry mode with the Save button captioned
        /// Update. The key is stored in SigNameEdit before the read, so update and Delete target
        /// the same row. The query gives defaults for null columns, such as '' for names and 0 for
        /// numbers. Single quotes in the key are doubled before it goes into the SQL text.
        /// </summary>
        private void setdata(string Recordid)
        {
            grpSearch__.Visible = false;
            grpItem.Visible = true;
            lblFind__.Visible = false;
            grpBtn__.Visible = true;
            btnAdd.Enabled = true;
            btnSave.Text = "Update";
            btnClear.Visible = true;
            btnSave.Visible = true;
            btnCancel.Visible = true;
            btnClear.Enabled = true;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            btnClose.Visible = true;
            ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnClear, this.btnDisplay, this.btnSave, this.btnCancel, this.btnClose }, true);
            ClsGeneral.SelectedButton(this.btnClear);
            dgvBatchCash.Visible = false;
            SigNameEdit = Recordid;
            DataTable dt = DB.GetData("select Recordid,isnull(ItemName,'') as 'ItemName',isnull(Price,0.00) as 'Price',isnull(Tax,0) as 'Tax',isnull(Is_Active,'0') as 'Is_Active',  isnull(BarCode,'') as 'BarCode',isnull(IsDispalyOnPOS,'0') as 'IsDispalyOnPOS',isnull(ShortItemName,'') as 'ShortItemName',isnull(Qty_In_Hand,'0') as QtyInHand,  isnull(Pkg_Size,'0') as 'PkgSize', isnull(UPC,'0') as 'UPC', isnull(McKessoitemno,'0') as 'MckessonItemNo',isnull(Min_Qty_On_Hand,'0') as 'MinQtyOnHand',isnull(MaxQtyOnHand,'0') as 'MaxQtyOnHand', isnull(Manufacturer,'') as 'Manufacturer',isnull(UnitAcqCost,'0.00') as 'UnitAcqCost',isnull(Discount,'0.00') as 'Discount',  isnull(DiscountableItem,'0') as 'DiscountableItem',isnull(FoodStamp,'0') as 'FoodStamp',isnull(Coupons,'0') as 'Coupons',isnull(FSAType,'0') as 'FSAType' " +
                " from POS_OneClickItem " +
                " where recordid='" + Recordid.Replace("'", "''") + "'  ");
            // A key with no row makes Rows[0] throw. This method has no handler of its own, so the
            // exception goes to whichever caller ran it.
            txtBarCode.Text = dt.Rows[0]["BarCode"].ToString();
            txtItemName.Text = dt.Rows[0]["ItemName"].ToString();
            // Any "%" stored with the tax is stripped, so the box holds a bare number.
            txttax.Text = dt.Rows[0]["Tax"].ToString().Replace("%", "").Trim();
            // Money values are shown with two decimals: 5 becomes "5.00" and 3.456 becomes "3.46".
            txtPrice.Text = string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["Price"].ToString()));
            txtPkgSize.Text = dt.Rows[0]["PkgSize"].ToString();
            txtUPC.Text = dt.Rows[0]["UPC"].ToString();
            txtMckessonitem.Text = dt.Rows[0]["MckessonItemNo"].ToString();
            txtMinQtyOnHand.Text = dt.Rows[0]["MinQtyOnHand"].ToString();
            txtMaxQtyOnHand.Text = dt.Rows[0]["MaxQtyOnHand"].ToString();
            txtQtyInHand.Text = dt.Rows[0]["QtyInHand"].ToString();
            if (dt.Rows[0]["IsDispalyOnPOS"].ToString().Trim() == "1")
            {
                chkIsDispalyOnPOS.Checked = true;
            }
            else { chkIsDispalyOnPOS.Checked = false; }
            if (dt.Rows[0]["Is_Active"].ToString().Trim() == "1")
            {
                chkActive.Checked = true;
            }
            else { chkActive.Checked = false; }
            txtShortItemDesc.Text = dt.Rows[0]["ShortItemName"].ToString();
            txtManufacturer.Text = dt.Rows[0]["Manufacturer"].ToString();
            txtAcqCost.Text = string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["UnitAcqCost"].ToString()));
            txtDiscount.Text = string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["Discount"].ToString()));
            // The combos are stored as their selected index in text, so the saved "0", "1" or "2"
            // is turned back into an index; an FSAType of "2" selects "Prescription". A stored
            // value outside the list throws ArgumentOutOfRangeException.
            cmbDiscountableItem.SelectedIndex = Convert.ToInt32(dt.Rows[0]["DiscountableItem"].ToString());
            cmbAcceptFoodStamp.SelectedIndex = Convert.ToInt32(dt.Rows[0]["FoodStamp"].ToString());
            cmbAcceptCoupons.SelectedIndex = Convert.ToInt32(dt.Rows[0]["Coupons"].ToString());
            cmbFSAType.SelectedIndex = Convert.ToInt32(dt.Rows[0]["FSAType"].ToString());

            // isUpdate is set last, so if any earlier line throws, isUpdate keeps its previous
            // value.
            isUpdate = true;
            txtItemName.Focus();
            txtItemName.SelectAll();
        
        }
        #endregion

        #region -->validateData
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which focuses and selects the
        /// failing box. A name and a numeric price are required. A non-numeric tax or discount is
        /// replaced with zero without a message rather than rejected.
        /// </summary>
        private Boolean validateData()
        {
            
            if (txtItemName.Text.Trim() == "")
            {
                Validation.v.MsgBox("Please Enter Item Name.");
                txtItemName.Focus();
                txtItemName.SelectAll();
                return false;
            }
            else if (txtPrice.Text.Trim() == "")
            {
                Validation.v.MsgBox("Please Enter Item Price.");
                txtPrice.Focus();
                txtPrice.SelectAll();
                return false;
            }
            else if (!ClsGeneral.IsNumeric(txtPrice.Text.Trim()))
            {
                Validation.v.MsgBox("Invalid Price.");
                txtPrice.Focus();
                txtPrice.SelectAll();
                return false;
            }
            if (!ClsGeneral.IsNumeric(txttax.Text.Trim()))
            {
                txttax.Text = "0";
            }
            if (!ClsGeneral.IsNumeric(txtDiscount.Text.Trim()))
            {
                txtDiscount.Text = "0.00";
            }
            // Tax above 90 is rejected and 90 itself passes: "90" passes, "90.5" fails.
            if (Convert.ToDouble(txttax.Text.Trim()) > 90)
            {
                Validation.v.MsgBox("Invalid Tax%..!!");
                txttax.Focus();
                txttax.SelectAll();
                return false;
            }
            // The discount is an amount compared with the price, not a percentage. With a price of
            // 10.00, a discount of 12 is rejected and a discount of 10.00 passes.
            if (Convert.ToDouble(txtDiscount.Text.Trim()) > Convert.ToDouble(txtPrice.Text.Trim()))
            {
                Validation.v.MsgBox("Invalid Discount..!!");
                txtDiscount.Focus();
                txtDiscount.SelectAll();
                return false;
            }
            return true;

        }
        #endregion

        #region --> Save
        /// <summary>
        /// Nothing happens for a ReadOnly user or when validateData fails. With isUpdate set, the
        /// row keyed by SigNameEdit is updated and the list is shown again with the current search.
        /// Otherwise a new row is inserted and the fields are blanked for the next item.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (Flag != "ReadOnly" && validateData())
                {
                    if (isUpdate)
                    {
                        GlobalVariables.IsOneClickAdded = true;
                        update(SigNameEdit);
                        btnSave.Text = "Save";
                        if (txtSearchItem.Text.ToString().Trim() != "")
                        {
                            display(false, txtSearchItem.Text.ToString());
                        }
                        else { display(true, ""); }
                        txtSearchItem.Focus();
                        txtSearchItem.SelectAll();
                    }
                    else if (txtItemName.Text != "" && txtPrice.Text != "")
                    {
                        save();
                        blankForm();

                        // When IsFromPOS is "1", the flag is reset and the form closes after one
                        // new item. The focus lines below still run.
                        if (IsFromPOS == "1")
                        {
                            IsFromPOS = "0";
                            Close();
                        }
                            txtBarCode.Focus();
                            txtBarCode.SelectAll(); 
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Rx_Sig", "btnSave_Click", ex.Message, ex);
                return;
            }
        }

        /// <summary>
        /// Copies the entry fields into objPOSDept and asks OneClickItemAdd to insert them with the
        /// mode "add" and key "0". Names are trimmed and upper-cased, and combos travel as their
        /// selected index text. Active is sent as "1"/"0", IsDispalyOnPOS as 1/0, and an empty tax
        /// becomes 0.
        /// </summary>
        public void save()
        {
            try
            {
                // The added flag is cleared first and set again only when OneClickItemAdd reports
                // success, so after a failure it stays false.
                GlobalVariables.IsOneClickAdded = false;
                objPOSDept.OneClickItemName = txtItemName.Text.ToUpper().Trim();
                objPOSDept.OneClickItemPrice = txtPrice.Text.Trim();
                objPOSDept.ShortItemName = txtShortItemDesc.Text.ToUpper().Trim();
                objPOSDept.Manufacturer = txtManufacturer.Text.ToUpper().Trim();
                objPOSDept.UnitAcqCost = txtAcqCost.Text.Trim();
                objPOSDept.Discount = txtDiscount.Text.ToUpper().Trim();
                objPOSDept.PkgSize = txtPkgSize.Text.Trim();
                objPOSDept.UPC = txtUPC.Text.Trim();
                objPOSDept.MckessonItemNo = txtMckessonitem.Text.Trim();
                objPOSDept.MinQtyOnHand = txtMinQtyOnHand.Text.Trim();
                objPOSDept.MaxQtyOnHand = txtMaxQtyOnHand.Text.Trim();
                objPOSDept.DiscountableItem = cmbDiscountableItem.SelectedIndex.ToString().Trim();
                objPOSDept.FoodStamp = cmbAcceptFoodStamp.SelectedIndex.ToString().Trim();
                objPOSDept.Coupons = cmbAcceptCoupons.SelectedIndex.ToString().Trim();
                objPOSDept.FSAType = cmbFSAType.SelectedIndex.ToString().Trim();
                if (chkActive.Checked == true)
                {
                    objPOSDept.Active = "1";
                }
                else
                {
                    objPOSDept.Active = "0";
                }
                objPOSDept.BarCode = txtBarCode.Text.Trim().ToString();
                if (txttax.Text == "")
                {
                    objPOSDept.Tax = 0;

                }
                else
                {
                    // Unlike update, the tax text is converted as typed, with no "%" removed.
                    objPOSDept.Tax = Convert.ToDecimal(txttax.Text);

                }
                if (chkIsDispalyOnPOS.Checked == true)
                {
                    objPOSDept.IsDispalyOnPOS = 1;

                }
                else
                {
                    objPOSDept.IsDispalyOnPOS = 0;
                }
                
                objPOSDept.Createdby = GlobalVariables.UserRID;
                bool qr = objPOSDept.OneClickItemAdd(objPOSDept, "add", "0");
                if (qr)
                {
                    GlobalVariables.IsOneClickAdded = true;
                    Validation.v.MsgBox("One Click Item Added Successfully.");
                    txtItemName.Focus();
                    txtItemName.SelectAll();
                }
                else
                {
                    Validation.v.MsgBox("One Click Item Addition failed..!!");
                    txtItemName.Focus();
                    txtItemName.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("AdvancePOS.POS_OneClickItem", "save", ex.Message, ex);
                return;
            }
        }
        #region --> update
        /// <summary>
        /// Uses the same field mapping as save, sent with the mode "update" and EditRecordID as the
        /// key, and a "%" in the tax text is removed before conversion. No message reports the
        /// result of OneClickItemAdd here; btnSave_Click reloads the list afterwards.
        /// </summary>
        public void update(string EditRecordID)
        {
            try
            {
                GlobalVariables.IsOneClickAdded = false;
                objPOSDept.OneClickItemName = txtItemName.Text.ToUpper().Trim();
                objPOSDept.OneClickItemPrice = txtPrice.Text.Trim();
                objPOSDept.ShortItemName = txtShortItemDesc.Text.ToUpper().Trim();
                objPOSDept.Manufacturer = txtManufacturer.Text.ToUpper().Trim();
                objPOSDept.UnitAcqCost = txtAcqCost.Text.Trim();
                objPOSDept.Discount = txtDiscount.Text.ToUpper().Trim();
                objPOSDept.PkgSize = txtPkgSize.Text.Trim();
                objPOSDept.UPC = txtUPC.Text.Trim();
                objPOSDept.MckessonItemNo = txtMckessonitem.Text.Trim();
                objPOSDept.MinQtyOnHand = txtMinQtyOnHand.Text.Trim();
                objPOSDept.MaxQtyOnHand = txtMaxQtyOnHand.Text.Trim();
                objPOSDept.DiscountableItem = cmbDiscountableItem.SelectedIndex.ToString().Trim();
                objPOSDept.FoodStamp = cmbAcceptFoodStamp.SelectedIndex.ToString().Trim();
                objPOSDept.Coupons = cmbAcceptCoupons.SelectedIndex.ToString().Trim();
                objPOSDept.FSAType = cmbFSAType.SelectedIndex.ToString().Trim();
                if (chkActive.Checked == true)
                {
                    objPOSDept.Active = "1";
                }
                else
                {
                    objPOSDept.Active = "0";
                }
                objPOSDept.BarCode = txtBarCode.Text.Trim().ToString();
                if (txttax.Text == "")
                {
                    objPOSDept.Tax = 0;

                }
                else
                {
                    objPOSDept.Tax = Convert.ToDecimal(txttax.Text.Replace("%","").Trim());

                }
                if (chkIsDispalyOnPOS.Checked == true)
                {
                    objPOSDept.IsDispalyOnPOS = 1;

                }
                else
                {
                    objPOSDept.IsDispalyOnPOS = 0;
                }
                objPOSDept.Createdby = GlobalVariables.UserRID;
                bool qr = objPOSDept.OneClickItemAdd(objPOSDept, "update", EditRecordID);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("AdvancePOS.POS_OneClickItem", "save", ex.Message, ex);
                return;
            }
        }
        #endregion
        #endregion

        #region --> setgrid
        /// <summary>
        /// Lays out the columns produced by the query in display, so the names used here must match
        /// that query's aliases. A renamed alias leaves Columns[...] null, and the catch shows the
        /// exception. Recordid is hidden but kept, because the double-click, Alt+F and txtSNo paths
        /// read it to call setdata.
        /// </summary>
        private void setgrid()
        {
            try
            {
                ClsGeneral.DgvSetting(this.dgvBatchCash, false, "Price,Tax,Discount", "SNo,Is_Active,IsDispalyOnPOS");
                dgvBatchCash.Columns["SNo"].Width = 30;
                dgvBatchCash.Columns["SNo"].HeaderText = "";
                dgvBatchCash.Columns["ItemName"].Width = 200;
                dgvBatchCash.Columns["ShortName"].Width = 130;
                dgvBatchCash.Columns["ItemName"].HeaderText = "Item Name";
                dgvBatchCash.Columns["BarCode"].Width = 70;
                dgvBatchCash.Columns["BarCode"].HeaderText = "UPC";
                dgvBatchCash.Columns["Price"].Width = 50;
                dgvBatchCash.Columns["Discount"].Width = 50;
                dgvBatchCash.Columns["Tax"].Width = 50;
                dgvBatchCash.Columns["Is_Active"].Width = 50;
                dgvBatchCash.Columns["Is_Active"].HeaderText = "Active";
                dgvBatchCash.Columns["IsDispalyOnPOS"].Width = 70;
                dgvBatchCash.Columns["IsDispalyOnPOS"].HeaderText = "Is Display";
                dgvBatchCash.Columns["QOH"].Width = 50;
                dgvBatchCash.Columns["Recordid"].Visible = false;
                txtSNo.Focus();
                txtSNo.SelectAll();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Rx_Sig", "setgrid", ex.Message, ex);
                return;
            }
            
        }
        #endregion

        #region --> generatebarcode
        private bool GenerateBarCode(string barcode)
        {
             try
             {
                 BarCodeCtrl oBarCode = new BarCodeCtrl();
                 oBarCode.Height = 62;
                 oBarCode.BarCode = barcode;
                 oBarCode.HeaderText = "";
                 oBarCode.LeftMargin = 0;
                 oBarCode.TopMargin = 0;
                 
                 oBarCode.RightToLeft = RightToLeft.Yes;

                 oBarCode.TopMargin = 0;
                 oBarCode.Font = new Font("Code 123()", 3);
                 oBarCode.ShowHeader = true;
                 oBarCode.ShowFooter = true;
                 oBarCode.SaveImage(barcode + ".jpg");
                 MemoryStream ms = new MemoryStream();
                 oBarCode.bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                 byte[] img = ms.ToArray();

                 return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region --> Barcode
        private void Barcode()
        {
            string barcd = "";

            barcd = ClsGeneral.GenerateUniqueIntegerID().ToString().Substring(0, maxBarcodeLength);

            if (GenerateBarCode(barcd))
            {
                objPOSDept.BarCode = barcd;
            }
        }
        #endregion
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Leave(object sender, EventArgs e)
        {
            try
            {
                txtItemName.Focus();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Rx_Sig", "btnSave_Leave", ex.Message, ex);
                return;
            }
        }

        #region --> txtSNo_KeyDown
        /// <summary>
        /// Only digits and control characters are accepted; Enter is a control character, so it
        /// passes and runs the lookup. While the list is shown, ClsGeneral.Search_SNo checks the
        /// typed serial number against the row count, and on success the row with that SNo is
        /// loaded. Focus then moves to txtItemName whether or not a row matched. With the list
        /// hidden, focus stays here.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
            if (e.KeyChar == '\r')
            {

                if (dgvBatchCash.Controls.Count > 0 && dgvBatchCash.Visible)
                {
                    ClsGeneral.MaxRowCount = dgvBatchCash.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo))
                    {
                        foreach (DataGridViewRow row in dgvBatchCash.Rows) // Loop over the rows.
                        {
                            if (ClsGeneral.SearchSNo == row.Cells["SNo"].Value.ToString())
                            {
                                setdata(dgvBatchCash.Rows[row.Index].Cells["Recordid"].Value.ToString().Trim());
                            }
                        }


                       
                    }
                    txtItemName.Focus();
                    txtItemName.SelectAll();
                }
                else
                {
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
              
            }
        }
        #endregion

        /// <summary>
        /// The focus handlers reuse the mouse handlers, so tabbing onto a button looks the same as
        /// hovering over it.
        /// </summary>
        private void btnClear_Enter(object sender, EventArgs e)
        {
            btnClear_MouseEnter(sender, e);
        }

        private void btnClear_Leave(object sender, EventArgs e)
        {
            btnClear_MouseLeave(sender, e);
        }

        private void btnClear_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Passes the button's own Enabled value back, so leaving a disabled button keeps its
        /// disabled look.
        /// </summary>
        private void btnClear_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        #region --> Display
        /// <summary>
        /// Only reveals the search bar and hides the entry panel and its buttons. No query runs
        /// until Display, Display All or Enter in the search box.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            grpSearch__.Visible = true;
            grpItem.Visible = false;
            grpBtn__.Visible = false;

            txtSearchItem.Focus();
            txtSearchItem.SelectAll();
        }


        /// <summary>
        /// Shows the list. AllItem true loads every row ordered by ItemName, and AllItem false with
        /// text searches for that text. The wait cursor covers the query, and the entry panel and
        /// buttons are hidden before it runs.
        /// </summary>
        public void display(bool AllItem, string UPC)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                grpItem.Visible = false;
                grpBtn__.Visible = false;
                txtSNo.Visible = true;
                dgvBatchCash.Visible = true;

                btnAdd.Enabled = true;
                btnClear.Enabled = false;

                ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnDisplay }, true);
                ClsGeneral.EnabledButton(new Button[] { this.btnClear }, false);
                ClsGeneral.SelectedButton(this.btnDisplay);
                // SNo is ROW_NUMBER over ItemName, numbering rows 1 to n in the displayed order;
                // txtSNo and Alt+F match against it. Tax comes back as text with " %" appended,
                // and the two flags are cast to bit so the grid shows them as check boxes.
                string query = "Select Row_Number() over(order by ItemName) as 'SNo', Recordid,ItemName,isnull(ShortItemName,'') as 'ShortName', " +
                    " isnull(BarCode,'') as 'BarCode',Price ,convert(varchar(10),Tax) + ' %' as 'Tax', " +
                    " isnull(Discount,'0.00') as 'Discount',  isnull(Qty_In_Hand,'0') as 'QOH',  " +
                    " convert(bit,Is_Active) as 'Is_Active',convert(bit,isnull(IsDispalyOnPOS,0)) as IsDispalyOnPOS from POS_OneClickItem ";
                  if (AllItem==true)
                {
                    DtTrans = DB.GetData(query + " order by ItemName ");
                }
                // With AllItem false and an empty string, neither query runs and DtTrans keeps its
                // previous table. Before any query has run it is null, and the catch reports the
                // exception.
                if (AllItem == false && UPC != "")
                {
                    string safeUPC = UPC.Replace("'", "''");
                    // The search text matches in three ways: BarCode exactly, UPC with hyphens
                    // removed on both sides, or ItemName containing the text. Single quotes are
                    // doubled before the text goes into the SQL.
                    DtTrans = DB.GetData(query + " where BarCode= '" + safeUPC + "' or replace(UPC,'-','')= '" + safeUPC.Replace("-", "") + "' or ItemName like'%" + safeUPC + "%' order by ItemName ");
                }
                // When rows are found, the grid is bound and laid out, and the search bar is made
                // visible with the serial-number box focused. When none are found, the grid's data
                // source is cleared and the search box is refocused. The search bar is not made
                // visible in that case, so it stays as the caller left it.
                if (DtTrans.Rows.Count > 0)
                {
                    dgvBatchCash.DataSource = DtTrans;
                    setgrid();
                    ShowControl(true);
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
                else
                {
                    grpItem.Visible = false;
                    grpBtn__.Visible = false;
                    dgvBatchCash.DataSource = null;
                    Validation.v.MsgBox("No Record Found..!!");
                    txtSearchItem.Focus();
                    txtSearchItem.SelectAll();
                    return;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POSOneClickItem", "display", ex.Message, ex);
                return;
            }
            finally
            {
                // Cursor.Current was set to the wait cursor at the start. The form's Cursor is set
                // back to the arrow when the method ends, whatever the outcome.
                this.Cursor = Cursors.Arrow;
            }
        
        }
        #endregion

        /// <summary>
        /// Shows or hides the search bar together with the Find label and the serial-number box
        /// inside it.
        /// </summary>
        private void ShowControl(Boolean show)
        {
            txtSNo.Visible = show;
            lblFind__.Visible = show;
            grpSearch__.Visible = show;
        }

        #region --> Close
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// On leaving the price box, a whole number gains two decimals, so "5" becomes "5.00".
        /// "5.5" keeps its text, and non-numeric text is left for validateData to reject.
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            if (ClsGeneral.IsNumeric(txtPrice.Text.Trim()))
            {
                if (txtPrice.Text.Trim().Contains("."))
                {
                }
                else
                {
                    txtPrice.Text = txtPrice.Text + ".00";
                }
            }
        }


        #region --Delete--
        /// <summary>
        /// Acts only after setdata has loaded an item, and not for a ReadOnly user; otherwise the button does nothing. The row
        /// keyed by SigNameEdit is deleted at once, with no prompt. The list is then reloaded with
        /// the current search text, or in full.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (isUpdate && Flag != "ReadOnly")
            {
                GlobalVariables.IsOneClickAdded = false;
                // Single quotes in SigNameEdit are doubled before it goes into the SQL text. The
                // added flag is cleared before this statement and set afterwards. There is no
                // handler here, so an exception leaves the flag false and skips the reload.
                DataTable dt = DB.GetData("delete from POS_OneClickItem  where Recordid='" + SigNameEdit.Replace("'", "''") + "'");

                GlobalVariables.IsOneClickAdded = true;
                if (txtSearchItem.Text.ToString().Trim() != "")
                {
                    display(false, txtSearchItem.Text.ToString());
                }
                else { display(true, ""); } 
            }
        }
        #endregion

        private void btnDisplayAll_Click(object sender, EventArgs e)
        {
            display(true, "");
        }

        /// <summary>
        /// A blank or all-space search is refused with a message. Otherwise the text goes to
        /// display untrimmed, so leading or trailing spaces become part of the LIKE pattern; " ABC"
        /// matches '% ABC%'.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearchItem.Text.ToString().Trim() != "")
            {
                display(false, txtSearchItem.Text.ToString());
            }
            else
            {
                Validation.v.MsgBox("Invalid Item.");
                txtSearchItem.Focus();
                txtSearchItem.SelectAll();
                return;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the search box runs the same check and search as the Display button, and other
        /// keys are typed normally.
        /// </summary>
        private void txtSearchItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (txtSearchItem.Text.ToString().Trim() != "")
                    {
                        display(false, txtSearchItem.Text.ToString());
                    }
                    else
                    {
                        Validation.v.MsgBox("Invalid Item.");
                        txtSearchItem.Focus();
                        txtSearchItem.SelectAll();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("OnDeliveryPayment", "txtBillNo_KeyPress", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return;
            }
        }

        /// <summary>
        /// A non-empty item number must be exactly six characters. The designer's MaxLength of 6
        /// stops longer typed input, so in practice this rejects shorter values and returns focus
        /// to the box. A blank value is accepted.
        /// </summary>
        private void txtMckessonitem_Leave(object sender, EventArgs e)
        {
            if (txtMckessonitem.Text.Trim() != "")
            {
                if (txtMckessonitem.Text.Trim().Length != 6)
                {
                    MessageBox.Show("Length Should be equal to 6 ", GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtMckessonitem.Focus();
                    return;
                }

            }
        }

        #region -> Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer's component container, which owns the two tool tips, before the
        /// base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls. grpItem and grpSearch__ sit at nearly the same place with
        /// dgvBatchCash just below, and the code switches between them by visibility. btnCancel is
        /// wired to btnClear_Click and btnDelete to button1_Click. btnSave, btnCancel, btnDelete,
        /// btnClose, btnSearch and btnDisplayAll carry DialogResult.Cancel, so if the form is shown
        /// with ShowDialog, a click on any of them also closes it after its handler. The combo item
        /// lists fix the index values saved for the three Yes/No combos and the FSA combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.grpItem = new System.Windows.Forms.Panel();
            this.lblMckessonitem = new System.Windows.Forms.Label();
            this.txtMckessonitem = new System.Windows.Forms.TextBox();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.txtQtyInHand = new System.Windows.Forms.TextBox();
            this.labQtyInHand = new System.Windows.Forms.Label();
            this.labMaxQtyOnHand = new System.Windows.Forms.Label();
            this.labMinQtyOnHand = new System.Windows.Forms.Label();
            this.labupc = new System.Windows.Forms.Label();
            this.labPkgSize = new System.Windows.Forms.Label();
            this.txtMaxQtyOnHand = new System.Windows.Forms.TextBox();
            this.txtMinQtyOnHand = new System.Windows.Forms.TextBox();
            this.txtUPC = new System.Windows.Forms.TextBox();
            this.txtPkgSize = new System.Windows.Forms.TextBox();
            this.txtShortItemDesc = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbFSAType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbAcceptCoupons = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbAcceptFoodStamp = new System.Windows.Forms.ComboBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.cmbDiscountableItem = new System.Windows.Forms.ComboBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAcqCost = new System.Windows.Forms.TextBox();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkIsDispalyOnPOS = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txttax = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblSigInfo = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblSigName = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.btnClear = new System.Windows.Forms.Button();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDisplay = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDisplayAll = new System.Windows.Forms.Button();
            this.grpHeader__ = new System.Windows.Forms.Panel();
            this.lblFind__ = new System.Windows.Forms.Label();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpBtn__ = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvBatchCash = new System.Windows.Forms.DataGridView();
            this.grpSearch__ = new System.Windows.Forms.Panel();
            this.txtSearchItem = new System.Windows.Forms.TextBox();
            this.label13__ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.grpHeader__.SuspendLayout();
            this.grpBtn__.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchCash)).BeginInit();
            this.grpSearch__.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnAdd
            // 
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(232, 8);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(119, 27);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "&ADD";
            this.toolTip2.SetToolTip(this.btnAdd, "Add Sig\r\nAlt + A");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Enter += new System.EventHandler(this.btnClear_Enter);
            this.btnAdd.Leave += new System.EventHandler(this.btnClear_Leave);
            this.btnAdd.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnClear_MouseLeave);
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.lblMckessonitem);
            this.grpItem.Controls.Add(this.txtMckessonitem);
            this.grpItem.Controls.Add(this.txtBarCode);
            this.grpItem.Controls.Add(this.txtQtyInHand);
            this.grpItem.Controls.Add(this.labQtyInHand);
            this.grpItem.Controls.Add(this.labMaxQtyOnHand);
            this.grpItem.Controls.Add(this.labMinQtyOnHand);
            this.grpItem.Controls.Add(this.labupc);
            this.grpItem.Controls.Add(this.labPkgSize);
            this.grpItem.Controls.Add(this.txtMaxQtyOnHand);
            this.grpItem.Controls.Add(this.txtMinQtyOnHand);
            this.grpItem.Controls.Add(this.txtUPC);
            this.grpItem.Controls.Add(this.txtPkgSize);
            this.grpItem.Controls.Add(this.txtShortItemDesc);
            this.grpItem.Controls.Add(this.label12);
            this.grpItem.Controls.Add(this.label11);
            this.grpItem.Controls.Add(this.cmbFSAType);
            this.grpItem.Controls.Add(this.label10);
            this.grpItem.Controls.Add(this.cmbAcceptCoupons);
            this.grpItem.Controls.Add(this.label9);
            this.grpItem.Controls.Add(this.cmbAcceptFoodStamp);
            this.grpItem.Controls.Add(this.lblDepartment);
            this.grpItem.Controls.Add(this.cmbDiscountableItem);
            this.grpItem.Controls.Add(this.txtDiscount);
            this.grpItem.Controls.Add(this.label8);
            this.grpItem.Controls.Add(this.label7);
            this.grpItem.Controls.Add(this.txtAcqCost);
            this.grpItem.Controls.Add(this.txtManufacturer);
            this.grpItem.Controls.Add(this.label6);
            this.grpItem.Controls.Add(this.chkIsDispalyOnPOS);
            this.grpItem.Controls.Add(this.label5);
            this.grpItem.Controls.Add(this.lblBarCode);
            this.grpItem.Controls.Add(this.txttax);
            this.grpItem.Controls.Add(this.label3);
            this.grpItem.Controls.Add(this.chkActive);
            this.grpItem.Controls.Add(this.label4);
            this.grpItem.Controls.Add(this.txtItemName);
            this.grpItem.Controls.Add(this.lblSigInfo);
            this.grpItem.Controls.Add(this.txtPrice);
            this.grpItem.Controls.Add(this.lblSigName);
            this.grpItem.Controls.Add(this.dgvList);
            this.grpItem.ForeColor = System.Drawing.Color.SlateGray;
            this.grpItem.Location = new System.Drawing.Point(10, 82);
            this.grpItem.Margin = new System.Windows.Forms.Padding(4);
            this.grpItem.Name = "grpItem";
            this.grpItem.Padding = new System.Windows.Forms.Padding(4);
            this.grpItem.Size = new System.Drawing.Size(999, 359);
            this.grpItem.TabIndex = 26327;
            this.grpItem.Text = "Sig Info";
            // 
            // lblMckessonitem
            // 
            this.lblMckessonitem.AutoSize = true;
            this.lblMckessonitem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMckessonitem.ForeColor = System.Drawing.Color.Black;
            this.lblMckessonitem.Location = new System.Drawing.Point(228, 66);
            this.lblMckessonitem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMckessonitem.Name = "lblMckessonitem";
            this.lblMckessonitem.Size = new System.Drawing.Size(99, 13);
            this.lblMckessonitem.TabIndex = 49;
            this.lblMckessonitem.Text = "Mckesson Item No.";
            // 
            // txtMckessonitem
            // 
            this.txtMckessonitem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMckessonitem.Location = new System.Drawing.Point(343, 62);
            this.txtMckessonitem.Margin = new System.Windows.Forms.Padding(4);
            this.txtMckessonitem.MaxLength = 6;
            this.txtMckessonitem.Name = "txtMckessonitem";
            this.txtMckessonitem.Size = new System.Drawing.Size(293, 20);
            this.txtMckessonitem.TabIndex = 48;
            this.txtMckessonitem.Leave += new System.EventHandler(this.txtMckessonitem_Leave);
            // 
            // txtBarCode
            // 
            this.txtBarCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarCode.Location = new System.Drawing.Point(343, 11);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(293, 20);
            this.txtBarCode.TabIndex = 47;
            // 
            // txtQtyInHand
            // 
            this.txtQtyInHand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQtyInHand.Location = new System.Drawing.Point(750, 278);
            this.txtQtyInHand.Name = "txtQtyInHand";
            this.txtQtyInHand.ReadOnly = true;
            this.txtQtyInHand.Size = new System.Drawing.Size(82, 20);
            this.txtQtyInHand.TabIndex = 46;
            // 
            // labQtyInHand
            // 
            this.labQtyInHand.AutoSize = true;
            this.labQtyInHand.ForeColor = System.Drawing.Color.Black;
            this.labQtyInHand.Location = new System.Drawing.Point(676, 281);
            this.labQtyInHand.Name = "labQtyInHand";
            this.labQtyInHand.Size = new System.Drawing.Size(64, 13);
            this.labQtyInHand.TabIndex = 45;
            this.labQtyInHand.Text = "Qty In Hand";
            // 
            // labMaxQtyOnHand
            // 
            this.labMaxQtyOnHand.AutoSize = true;
            this.labMaxQtyOnHand.ForeColor = System.Drawing.Color.Black;
            this.labMaxQtyOnHand.Location = new System.Drawing.Point(648, 340);
            this.labMaxQtyOnHand.Name = "labMaxQtyOnHand";
            this.labMaxQtyOnHand.Size = new System.Drawing.Size(92, 13);
            this.labMaxQtyOnHand.TabIndex = 44;
            this.labMaxQtyOnHand.Text = "Max Qty On Hand";
            // 
            // labMinQtyOnHand
            // 
            this.labMinQtyOnHand.AutoSize = true;
            this.labMinQtyOnHand.ForeColor = System.Drawing.Color.Black;
            this.labMinQtyOnHand.Location = new System.Drawing.Point(651, 312);
            this.labMinQtyOnHand.Name = "labMinQtyOnHand";
            this.labMinQtyOnHand.Size = new System.Drawing.Size(89, 13);
            this.labMinQtyOnHand.TabIndex = 43;
            this.labMinQtyOnHand.Text = "Min Qty On Hand";
            // 
            // labupc
            // 
            this.labupc.AutoSize = true;
            this.labupc.ForeColor = System.Drawing.Color.Black;
            this.labupc.Location = new System.Drawing.Point(298, 40);
            this.labupc.Name = "labupc";
            this.labupc.Size = new System.Drawing.Size(29, 13);
            this.labupc.TabIndex = 42;
            this.labupc.Text = "UPC";
            // 
            // labPkgSize
            // 
            this.labPkgSize.AutoSize = true;
            this.labPkgSize.ForeColor = System.Drawing.Color.Black;
            this.labPkgSize.Location = new System.Drawing.Point(476, 281);
            this.labPkgSize.Name = "labPkgSize";
            this.labPkgSize.Size = new System.Drawing.Size(49, 13);
            this.labPkgSize.TabIndex = 41;
            this.labPkgSize.Text = "Pkg Size";
            // 
            // txtMaxQtyOnHand
            // 
            this.txtMaxQtyOnHand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxQtyOnHand.Location = new System.Drawing.Point(750, 335);
            this.txtMaxQtyOnHand.Name = "txtMaxQtyOnHand";
            this.txtMaxQtyOnHand.Size = new System.Drawing.Size(82, 20);
            this.txtMaxQtyOnHand.TabIndex = 40;
            // 
            // txtMinQtyOnHand
            // 
            this.txtMinQtyOnHand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinQtyOnHand.Location = new System.Drawing.Point(750, 308);
            this.txtMinQtyOnHand.Name = "txtMinQtyOnHand";
            this.txtMinQtyOnHand.Size = new System.Drawing.Size(82, 20);
            this.txtMinQtyOnHand.TabIndex = 39;
            // 
            // txtUPC
            // 
            this.txtUPC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUPC.Location = new System.Drawing.Point(343, 37);
            this.txtUPC.Name = "txtUPC";
            this.txtUPC.Size = new System.Drawing.Size(293, 20);
            this.txtUPC.TabIndex = 38;
            // 
            // txtPkgSize
            // 
            this.txtPkgSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPkgSize.Location = new System.Drawing.Point(536, 279);
            this.txtPkgSize.Name = "txtPkgSize";
            this.txtPkgSize.Size = new System.Drawing.Size(100, 20);
            this.txtPkgSize.TabIndex = 37;
            // 
            // txtShortItemDesc
            // 
            this.txtShortItemDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShortItemDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShortItemDesc.Location = new System.Drawing.Point(343, 115);
            this.txtShortItemDesc.Name = "txtShortItemDesc";
            this.txtShortItemDesc.Size = new System.Drawing.Size(293, 20);
            this.txtShortItemDesc.TabIndex = 35;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(216, 119);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 13);
            this.label12.TabIndex = 36;
            this.label12.Text = "Short Item Description";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(471, 310);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 34;
            this.label11.Text = "FSA Type";
            // 
            // cmbFSAType
            // 
            this.cmbFSAType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFSAType.FormattingEnabled = true;
            this.cmbFSAType.Items.AddRange(new object[] {
            "Not Eligible",
            "Health Care ",
            "Prescription"});
            this.cmbFSAType.Location = new System.Drawing.Point(536, 306);
            this.cmbFSAType.Name = "cmbFSAType";
            this.cmbFSAType.Size = new System.Drawing.Size(100, 21);
            this.cmbFSAType.TabIndex = 33;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(241, 336);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "Accept Coupons";
            // 
            // cmbAcceptCoupons
            // 
            this.cmbAcceptCoupons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAcceptCoupons.FormattingEnabled = true;
            this.cmbAcceptCoupons.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbAcceptCoupons.Location = new System.Drawing.Point(343, 333);
            this.cmbAcceptCoupons.Name = "cmbAcceptCoupons";
            this.cmbAcceptCoupons.Size = new System.Drawing.Size(92, 21);
            this.cmbAcceptCoupons.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(221, 309);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "Accept Food Stamps";
            // 
            // cmbAcceptFoodStamp
            // 
            this.cmbAcceptFoodStamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAcceptFoodStamp.FormattingEnabled = true;
            this.cmbAcceptFoodStamp.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbAcceptFoodStamp.Location = new System.Drawing.Point(343, 306);
            this.cmbAcceptFoodStamp.Name = "cmbAcceptFoodStamp";
            this.cmbAcceptFoodStamp.Size = new System.Drawing.Size(92, 21);
            this.cmbAcceptFoodStamp.TabIndex = 29;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.ForeColor = System.Drawing.Color.Black;
            this.lblDepartment.Location = new System.Drawing.Point(235, 281);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(92, 13);
            this.lblDepartment.TabIndex = 28;
            this.lblDepartment.Text = "Discountable Item";
            // 
            // cmbDiscountableItem
            // 
            this.cmbDiscountableItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiscountableItem.FormattingEnabled = true;
            this.cmbDiscountableItem.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbDiscountableItem.Location = new System.Drawing.Point(343, 278);
            this.cmbDiscountableItem.Name = "cmbDiscountableItem";
            this.cmbDiscountableItem.Size = new System.Drawing.Size(92, 21);
            this.cmbDiscountableItem.TabIndex = 27;
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.White;
            this.txtDiscount.Location = new System.Drawing.Point(343, 252);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(129, 20);
            this.txtDiscount.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(257, 255);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Discount Amt";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(255, 200);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Unit Acq Cost";
            // 
            // txtAcqCost
            // 
            this.txtAcqCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAcqCost.Location = new System.Drawing.Point(343, 196);
            this.txtAcqCost.Margin = new System.Windows.Forms.Padding(4);
            this.txtAcqCost.MaxLength = 500;
            this.txtAcqCost.Name = "txtAcqCost";
            this.txtAcqCost.Size = new System.Drawing.Size(293, 20);
            this.txtAcqCost.TabIndex = 23;
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtManufacturer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtManufacturer.Location = new System.Drawing.Point(343, 141);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.Size = new System.Drawing.Size(293, 20);
            this.txtManufacturer.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(226, 144);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Manufacturer Name";
            // 
            // chkIsDispalyOnPOS
            // 
            this.chkIsDispalyOnPOS.AutoSize = true;
            this.chkIsDispalyOnPOS.Location = new System.Drawing.Point(621, 254);
            this.chkIsDispalyOnPOS.Name = "chkIsDispalyOnPOS";
            this.chkIsDispalyOnPOS.Size = new System.Drawing.Size(15, 14);
            this.chkIsDispalyOnPOS.TabIndex = 18;
            this.chkIsDispalyOnPOS.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(528, 255);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Display On POS";
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarCode.ForeColor = System.Drawing.Color.Black;
            this.lblBarCode.Location = new System.Drawing.Point(253, 13);
            this.lblBarCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(74, 13);
            this.lblBarCode.TabIndex = 17;
            this.lblBarCode.Text = "SKU/Barcode";
            // 
            // txttax
            // 
            this.txttax.BackColor = System.Drawing.Color.White;
            this.txttax.Location = new System.Drawing.Point(343, 222);
            this.txttax.Name = "txttax";
            this.txttax.Size = new System.Drawing.Size(129, 20);
            this.txttax.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(291, 225);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Tax %";
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(621, 224);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(15, 14);
            this.chkActive.TabIndex = 11;
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(578, 225);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Active";
            // 
            // txtItemName
            // 
            this.txtItemName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemName.Location = new System.Drawing.Point(343, 88);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(293, 20);
            this.txtItemName.TabIndex = 1;
            // 
            // lblSigInfo
            // 
            this.lblSigInfo.AutoSize = true;
            this.lblSigInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSigInfo.ForeColor = System.Drawing.Color.Black;
            this.lblSigInfo.Location = new System.Drawing.Point(256, 173);
            this.lblSigInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSigInfo.Name = "lblSigInfo";
            this.lblSigInfo.Size = new System.Drawing.Size(71, 13);
            this.lblSigInfo.TabIndex = 10;
            this.lblSigInfo.Text = "Regular Price";
            // 
            // txtPrice
            // 
            this.txtPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrice.Location = new System.Drawing.Point(343, 169);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrice.MaxLength = 500;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(293, 20);
            this.txtPrice.TabIndex = 3;
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            // 
            // lblSigName
            // 
            this.lblSigName.AutoSize = true;
            this.lblSigName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSigName.ForeColor = System.Drawing.Color.Black;
            this.lblSigName.Location = new System.Drawing.Point(244, 92);
            this.lblSigName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSigName.Name = "lblSigName";
            this.lblSigName.Size = new System.Drawing.Size(83, 13);
            this.lblSigName.TabIndex = 5;
            this.lblSigName.Text = "Item Description";
            // 
            // dgvList
            // 
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Location = new System.Drawing.Point(0, -88);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(864, 67);
            this.dgvList.TabIndex = 20;
            // 
            // btnClear
            // 
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(373, 8);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(119, 27);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "&EDIT";
            this.toolTip2.SetToolTip(this.btnClear, "Clear All Controls\r\nAlt + R");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.Enter += new System.EventHandler(this.btnClear_Enter);
            this.btnClear.Leave += new System.EventHandler(this.btnClear_Leave);
            this.btnClear.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            // 
            // btnDisplay
            // 
            this.btnDisplay.ForeColor = System.Drawing.Color.Black;
            this.btnDisplay.Location = new System.Drawing.Point(514, 8);
            this.btnDisplay.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(119, 27);
            this.btnDisplay.TabIndex = 13;
            this.btnDisplay.Text = "&DISPLAY";
            this.toolTip2.SetToolTip(this.btnDisplay, "Clear All Controls\r\nAlt + R");
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            this.btnDisplay.Enter += new System.EventHandler(this.btnClear_Enter);
            this.btnDisplay.Leave += new System.EventHandler(this.btnClear_Leave);
            this.btnDisplay.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(309, 11);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 27);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            this.toolTip2.SetToolTip(this.btnCancel, "Close Form\r\nAlt + C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnClear_Click);
            this.btnCancel.Enter += new System.EventHandler(this.btnClear_Enter);
            this.btnCancel.Leave += new System.EventHandler(this.btnClear_Leave);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnClear_MouseLeave);
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Location = new System.Drawing.Point(183, 11);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 27);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "&Save";
            this.toolTip2.SetToolTip(this.btnSave, "Save Sig\r\nAlt + S");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnClear_Enter);
            this.btnSave.Leave += new System.EventHandler(this.btnClear_Leave);
            this.btnSave.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.btnClear_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(561, 11);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 27);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&Close";
            this.toolTip2.SetToolTip(this.btnClose, "Close Form\r\nAlt + C");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Enter += new System.EventHandler(this.btnClear_Enter);
            this.btnClose.Leave += new System.EventHandler(this.btnClear_Leave);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClear_MouseLeave);
            // 
            // btnDelete
            // 
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDelete.Location = new System.Drawing.Point(435, 11);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(119, 27);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "&Delete";
            this.toolTip2.SetToolTip(this.btnDelete, "Delete\r\nAlt + D");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.button1_Click);
            this.btnDelete.Enter += new System.EventHandler(this.btnClear_Enter);
            this.btnDelete.Leave += new System.EventHandler(this.btnClear_Leave);
            this.btnDelete.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnClear_MouseLeave);
            // 
            // btnSearch
            // 
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSearch.Location = new System.Drawing.Point(377, 9);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(119, 27);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "Displ&ay";
            this.toolTip2.SetToolTip(this.btnSearch, "Save Sig\r\nAlt + S");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDisplayAll
            // 
            this.btnDisplayAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDisplayAll.Location = new System.Drawing.Point(504, 9);
            this.btnDisplayAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisplayAll.Name = "btnDisplayAll";
            this.btnDisplayAll.Size = new System.Drawing.Size(119, 27);
            this.btnDisplayAll.TabIndex = 20;
            this.btnDisplayAll.Text = "Display &All";
            this.toolTip2.SetToolTip(this.btnDisplayAll, "Save Sig\r\nAlt + S");
            this.btnDisplayAll.UseVisualStyleBackColor = true;
            this.btnDisplayAll.Click += new System.EventHandler(this.btnDisplayAll_Click);
            // 
            // grpHeader__
            // 
            this.grpHeader__.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader__.Controls.Add(this.btnAdd);
            this.grpHeader__.Controls.Add(this.btnClear);
            this.grpHeader__.Controls.Add(this.btnDisplay);
            this.grpHeader__.Location = new System.Drawing.Point(9, 40);
            this.grpHeader__.Name = "grpHeader__";
            this.grpHeader__.Size = new System.Drawing.Size(999, 40);
            this.grpHeader__.TabIndex = 26329;
            // 
            // lblFind__
            // 
            this.lblFind__.AutoSize = true;
            this.lblFind__.ForeColor = System.Drawing.Color.Black;
            this.lblFind__.Location = new System.Drawing.Point(675, 16);
            this.lblFind__.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFind__.Name = "lblFind__";
            this.lblFind__.Size = new System.Drawing.Size(27, 13);
            this.lblFind__.TabIndex = 12;
            this.lblFind__.Text = "Find";
            this.lblFind__.Visible = false;
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSNo.Location = new System.Drawing.Point(706, 12);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(59, 20);
            this.txtSNo.TabIndex = 11;
            this.txtSNo.WordWrap = false;
            this.txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNo_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(362, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 18);
            this.label2.TabIndex = 26322;
            this.label2.Text = "One Click Item Master";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // grpBtn__
            // 
            this.grpBtn__.BackColor = System.Drawing.SystemColors.Control;
            this.grpBtn__.Controls.Add(this.btnDelete);
            this.grpBtn__.Controls.Add(this.btnClose);
            this.grpBtn__.Controls.Add(this.btnCancel);
            this.grpBtn__.Controls.Add(this.btnSave);
            this.grpBtn__.Location = new System.Drawing.Point(10, 444);
            this.grpBtn__.Name = "grpBtn__";
            this.grpBtn__.Size = new System.Drawing.Size(998, 41);
            this.grpBtn__.TabIndex = 26330;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(9, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(999, 33);
            this.panel3.TabIndex = 26332;
            // 
            // dgvBatchCash
            // 
            this.dgvBatchCash.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBatchCash.Location = new System.Drawing.Point(9, 124);
            this.dgvBatchCash.Name = "dgvBatchCash";
            this.dgvBatchCash.Size = new System.Drawing.Size(1000, 489);
            this.dgvBatchCash.TabIndex = 26333;
            // 
            // grpSearch__
            // 
            this.grpSearch__.BackColor = System.Drawing.SystemColors.Control;
            this.grpSearch__.Controls.Add(this.btnDisplayAll);
            this.grpSearch__.Controls.Add(this.txtSearchItem);
            this.grpSearch__.Controls.Add(this.label13__);
            this.grpSearch__.Controls.Add(this.lblFind__);
            this.grpSearch__.Controls.Add(this.btnSearch);
            this.grpSearch__.Controls.Add(this.txtSNo);
            this.grpSearch__.Location = new System.Drawing.Point(8, 82);
            this.grpSearch__.Name = "grpSearch__";
            this.grpSearch__.Size = new System.Drawing.Size(999, 39);
            this.grpSearch__.TabIndex = 26334;
            // 
            // txtSearchItem
            // 
            this.txtSearchItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchItem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchItem.Location = new System.Drawing.Point(158, 12);
            this.txtSearchItem.Name = "txtSearchItem";
            this.txtSearchItem.Size = new System.Drawing.Size(212, 20);
            this.txtSearchItem.TabIndex = 18;
            this.txtSearchItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchItem_KeyPress);
            // 
            // label13__
            // 
            this.label13__.AutoSize = true;
            this.label13__.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13__.ForeColor = System.Drawing.Color.Black;
            this.label13__.Location = new System.Drawing.Point(98, 14);
            this.label13__.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13__.Name = "label13__";
            this.label13__.Size = new System.Drawing.Size(56, 13);
            this.label13__.TabIndex = 19;
            this.label13__.Text = "SKU/UPC";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpBtn__);
            this.panel1.Controls.Add(this.grpSearch__);
            this.panel1.Controls.Add(this.dgvBatchCash);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.grpItem);
            this.panel1.Controls.Add(this.grpHeader__);
            this.panel1.Location = new System.Drawing.Point(7, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1018, 665);
            this.panel1.TabIndex = 26335;
            // 
            // POSOneClickItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 682);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "POSOneClickItem";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POSOneClickItem";
            this.Load += new System.EventHandler(this.POSOneClickItem_Load);
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.grpHeader__.ResumeLayout(false);
            this.grpBtn__.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatchCash)).EndInit();
            this.grpSearch__.ResumeLayout(false);
            this.grpSearch__.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
