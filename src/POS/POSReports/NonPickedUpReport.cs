/*
 * Lists prescriptions whose fill date falls in a chosen day range and whose dispense and Rx status
 * are in fixed code lists, optionally narrowed to one patient or one insurance plan, and prints
 * them. The Search button checks the dates, GetDynamicQuery builds a SQL WHERE clause,
 * HipaaRemark.GetNonPickedUpList fills dtList, and the grid is bound and sized. Both print buttons
 * copy dtList into a Crystal Reports document: one shows it in a viewer, the other sends it
 * straight to a printer. Keyboard movement follows the CtrlNames array set in Load, where Tab,
 * Shift+Tab and Return walk the list and skip hidden or disabled entries. The cmbSearch choice
 * decides which search box is shown and whether its Tag, the chosen record id, joins the filter.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms; 
using DrateFen.BLL;
using DrateFen.Utils;

namespace DrateFen.POS.POSReports
{
    public partial class NonPickedUpReport : Form
    {

        #region ConstructorAndDeclearation

        /// <summary>
        /// Access level returned by ClsGeneral.GetUserRights; CheckUserRights lets the form open
        /// only for "FullAccess" or "ReadOnly".
        /// </summary>
        public string Flag = "";
        HipaaRemark objHipaa;
        /// <summary>
        /// Scratch result of the latest Controls.Find lookup. Many methods overwrite it, so its
        /// contents only mean something right after the lookup that set them.
        /// </summary>
        Control[] Allctrls;
        /// <summary>
        /// Order used by Tab, Shift+Tab and Return. It is set in NonPickedUpReport_Load and stays
        /// null until then.
        /// </summary>
        string[] CtrlNames;
        private Control[] ctrlsearch;
        DrateFen.Controls.SearchCombo search1;
        /// <summary>
        /// Copies of the picker values taken when Search is clicked, used only for the From/To
        /// comparison.
        /// </summary>
        DateTime dtFrom, dtTo;
        /// <summary>
        /// Rows from the last search. Both print paths copy it into the report dataset, so a search
        /// must have filled it before printing.
        /// </summary>
        DataTable dtList;
        Esign.NonPickedUp ds;
        CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;        
        string dynamicquery = string.Empty;
        /// <summary>
        /// Comma-separated names of grid columns hidden by PrintReport1, read back by
        /// printDocument1_EndPrint to show them again.
        /// </summary>
        string AllVisibleColumns = "";
        /// <summary>
        /// Viewer form and report object are created once per form and reused by every print.
        /// </summary>
        Reportview objReportview = new Reportview();
        RptNonPickedUp objRpt = new RptNonPickedUp();
        /// <summary>
        /// Printer picked in the first DirectPrintReport dialog. While it is empty, the next direct
        /// print shows the dialog again.
        /// </summary>
        string PrinterName = "";
        public NonPickedUpReport()
        {
            try
            {

                // Tag carries the rights result as a boxed bool, which the cast on the next line
                // relies on.
                Tag = CheckUserRights(); //This is used to verify User Rights for this Form. If Not Returns False.
                if ((bool)Tag == false)
                {
                    // Without rights the form closes and InitializeComponent is skipped, so none
                    // of its controls are created.
                    Close();
                }
                else
                {
                    InitializeComponent();
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and shown, and construction goes no further.
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "Rx_Esign", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion

        #region FormControlsFunctions
        /// <summary>
        /// This funtion is to check User Rights For This Form.If Don't Have Rigths in DataBase then automatically reurns false.
        /// </summary>
        /// <returns>True or False</returns>
        private bool CheckUserRights()
        {
            try
            {
                // The rights code "51" is passed as given. Any answer other than the two accepted
                // levels, an empty string included, counts as no access.
                Flag = ClsGeneral.GetUserRights("51");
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
                // A failure during the lookup also denies access.
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "CheckUserRights", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Change The Colour and control changes when keypress event occures
        /// </summary>
        private void ChangeControlonEnter()
        {
            // Hooks each control named in CtrlNames into the custom key movement. Names starting
            // with "btn" or "tab" are left alone. Other controls get obj_KeyDown for Return and
            // lose TabStop, so their order comes from CtrlNames rather than the built-in tab
            // order. Text and combo boxes also get the focus colour handlers. For SearchCombo and
            // NumGARLADORCtrl the handler goes on the inner text box, because that is what
            // receives the keys. Types are matched by their full name string, so a subclass
            // matches none of the exact branches.
            try
            {
                string str;
                foreach (string CtrlName in CtrlNames)
                {
                    str = CtrlName;
                    Allctrls = this.Controls.Find(str, true);
                    // A name with no matching control makes Allctrls[0] throw. That stops the loop
                    // in the catch below, and later names stay unhooked.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else if (Allctrls.Length == 1)
                    {
                        // Plain text boxes also get uppercase input.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            Allctrls[0].Enter += new System.EventHandler(this.obj_KeyDown_Enter);
                            Allctrls[0].Leave += new System.EventHandler(this.obj_KeyDown_Leave);
                            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            Allctrls[0].Enter += new System.EventHandler(this.obj_KeyDown_Enter);
                            Allctrls[0].Leave += new System.EventHandler(this.obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            Allctrls[0].Enter += new System.EventHandler(this.obj_KeyDown_Enter);
                            Allctrls[0].Leave += new System.EventHandler(this.obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                        {
                            ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                            ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                        }
                        else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                        {
                            ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            // Date pickers get the Return handler but no colour change.
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString().Contains("DateTimePicker"))
                        {
                            ((DateTimePicker)Allctrls[0]).KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_KeyDown);
                            ((DateTimePicker)Allctrls[0]).TabStop = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// This function is to change control color
        /// </summary>
        /// <param name="sender">The Current Control</param>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // The sender is looked up again by name, so the control coloured is the first one on
            // the form with that name.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        /// <summary>
        /// This function is to change control color
        /// </summary>
        /// <param name="sender">The Current Control</param>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            // Puts back the normal colour when focus leaves.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// This function is to set focus on the control accordingly to the control 
        /// </summary>
        /// <param name="str">The current Control to be in focus</param>
        private void SetFocus(string str)
        {
            // Despite its name, this does not focus the named control. It fakes a Return press on
            // it, so obj_KeyDown and GetFocusOnNextControl move focus to the next usable control
            // after it. For the composite controls the fake press comes from the inner text box,
            // so obj_KeyDown can find the outer name through its parent.
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    obj_KeyDown(((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1, new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                {
                    obj_KeyDown(((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1, new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString().Contains("System.Windows.Forms.DateTimePicker"))
                {
                    obj_KeyDown(((DateTimePicker)Allctrls[0]), new System.Windows.Forms.KeyEventArgs(Keys.Return));
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// This function is to set right and left key for navigation
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Takes over Tab and Shift+Tab while the active control is in CtrlNames, and returns
            // true so default tab handling never runs. Page Up and Page Down scroll the grid by
            // one row and then still fall through to base processing.
            int index = 0;
            int findfocus = 0;
            // 0x100 and 0x104 are the Win32 WM_KEYDOWN and WM_SYSKEYDOWN messages, so only presses
            // are handled, not releases.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                string str;
                // Keys flags print as "Tab, Shift" for Shift+Tab, so the combination is matched by
                // its string form.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    index = 0;
                    foreach (string CtrlName in CtrlNames)
                    {
                        str = CtrlName;
                        if (str.Equals(this.ActiveControl.Name))
                        {
                            // Shift+Tab fakes Return on the entry just before the target, and that
                            // lands on the target. Example: on btnGetList (index 5) with Plan
                            // chosen, entry 4, txtSearch1, is usable, so 3 comes back.
                            // SetFocus(txtSearch2) fakes Return there and focus moves on to
                            // txtSearch1.
                            findfocus = findPreviouscontrolIndex(index);
                            // -1 comes back only when the target is entry 0, which has nothing
                            // before it, so it is focused directly.
                            if (findfocus == -1)
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (findfocus <= -1)
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            else
                            {
                                SetFocus(CtrlNames[findfocus]);

                            }
                            return true;
                        }
                        index++;
                    }
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    index = 0;
                    foreach (string CtrlName in CtrlNames)
                    {
                        str = CtrlName;
                        if (str.Equals(this.ActiveControl.Name))
                        {
                            // On the last name, index - (Length - 1) is 0, so Tab wraps to the
                            // first. With the nine names from Load, index 8 goes back to dtpFrom.
                            if (index == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(str, true)[0], this.Controls.Find(CtrlNames[index - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                // SetFocus fakes Return on the current control, so focus moves to
                                // the next usable control after it.
                                SetFocus(CtrlNames[index]);
                                return true;
                            }
                        }
                        index++;
                    }
                }
                else if (keyData.ToString().Trim() == "PageUp")
                {
                    // Moves the first shown row up by one and stops at row 0. The last two
                    // branches do the same step.
                    if (dgvSearch.Rows.Count > 0)
                    {
                        if (dgvSearch.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else if (dgvSearch.FirstDisplayedScrollingRowIndex >= dgvSearch.Rows.Count - 1)
                            dgvSearch.FirstDisplayedScrollingRowIndex = dgvSearch.FirstDisplayedScrollingRowIndex - 1;
                        else
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = dgvSearch.FirstDisplayedScrollingRowIndex - 1;
                        }
                    }
                }
                else if (keyData.ToString().Trim() == "Next")
                {
                    // The key named Next is Page Down. It moves the first shown row down one,
                    // capped at the last row. With 10 rows, a first shown row of 9 stays 9.
                    if (dgvSearch.Rows.Count > 0)
                    {
                        if (dgvSearch.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = Math.Min(dgvSearch.FirstDisplayedScrollingRowIndex + 1, dgvSearch.Rows.Count - 1);
                        }
                        else if (dgvSearch.FirstDisplayedScrollingRowIndex >= dgvSearch.Rows.Count - 1)
                            dgvSearch.FirstDisplayedScrollingRowIndex = dgvSearch.Rows.Count - 1;
                        else
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = dgvSearch.FirstDisplayedScrollingRowIndex + 1;
                        }
                    }
                }
            }
            // Everything not returned above, the Page keys included, goes on to normal key
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// This function is to calculate which control has current focus to set the next focus i.e next control
        /// </summary>
        /// <param name="currentIndex">Count of the current control</param>
        /// <returns>next index</returns>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            // Returns one less than the index of the nearest visible, enabled entry before
            // currentIndex. SetFocus uses that number as the entry whose "next" is the target.
            // Unusable entries are skipped by recursion. A TabPage entry steps its TabControl back
            // one tab and is skipped as well. Reaching index 0 gives -2, the wrap signal for
            // ProcessCmdKey. Example: currentIndex 5 with entry 4 usable returns 3.
            if (currentIndex == 0)
                return currentIndex - 2;
            else
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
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
        /// <summary>
        /// This Function is to set The value of the text to Uppercase
        /// </summary>
        /// <param name="sender">Current control</param>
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
                    ((DrateFen.Controls.SearchCombo)sender).TextBox1.Text = ((DrateFen.Controls.SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((DrateFen.Controls.SearchCombo)sender).TextBox1.Select(((DrateFen.Controls.SearchCombo)sender).TextBox1.Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                {
                    ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text = ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                    ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Select(((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);

                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// This function is to Switch to next control
        /// </summary>
        /// <param name="CurrentCtrl">Current ctrl name as a sting</param>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            // Moves focus from CurrentCtrl to the next visible, enabled entry in CtrlNames. A
            // skipped entry becomes the new CurrentCtrl, and the foreach then matches it and looks
            // one further, so hidden entries are stepped over one at a time. Example: Return on
            // cmbSearch with "All" chosen skips txtSearch2 (shown but disabled) and txtSearch1
            // (hidden), and focuses btnGetList.
            try
            {
                int index = 0, findfocus = 0;
                string CurrentCtrlName;
                foreach (string CtrlName in CtrlNames)
                {
                    CurrentCtrlName = CtrlName;
                    if (CurrentCtrlName == CurrentCtrl)
                    {
                        findfocus = index + 1;
                        if (CtrlNames.Length <= findfocus)
                        {
                            // The last name has no next entry, so focus stays where it is.
                            return;
                        }
                        Allctrls = this.Controls.Find(CtrlNames[findfocus], true);
                        // This is a case-sensitive substring test, so any name containing "tab" is
                        // treated as a TabPage and selected, then stepped over like a hidden
                        // entry.
                        if (Allctrls[0].Name.Contains("tab"))
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedTab = (TabPage)Allctrls[0];
                            CurrentCtrl = this.Controls.Find(CtrlNames[findfocus], true)[0].Name;
                            index++;
                            continue;
                        }
                        else
                        {
                            do
                            {
                                findfocus++;
                                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                {
                                    if (Allctrls.Length == 1)
                                    {
                                        // ClsGeneral.setctrlfocus gets both the control being left
                                        // and the one to focus.
                                        ClsGeneral.setctrlfocus(this.Controls.Find(CurrentCtrlName, true)[0], Allctrls[0]);

                                        return;
                                    }
                                }
                                else
                                {
                                    // Making the skipped control current lets the next foreach
                                    // pass match it and check the entry after it.
                                    CurrentCtrl = Allctrls[0].Name;
                                    break;
                                }
                            } while (true);
                        }
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// This Function is the set focus on control
        /// </summary>
        /// <param name="ctrl"></param>
        private void setctrlfocus(Control ctrl)
        {
            // Composite controls are focused through their inner text box. Shift+Tab uses this
            // when it reaches the first entry or wraps to the last.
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
            else if (ctrl.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
            {
                ((DrateFen.Controls.NumGARLADORCtrl)ctrl).textBox1.Focus();
                ((DrateFen.Controls.NumGARLADORCtrl)ctrl).textBox1.Select();
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }
        }
        /// <summary>
        /// This Funtion is to catch the keydownevnet to focus next control
        /// </summary>
        private void obj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return moves focus; other keys go on unchanged.
                if (e.KeyCode == Keys.Return)
                {
                    // Return inside a NumGARLADORCtrl or SearchCombo comes from its inner text box.
                    // CtrlNames lists the outer control, so the parent's name is used.
                    if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    else if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                    {
                        // While the search control's result grid (SetCtr) is showing, Return is
                        // left to the search control and focus stays put.
                        if (!((DrateFen.Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible)
                        {
                            GetFocusOnNextControl(((Control)sender).Parent.Name);
                        }
                    }
                    else
                        GetFocusOnNextControl(((Control)sender).Name);
                }

            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Builds the WHERE clause passed to GetNonPickedUpList. The status lists are fixed, and
        /// "All" adds no patient or plan condition. A patient or plan condition is added only for
        /// the matching cmbSearch index, and only when that box has text and a Tag other than "0"
        /// or empty.
        /// </summary>
        private string GetDynamicQuery()
        {
            try
            {
                dynamicquery = "";
                // Both Fill_Date and the picker dates are cut to whole days with SQL Server style
                // 101 (mm/dd/yyyy). Both end days are therefore included, whatever the time of day
                // on the row or picker.
                dynamicquery = " Where convert(datetime,convert(varchar(15),Fill_Date,101)) >=convert(datetime,convert(varchar(15),'" + dtpFrom.Value.ToString("MM/dd/yyyy") + "',101)) and convert(datetime,convert(varchar(15),Fill_Date,101)) <= convert(datetime,convert(varchar(15),'" + dtpTo.Value.ToString("MM/dd/yyyy").Trim() + "',101)) and dispense_status in (2,4,5,9) and rxstatus in (1,3,5,8,9,10)";

                if (cmbSearch.SelectedIndex == 1)
                {
                    if (Convert.ToString(txtSearch2.Tag) != "0" && Convert.ToString(txtSearch2.Tag) != "" && txtSearch2.TextBox1.Text != "")
                    {
                        // Tag holds the chosen record's id, and its single quotes are doubled so
                        // the id cannot end the SQL string literal early.
                        dynamicquery = dynamicquery + " and PatientID = '" + txtSearch2.Tag.ToString().Replace("'", "''") + "' ";
                    }
                }
                if (cmbSearch.SelectedIndex == 2)
                {
                    if (Convert.ToString(txtSearch1.Tag) != "0" && Convert.ToString(txtSearch1.Tag) != "" && txtSearch1.TextBox1.Text != "")
                    {
                        dynamicquery = dynamicquery + " and PlanId = '" + txtSearch1.Tag.ToString().Replace("'", "''") + "'";
                    }
                }
                return dynamicquery;
            }
            catch
            {
                // Any failure gives an empty string, so no WHERE text at all reaches
                // GetNonPickedUpList.
                return "";
            }
        }

        /// <summary>
        /// Same date check and load as btnGetList_Click, but focus is left where it is.
        /// </summary>
        private void btnGetList_Click_1(object sender, EventArgs e)
        {
            try
            {
                dtFrom = dtpFrom.Value;
                dtTo = dtpTo.Value;
                // DateTime.Compare is positive only when From is later than To, so equal values
                // pass. The pickers also hold a time of day, so a From later on the same day is
                // rejected.
                if (DateTime.Compare(dtFrom, dtTo) > 0)
                {
                    Validation.v.MsgBox("From Date should be less than To Date");
                    return;
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    getdata();
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnGetList_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Uses a new HipaaRemark for every search. An empty result shows a message and clears and
        /// hides the grid, so the print buttons then find no rows.
        /// </summary>
        private void getdata()
        {
            try
            {
                objHipaa = new HipaaRemark();
                dtList = new DataTable();
                dtList = objHipaa.GetNonPickedUpList(GetDynamicQuery());
                if (dtList.Rows.Count > 0)
                {
                    dgvSearch.Visible = true;
                    dgvSearch.DataSource = dtList;
                    // Widths are set after binding because the columns are generated from dtList.
                    SetGridWidth();
                }
                else
                {
                    Validation.v.MsgBox("Record not found..");
                    dgvSearch.DataSource = null;
                    dgvSearch.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "getdata", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// The column names here must match those GetNonPickedUpList returns. A missing name gives
        /// a null column, and its exception lands in getdata's catch after the grid is already
        /// bound.
        /// </summary>
        private void SetGridWidth()
        {
            ClsGeneral.DgvSetting(dgvSearch, false, "Total,Qty", "SNo,RxS,DisS");
            dgvSearch.ReadOnly = false;

            dgvSearch.Columns["SNo"].Width = 30;
            dgvSearch.Columns["Rx#"].Width = 60;
            dgvSearch.Columns["FillDate"].Width = 60;
            dgvSearch.Columns["PatientName"].Width = 180;
            dgvSearch.Columns["DrugName"].Width = 200;
            dgvSearch.Columns["Qty"].Width = 60;
            dgvSearch.Columns["PlanName"].Width = 60;
            // Only the header text changes; lookups still use the name PlanName.
            dgvSearch.Columns["PlanName"].HeaderText = "Plan";
            dgvSearch.Columns["Total"].Width = 60;
            dgvSearch.Columns["RxS"].Width = 40;
            dgvSearch.Columns["DisS"].Width = 40;
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Prints the grid itself through printDocument1 in a preview dialog, showing only the
        /// columns named in visiblecolumns. Each visible column whose name is not a substring of
        /// visiblecolumns is hidden and added to AllVisibleColumns. printDocument1_EndPrint then
        /// shows those columns again. Example: with "SNo,Rx#,DrugName", PatientName is hidden and
        /// AllVisibleColumns starts "PatientName,". The match is by substring, so a column named
        /// "Rx" would count as listed through "Rx#".
        /// </summary>
        private void PrintReport1(string visiblecolumns){
            try
            {
                
                AllVisibleColumns = "";
                foreach (DataGridViewColumn dgvc in dgvSearch.Columns)
                {
                    if (dgvSearch.Columns[dgvc.Name].Visible == true)
                    {
                        if (!visiblecolumns.Contains(dgvc.Name))
                        {
                            dgvSearch.Columns[dgvc.Name].Visible = false;
                            AllVisibleColumns = AllVisibleColumns + dgvc.Name + ",";
                        }
                    }
                }

                // ClsGeneral.DgvPrinting prepares the grid printer that printDocument1_PrintPage
                // draws from, so it must run before the preview opens.
                ClsGeneral.DgvPrinting(dgvSearch, printDocument1, "Non Picked Up Report",  "", "");

                ClsGeneral.BackGroundPopup(new PrintPreviewDialog()
                {
                    Document = printDocument1,
                    Width = 850,
                    Height = 600,
                    PrintPreviewControl = { Zoom = 1 } 
                });
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnPrint", ex.Message, ex);
            }

        }

        private void NonPickedUpReport_Load(object sender, EventArgs e)
        {
            try
            {
                // This order is the Tab and Return order. It must be set before
                // ChangeControlonEnter, which hooks each name, and before any key reaches
                // ProcessCmdKey.
                CtrlNames = new string[] { "dtpFrom", "dtpTo", "cmbSearch", "txtSearch2", "txtSearch1",    
                                                 "btnGetList","btnPrint","btnPrint1","btnCancel"};                

                ChangeControlonEnter();
                dgvSearch.Visible = false;
                this.Icon = DrateFen.Properties.Resources.Pos;
                // The default range runs from one month back to now, by server time.
                dtpFrom.Value = ClsDate.ServerDateTime().AddMonths(-1);
                dtpTo.Value = ClsDate.ServerDateTime();

                // The plan box searches with the global insurance plan query across PlanCode,
                // Plan_Bin and processor_control.
                txtSearch1.Query = GlobalData.GlobalVariables.InsurancePlanQuery;
                txtSearch1.SearchingMember = "PlanCode,Plan_Bin,processor_control";
                txtSearch2.CtrlType = "patient";
                txtSearch1.TextBox1.Width = txtSearch1.Width;//setting width of the textboxOlnay
                txtSearch2.TextBox1.Width = txtSearch2.Width;//setting width of the textboxOlnay

                // Setting SelectedIndex to 0 from no selection raises
                // cmbSearch_SelectedIndexChanged, which applies the "All" state that the following
                // lines also set directly.
                cmbSearch.SelectedIndex = 0;
                lblName.Text = "Patient";
                txtSearch2.Visible = true;
                txtSearch2.Enabled = false;
                txtSearch1.Visible = false;
                txtSearch1.Tag = 0;
                txtSearch1.TextBox1.Text = "";
                txtSearch2.Tag = 0;
                txtSearch2.TextBox1.Text = "";
                this.Location = new Point(125, 75);
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "Rx_Esign_Load", ex.Message, ex);

                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Focus ends on the Search button even when loading failed.
                btnGetList.Focus();
                btnGetList.Select();
            }
        }

        private void txtSearch2_Enter(object sender, EventArgs e)
        {
            try
            {
                // The hidden DgvsearchGrid is one results list shared by both search boxes. On
                // entry it is taken from both and given to the box being entered, then raised
                // above the main grid.
                txtSearch1.SetCtr = null;
                txtSearch2.SetCtr = null;
                ((DrateFen.Controls.SearchCombo)sender).SetCtr = DgvsearchGrid;
                DgvsearchGrid.BringToFront();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "txtSearch2_Enter", ex.Message, ex);
            }
        }
        private void txtSearch1_Enter(object sender, EventArgs e)
        {
            try
            {
                // Mirrors txtSearch2_Enter, so whichever search box is entered owns the shared
                // results grid.
                txtSearch1.SetCtr = null;
                txtSearch2.SetCtr = null;
                ((DrateFen.Controls.SearchCombo)sender).SetCtr = DgvsearchGrid;
                DgvsearchGrid.BringToFront();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "txtSearch1_Enter", ex.Message, ex);
            }
        }

        private void btnGetList_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dtFrom = dtpFrom.Value;
                dtTo = dtpTo.Value;
                // Because finally runs after this early return, focus ends on the patient box even
                // after dtpFrom is focused here.
                if (DateTime.Compare(dtFrom, dtTo) > 0)
                {
                    Validation.v.MsgBox("From Date should be less than To Date");
                    dtpFrom.Focus();
                    dtpFrom.Select();
                    return;
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    getdata();
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnGetList_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                txtSearch2.TextBox1.Focus();
                txtSearch2.TextBox1.Select();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // PrintReport copies dtList, which matches the grid only after a search that
                // returned rows, so the row count is checked first.
                if (dgvSearch.Rows.Count > 0)
                {
                    PrintReport();
                }
                else
                {
                    Validation.v.MsgBox("No Record Found");
                    txtSearch2.TextBox1.Focus();
                    txtSearch2.TextBox1.Select();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnPrint_Click", ex.Message, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
                txtSearch2.TextBox1.Focus();
                txtSearch2.TextBox1.Select();
            }
        }

        private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Shows again each hidden column whose name appears in AllVisibleColumns, using the
            // same substring match that hid it.
            foreach (DataGridViewColumn dgvc in dgvSearch.Columns)
            {
                if (dgvSearch.Columns[dgvc.Name].Visible == false)
                {
                    if (AllVisibleColumns.Contains(dgvc.Name))
                    {
                        dgvSearch.Columns[dgvc.Name].Visible = true;
                    }
                }
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // Each call draws one page through ClsGeneral.MyDataGridViewPrinter. Setting
                // HasMorePages makes the print system call again for the next page.
                bool morePages = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (morePages) e.HasMorePages = true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "printDocument1_PrintPage", ex.Message, ex);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnGetList_Enter(object sender, EventArgs e)
        {
            // Keyboard focus reuses the hover highlight, so a button looks the same whether
            // reached by Tab or by the mouse.
            btnGetList_MouseEnter(sender, e);
        }

        private void btnGetList_Leave(object sender, EventArgs e)
        {
            btnGetList_MouseLeave(sender, e);
        }
        void btnGetList_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }
        void btnGetList_MouseLeave(object sender, EventArgs e)
        {
            // Leaving puts back the button's look through ClsGeneral.EnabledButton, using its
            // current Enabled state.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }
        /// <summary>
        /// Clears the typed dataset's Rxv_NonPickedUp table and merges a copy of dtList into it, so
        /// the report binds to the rows the grid shows. It then loads a ReportDocument from
        /// RptNonPickedUp's file, binds it, fills three parameters and shows it in objReportview.
        /// The parameter names must match those defined in that report file.
        /// </summary>
        private void PrintReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ds = new Esign.NonPickedUp();
                // DataTable.Copy copies structure and rows, so later changes to dtList or the grid
                // do not reach this report. Merge matches columns by name.
                DataTable dt = dtList.Copy();
                ds.Tables["Rxv_NonPickedUp"].Rows.Clear();
                ds.Tables["Rxv_NonPickedUp"].Merge(dt);
                crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                objRpt.SetDataSource(ds);
                objReportview.Rpt.ReportSource = objRpt;
                crReportDocument.Load(objRpt.FileName);
                crReportDocument.SetDataSource(ds);
                // The date text is read from the pickers when printing, so it shows their current
                // values even if they changed after the last search.
                crReportDocument.SetParameterValue("DateRange", "Report Date : " + dtpFrom.Value.ToString("MM/dd/yyyy") + " to " + dtpTo.Value.ToString("MM/dd/yyyy"));
                crReportDocument.SetParameterValue("PharmacyName", GlobalData.GlobalVariables.PharmacyName);
                crReportDocument.SetParameterValue("PharmacyInfo", POSGlobal.PharmacyInfo);
                // The viewer ends up showing crReportDocument, replacing the objRpt source set
                // above.
                objReportview.Rpt.ReportSource = crReportDocument;
                objReportview.Rpt.Show();
                ClsGeneral.BackGroundPopup(objReportview);
            }
            catch (Exception ex)
            {
                // Errors here are shown but not logged.
                Validation.v.MsgBox(ex.Message);
            }
        }
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Uses the same row check as the preview button before printing directly.
                if (dgvSearch.Rows.Count > 0)
                {
                    DirectPrintReport();
                }
                else
                {
                    Validation.v.MsgBox("No Record Found");
                    txtSearch2.TextBox1.Focus();
                    txtSearch2.TextBox1.Select();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnPrint1_Click", ex.Message, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
                txtSearch2.TextBox1.Focus();
                txtSearch2.TextBox1.Select();
            }
        }
        /// <summary>
        /// Builds the same report as PrintReport and sends it straight to a printer. The first
        /// time, printDialog1 opens over printDocument1 and the chosen printer is kept in
        /// PrinterName. Later calls skip the dialog and reuse that printer, with the copies and
        /// page range still held in printDocument1's settings. Cancelling the dialog prints nothing
        /// and leaves PrinterName empty.
        /// </summary>
        private void DirectPrintReport()
        {
        try
        {
                Cursor.Current = Cursors.WaitCursor;
                ds = new Esign.NonPickedUp();
                DataTable dt = dtList.Copy();
                ds.Tables["Rxv_NonPickedUp"].Rows.Clear();
                ds.Tables["Rxv_NonPickedUp"].Merge(dt);
                crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                objRpt.SetDataSource(ds);
                objReportview.Rpt.ReportSource = objRpt;
                crReportDocument.Load(objRpt.FileName);
                crReportDocument.SetDataSource(ds);
                crReportDocument.SetParameterValue("DateRange", "Report Date : " + dtpFrom.Value.ToString("MM/dd/yyyy") + " to " + dtpTo.Value.ToString("MM/dd/yyyy"));
                crReportDocument.SetParameterValue("PharmacyName", GlobalData.GlobalVariables.PharmacyName);
                crReportDocument.SetParameterValue("PharmacyInfo", POSGlobal.PharmacyInfo);
                objReportview.Rpt.ReportSource = crReportDocument;
                System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
                if (PrinterName == "")
                {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    int copies = printDocument1.PrinterSettings.Copies;
                    int fromPage = printDocument1.PrinterSettings.FromPage;
                    int toPage = printDocument1.PrinterSettings.ToPage;
                    PrinterName = printDocument1.PrinterSettings.PrinterName;
                    try
                    {
                        crReportDocument.PrintOptions.PrinterName = PrinterName;
                        // PrintToPrinter takes the copy count, the collate flag (false here) and
                        // the first and last page.
                        crReportDocument.PrintToPrinter(copies, false, fromPage, toPage);
                    }
                    catch (Exception ex)
                    {
                        // A failed first print is reported and forgets the printer, so the
                        // dialog comes back next time.
                        PrinterName = "";
                        Validation.v.MsgBox(ex.Message);
                    }
                }
                }
                else
                {
                    // No dialog this time; the settings are whatever the last dialog left in
                    // printDocument1.
                    printDialog1.Document = printDocument1;
                    int copies = printDocument1.PrinterSettings.Copies;
                    int fromPage = printDocument1.PrinterSettings.FromPage;
                    int toPage = printDocument1.PrinterSettings.ToPage;
                    crReportDocument.PrintOptions.PrinterName = PrinterName;
                    // A failure here goes to the outer catch, and PrinterName is kept, unlike on
                    // the first print.
                    crReportDocument.PrintToPrinter(copies, false, fromPage, toPage);
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 0 is "All", 1 is "Patient" and 2 is "Plan", matching the item order in cmbSearch.
        /// Each branch clears both boxes and sets both Tags to 0, so GetDynamicQuery adds no
        /// condition until a new record is picked. The two boxes sit at nearly the same spot, so
        /// only one is made visible at a time.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSearch.SelectedIndex == 0)
            {
                lblName.Text = "Patient";
                txtSearch2.Visible = true;
                // In "All" the patient box stays shown but disabled, and focus jumps to the Search
                // button.
                txtSearch2.Enabled = false;
                txtSearch1.Visible = false;
                txtSearch1.Tag = 0;
                txtSearch1.TextBox1.Text = "";
                txtSearch2.Tag = 0;
                txtSearch2.TextBox1.Text = "";
                btnGetList.Focus();
                btnGetList.Select();
            }
            if (cmbSearch.SelectedIndex == 1)
            {
                lblName.Text = "Patient";
                txtSearch2.Visible = true;
                txtSearch2.Enabled = true;
                txtSearch1.Visible = false;
                txtSearch1.Tag = 0;
                txtSearch1.TextBox1.Text = "";
                txtSearch2.Tag = 0;
                txtSearch2.TextBox1.Text = "";
                txtSearch2.Focus();
                txtSearch2.TextBox1.SelectAll();
            }
            if (cmbSearch.SelectedIndex == 2)
            {
                // In Plan mode the label reads "Plan" and the plan box takes the patient box's
                // place.
                lblName.Text = "Plan";
                txtSearch1.Visible = true;
                txtSearch2.Visible = false;
                txtSearch1.Tag = 0;
                txtSearch1.TextBox1.Text = "";
                txtSearch2.Tag = 0;
                txtSearch2.TextBox1.Text = "";
                txtSearch1.Focus();
                txtSearch1.TextBox1.SelectAll();
            }
        }

    }
}
