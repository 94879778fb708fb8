/*
 * Asks for the password of the fixed ADMIN user and checks it against the RX_User table, setting
 * the public resp flag to true and closing only when a matching row whose Status is not '2' is
 * found. Keyboard navigation is custom: GetFocus fills CtrlNames with the order txtPassword,
 * btnLogin, btnCancel and wires key and focus handlers onto those controls. Pressing Return flows
 * obj_KeyDown → GetFocusOnNextControl → setctrlfocus. Tab and Shift+Tab are caught in
 * ProcessCmdKey, which reuses that Return path by sending a synthetic Return through SetFocus. The
 * shared Allctrls array is overwritten by every name lookup, so each method reads it straight
 * after its own Find.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrateFen.BLL;
using System.Web;
using System.Data.SqlClient;
namespace DrateFen
{
    public partial class VerifyCredential : Form
    {
        /// <summary>
        /// Becomes true only after a successful password match in btnLogin_Click; cancelling,
        /// pressing Escape or a failed check leaves it false.
        /// </summary>
        public bool resp = false;
        /// <summary>
        /// Reset to "0" at the start of each login attempt; no other value is assigned in this
        /// form.
        /// </summary>
        public string UserType = "0";

        #region  Private Vars

        /// <summary>
        /// Scratch result of the latest Controls.Find call, shared by all navigation methods; index
        /// 0 is taken as the found control.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Navigation order used by Return, Tab and Shift+Tab; stays null until GetFocus runs
        /// during Load.
        /// </summary>
        string[] CtrlNames;
        #endregion

        public VerifyCredential()
        {
            try
            {
                // If designer setup throws, the message is shown and logged, and the form is still
                // constructed.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("VerifyCredential", "VerifyCredential", ex.Message, ex);
            }
        }

        private void VerifyCredential_Load(object sender, EventArgs e)
        {
            try
            {
                // The user name is fixed and read-only, so only the password is typed and it is
                // what btnLogin_Click checks against the ADMIN row.
                txtUsername.Text = "ADMIN";
                txtUsername.ReadOnly = true;
                txtPassword.Focus();
                txtPassword.SelectAll();
                // Must run before any Tab or Return handling, because it fills CtrlNames, which
                // the navigation methods walk.
                GetFocus();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("VerifyCredential", "VerifyCredential_Load", ex.Message, ex);
            }
        }

        private void ChangeControlonEnter()
        {
            try
            {
                // Each name is looked up again by name across nested containers; a name shorter
                // than three characters makes Substring throw, which the catch reports.
                foreach (string ctrlName in CtrlNames)
                {
                    Allctrls = this.Controls.Find(ctrlName, true);
                    // Buttons keep their normal key handling, and names starting with "tab" get no
                    // handlers.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                        continue;
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    { }
                    else if (Allctrls.Length == 1)
                    {
                        // The type is compared by full name, so only exact TextBox instances
                        // match, not subclasses.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // TabStop is turned off because Tab movement is done by ProcessCmdKey
                            // instead of the form's built-in tab order.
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
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            // DateTimePicker and CheckBox get only the Return handler, with no
                            // Enter/Leave colour change.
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
                Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }



        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // The sender is looked up again by its name, and the first match is passed on, so
            // duplicate names would colour the first one found.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                // Every branch sends the same synthetic Return, so focus moves to the control
                // listed after the named one; for example, SetFocus("txtPassword") ends with
                // btnLogin focused.
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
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
                Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int index = 0;
            int nextIndex = 0;
            // 0x100 and 0x104 are the Windows WM_KEYDOWN and WM_SYSKEYDOWN messages, so only key
            // presses, not releases, are handled here.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // Keys flags format as "Tab, Shift" for Shift+Tab, which is why a string compare
                // separates it from a plain "Tab".
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    index = 0;

                    foreach (string TabControl in CtrlNames)
                    {

                        // The active control's position in CtrlNames is found by name; if it is
                        // not in the list, such as txtUsername, the key falls through to the base
                        // handling.
                        if (TabControl.Equals(this.ActiveControl.Name))
                        {
                            // Example: Shift+Tab on btnCancel (index 2) gives 0, so
                            // SetFocus("txtPassword") sends Return there and focus lands on
                            // btnLogin, one step back.
                            nextIndex = findPreviouscontrolIndex(index);
                            if (nextIndex == -1)
                            {
                                // A result of -1 means index 1 was active, so the first control is
                                // focused directly.
                                setctrlfocus(Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (nextIndex > -2)
                            {
                                SetFocus(CtrlNames[nextIndex]);
                            }
                            else
                            {
                                // A result of -2 or less comes from index 0 and wraps focus to the
                                // last control.
                                setctrlfocus(Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            // Returning true marks the key as handled, so the form's own tab
                            // navigation does not also run.
                            return true;
                        }
                        index++;
                    }
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    index = 0;

                    foreach (string TabControl in CtrlNames)
                    {

                        if (TabControl.Equals(this.ActiveControl.Name))
                        {
                            // Tab on the last control wraps to CtrlNames[0]; the index arithmetic
                            // always evaluates to 0 here.
                            if (index == CtrlNames.Length - 1)
                            {
                                setctrlfocus(Controls.Find(CtrlNames[index - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                // Sending Return to the active control itself advances focus one
                                // step; for example, Tab on btnLogin focuses btnCancel.
                                SetFocus(CtrlNames[index]);
                                return true;
                            }
                        }
                        index++;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private int findPreviouscontrolIndex(int currentIndex)
        {
            // Returns two less than the index of the previous usable control, because the caller
            // sends Return to that slot, which moves focus one place forward onto the target.
            if (currentIndex == 0) { return currentIndex - 2; }
            Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
            // A control counts as usable if it is either visible or enabled; otherwise the search
            // steps back one more place.
            if (Allctrls[0].Visible || Allctrls[0].Enabled)
            {
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                {
                    // When stepping back over a tab page, its parent TabControl is moved to the
                    // previous page before the search continues.
                    if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                    {
                        ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                    }
                    return findPreviouscontrolIndex(currentIndex - 1);
                }
                return currentIndex - 2;
            }
            return findPreviouscontrolIndex(currentIndex - 1);
        }

        private void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Forces upper case and puts the caret at the end, because replacing Text resets
                // the caret to the start.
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
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }

        }
        /// <summary>
        ///  GetFocusOnNextControl() helps sets focus from one control to another by mentioning current controls name.
        /// </summary>
        /// <param name="CurrentCtrl"></param>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int i = 0, nextIndex = 0;
                foreach (string ctrlname in CtrlNames)
                {
                    if (ctrlname == CurrentCtrl)
                    {
                        nextIndex = i + 1;
                        // Return on the last listed control does nothing, so focus stays put.
                        if (CtrlNames.Length <= nextIndex) { return; }
                        Allctrls = this.Controls.Find(CtrlNames[nextIndex], true);
                        // Names containing "tb" are skipped via continue, which also skips the i++
                        // at the bottom of the loop.
                        if (Allctrls[0].Name.Contains("tb"))
                        {//tblSelection
                            continue;
                        }
                        while (true)
                        {
                            nextIndex = nextIndex + 1;
                            // Focus goes to the next control only if it is visible or enabled and
                            // its name matched exactly one control.
                            if (Allctrls[0].Visible || Allctrls[0].Enabled)//For Displaying/Looping through controls that are visible and enabled
                            {
                                if (Allctrls.Length == 1)//if the control exists on the form then Set the control Focus
                                {
                                    setctrlfocus(Allctrls[0]);
                                    return;
                                }
                            }
                            else
                            {
                                // A hidden and disabled next control becomes the new CurrentCtrl,
                                // so the following foreach pass matches it and tries the control
                                // after it.
                                CurrentCtrl = Allctrls[0].Name;
                                break;
                            }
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
        private void setctrlfocus(Control ctrl)
        {
            // TextBox and MaskedTextBox are cast before Focus and Select; every other control uses
            // the base Control calls.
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
            else
            {
                ctrl.Focus(); ctrl.Select();
            }
        }
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return) { return; }
                // For a control hosted inside that custom control type, the parent's name is used,
                // because the parent is what appears in CtrlNames.
                if (((Control)sender).Parent.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                {
                    GetFocusOnNextControl(((Control)sender).Parent.Name);
                }
                else
                {
                    GetFocusOnNextControl(((Control)sender).Name);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ProcessRx", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void GetFocus()
        {
            try
            {

                // Order here is the Return and Tab order; txtUsername is left out, so navigation
                // never lands on it.
                CtrlNames = new string[] { "txtPassword", "btnLogin", "btnCancel" };
                ChangeControlonEnter();

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.VerifyCredential", "GetFocus", ex.Message, ex);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields must be non-empty before the database is queried; the check runs on
                // the untrimmed text.
                if (txtUsername.Text != "" && txtPassword.Text != "")
                {
                    string userName = txtUsername.Text.Trim();
                    string pass = txtPassword.Text.Trim();
                    Admins ad = new Admins();
                    DataTable DtUsers = new DataTable();
                    UserType = "0";

                    // Values are passed as SQL parameters; a row must match both the user id and
                    // the password, and rows with Status '2' are excluded.
                    DtUsers = DrateFen.BLL.DB.GetData("select userid,username,status,adminpass from RX_User where userid=@UserID and adminpass = @Pass and Status!='2'", new[] { new SqlParameter("@UserID", userName), new SqlParameter("@Pass", pass) });
                    // Any returned row counts as success; the columns themselves are not read.
                    if (DtUsers.Rows.Count > 0)
                    {
                        resp = true;
                        // The password box is cleared before closing, so a reused instance of the
                        // form does not keep it.
                        txtPassword.Text = "";
                        this.Close();
                    }
                    else
                    {
                        // On a failed match the form stays open and focus returns to the password
                        // box for another try.
                        Validation.v.MsgBox("Please Enter The Valid Password..!!");
                        txtPassword.Focus();
                        txtPassword.Select();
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
                Errorlog.WriteError("VerifyCredential", "btnLogin_Click", ex.Message, ex);
            }
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            // Closes without touching resp, so it stays false.
            this.Close();
        }


        private void btnCancel_Leave(object sender, EventArgs e)
        {

        }

        private void btnLogin_Enter(object sender, EventArgs e)
        {
            // Keyboard focus reuses the mouse hover handlers, so tabbing onto the button looks the
            // same as hovering it.
            btnLogin_MouseEnter(sender, e);
        }

        private void btnLogin_Leave(object sender, EventArgs e)
        {
            btnLogin_MouseLeave(sender, e);
        }

        private void btnLogin_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((System.Windows.Forms.Button)sender);
        }

        private void btnLogin_MouseLeave(object sender, EventArgs e)
        {
            // Passes the button in a one-element array together with its current Enabled state, so
            // leaving keeps its enabled or disabled look.
            ClsGeneral.EnabledButton((System.Windows.Forms.Button[])new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void VerifyCredential_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form with resp left as it was, which is false unless a login
                // already succeeded.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("VerifyCredential", "VerifyCredential_KeyDown", ex.Message, ex);
            }
        }
    }
}
