/*
 * Edits the one row of the POS_OtherSetting table. The form loads that row into checkboxes, Yes/No
 * combo boxes and text boxes, and on save writes it back and copies the new values into
 * application-wide globals. Access is checked in the constructor, and a ReadOnly result disables
 * both save buttons once the form loads. Both save buttons first ask for a password through
 * VerifyCredential and then call savesettings, which validates the input and runs an UPDATE when a
 * record id was loaded or an INSERT otherwise. Keyboard movement follows the ordered CtrlNames
 * list, with Enter, Tab and Shift+Tab routed through obj_KeyDown, GetFocusOnNextControl and
 * findPreviouscontrolIndex instead of the built-in tab order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GlobalData;
using DrateFen.CardProcess;
using DrateFen.BLL;
using System.Management;
namespace DrateFen
{
    public partial class Settings : Form
    {
        #region ChangeEnter
        /// <summary>
        /// Holds the result of the latest Controls.Find call. Several methods overwrite it, so its
        /// contents mean something only right after the call that filled it.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Control names in keyboard order, filled by ChangeEnterControl during Load. ProcessCmdKey
        /// and the focus methods index into it, so it stays null until Load has reached that step.
        /// </summary>
        private string[] CtrlNames;
        #endregion ChangeEnter

        #region Methods
        private Printing objPrinting = new Printing();
        private Validation objValidation = new Validation();
        private NumericTextBox objNumericTextBox = new NumericTextBox();
        /// <summary>
        /// Rights string from ClsGeneral.GetUserRights. The constructor rejects anything other than
        /// FullAccess or ReadOnly, and Printing_Load reads it again to enable or disable saving.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Holds the POS_OtherSetting query result. GetId replaces it on each load.
        /// </summary>
        private DataTable dt = new DataTable();
        private Master objMaster = new Master();
        string value = "";
        /// <summary>
        /// Checkbox state as 0 or 1. savesettings sets it first and writes it both to the table
        /// and, as text, to GlobalVariables.IsConsiderDisc.
        /// </summary>
        private int isConsiderDisc = 0;
        public Settings()
        {
            // The rights check runs before InitializeComponent, and its boolean result is kept in
            // Tag. When the check fails, the form is closed without any of its controls being
            // created.
            Tag = CheckUserRights();
            if (!((bool)Tag))
            {
                Close();
            }
            else
            {
                InitializeComponent();
            }
        }
        /// <summary>
        /// Fetches the rights string for this screen and shows a message when it is neither
        /// FullAccess nor ReadOnly. Any other value counts as no access.
        /// </summary>
        private bool CheckUserRights()
        {
            Flag = ClsGeneral.GetUserRights("248");
            if (Flag != "FullAccess" && Flag != "ReadOnly")
            {
                Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Wires each non-button control listed in CtrlNames into the custom Enter-key navigation.
        /// Names starting with btn or tab are skipped, and a control is wired only when
        /// Controls.Find returns exactly one match. Each wired control has TabStop cleared so the
        /// built-in tab order does not land on it, and its KeyDown goes to obj_KeyDown. For this
        /// form the list yields two wirings: the checkbox directly and the NumCtrl through its
        /// inner textBox1.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string str in CtrlNames)
                {
                    // The true argument makes Find search nested panels as well, which is needed
                    // because every listed control sits inside panel1.
                    Allctrls = Controls.Find(str, true);
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                        continue;
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                        continue;
                    }
                    else
                    {
                        if (Allctrls.Length == 1)
                        {
                            // Plain text boxes also get upper-case input and a highlight colour
                            // while focused, through the Enter and Leave handlers.
                            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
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
                            else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                            {
                                ((Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                                ((Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                            }
                            else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                            {
                                ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.TabStop = false;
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
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                            {
                                ((DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((DateTimePicker)Allctrls[0]).TabStop = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as a name that Controls.Find cannot resolve, is shown and
                // logged instead of stopping the form load.
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks the sender up again by name and applies the focused-control background through
        /// ClsGeneral. obj_KeyDown_Leave restores the normal one.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Moves focus onward from the named control by simulating an Enter press on it, so
        /// obj_KeyDown and GetFocusOnNextControl decide the move. The target is therefore the
        /// usable control after str, not str itself. Composite controls pass their inner text box
        /// so that obj_KeyDown sees the wrapper as Parent.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                {
                    obj_KeyDown(((Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Intercepts Tab and Shift+Tab on key-down messages (256 is WM_KEYDOWN, 260 WM_SYSKEYDOWN)
        /// and navigates through CtrlNames instead of the default order. Returning true marks the
        /// key as handled, so a Tab pressed while the active control is not in the list is
        /// swallowed without moving focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int i = 0;
            int j = 0;
            if (msg.Msg == 256 || msg.Msg == 260)
            {
                // Keys flags format as "Tab, Shift". findPreviouscontrolIndex returns two less
                // than the target, because SetFocus moves to the control after the one it is
                // given. Example: with the current control at index 2 and index 1 usable, j is 0,
                // and SetFocus on CtrlNames[0] advances to index 1. A result of -1 means the
                // target is index 0, which is focused directly. A result of -2 means there is no
                // earlier control, and focus wraps to the last entry.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    i = 0;
                    foreach (string str in CtrlNames)
                    {
                        if (str.Equals(ActiveControl.Name))
                        {
                            j = findPreviouscontrolIndex(i);
                            if (j == -1)
                            {
                                setctrlfocus(Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (j > -2)
                            {
                                SetFocus(CtrlNames[j]);
                            }
                            else
                            {
                                setctrlfocus(Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;
                        }
                        i++;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    i = 0;
                    foreach (string str in CtrlNames)
                    {
                        if (str.Equals(ActiveControl.Name))
                        {
                            // On the last entry, i - (Length - 1) is 0, so focus wraps to the
                            // first control. Otherwise SetFocus on the current control advances to
                            // the next one. With five names, Tab from btnCancel at index 4 goes to
                            // chkIsConsiderDisc at index 0.
                            if (i == (CtrlNames.Length - 1))
                            {
                                setctrlfocus(Controls.Find(CtrlNames[i - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            SetFocus(CtrlNames[i]);
                            return true;
                        }
                        i++;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes the form here and still passes the key on to the base handler.
                    Close();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks backwards from currentIndex past hidden or disabled controls and returns the index
        /// two before the first usable one, which is the offset ProcessCmdKey expects. Reaching
        /// index 0 returns -2, which the caller treats as wrap-around. A TabPage entry steps its
        /// TabControl back one page when it can, and is itself skipped by recursing further.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return currentIndex - 2;
            }
            else
            {
                Allctrls = Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                        }
                        return findPreviouscontrolIndex(currentIndex - 1);
                    }
                    else
                    {
                        return currentIndex - 2;
                    }
                }
                else
                {
                    return findPreviouscontrolIndex(currentIndex - 1);
                }
            }
        }
        /// <summary>
        /// Upper-cases the text and moves the caret to the end, because assigning Text puts the
        /// caret back at the start. For a NumCtrl it works on the inner textBox1 of the control
        /// last stored in Allctrls.
        /// </summary>
        private void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
                    ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    ((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.ToUpper();
                    ((MaskedTextBox)sender).Select(((MaskedTextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "Controls.SearchCombo")
                {
                    ((Controls.SearchCombo)sender).TextBox1.Text = ((Controls.SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((Controls.SearchCombo)sender).TextBox1.Select(((Controls.SearchCombo)sender).TextBox1.Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text = ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                    ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Select(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Focuses the first usable control after CurrentCtrl in CtrlNames. When the next control
        /// is hidden or disabled, CurrentCtrl is renamed to it and the foreach carries on, so the
        /// following iteration matches that name and tries the one after it. Example in ReadOnly
        /// mode: from txtDiscAllowed, btnPhmySave is disabled, btnPhmySaveExit is disabled too, and
        /// btnCancel is focused. At the end of the list it returns without moving focus.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int i = 0;
                int j = 0;
                foreach (string str in CtrlNames)
                {
                    if (str == CurrentCtrl)
                    {
                        j = i + 1;
                        if (CtrlNames.Length > j)
                        {
                            Allctrls = Controls.Find(CtrlNames[j], true);
                            // Names containing tb are passed over here without being focused.
                            if (!Allctrls[0].Name.Contains("tb"))
                            {
                                while (true)
                                {
                                    j++;
                                    if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                    {
                                        if (Allctrls.Length == 1)
                                        {
                                            setctrlfocus(Allctrls[0]);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        CurrentCtrl = Allctrls[0].Name;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Chooses how to give focus by exact type name. A SearchCombo gets focus on its inner
        /// TextBox1, a NumDrateFenCtrl is left alone, and any other control gets plain Focus and
        /// Select.
        /// </summary>
        private void setctrlfocus(Control ctrl)
        {
            if (ctrl.GetType().ToString() == "System.Windows.Forms.TextBox")
            {
                ((TextBox)ctrl).Focus();
                ((TextBox)ctrl).Select();
            }
            else if (ctrl.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
            {
                ((MaskedTextBox)ctrl).Focus();
                ((MaskedTextBox)ctrl).Select();
            }
            else if (ctrl.GetType().ToString() == "DrateFen.Controls.SearchCombo")
            {
                ((DrateFen.Controls.SearchCombo)ctrl).TextBox1.Focus();
                ((DrateFen.Controls.SearchCombo)ctrl).TextBox1.Select();
            }
            else
                if (ctrl.GetType().ToString() == "DrateFen.Controls.NumDrateFenCtrl")
            {
                return;
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }
        }
        /// <summary>
        /// Only Enter is handled. When the sender is the inner text box of a NumCtrl or
        /// SearchCombo, navigation starts from the wrapper's name, because CtrlNames lists wrappers
        /// and not their children. A SearchCombo whose SetCtr is visible keeps focus.
        /// </summary>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                        return;
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "Controls.SearchCombo")
                    {
                        if (!((Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible)
                        {
                            GetFocusOnNextControl(((Control)sender).Parent.Name);
                        }
                    }
                    else
                    {
                        GetFocusOnNextControl(((Control)sender).Name);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        private void ChangeEnterControl()
        {
            try
            {
                // This order is the keyboard order for Enter and Tab. Adding a control means
                // adding its Name here and resizing the array, and ChangeControlonEnter must run
                // after the list is filled.
                CtrlNames = new string[5];
                CtrlNames[0] = "chkIsConsiderDisc";
                CtrlNames[1] = "txtDiscAllowed";
                CtrlNames[2] = "btnPhmySave";
                CtrlNames[3] = "btnPhmySaveExit";
                CtrlNames[4] = "btnCancel";
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("Printing", "ChangeEnterControl", ex.Message, ex);
            }
        }
        #endregion Methods
        #region Events
        /// <summary>
        /// Sets No and unchecked defaults first, so a table without rows still shows valid
        /// selections, and then GetId overwrites them from the database. ChangeEnterControl runs
        /// last, so an exception earlier in this block leaves CtrlNames unset.
        /// </summary>
        private void Printing_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    txtDiscAllowed.Enabled = false;
                    cmbUseFillware.SelectedIndex = 0;
                    chkIsConsiderDisc.Checked = false;
                    cmbDisplayChargeAccOnBill.SelectedIndex = 0;
                    cmbDifferentPatient.SelectedIndex = 0;
                    GetId();
                    // Stretches the NumCtrl's inner text box to the width of its wrapper.
                    txtDiscAllowed.textBox1.Width = txtDiscAllowed.Width;
                    txtDiscAllowed.textBox1.Focus();
                    toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                    ChangeEnterControl();
                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("Printing", "Printing_Load", ex.Message, ex);
                    Validation.v.MsgBox(ex.Message);
                }
            }
            finally
            {
                // This runs whatever happened above, so a ReadOnly user gets both save buttons
                // disabled even when loading failed.
                if (Flag == "ReadOnly")
                {
                    btnPhmySave.Enabled = false;
                    btnPhmySaveExit.Enabled = false;
                }
                else
                {
                    btnPhmySave.Enabled = true;
                    btnPhmySaveExit.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Loads the settings row into the controls, reading only the first row. A result with
        /// columns but no rows clears the inputs, and a result with no columns shows a message.
        /// Flag columns count as set only when their text is exactly 1, so 0, empty or NULL all
        /// read as unchecked or No.
        /// </summary>
        private void GetId()
        {
            try
            {
                dt.Rows.Clear();
                // dt is replaced by the new result, not refilled.
                dt = DB.GetData("select * from POS_OtherSetting");
                if (dt.Columns.Count > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        txtDiscAllowed.textBox1.Text = dt.Rows[0]["DiscountAllowed"].ToString();
                        txtEODMessageNo.Text = dt.Rows[0]["EODMessageNo"].ToString();
                        txtLockAfterMin.Text = dt.Rows[0]["LockAfterMin"].ToString();
                        if (dt.Rows[0]["IsManageInv"].ToString() == "1")
                        {
                            chkIsmanageInv.Checked = true;
                        }
                        else
                        {
                            chkIsmanageInv.Checked = false;
                        }
                        if (dt.Rows[0]["IsOtcPriceUpdate"].ToString() == "1")
                        {
                            chkOtcPriceUpdate.Checked = true;
                        }
                        else
                        {
                            chkOtcPriceUpdate.Checked = false;
                        }
                        // The discount box is enabled together with the checkbox, matching
                        // chkIsConsiderDisc_CheckedChanged.
                        if (dt.Rows[0]["IsConsiderDisc"].ToString() == "1")
                        {
                            chkIsConsiderDisc.Checked = true;
                            txtDiscAllowed.Enabled = true;
                        }
                        else
                        {
                            chkIsConsiderDisc.Checked = false;
                            txtDiscAllowed.Enabled = false;
                        }
                        // The hidden txtRec keeps the row's Recordid. savesettings updates that
                        // row when txtRec is filled and inserts a new row when it is empty.
                        txtRec.Text = dt.Rows[0]["Recordid"].ToString();
                        if (dt.Rows[0]["IsPatChargeAccAmtOnBill"].ToString() == "1")
                        {
                            // Combo index 1 is Yes and 0 is No, following the item order set in
                            // the designer, and savesettings writes the index back as the stored
                            // value.
                            cmbDisplayChargeAccOnBill.SelectedIndex = 1;
                        }
                        else
                        {
                            cmbDisplayChargeAccOnBill.SelectedIndex = 0;
                        }
                        if (dt.Rows[0]["DifferentPatient"].ToString() == "1")
                        {
                            cmbDifferentPatient.SelectedIndex = 1;
                        }
                        else
                        {
                            cmbDifferentPatient.SelectedIndex = 0;
                        }
                        if (dt.Rows[0]["UseFillwareDB"].ToString() == "1")
                        {
                            cmbUseFillware.SelectedIndex = 1;
                        }
                        else
                        {
                            cmbUseFillware.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        BlankField();
                    }
                }
                else
                {
                    Validation.v.MsgBox("Pharmacy Not Found.");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Printing", "GetId", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Validates the inputs, writes them to POS_OtherSetting and mirrors them into global
        /// settings. It returns true only when the write step completes, which lets Save &amp; Exit
        /// decide whether to close.
        /// </summary>
        private bool savesettings()
        {
            try
            {
                if (chkIsConsiderDisc.Checked)
                {
                    isConsiderDisc = 1;
                }
                else
                {
                    isConsiderDisc = 0;
                }
                // The double negation reduces to Contains('-'), so any minus sign in the discount,
                // as in -5, rejects the save.
                if (!txtDiscAllowed.textBox1.Text.Trim().Contains('-') == false)
                {
                    Validation.v.MsgBox("Invalid Discount..!!");
                    txtDiscAllowed.textBox1.Focus();
                    return false;
                }
                var IsManageInv = 0;
                if (chkIsmanageInv.Checked)
                {
                    IsManageInv = 1;
                }
                else
                {
                    IsManageInv = 0;
                }
                var IsOtcPriceUpdate = 0;
                if (chkOtcPriceUpdate.Checked)
                {
                    IsOtcPriceUpdate = 1;
                }
                else
                {
                    IsOtcPriceUpdate = 0;
                }
                // EOD numbers are a comma-separated list. A dot anywhere is refused first, and
                // then each piece between commas must pass ClsGeneral.IsNumeric. For example,
                // 5551234,5559876 passes, while 5551234,abc fails on the second piece. Text made
                // only of spaces skips the check.
                if (txtEODMessageNo.Text.Contains('.'))
                {
                    Validation.v.MsgBox("Invalid EOD Text Number..!!");
                    txtEODMessageNo.Focus();
                    return false;
                }
                if (txtEODMessageNo.Text.Replace(" ", "").Length > 0)
                {
                    var arr = txtEODMessageNo.Text.Split(',').ToArray();
                    try
                    {
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (!ClsGeneral.IsNumeric(arr[i]))
                            {
                                Validation.v.MsgBox("Invalid EOD SMS Number..!!");
                                txtEODMessageNo.Focus();
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Validation.v.MsgBox("Invalid EOD Text Number..!!");
                        txtEODMessageNo.Focus();
                        return false;
                    }
                }
                // A filled txtRec means GetId found a row, so that row is updated by Recordid.
                // Otherwise a new row is inserted.
                if ((txtRec.Text.Trim() != "" & txtRec.Text.Trim() != null))
                {
                    try
                    {
                        // Combo boxes store their SelectedIndex as 0 or 1, and text values have
                        // single quotes doubled before being placed inside quoted literals.
                        DB.GetData("Update Pos_OtherSetting set UseFillwareDB ='" + cmbUseFillware.SelectedIndex.ToString().Trim() + "',DifferentPatient ='" + cmbDifferentPatient.SelectedIndex.ToString().Trim() + "',IsPatChargeAccAmtOnBill='" + cmbDisplayChargeAccOnBill.SelectedIndex.ToString().Trim() + "',DiscountAllowed = '" + txtDiscAllowed.textBox1.Text.Trim().Replace("'", "''") + "',IsConsiderDisc = " + isConsiderDisc + ",IsOtcPriceUpdate = " + IsOtcPriceUpdate + ",IsManageInv = " + IsManageInv + ",EODMessageNo='" + txtEODMessageNo.Text.Replace("'", "''") + "',LockAfterMin = '" + txtLockAfterMin.Text.Trim().Replace("'", "''") + "' where recordid = " + txtRec.Text.Trim());
                        // The globals are refreshed only after the database call returns, so an
                        // exception leaves them at their previous values.
                        GlobalData.GlobalVariables.DisplayChargeAccBalanceOnBill = ((cmbDisplayChargeAccOnBill.SelectedIndex == 1) ? true : false);
                        GlobalData.GlobalVariables.MaxDisAllowed = txtDiscAllowed.textBox1.Text.Trim();
                        GlobalData.GlobalVariables.IsConsiderDisc = isConsiderDisc.ToString();
                        GlobalData.GlobalVariables.IsManagePOSInventory = chkIsmanageInv.Checked;
                        POSGlobal.IsManualOTCPriceUpdate = IsOtcPriceUpdate.ToString();
                        // Minutes become seconds: 5 gives 300, and text that fails IsNumeric gives
                        // 0.
                        ClsGeneral.AutoLockTimeGapInSec = ClsGeneral.IsNumeric(txtLockAfterMin.Text.Trim()) == true ? Convert.ToInt32(txtLockAfterMin.Text.Trim()) * 60 : 0;
                        Validation.v.MsgBox("Updated successfully...");
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // This failure is logged but not shown, and returning false keeps Save &
                        // Exit from closing.
                        Errorlog.WriteError("Settings", "savesettings", ex.Message, ex);
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        // The INSERT names its columns and leaves out Recordid, which GetId reads
                        // back afterwards.
                        DB.GetData("Insert Into Pos_OtherSetting (IsPatChargeAccAmtOnBill,DiscountAllowed,IsConsiderDisc,IsManageInv, IsOtcPriceUpdate,EODMessageNo,LockAfterMin,DifferentPatient,UseFillwareDB) values ('" + cmbDisplayChargeAccOnBill.SelectedIndex.ToString().Trim() + "','" + txtDiscAllowed.textBox1.Text.Trim().Replace("'", "''") + "'," + isConsiderDisc + "," + IsManageInv + "," + IsOtcPriceUpdate + ",'" + txtEODMessageNo.Text.Replace("'", "''") + "','" + txtLockAfterMin.Text.Trim().Replace("'", "''") + "'," + cmbDifferentPatient.SelectedIndex.ToString().Trim() + " ," + cmbUseFillware.SelectedIndex.ToString().Trim() + " )");
                        GlobalData.GlobalVariables.DisplayChargeAccBalanceOnBill = ((cmbDisplayChargeAccOnBill.SelectedIndex == 1) ? true : false);
                        GlobalData.GlobalVariables.MaxDisAllowed = txtDiscAllowed.textBox1.Text.Trim();
                        GlobalData.GlobalVariables.IsConsiderDisc = isConsiderDisc.ToString();
                        GlobalData.GlobalVariables.IsManagePOSInventory = chkIsmanageInv.Checked;
                        POSGlobal.IsManualOTCPriceUpdate = IsOtcPriceUpdate.ToString();
                        ClsGeneral.AutoLockTimeGapInSec = ClsGeneral.IsNumeric(txtLockAfterMin.Text.Trim()) == true ? Convert.ToInt32(txtLockAfterMin.Text.Trim()) * 60 : 0;
                        Validation.v.MsgBox("Saved successfully...");
                        // Reloading after an insert fills txtRec with the new Recordid, so the
                        // next save on this form updates that row instead of inserting another.
                        GetId();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Errorlog.WriteError("Settings", "savesettings", ex.Message, ex);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Settings", "savesettings", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Resets the inputs to empty, unchecked and No when no settings row exists. The EOD and
        /// lock text boxes and the discount checkbox keep their current values.
        /// </summary>
        private void BlankField()
        {
            txtDiscAllowed.textBox1.Text = "";
            chkIsmanageInv.Checked = false;
            cmbDisplayChargeAccOnBill.SelectedIndex = 0;
            cmbDifferentPatient.SelectedIndex = 0;
            chkOtcPriceUpdate.Checked = false;
            cmbUseFillware.SelectedIndex = 0;
        }
        /// <summary>
        /// Save requires a password check first. resp is cleared before the popup, so only the
        /// popup setting it to true leads to savesettings. A refusal puts focus back on the
        /// discount amount with its text selected.
        /// </summary>
        private void btnPhmySave_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The wait cursor stays on while the popup is open and is reset in finally.
                    this.Cursor = Cursors.WaitCursor;
                    VerifyCredential frm = new VerifyCredential();
                    frm.resp = false;
                    ClsGeneral.FormSetting(frm);
                    frm.txtPassword.Focus();
                    frm.txtPassword.Select();
                    frm.lblVerify.Text = "Please verify password for 'Change Discount'";
                    // FormSetting prepares the popup and BackGroundPopup shows it, and resp is
                    // read after that call returns.
                    ClsGeneral.BackGroundPopup(frm);
                    if (frm.resp == true)
                    {
                        this.savesettings();
                    }
                    else
                    {
                        txtDiscAllowed.Focus();
                        txtDiscAllowed.textBox1.SelectAll();
                    }
                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("Settings", "btnPhmySave_Click", ex.Message, ex);
                    Validation.v.MsgBox(ex.Message);
                }
            }
            finally
            {
                // Runs on every path, bringing the form back to the front after the popup and
                // restoring the cursor.
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Escape also closes the form through this handler, alongside the ProcessCmdKey check and
        /// the CancelButton set in the designer.
        /// </summary>
        private void Printing_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Printing", "Printing_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Uses the same password flow as Save, with UserType set on the popup. The form closes
        /// only when savesettings returns true, so a validation or database failure leaves it open
        /// for correction.
        /// </summary>
        private void btnPhmySaveExit_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    VerifyCredential frm = new VerifyCredential();
                    frm.resp = false;
                    frm.UserType = "28";
                    ClsGeneral.FormSetting(frm);
                    frm.txtPassword.Focus();
                    frm.txtPassword.Select();
                    frm.lblVerify.Text = "Please verify password for 'Change Discount'";
                    ClsGeneral.BackGroundPopup(frm);
                    if (frm.resp == true)
                    {
                        if (this.savesettings()) this.Close();
                    }
                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("Printing", "btnPhmySave_Click", ex.Message, ex);
                    Validation.v.MsgBox(ex.Message);
                }
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The designer wires this handler to all three buttons, and the Enter handler below reuses
        /// it, so keyboard focus on a button gets the same highlight as a mouse hover.
        /// </summary>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }
        private void btnCancel_Enter(object sender, EventArgs e)
        {
            btnCancel_MouseEnter(sender, e);
        }
        /// <summary>
        /// Restores the button's look through ClsGeneral.EnabledButton using its current Enabled
        /// value, so the save buttons keep their disabled look in ReadOnly mode.
        /// </summary>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }
        private void btnCancel_Leave_1(object sender, EventArgs e)
        {
            btnCancel_MouseLeave(sender, e);
        }
        #endregion Events

        /// <summary>
        /// Keeps the discount amount editable only while the discount checkbox is ticked.
        /// </summary>
        private void chkIsConsiderDisc_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsConsiderDisc.Checked)
            {
                txtDiscAllowed.Enabled = true;
            }
            else
            {
                txtDiscAllowed.Enabled = false;
            }
        }

        /// <summary>
        /// Does no drawing of its own, so the panel paints with its default appearance.
        /// </summary>
        private void grrpPharmacyDetails_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
