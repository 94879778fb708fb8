/*
 * Shows a modal check that the ADMIN password is known: the username is fixed and read-only, only
 * the password is typed, and `resp` turns true only when the database finds a matching active row.
 * Keyboard navigation runs from the ordered `CtrlNames` list instead of the designer tab order.
 * `GetFocus` fills that list on Load and hooks KeyDown/Enter/Leave handlers. Enter moves focus to
 * the next listed control through `GetFocusOnNextControl`. `ProcessCmdKey` turns Tab and Shift+Tab
 * into the same walk, often by faking an Enter press on a neighbouring control. The `Allctrls`
 * scratch array is shared by nearly every helper.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DrateFen.POS
{
    public partial class VerifyCredential : Form
    {
      
        #region Declaration
        /// <summary>
        /// Stays false unless the login query returns a row, so after Cancel or Escape it still
        /// reads false.
        /// </summary>
        public bool resp = false;
        /// <summary>
        /// Scratch result of the latest `Controls.Find`; each helper overwrites it, so a value read
        /// before calling another helper may no longer hold the same control.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Ordered control names that set Enter and Tab navigation; null until `GetFocus` runs
        /// during Load.
        /// </summary>
        private string[] CtrlNames;
        /// <summary>
        /// Reset to "0" at the start of each login attempt; no shown code assigns any other value.
        /// </summary>
        public string UserType="0";
        #endregion

        #region Constructor
        public VerifyCredential()
        {
            try
            {
                // `Tag` is set before `InitializeComponent`, so it already holds true while
                // designer code runs.
                this.Tag = true;
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("VerifyCredential", "VerifyCredential", ex.Message, ex);
            }
        }
        #endregion

        private void VerifyCredential_Load(object sender, EventArgs e)
        {
            try
            {
                // The user id is fixed to ADMIN and locked, so the query in `btnLogin_Click`
                // always checks this one account.
                txtUsername.Text = "ADMIN"; txtUsername.ReadOnly = true;
                txtPassword.Focus(); txtPassword.SelectAll();
                // Must run only once per form instance, because `ChangeControlonEnter` adds
                // handlers with `+=` and a second call would subscribe each one twice.
                GetFocus();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("VerifyCredential", "VerifyCredential_Load", ex.Message, ex);
            }
        }
        /// <summary>
        /// Wires navigation for each name in `CtrlNames`, skipping names that start with "btn" or
        /// "tab". Names with more than one match are also skipped. TabStop is turned off so focus
        /// order comes from the list and not from the designer TabIndex.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string CtrlName in CtrlNames)
                {
                    Allctrls = this.Controls.Find(CtrlName, true);
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    { }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else
                    {
                        // Only a name with exactly one match anywhere in the control tree gets
                        // handlers.
                        if (Allctrls.Length == 1)
                        {
                            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                Allctrls[0].TabStop = false;
                                // Enter in any wired control calls `obj_KeyDown`, which advances
                                // focus along `CtrlNames`.
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                (Allctrls[0] as TextBox).CharacterCasing = CharacterCasing.Upper;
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
                                // DateTimePicker and CheckBox get the Enter-to-advance handler but
                                // no Enter/Leave colour handlers.
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].TabStop = false;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                            {
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].TabStop = false;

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
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks the sender up again by name and passes it to
        /// `ClsGeneral.setctrlbackcoloronCurrentControl`; the Leave handler below does the same
        /// with `setctrlbackcoloronControl`.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find((sender as Control).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find((sender as Control).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Moves focus to the control after `str` by faking an Enter key press on `str` itself, so
        /// `obj_KeyDown` advances from it. Button, tab-prefixed and standard input controls take
        /// this path. The listed GARLADOR types return without moving focus.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    // For a button this calls `obj_KeyDown` directly, so the fake Enter does not
                    // click it; it only moves focus on.
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                    return;
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADOR.ACTB")
                {
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                {
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                {
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADOR.Date")
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Handles only key-down messages (WM_KEYDOWN 0x0100 and WM_SYSKEYDOWN 0x0104). If the
        /// active control is not in `CtrlNames`, the key falls through to the default handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int cntr = 0;
            int previouscontrolIndex = 0;
            if ((msg.Msg == 0x0100) || (msg.Msg == 0x0104))
            {
                // Compares the flags enum's text, so only plain Shift+Tab matches; Ctrl+Shift+Tab
                // renders differently and is left to the default handling.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    cntr = 0;
                    foreach (string CtrlName in CtrlNames)
                    {
                        if (CtrlName.Equals(this.ActiveControl.Name))
                        {
                            // Result -2 means the first entry was reached (wrap to the last
                            // entry), -1 means focus entry 0 directly, and any other value names
                            // the control two before the target. `SetFocus` then fakes Enter on
                            // that control to land one further on. Example: from btnCancel (index
                            // 2) the result is 0, and Enter on txtPassword moves focus to
                            // btnLogin.
                            previouscontrolIndex = findPreviouscontrolIndex(cntr);
                            if (previouscontrolIndex == -1)
                                setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            else if (previouscontrolIndex > -2)
                                SetFocus(CtrlNames[previouscontrolIndex]);
                            else
                                setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            return true;
                        }
                        cntr++;
                    }
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    cntr = 0;
                    foreach (string CtrlName in CtrlNames)
                    {
                        if (CtrlName.Equals(this.ActiveControl.Name))
                        {
                            // On the last entry, `cntr - (Length - 1)` is 0, so Tab wraps to the
                            // first name; from btnCancel it returns to txtPassword.
                            if (cntr == CtrlNames.Length - 1)
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[cntr - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                // Fakes Enter on the current control, so `GetFocusOnNextControl`
                                // moves focus to the next name; from txtPassword this reaches
                                // btnLogin.
                                SetFocus(CtrlNames[cntr]);
                                return true;
                            }
                        }
                        cntr++;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks backwards from `currentIndex`, skipping entries whose control is neither visible
        /// nor enabled. When it passes a TabPage, it also moves its TabControl back one page if one
        /// is open before it. Example: from index 1 with txtPassword visible it returns -1; from
        /// index 0 it returns -2 at once.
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
                if (Allctrls[0].Visible || Allctrls[0].Enabled)
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {

                        if (((Allctrls[0] as TabPage).Parent as TabControl).SelectedIndex > 0)
                        {
                            ((Allctrls[0] as TabPage).Parent as TabControl).SelectedIndex = ((Allctrls[0] as TabPage).Parent as TabControl).SelectedIndex - 1;
                        }
                        return findPreviouscontrolIndex(currentIndex - 1);
                    }
                    else
                    {
                        // Returns two below the current index instead of one, because the caller
                        // fakes Enter on that control and Enter advances one step.
                        return (currentIndex - 2);
                    }
                }
                else
                {
                    return findPreviouscontrolIndex(currentIndex - 1);
                }

            }
        }
        /// <summary>
        /// Upper-cases the whole text and then puts the caret at the end, since replacing `Text`
        /// would otherwise move it to the start. The GARLADOR control types are left unchanged.
        /// </summary>
        private void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    (sender as TextBox).Text = (sender as TextBox).Text.ToUpper();
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    (sender as MaskedTextBox).Text = (sender as MaskedTextBox).Text.ToUpper();
                    (sender as MaskedTextBox).Select((sender as MaskedTextBox).Text.Length, 0);

                }
                else if (sender.GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                {

                }
                else if (sender.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                {

                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Finds `CurrentCtrl` in `CtrlNames` and focuses the next entry whose control is visible
        /// or enabled. If that entry is neither, `CurrentCtrl` takes its name. Because that entry
        /// comes later in the list, the same loop reaches it and tries the entry after it. Example:
        /// Enter on txtPassword gives cntr 1 and focuses btnLogin.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int currentControlindex = 0;
                int cntr = 0;
                foreach (string CtrlName in CtrlNames)
                {
                    if (CtrlName == CurrentCtrl)
                    {
                        cntr = currentControlindex + 1;
                        // On the last name there is nothing after it, so focus stays where it is.
                        if (!(CtrlNames.Length > cntr))
                            return;
                        Allctrls = this.Controls.Find(CtrlNames[cntr], true);
                        // Any next control whose name contains "tb" is skipped by moving on to the
                        // next name in the loop.
                        if (Allctrls[0].Name.Contains("tb"))
                            continue;
                        while (true)
                        {
                            cntr++;
                            if ((Allctrls[0].Visible || Allctrls[0].Enabled))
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
                    currentControlindex++;
                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Focuses and selects the control. The two GARLADOR types get no focus call at all, so
        /// targeting them leaves focus unchanged.
        /// </summary>
        private void setctrlfocus(Control ctrl)
        {
            if (ctrl.GetType().ToString() == "System.Windows.Forms.TextBox")
            {
                (ctrl as TextBox).Focus();
                (ctrl as TextBox).Select();
            }
            else if (ctrl.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
            {
                (ctrl as MaskedTextBox).Focus();
                (ctrl as MaskedTextBox).Select();
            }
            else if (ctrl.GetType().ToString() == "GARLADOR.Controls.SearchCombo")
            {
            }
            else if (ctrl.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
            {
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }

        }
        /// <summary>
        /// Only Enter advances focus. For an inner control of NumGARLADORCtrl, the parent's name is
        /// used because that is the name held in `CtrlNames`. Inside a SearchCombo, Enter does
        /// nothing here.
        /// </summary>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((sender as Control).Parent.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                    {
                        GetFocusOnNextControl((sender as Control).Parent.Name);
                    }
                    else if ((sender as Control).Parent.GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                    {
                    }
                    else
                    {
                        GetFocusOnNextControl((sender as Control).Name);
                    }
                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("ProcessRx", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// The order of these three names is the navigation order for Enter, Tab and Shift+Tab.
        /// </summary>
        private void GetFocus()
        {
            try
            {
                this.CtrlNames = new string[] { "txtPassword", "btnLogin", "btnCancel" };
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("GARLADOR.VerifyCredential", "GetFocus", ex.Message, ex);
            }
        }
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Emptiness is tested before trimming, so a password of only spaces passes this
                // check and is sent to the query as an empty string.
                if (txtUsername.Text != "" && txtPassword.Text != "")
                {
                    string usrname = txtUsername.Text.Trim();
                    string pwd = txtPassword.Text.Trim();
                    BLL.Admins ad = new BLL.Admins();
                    DataTable dt = new DataTable();
                    this.UserType = "0";
                    // Parameterized lookup of the fixed user id with the typed password, ignoring
                    // rows whose Status is '2'; any returned row counts as success.
                    dt = BLL.DB.GetData("select userid,username,status,adminpass from RX_User where userid=@UserID and adminpass =@Pass and Status!='2'", new[] { new System.Data.SqlClient.SqlParameter("@UserID", usrname), new System.Data.SqlClient.SqlParameter("@Pass", pwd) });
                    if (dt.Rows.Count > 0)
                    {
                        resp = true;
                        // The password box is cleared before closing, so the typed text does not
                        // stay in the form after it closes.
                        txtPassword.Text = "";
                        Close();
                    }
                    else
                    {
                        Validation.v.MsgBox("Please Enter The Valid Password..!!");
                        txtPassword.Focus(); txtPassword.Select();
                    }
                }
                else
                {
                    Validation.v.MsgBox("Please Enter The Password..!!");
                    txtPassword.Focus();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("VerifyCredential", "btnLogin_Click", ex.Message, ex);
            }
        }
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Keyboard focus reuses the mouse hover handlers, so tabbing onto the button looks the
        /// same as pointing at it.
        /// </summary>
        private void btnLogin_Enter(object sender, EventArgs e)
        {
            btnLogin_MouseEnter(sender, e);
        }
        private void btnLogin_Leave(object sender, EventArgs e)
        {
            btnLogin_MouseLeave(sender, e);
        }
        private void btnLogin_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect(sender as Button);
        }
        private void btnLogin_MouseLeave(object sender, EventArgs e)
        {
            // Restores the button's look by passing its current Enabled state back to
            // `ClsGeneral.EnabledButton`.
            ClsGeneral.EnabledButton(new Button[] { sender as Button }, (sender as Button).Enabled);
        }
        private void VerifyCredential_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form without changing `resp`, the same result as Cancel.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("VerifyCredential", "VerifyCredential_KeyDown", ex.Message, ex);
            }
        }

    }
}
