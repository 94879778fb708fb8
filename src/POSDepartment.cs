/*
 * Maintains point-of-sale departments and the categories under each one. The department fields sit
 * in the top panel. The categories are kept in the form's DataTable dt, which is bound to dgvDept,
 * and are edited through the inputs above the grid. Add mode builds a new department. Edit mode
 * loads one picked in cmbDepartmentName, through GetDeptinfo or GetOnlyDept. Save and Update copy
 * every grid row into POSDept.posCategory before calling DeptAdd or DeptUpdate. Keyboard movement
 * follows the ordered CtrlNames list: Enter, Tab and Shift+Tab are routed through obj_KeyDown and
 * GetFocusOnNextControl, which skip hidden or disabled controls. That list only exists after Load
 * has run EnterChange.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using GlobalData;

namespace DrateFen


{
    public partial class POSDepartment : Form
    {
        /// <summary>
        /// Business object that collects the department fields and category array for DeptAdd and
        /// DeptUpdate. It is created in the constructor only when the rights check passes, and the
        /// same instance is reused for every save.
        /// </summary>
        POSDept objPOSDept;
        /// <summary>
        /// Scratch holder: a new POSCategory is assigned here for each grid row while Save or
        /// Update builds the category array.
        /// </summary>
        protected POSCategory objPOSCategory ;
        Validation objValidation = new Validation();
        NumericTextBox objNumericTextBox = new NumericTextBox();
        /// <summary>
        /// Working category table behind dgvDept. Load gives it four string columns through
        /// deptdt1. GetDeptinfo replaces it with a table that also carries the department columns,
        /// which is why later code checks for more than four columns.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable deptdt = new DataTable();
        /// <summary>
        /// Result of the category lookup for the department last picked in the combo. A non-null
        /// table with no rows tells btnAddCategory_Click that the picked department had no
        /// categories.
        /// </summary>
        DataTable dt1;
        public int CategoryId = 0;
        /// <summary>
        /// Row index in dt of the category picked in the grid. btnAddCategory_Click only adds a row
        /// while it is 0. CellClick sets it, and EditCategory, DeleteCategory and btnAdd_Click
        /// reset it to 0.
        /// </summary>
        int id = 0;
        DataRow dr;
        /// <summary>
        /// Rights string returned by ClsGeneral.GetUserRights. Only "FullAccess" and "ReadOnly" let
        /// the form open.
        /// </summary>
        public string Flag = "";
        public int PageOpenMode=1;
        /// <summary>
        /// Shared scratch array of the last Controls.Find result. Nearly every navigation method
        /// overwrites it, so its contents are only meaningful right after the Find that filled it.
        /// </summary>
        Control[] Allctrls;
        /// <summary>
        /// Ordered control names that define keyboard navigation. An Enter step moves from a name
        /// to the next visible, enabled name in this array. EnterChange fills it during Load.
        /// </summary>
        string[] CtrlNames;
        /// <summary>
        /// Department_ID last picked in the combo, as a string. "0" means no department, and
        /// DeleteDepartment then does nothing.
        /// </summary>
        string deptid = "0";
        SearchPopUp objSearchPopUp;

         /// <summary>
         /// Walks CtrlNames and hooks each input control into the custom navigation. Names whose
         /// first three letters are "btn" or "tab" in any case are skipped, so buttons keep their
         /// own Tab stops and events. A match is by exact runtime type name, so subclasses of
         /// TextBox or ComboBox fall into the empty else branch. Each call attaches the handlers
         /// again, so a second call would make each Enter move twice.
         /// </summary>
         private void ChangeControlonEnter()
         {
             try
             {
                 foreach (string strCtrlName in this.CtrlNames)
                 {
                     Allctrls = this.Controls.Find(strCtrlName, true);//ref all controls
                     // "BtnCateDelete" is lower-cased before the compare, so it is skipped like
                     // the other buttons.
                     if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                     {
                     }
                     else
                     {
                         if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                         {
                         }
                         else
                         {
                             // Only a name that resolves to exactly one control anywhere in the
                             // form's control tree gets wired. Duplicated names are left alone.
                             if (Allctrls.Length == 1)
                             {

                                 // TabStop is turned off because Tab is handled in ProcessCmdKey
                                 // through CtrlNames rather than by the standard tab order. Enter
                                 // and Leave swap the highlight colour, and CharacterCasing forces
                                 // typed text to upper case.
                                 if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                                 {
                                     Allctrls[0].TabStop = false;
                                     Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                     Allctrls[0].Enter +=new EventHandler(obj_KeyDown_Enter);
                                     Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                                     ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;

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
                                 else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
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
                                     // Check boxes only get the Enter-to-advance handler, not the
                                     // focus colour change, so their background stays the same
                                     // when they are focused.
                                     Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                     Allctrls[0].TabStop = false;
                                 }
                                 else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                                 {
                                     ((DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                                     ((DateTimePicker)Allctrls[0]).TabStop = false;
                                 }
                                 else
                                 {
                                 }

                             }
                             else
                             {
                             }

                         }

                     }
                 }
             }
             catch (Exception ex)
             {
                // Any failure, such as a name in CtrlNames with no matching control (which makes
                // Allctrls[0] throw), is shown to the user and logged. Wiring stops at that name,
                // and later names are not hooked.
                Validation.v.MsgBox( ex.Message);
                 Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
 
              }
         }
        /// <summary>
        /// Looks the sender up again by name across the whole form and lets ClsGeneral give it the
        /// focused colour. Controls with duplicate names would colour the first match.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        /// <summary>
        /// Counterpart of obj_KeyDown_Enter that gives the control its normal colour back when
        /// focus leaves it.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {

            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Despite its name, it does not focus the named control. It fakes an Enter key on it, so
        /// obj_KeyDown moves focus to the next usable control after it in CtrlNames. ProcessCmdKey
        /// relies on this for both Tab and Shift+Tab. A type that matches no branch is silently
        /// ignored.
        /// </summary>
        private void SetFocus(String str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    // Buttons are passed straight to obj_KeyDown. Their Parent is a panel rather
                    // than a NumCtrl or SearchCombo, so the advance starts from the button's own
                    // name.
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;

                }
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    // For the composite controls the inner text box is sent. obj_KeyDown then
                    // reads its Parent's name, which is the name that appears in CtrlNames.
                    obj_KeyDown(((Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Intercepts navigation and shortcut keys before the focused control sees them. Returning
        /// true swallows the key. Any key not matched, or pressed while the active control is not
        /// in CtrlNames, goes on to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int index = 0;
            int nextcontrolindex = 0;
            // 0x100 and 0x104 are the Win32 WM_KEYDOWN and WM_SYSKEYDOWN messages. The second is
            // needed because Alt combinations such as Alt+F arrive as system key messages.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // The Keys flags enum formats Shift+Tab as "Tab, Shift", so the combination is
                // matched by its string form.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    index = 0;
                    foreach (string theCtl in CtrlNames)
                    {
                        if (theCtl.Equals(this.ActiveControl.Name))
                        {
                            // findPreviouscontrolIndex returns the index two places before the
                            // usable previous control, because SetFocus advances one step from
                            // whatever it is given. Example: from txtDescription (index 2), with
                            // txtDepartmentName usable, it returns 0, and the fake Enter on
                            // cmbDepartmentName lands on txtDepartmentName.
                            nextcontrolindex = findPreviouscontrolIndex(index);
                            if (nextcontrolindex == -1)
                            {
                                // -1 means the usable previous control is the first name, which
                                // cannot be reached by advancing from anything earlier, so it is
                                // focused directly.
                                setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (nextcontrolindex > -2)
                            {
                                // Any index 0 or above is advanced once by SetFocus and lands on
                                // the previous usable control.
                                SetFocus(CtrlNames[nextcontrolindex]);
                            }
                            else
                            {
                                // -2 or lower means nothing usable lies before the current
                                // control. Focus wraps to the last name, txtSNo. Example: in add
                                // mode cmbDepartmentName is disabled, so Shift+Tab from
                                // txtDepartmentName jumps to txtSNo.
                                setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;

                        }
                        index++;
                    }
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    index = 0;
                    foreach (string theCtl in CtrlNames)
                    {
                        if (theCtl.Equals(this.ActiveControl.Name))
                        {
                            // On the last name, focus wraps to CtrlNames[0]. With 20 names and
                            // index 19, the expression index - (Length - 1) is 0.
                            if (index == CtrlNames.Length - 1)
                            {

                                ClsGeneral.setctrlfocus(this.Controls.Find(theCtl, true)[0], this.Controls.Find(CtrlNames[index - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                // SetFocus on the current control's own name fakes Enter on it,
                                // which moves to the next visible, enabled control.
                                SetFocus(CtrlNames[index]);
                                return true;
                            }

                        }
                        index++;
                    }
                }
                else if (keyData.ToString().Trim() == "F, Alt")
                {
                    // Alt+F opens a search popup sized to the grid's row count. When the popup's
                    // Flag comes back "1", the row whose SNo equals the popup's SNo is copied into
                    // the category inputs. The key is not swallowed here, and id is left
                    // unchanged.
                    if (dgvDept.Rows.Count > 0 && dgvDept.Visible)
                    {
                        objSearchPopUp = new SearchPopUp();
                        ClsGeneral.MDIFormSetting(objSearchPopUp);
                        objSearchPopUp.MaxRowCount = dgvDept.Rows.Count;
                        ClsGeneral.BackGroundPopup(objSearchPopUp);
                        if (objSearchPopUp.Flag == "1")
                        {
                            
                            foreach (DataGridViewRow dr in dgvDept.Rows)
                            {
                                if (objSearchPopUp.SNo == dr.Cells["SNo"].Value.ToString())
                                {
                                    this.txtCategoryName.Text = dr.Cells["CategoryName"].Value.ToString();
                                    this.txtCategoryDesc.Text = dr.Cells["CategoryDescription"].Value.ToString();
                                    // Active cells hold the strings "True" or "False", as written
                                    // by saveCategory1 and EditCategory, so Convert.ToBoolean
                                    // parses them.
                                    bool tf = Convert.ToBoolean( dr.Cells["Active"].Value.ToString());
                                    if (tf)
                                    {
                                        this.chkCategory.Checked = true;
                                    }
                                    else
                                    {
                                        this.chkCategory.Checked = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (keyData.ToString().Trim() == "PageUp")
                {
                    // PageUp scrolls the grid up by one row rather than a page and stops at row 0.
                    // Example: with row 5 first on screen, row 4 becomes first. The key is not
                    // swallowed.
                    if (dgvDept.Rows.Count > 0)
                    {
                        if (dgvDept.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvDept.FirstDisplayedScrollingRowIndex = 0;

                        }
                        else if (dgvDept.FirstDisplayedScrollingRowIndex >= dgvDept.Rows.Count - 1)
                        {
                            dgvDept.FirstDisplayedScrollingRowIndex = dgvDept.FirstDisplayedScrollingRowIndex - 1;
                        }
                        else
                        {
                            dgvDept.FirstDisplayedScrollingRowIndex = dgvDept.FirstDisplayedScrollingRowIndex - 1;
                        }
                    }
                }
                else if (keyData.ToString().Trim() == "Next")
                {
                    // Keys.PageDown formats as "Next". It scrolls the grid down one row and never
                    // sets the first displayed row past the last row index.
                    if (dgvDept.Rows.Count > 0)
                    {
                        if (dgvDept.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvDept.FirstDisplayedScrollingRowIndex = Math.Min(dgvDept.FirstDisplayedScrollingRowIndex + 1, dgvDept.Rows.Count - 1);

                        }
                        else if (dgvDept.FirstDisplayedScrollingRowIndex >= dgvDept.Rows.Count - 1)
                        {
                            dgvDept.FirstDisplayedScrollingRowIndex = dgvDept.Rows.Count - 1;
                        }
                        else
                        {
                            dgvDept.FirstDisplayedScrollingRowIndex = dgvDept.FirstDisplayedScrollingRowIndex + 1;

                        }
                    }
                }

                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes the form here and is swallowed, before any control or the
                    // form's KeyDown handler can see it.
                    Close();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Works out the start index for Shift+Tab by stepping back from currentIndex. Hidden or
        /// disabled previous controls are skipped through recursion. A visible, enabled one yields
        /// its own index minus one, because SetFocus advances from there. Index 0 yields -2, which
        /// means no usable control before it.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return currentIndex - 2;
            }
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {
                    // A tab page switches its TabControl back one page when that page is not
                    // already the first. The search then keeps stepping back, so a tab page itself
                    // is never the result.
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
                    // Example: from txtSNo (19), btnDClear (18) is hidden, so the search repeats
                    // from 18, finds btnDelete (17) usable and returns 16.
                    return findPreviouscontrolIndex(currentIndex - 1);
                }
            }
        }

        /// <summary>
        /// Upper-cases the sender's text and puts the caret after the last character. Assigning
        /// Text moves the caret, so without the Select call typing would continue from the start.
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
                else if (sender.GetType().ToString() == "DrateFen.Controls.SearchCombo")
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
            catch (Exception Ex)
            {
                Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }

        /// <summary>
        /// Moves focus from CurrentCtrl to the next visible, enabled control in CtrlNames. A
        /// control that is not usable is skipped by making it the new CurrentCtrl. The foreach then
        /// matches it on the next pass and tries the one after. Example in add mode: Enter on
        /// btnSave finds btnUpdate hidden and lands on btnDelete.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int index = 0, nextcontrolindex = 0;

                foreach (string theCtl in CtrlNames)
                {
                    if (theCtl == CurrentCtrl)
                    {

                        nextcontrolindex = index + 1;
                        // Nothing follows the last name, so Enter on txtSNo leaves focus where it
                        // is.
                        if (CtrlNames.Length <= nextcontrolindex)
                            return;
                       
                       
                        Allctrls = this.Controls.Find(CtrlNames[nextcontrolindex], true);
                        // A name containing "tab" is taken to be a TabPage. Its page is selected,
                        // and the loop continues from that page's name, so focus goes to the first
                        // usable control after it.
                        if (Allctrls[0].Name.Contains("tab"))
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedTab = ((TabPage)Allctrls[0]);
                            CurrentCtrl = this.Controls.Find(CtrlNames[nextcontrolindex], true)[0].Name;
                            index++;
                            continue;
                        }
                        else
                        {
                            // The loop only ever ends through the return or the break. A usable
                            // single match is focused through ClsGeneral with the source control.
                            // A hidden or disabled one becomes CurrentCtrl, and the outer foreach
                            // carries on.
                            do
                            {
                                nextcontrolindex++;
                                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                {
                                    if (Allctrls.Length == 1)
                                    {
                                        ClsGeneral.setctrlfocus(this.Controls.Find(theCtl, true)[0], Allctrls[0]);
                                        return;

                                    }
                                }
                                else
                                {
                                    CurrentCtrl = Allctrls[0].Name;
                                    break;
                                }
                            } while (1 == 1);
                        }
                    }
                    index++;
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }

        /// <summary>
        /// Focuses and selects a control. For the composite SearchCombo and NumCtrl it targets
        /// their inner text box, which is what actually accepts typing.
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
                ((Controls.SearchCombo)ctrl).TextBox1.Focus();
                ((Controls.SearchCombo)ctrl).TextBox1.Select();
            }
            else if (ctrl.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
            {
                ((GARLADORCustomControl.NumCtrl)ctrl).textBox1.Focus();
                ((GARLADORCustomControl.NumCtrl)ctrl).textBox1.Select();
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }

        }
        /// <summary>
        /// Enter handler for every wired control. It reacts only to the Enter key and works out
        /// which CtrlNames entry to advance from. Inner text boxes of NumCtrl and SearchCombo
        /// advance from their parent's name.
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
                    }
                    else
                    {
                        if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                        {
                            // While the SearchCombo's SetCtr is visible, Enter does not move
                            // focus.
                            if (!((Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible)
                            {
                                GetFocusOnNextControl(((Control)sender).Parent.Name);
                            }
                        }
                        else
                        {
                            GetFocusOnNextControl(((Control)sender).Name);
                        }

                    }

                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("ProcessRx", "obj_KeyDown", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }
         /// <summary>
         /// Defines the navigation order. Inputs come first, from cmbDepartmentName through
         /// chkCategory, then the buttons, and txtSNo is last. It then wires the non-button
         /// controls. Reordering this array changes where Enter, Tab and Shift+Tab go.
         /// </summary>
         private void EnterChange()
         {
             /// Panel Contorl Array Details
             /// 
             this.CtrlNames = new string[] { "cmbDepartmentName", "txtDepartmentName", "txtDescription", "txttax", "chkActive", "txtCategoryName", "txtCategoryDesc", "chkCategory", "btnAdd", "btnEdit", "btnClose", "btnAddCategory", "btnCategoryUpdate", "BtnCateDelete", "btnClear", "btnSave", "btnUpdate", "btnDelete", "btnDClear", "txtSNo" };

             this.ChangeControlonEnter();


        }

        public POSDepartment()
        {
            // Tag holds the boxed rights result. On failure the controls are never created and
            // objPOSDept stays null, so nothing else on the form can be used.
            Tag = CheckUserRights();
            if (!(bool)Tag)
            {
                Close();
            }
            else
            {
                InitializeComponent();
                objPOSDept = new POSDept();
               

            }
           
        }
        /// <summary>
        /// Returns true only for "FullAccess" or "ReadOnly". Any other string shows the
        /// not-authorised message. Any exception while reading the rights is logged, shown and
        /// counts as no access.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                Flag = ClsGeneral.GetUserRights("45");
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                return true;
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("ProcessRx", "CheckUserRights", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Checks a department name before it is saved. "rx" is rejected in any case and with
        /// surrounding spaces. Every other department's name is compared trimmed and lower-cased
        /// against the text box, excluding DeptId. Update passes the edited department's id, so
        /// keeping or re-casing its own name, such as "Bakery" to " bakery ", is allowed. Save
        /// passes "0".
        /// </summary>
        protected bool validation(string DeptId)
        {
            if (txtDepartmentName.Text.Trim().ToLower() == "rx")
            {
                Validation.v.MsgBox("Invalid department name..!!");
                return false;
            }
            // Apostrophes are doubled so a quote inside the id stays part of the string literal.
            DataTable dt3 = DB.GetData("Select Dept_Name from POS_Department where Department_ID <> '" + DeptId.Replace("'", "''") + "'");
            foreach (DataRow row in dt3.Rows)
            {
                if (row["Dept_Name"].ToString().Trim().ToLower() == this.txtDepartmentName.Text.Trim().ToLower())
                {
                   Validation.v.MsgBox("Department name already exists..!!");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Creates a new department with its categories. The name must be non-empty and pass
        /// validation("0"). The header fields and every grid row are copied into objPOSDept, and
        /// DeptAdd reports success.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The global flag is cleared first and set only after a successful add. A failure or
            // exception therefore leaves it false.
            GlobalVariables.Isdeptadded = false;
            if ((this.txtDepartmentName.Text != "") && (this.txtDepartmentName.Text != null))
            {
                if (validation("0") == false)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                try
                {
                    this.objPOSDept.ModifiedBy = GlobalVariables.UserRID;
                    this.objPOSDept.Createdby = this.objPOSDept.ModifiedBy;
                    this.objPOSDept.DepartmentName = this.txtDepartmentName.Text;
                    this.objPOSDept.DeptDescription = this.txtDescription.Text;
                    // An empty tax box saves 0. Non-numeric text makes Convert.ToDecimal throw,
                    // and the catch below shows that message instead of saving.
                    if (this.txttax.Text == "")
                    {
                        this.objPOSDept.Tax = 0M;
                    }
                    else
                    {
                        this.objPOSDept.Tax = Convert.ToDecimal(this.txttax.Text);
                    }
                    if (this.chkActive.Checked)
                    {
                        this.objPOSDept.Active = "1";
                    }
                    else
                    {
                        this.objPOSDept.Active = "0";
                    }
                    // The category array has one entry per grid row, read by column name. If the
                    // grid has no data source it has no rows, and the department is saved with an
                    // empty array.
                    this.objPOSDept.posCategory = new BLL.POS.POSCategory[this.dgvDept.Rows.Count];
                    for (int i = 0; i < this.dgvDept.Rows.Count; i++)
                    {
                        this.objPOSCategory = new BLL.POS.POSCategory();
                        this.objPOSCategory.CategoryName = this.dgvDept.Rows[i].Cells["CategoryName"].Value.ToString();
                        this.objPOSCategory.CategoryDescription = this.dgvDept.Rows[i].Cells["CategoryDescription"].Value.ToString();
                        bool tf = Convert.ToBoolean(this.dgvDept.Rows[i].Cells["Active"].Value.ToString());
                        if (tf)
                        {
                            this.objPOSCategory.Active = "1";
                        }
                        else
                        {
                            this.objPOSCategory.Active = "0";
                        }
                        this.objPOSDept.posCategory[i] = this.objPOSCategory;
                    }
                    bool deptaddstatus = this.objPOSDept.DeptAdd(this.objPOSDept);
                    if (deptaddstatus == true)
                    {
                        GlobalVariables.Isdeptadded = true;
                        Validation.v.MsgBox("Department Added Successfully");
                        
                        CategClear();
                        DeptClear();
                        // dt keeps its columns and only loses its rows, so categories can be added
                        // straight away for the next department.
                        dt.Clear();
                        txtDepartmentName.Focus();
                        txtDepartmentName.SelectAll();
                    }
                    else
                    {
                        Validation.v.MsgBox("Department Addition failed..!!");
                        txtDepartmentName.Focus();
                        txtDepartmentName.SelectAll();
                    }
                       
                }
                catch (Exception Ex)
                {
                    Errorlog.WriteError("POSDepartment", "btnSave_Click_1", Ex.Message, Ex);
                    Validation.v.MsgBox(Ex.Message);
                }
                finally
                {
                    this.BringToFront();
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                Validation.v.MsgBox("Invaild Department");
                txtDepartmentName.Focus();
                txtDepartmentName.SelectAll();
            }
        }

        /// <summary>
        /// Rebinds the department combo from objPOSDept.GetDeptinfoID(). DisplayMember and
        /// ValueMember are set before DataSource so that SelectedValue is a Department_ID from the
        /// first binding.
        /// </summary>
        private void GetDeptCmb()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // This local dt hides the form's category table. The combo gets its own table, and
                // the field is untouched here.
                DataTable dt = this.objPOSDept.GetDeptinfoID();
                this.cmbDepartmentName.SelectedIndex = -1;
                this.cmbDepartmentName.DisplayMember = "Dept_Name";
                this.cmbDepartmentName.ValueMember = "Department_ID";
                this.cmbDepartmentName.Text = "Select Dept Name";
                // Binding a non-empty list selects its first item, which raises
                // SelectedIndexChanged and loads that department into the form.
                this.cmbDepartmentName.DataSource = dt;
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "GetDeptCmb", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves changes to the department selected in the combo. It uses the same copy of header
        /// fields and grid rows as Save, but calls DeptUpdate with DepartmantId set from
        /// SelectedValue.
        /// </summary>
        private void DeptUpdate()
        {
            GlobalVariables.Isdeptadded = false;
            // SelectedValue.ToString() throws if nothing is selected. btnUpdate_Click checks
            // SelectedIndex before calling this.
            if (validation(cmbDepartmentName.SelectedValue.ToString()) == false)
            {
                return;
            }

     this.Cursor = Cursors.WaitCursor;
            try
            {
                this.objPOSDept.DepartmantId = this.cmbDepartmentName.SelectedValue.ToString();
                this.objPOSDept.DepartmentName = this.txtDepartmentName.Text;
                this.objPOSDept.DeptDescription = this.txtDescription.Text;
                // Unlike Save, an empty tax box is not turned into 0 here. DeptClear leaves "0" in
                // it, and non-numeric text throws into the catch.
                this.objPOSDept.Tax = Convert.ToDecimal(this.txttax.Text);
                this.objPOSDept.ModifiedBy = GlobalVariables.UserRID;
                this.objPOSDept.Createdby = this.objPOSDept.ModifiedBy;
                if (this.chkActive.Checked)
                {
                    this.objPOSDept.Active = "1";
                }
                else
                {
                    this.objPOSDept.Active = "0";
                }
                this.objPOSDept.posCategory = new BLL.POS.POSCategory[this.dgvDept.Rows.Count];
                for (int i = 0; i < this.dgvDept.Rows.Count; i++)
                {
                    this.objPOSCategory = new BLL.POS.POSCategory();
                    this.objPOSCategory.CategoryName = this.dgvDept.Rows[i].Cells["CategoryName"].Value.ToString();
                    this.objPOSCategory.CategoryDescription = this.dgvDept.Rows[i].Cells["CategoryDescription"].Value.ToString();
                    bool tf = Convert.ToBoolean(this.dgvDept.Rows[i].Cells["Active"].Value.ToString());
                    if (tf)
                    {
                        this.objPOSCategory.Active = "1";
                    }
                    else
                    {
                        this.objPOSCategory.Active = "0";
                    }
                    this.objPOSDept.posCategory[i] = this.objPOSCategory;
                }
                
                if (this.objPOSDept.DeptUpdate(this.objPOSDept))
                {
                    GlobalVariables.Isdeptadded = true;
                    Validation.v.MsgBox("Updated successfully");
                    // The combo is rebound, which loads its first department. The clears that
                    // follow then empty the fields again, and setting index 0 raises
                    // SelectedIndexChanged only if the index actually changes.
                    GetDeptCmb();
                    DeptClear();
                    CategClear();
                    cmbDepartmentName.SelectedIndex = 0;
                    this.dgvDept.DataSource = null;
                }
                else
                {
                    Validation.v.MsgBox("Updatation failed..!!");
                }
                txtDepartmentName.Focus();
                txtDepartmentName.SelectAll();
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "btnSave_Click_1", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Gives dt the four string columns that saveCategory1, EditCategory, the grid and Save all
        /// read by name. It runs once from Load, and a second call would fail on duplicate column
        /// names and show the error.
        /// </summary>
        private void deptdt1()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                dt.Columns.Add("SNo", typeof(string));
                dt.Columns.Add("CategoryName", typeof(string));
                dt.Columns.Add("CategoryDescription", typeof(string));
                dt.Columns.Add("Active", typeof(string));
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "deptdt1", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts the form in add mode. The custom navigation is wired, the department combo is
        /// disabled, Update is hidden behind Save, category editing is off until a grid row is
        /// clicked, and both Active boxes start checked.
        /// </summary>
        private void POSDepartment_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.groupBox3__.BorderStyle = BorderStyle.FixedSingle;
                this.grpDepartment.BorderStyle = BorderStyle.FixedSingle;
                this.grpCategory.BorderStyle = BorderStyle.FixedSingle;
                this.EnterChange();
                this.Icon = DrateFen.Properties.Resources.Pos;
                cmbDepartmentName.Enabled = false;
                this.btnCategoryUpdate.Enabled = false;
                ClsGeneral.EnabledButton(new Button[] { this.btnCategoryUpdate }, false);
                btnAddCategory.Visible = true;
                btnSave.Visible = true;
                this.btnAddCategory.Enabled = true;
                ClsGeneral.EnabledButton(new Button[] {this.btnAddCategory, btnAdd,button1,btnSave,btnDelete,btnDClear,btnClose }, true);
                ClsGeneral.SelectedButton(btnAdd);
                toolTip1.ToolTipTitle = GlobalVariables.PharmacyName;
                // dt needs its columns before the first category is added, because saveCategory1
                // writes columns by name.
                this.deptdt1();
                btnUpdate.Visible = false;
                this.chkActive.Checked = true;
                this.chkCategory.Checked = true;
                this.txttax.Width = txttax.Width;
               
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "POSDepartment_Load", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                txtDepartmentName.Focus();
                txtDepartmentName.Select();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Click handler of the category Update button. It writes the inputs back into the grid row
        /// picked earlier, then returns the buttons to the adding state. It needs a category name,
        /// an id other than -1 and a non-empty grid.
        /// </summary>
        private void btnCategorySave_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if ((this.txtCategoryName.Text != null) && (this.txtCategoryName.Text != ""))
                {
                    if ((this.id != -1) && (this.dgvDept.Rows.Count != 0))
                    {
                  this.btnEdit.Enabled = true;
                  // EditCategory resets id to 0, so after an update btnAddCategory_Click accepts
                  // new rows again.
                  this.EditCategory();
                  this.CategClear();
                  this.btnAddCategory.Enabled = true;
                  this.btnCategoryUpdate.Enabled = false;
                        ClsGeneral.EnabledButton(new Button[] { this.btnCategoryUpdate, this.btnEdit }, false);
                        ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnClose, this.btnAddCategory, this.BtnCateDelete, this.btnClear, this.btnSave, btnDelete, btnDClear }, true);
                        ClsGeneral.SelectedButton(btnAdd);
                }
                else
                {
                        Validation.v.MsgBox("Invaild category");
                    this.txtCategoryName.Focus();
                    this.txtCategoryName.SelectAll();
                }
                }
                else
                {
                    Validation.v.MsgBox("Select category name");
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "btnCategorySave_Click", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the clicked grid row into the category inputs and remembers its index in id for
        /// EditCategory and DeleteCategory. Add Category is disabled so the inputs are used to
        /// update or delete that row.
        /// </summary>
        private void dgvDept_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                btnCategoryUpdate.Enabled = true;
                // The row comes from CurrentCell rather than the event's row index.
                this.id = this.dgvDept.CurrentCell.RowIndex;
                this.txtCategoryName.Text = this.dgvDept.CurrentRow.Cells["CategoryName"].Value.ToString();
                this.txtCategoryDesc.Text = this.dgvDept.CurrentRow.Cells["CategoryDescription"].Value.ToString();
                bool tf = Convert.ToBoolean(this.dgvDept.CurrentRow.Cells["Active"].Value.ToString());
                if (tf)
                {
                    this.chkCategory.Checked = true;
                }
                else
                {
                    this.chkCategory.Checked = false;
                }
                    this.btnAddCategory.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { this.btnAddCategory }, false);
                    ClsGeneral.EnabledButton(new Button[] { this.btnCategoryUpdate, this.btnEdit, this.btnAdd, this.btnClose, this.BtnCateDelete, this.btnClear, this.btnSave, btnDelete, btnDClear }, true);
                    ClsGeneral.SelectedButton(btnEdit);
                this.txtCategoryName.Focus();
                this.txtCategoryName.SelectAll();
                
                

            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "dgvDept_CellClick", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends the category inputs to dt as a new row and rebinds the grid. SNo is the 1-based
        /// position: with 3 rows the new one gets 4, stored as text in the string column.
        /// </summary>
        private void saveCategory1()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                dr = dt.NewRow();
                dr["SNo"] = dt.Rows.Count + 1;
                dr["CategoryName"] = this.txtCategoryName.Text.Trim();
                dr["CategoryDescription"] = this.txtCategoryDesc.Text.Trim();
                if (this.chkCategory.Checked == true)
                {
                    // Active is stored as the text "True" or "False" because every reader parses
                    // it back with Convert.ToBoolean.
                    dr["Active"] = "True";
                }
                else
                {
                    dr["Active"] = "False";
                }

                dt.Rows.Add(dr);
                this.dgvDept.DataSource = dt;
                ClsGeneral.DgvSetting(this.dgvDept, false, "", "SNo,Active");
                this.dgvDept.Columns["SNo"].Width = 35;
                this.dgvDept.Columns["CategoryName"].Width = 100;
                this.dgvDept.Columns["CategoryDescription"].Width = 150;
                this.dgvDept.Columns["Active"].Width = 50;
                this.dgvDept.RowHeadersVisible = false;
                // More than four columns means dt came from GetDeptinfo and still carries the
                // department columns, which are hidden so only category data shows.
                if (dt.Columns.Count > 4)
                {
                    this.dgvDept.Columns["Department_ID"].Visible = false;
                    this.dgvDept.Columns["Dept_Name"].Visible = false;
                    this.dgvDept.Columns["Description"].Visible = false;
                    this.dgvDept.Columns["Tax"].Visible = false;
                    this.dgvDept.Columns["Is_Active"].Visible = false;
                }
               
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POS Dept", "saveDept", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the row at id from dt and renumbers SNo so it stays 1..n. Example: deleting the
        /// second of rows 1, 2, 3 leaves two rows numbered "1" and "2". The row removed is chosen
        /// by id, not by the name in the text box.
        /// </summary>
        private void DeleteCategory()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.id != -1)
                {
                    this.dt.Rows.RemoveAt(this.id);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        this.dt.Rows[i]["SNo"] = (i + 1).ToString();
                    }
                    // AcceptChanges commits the renumbered SNo values in the table.
                    this.dt.AcceptChanges();
                    this.dgvDept.DataSource = dt;
                    this.dgvDept.Columns["SNo"].Width = 30;
                    this.dgvDept.Columns["CategoryName"].Width = 120;
                    this.dgvDept.Columns["CategoryDescription"].Width = 200;
                    this.dgvDept.Columns["Active"].Width = 60;
                    this.dgvDept.RowHeadersVisible = false;
                    if (dt.Columns.Count > 4)
                    {
                        this.dgvDept.Columns["Department_ID"].Visible = false;
                        this.dgvDept.Columns["Dept_Name"].Visible = false;
                        this.dgvDept.Columns["Description"].Visible = false;
                        this.dgvDept.Columns["Tax"].Visible = false;
                        this.dgvDept.Columns["Is_Active"].Visible = false;
                    }
                    // id goes back to 0 so btnAddCategory_Click accepts adds again.
                    this.id = 0;

                    this.btnAddCategory.Enabled = true;
                    this.btnCategoryUpdate.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { this.btnCategoryUpdate, this.btnEdit }, false);
                    ClsGeneral.EnabledButton(new Button[] {  this.btnAdd, this.btnClose, this.btnAddCategory, this.BtnCateDelete, this.btnClear, this.btnSave, btnDelete, btnDClear }, true);
                    ClsGeneral.SelectedButton(btnAdd);
                }
                else
                {
                    Validation.v.MsgBox("Inavaild Category");
                    txtCategoryName.Focus();
                    txtCategoryName.SelectAll();
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POS Dept", "DeleteCategory", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites the name, description and Active flag of row id in dt in place. SNo and the
        /// row's position stay the same.
        /// </summary>
        private void EditCategory()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.dr = this.dt.Rows[this.id];
                this.dr["CategoryName"] = this.txtCategoryName.Text.Trim();
                this.dr["CategoryDescription"] = this.txtCategoryDesc.Text.Trim();
                if (this.chkCategory.Checked == true)
                {
                    dr["Active"] = "True";
                }
                else
                {
                    dr["Active"] = "False";
                }

                this.dgvDept.DataSource = dt;
                ClsGeneral.DgvSetting(this.dgvDept, false, "", "SNo,Active");
                   this.id = 0;

            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POS Dept", "EditCategory", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the department inputs and unbinds the grid. dt itself keeps its rows, so callers
        /// that start a new department also call dt.Clear().
        /// </summary>
        private void DeptClear()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.txtDepartmentName.Clear();
                this.txtDescription.Clear();
                this.txttax.Clear();
                this.chkActive.Checked = false;
                // The tax box is left at "0" rather than empty, so a later Convert.ToDecimal in
                // DeptUpdate still parses.
                this.txttax.Text = "0";
                this.dgvDept.DataSource = null;
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "DeptClear", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets the category inputs to their add state, with Active checked and Add Category
        /// enabled. It does not touch id or dt.
        /// </summary>
        private void CategClear()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.txtCategoryDesc.Clear();
                this.txtCategoryName.Clear();
                this.chkCategory.Checked = true;
                this.txtCategoryName.Focus();
                this.btnAddCategory.Enabled = true;
                this.btnCategoryUpdate.Enabled = false;
                ClsGeneral.EnabledButton(new Button[] { this.btnAddCategory }, true);
                ClsGeneral.EnabledButton(new Button[] { this.btnCategoryUpdate }, false);
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "CategClear", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        private void BtnCateClear_Click(object sender, EventArgs e)
        {
            this.CategClear();
        }

        /// <summary>
        /// Clears both panels and selects the first department. That raises SelectedIndexChanged,
        /// and loads it, only when the index actually changes.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.DeptClear();
            this.CategClear();
            cmbDepartmentName.SelectedIndex = 0;
            this.dgvDept.DataSource = null;
            this.dgvDept.EndEdit();
        }

        /// <summary>
        /// Requires a name in the category box, but DeleteCategory removes the row at id, the row
        /// last clicked in the grid.
        /// </summary>
        private void BtnCateDelete_Click(object sender, EventArgs e)
        {
            if (this.txtCategoryName.Text.Trim() != "")
            {
                this.DeleteCategory();
                this.CategClear();
            }
            else
            {
                Validation.v.MsgBox("Invaild category");
                txtCategoryName.Focus();
                txtCategoryName.SelectAll();
            }
        }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.txtCategoryName.Text.Trim() != "")
                {
                    // A non-zero id means a grid row is picked for editing, and the click then
                    // adds nothing and shows no message. Clicking row 0 also sets id to 0.
                    if (this.id == 0)
                    {
                        // dt1 being non-null with no rows means the department picked for editing
                        // has no categories. GetOnlyDept did not replace dt, so any rows still in
                        // it belong to an earlier department and are cleared before the first add
                        // only; dt1 is then dropped so later adds keep the rows added since.
                        if ((dt1 != null) && (dt1.Rows.Count < 1))
                        {
                            dt.Clear();
                            dt1 = null;
                            this.saveCategory1();
                            this.CategClear();
                        }
                        else
                        {
                            // Normal path: dt already holds this department's categories, or those
                            // added since, and the new row is appended to them.
                            this.saveCategory1();
                            this.CategClear();
                        }
                    }
                }
                else
                {
                    Validation.v.MsgBox("Invaild category");
                    txtCategoryName.Focus();
                    txtCategoryName.SelectAll();
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "GetDeptinfo", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads a department that has categories. objPOSDept.GetDeptinfoID(Deptid) returns one row
        /// per category, with the department columns repeated. The header fields come from row 0,
        /// and dt is replaced by the whole table so the grid edits these rows.
        /// </summary>
        private void GetDeptinfo(string Deptid)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (Deptid != "0")
                {
                    this.dt = objPOSDept.GetDeptinfoID(Deptid);
                    if (this.dt.Rows.Count > 0)
                    {
                        this.txtDepartmentName.Text = this.dt.Rows[0]["Dept_Name"].ToString();
                        this.txtDescription.Text = this.dt.Rows[0]["Description"].ToString();
                        this.txttax.Text = this.dt.Rows[0]["Tax"].ToString();
                        // Is_Active is parsed as an integer. Only 1 checks the box, and any other
                        // number leaves it unchecked.
                        int chkactive = Convert.ToInt32(this.dt.Rows[0]["Is_Active"].ToString());
                        if (chkactive == 1)
                        {
                            this.chkActive.Checked = true;
                        }
                        else
                        {
                            this.chkActive.Checked = false;
                        }
                        this.dgvDept.DataSource = dt;
                        ClsGeneral.DgvSetting(this.dgvDept, false, "", "SNo,Active");
                        this.dgvDept.Columns["Department_ID"].Visible = false;
                        this.dgvDept.Columns["Dept_Name"].Visible = false;
                        this.dgvDept.Columns["Description"].Visible = false;
                        this.dgvDept.Columns["Tax"].Visible = false;
                        this.dgvDept.Columns["Is_Active"].Visible = false;
                        this.dgvDept.RowHeadersVisible = false;
                        this.dgvDept.Columns["SNo"].Width = 35;
                        this.dgvDept.Columns["CategoryName"].Width = 120;
                        this.dgvDept.Columns["CategoryDescription"].Width = 180;
                        this.dgvDept.Columns["Active"].Width = 60;
                        // btnEdit is left out of the enabling call, and it is only shown as the
                        // selected button.
                        ClsGeneral.EnabledButton(new Button[] {this.btnAdd,this.btnClose ,btnAddCategory,BtnCateDelete,btnClear,btnSave,btnDelete,btnDClear }, true);
                        ClsGeneral.SelectedButton(btnEdit);
                    }
                    else
                    {
                        Validation.v.MsgBox("Data not found...!");
                    }
                   
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "GetDeptinfo", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads whichever department the combo now shows. An empty, null or "0" selection clears
        /// the form and dt. Otherwise deptid is stored for DeleteDepartment, and the form loads
        /// through GetDeptinfo when the department has categories or GetOnlyDept when it has none.
        /// </summary>
        private void cmbDepartmentName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if ((this.cmbDepartmentName.SelectedValue == null) || ((this.cmbDepartmentName.SelectedValue.ToString().Trim() == "0") || (this.cmbDepartmentName.SelectedValue.ToString().Trim() == "")))
                {
                    this.CategClear();
                    this.DeptClear();
                    dt.Clear();
                    return;
                }
                deptid = cmbDepartmentName.SelectedValue.ToString();
                // dt1 is kept on the form, not just used here. An empty result is what tells
                // btnAddCategory_Click to empty dt before the first new category.
                dt1 = DB.GetData("select Department_ID from POS_Category where Department_ID = '" + this.deptid.Replace("'", "''") + "'");

                if (dt1.Rows.Count > 0)
                {
                    this.GetDeptinfo(this.deptid);
                }
                else
                {
                    // GetOnlyDept leaves dt as it was, which is why btnAddCategory_Click clears it
                    // using dt1.
                    this.GetOnlyDept(this.deptid);
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "cmbDepartmentName_SelectedIndexChanged", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
                txtDepartmentName.Focus();
                txtDepartmentName.SelectAll();
            }
        }

        /// <summary>
        /// Fills only the department header fields from POS_Department and unbinds the grid. Used
        /// for departments with no category rows.
        /// </summary>
        private void GetOnlyDept(string Deptid)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (Deptid != "0")
                {
                    DataTable DEPT = DB.GetData("Select Dept_Name,Description,Tax,Is_Active from POS_Department where Department_ID = '" + Deptid.Replace("'", "''") + "'");
                    if (DEPT.Rows.Count > 0)
                    {
                        this.txtDepartmentName.Text = DEPT.Rows[0]["Dept_Name"].ToString();
                        this.txtDescription.Text = DEPT.Rows[0]["Description"].ToString();
                        this.txttax.Text = DEPT.Rows[0]["Tax"].ToString();
                        ClsGeneral.SelectedButton(btnEdit);
                        int chkactive = Convert.ToInt32(DEPT.Rows[0]["Is_Active"].ToString());
                        if (chkactive == 1)
                        {
                            this.chkActive.Checked = true;
                        }
                        else
                        {
                            this.chkActive.Checked = false;
                        }
                        dgvDept.DataSource = null;
                    }
                    else
                    {
                        Validation.v.MsgBox("Data not found...!");
                    }
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "GetDeptinfo", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs DeptUpdate only when a department is selected and the name box is not blank after
        /// trimming. Otherwise it asks for a valid department.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbDepartmentName.SelectedIndex != -1 && txtDepartmentName.Text.Trim() != "")
                {
                    DeptUpdate();
                }
                else
                {
                    Validation.v.MsgBox("Invaild department");
                    txtDepartmentName.Focus();
                    txtDepartmentName.SelectAll();
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "btnUpdate_Click", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks Escape as handled. ProcessCmdKey already closes the form on Escape before this
        /// handler runs.
        /// </summary>
        private void POSDepartment_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "POSDepartment_KeyDown", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }

        private void POSDepartment_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the form to add mode. id is reset so adds are accepted, deptid so Delete has no
        /// department, the combo is disabled,
        /// and dt is emptied so no rows of an edited department are saved with the new one.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                btnSave.Visible = true;
                btnAddCategory.Visible = true;
                id = 0;
                deptid = "0";
                btnUpdate.Visible = false;
                cmbDepartmentName.Enabled = false;
                this.CategClear();
                this.DeptClear();
                this.dgvDept.DataSource = null;
                 this.btnEdit.Enabled = true;
                 this.btnAddCategory.Enabled = true;
                 ClsGeneral.EnabledButton(new Button[] { this.btnCategoryUpdate }, false);
                 ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnEdit, this.btnClose, this.btnAddCategory, this.BtnCateDelete, this.btnClear, this.btnSave, btnDelete, btnDClear }, true);
                 ClsGeneral.SelectedButton(btnAdd);
                
                // DeptClear unchecks chkActive, so both Active boxes are set back to checked after
                // the clears.
                this.chkCategory.Checked = true;
                this.chkActive.Checked = true;
                dgvDept.DataSource = null;
                if(dt!=null)
                dt.Clear();
                ClsGeneral.EnabledButton(new Button[] { this.btnCategoryUpdate }, false);
                ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnEdit, this.btnClose, this.btnAddCategory }, true);
                ClsGeneral.SelectedButton(btnAdd);
                

            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "RdbAdd_CheckedChanged", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                txtDepartmentName.Focus();
                txtDepartmentName.Select();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Edit mode reloads the combo and swaps Save for Update. dt is emptied first so rows from
        /// add mode are not kept; the reload then fills it with the first department's categories.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                cmbDepartmentName.Enabled = true;
                dt.Clear();
                this.GetDeptCmb();
                btnUpdate.Visible = true;
                btnSave.Visible = false;
                this.btnAddCategory.Enabled = true;
                this.btnEdit.Enabled = true;
                ClsGeneral.EnabledButton(new Button[] { this.btnAdd, this.btnEdit}, true);
                ClsGeneral.SelectedButton(btnEdit);

            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POSDepartment", "RdbEdit_CheckedChanged", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.BringToFront();
                cmbDepartmentName.Focus();
                cmbDepartmentName.Select();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Keyboard focus on a button reuses the mouse-hover look, and losing focus reuses the
        /// mouse-leave restore. The designer wires these four handlers to most buttons on the form.
        /// </summary>
        private void btnAdd_Enter(object sender, EventArgs e)
        {
            this.btnAdd_MouseEnter(sender, e);
        }

        private void btnAdd_Leave(object sender, EventArgs e)
        {
            this.btnAdd_MouseLeave(sender, e);
        }

        private void btnAdd_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Restores the button's look for its current Enabled state, so a disabled button does not
        /// keep the hover highlight.
        /// </summary>
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Accepts only digits and control keys in the find box. Enter is a control character, so
        /// it passes the filter and triggers the search. When ClsGeneral.Search_SNo accepts the box
        /// against the grid's row count, the row whose SNo equals ClsGeneral.SearchSNo is copied
        /// into the category inputs. id is not changed.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            if (e.KeyChar == '\r')
            {
                if (dgvDept.Controls.Count > 0 && dgvDept.Visible)
                {
                    ClsGeneral.MaxRowCount = dgvDept.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo))
                    {
                        foreach (DataGridViewRow dr in dgvDept.Rows)
                        {
                            if (ClsGeneral.SearchSNo == dr.Cells["SNo"].Value.ToString())
                            {
                                this.txtCategoryName.Text = dr.Cells["CategoryName"].Value.ToString();
                                this.txtCategoryDesc.Text = dr.Cells["CategoryDescription"].Value.ToString();
                                bool tf = Convert.ToBoolean(dr.Cells["Active"].Value.ToString());
                                if (tf)
                                {
                                    this.chkCategory.Checked = true;
                                }
                                else
                                {
                                    this.chkCategory.Checked = false;
                                }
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

                }
            }
        }

        /// <summary>
        /// Needs a department name in the box. DeleteDepartment then uses deptid, not the name.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtDepartmentName.Text.Trim() != "")
            {
                DeleteDepartment();
            }
            else
            {
                Validation.v.MsgBox("Invaild Department");
                txtDepartmentName.Focus();
                txtDepartmentName.SelectAll();
            }
        }

        /// <summary>
        /// Deletes the department whose id is in deptid after a Yes/No confirmation, then reloads
        /// the combo and clears the fields. The global flag ends true only when a delete ran.
        /// </summary>
        private void DeleteDepartment()
        {
            this.Cursor = Cursors.WaitCursor;
            GlobalVariables.Isdeptadded = false;
            try
            {
                // deptid is the id picked in the combo; btnAdd_Click resets it. When it is "0" or
                // empty, nothing is deleted.
                if (!String.IsNullOrEmpty(deptid) && deptid != "0")
                {
                    if (Validation.v.MsgBoxWarningYesNo("Are you sure you want to delete this Department ?") == DialogResult.No)
                    {
                        return;
                    }
                    // The delete statement goes through DB.GetData, with apostrophes in the id
                    // doubled like the other queries on this form.
                    DB.GetData("delete from POS_Department where Department_ID ='" + deptid.Replace("'", "''") + "'");
                    
                    // Reloading the combo selects and loads its first remaining department, and
                    // DeptClear then empties the header fields.
                    GetDeptCmb();
                    DeptClear();
                    GlobalVariables.Isdeptadded = true;
                }
               }
            catch (Exception Ex)
            {
                Errorlog.WriteError("POS Dept", "DeleteCategory", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                txtDepartmentName.Focus();
                txtDepartmentName.SelectAll();
            }
        }

        /// <summary>
        /// Click handler of the category Clear button. It resets only the category inputs and
        /// leaves dt and id as they are.
        /// </summary>
        private void btnClear_Click_1(object sender, EventArgs e)
        {
            this.CategClear();
        }

        /// <summary>
        /// Handler of the hidden department Clear button. It empties both panels and also the rows
        /// of dt, which DeptClear alone keeps.
        /// </summary>
        private void btnDClear_Click(object sender, EventArgs e)
        {
            CategClear();
            DeptClear();
            dt.Clear();
            txtDepartmentName.Focus();
            txtDepartmentName.SelectAll();
        }

        private void btnDClear_MouseEnter(object sender, EventArgs e)
        {
             ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnDClear_MouseLeave(object sender, EventArgs e)
        {
             ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Click handler of the Cancel button in the header panel, which closes the form like
        /// Close.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
