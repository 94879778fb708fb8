/*
 * Lets the signed-in user change their own password, and lets the ADMIN user set an admin
 * password, in a Windows Forms dialog. The constructor checks access rights before building the
 * form. Load fills in the user name, attaches the Leave handlers and shows the admin controls only
 * for ADMIN. The change button runs ValidateForm and then changepassword, which calls
 * Admins.UpdatePassword and maps its result string to a message. The Enter key moves focus down
 * the fields in order, and the remaining handlers only set focus highlighting, letter casing and
 * closing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.Utils;
using GlobalData;


namespace DrateFen.Administration
{
    public partial class ChangePassword : Form
    {
        #region Declartion
        /// <summary>
        /// Business object whose UpdatePassword call carries out the change and returns a result
        /// string.
        /// </summary>
        private Admins objAdmins = new Admins();
        /// <summary>
        /// Scratch array reused by the user id Enter and Leave handlers to hold the result of
        /// Controls.Find.
        /// </summary>
        Control[] Allctrls = null;
        private Validation objValidation = new Validation();
        /// <summary>
        /// Rights string returned by ClsGeneral.GetUserRights, kept after the check in
        /// CheckUserRights.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Reset to 0 at the start of each attempt and set to 1 only after a successful change, so
        /// a caller can read it once the form closes.
        /// </summary>
        public int flag = 0;
        /// <summary>
        /// When set to 1, disablecontrols locks the admin fields. Load calls disablecontrols, so
        /// the value must be set before the form is shown to take effect.
        /// </summary>
        public int flag2 = 0;

        #endregion
        public ChangePassword()
        {
            try
            {
                // Rights are checked before InitializeComponent. On refusal the constructor
                // returns without building any controls, and the boolean result is kept in Tag.
                this.Tag = CheckUserRights();
                if (!Convert.ToBoolean(this.Tag))
                {
                    this.Close();
                    return;
                }
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "ChangePassword", ex.Message, ex);
            }
        }
       
        #region Function
        private bool CheckUserRights()
        {
            try
            {
                // A user id of ADMIN in any letter case passes without a rights lookup.
                if (GlobalData.GlobalVariables.UserId.ToUpper() == "ADMIN")
                {
                    return true;
                }
                Flag = ClsGeneral.GetUserRights("267");
                // Both full and read-only access open the form. Any other string shows the refusal
                // message and returns false.
                if (Flag == "FullAccess" || Flag == "ReadOnly")
                {
                    return true;
                }

                Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("AddNewUser", "CheckUserRights", ex.Message, ex);
                // An exception also returns false, so a failed lookup denies access.
                return false;
            }
        }
        /// <summary>
        /// This function is to disable unwanted controls
        /// </summary>
        public void disablecontrols()
        {
            // Only the value 1 locks the fields. Any other value leaves them as the designer set
            // them.
            if (flag2 == 1)
            {
                txtAdminPassword.ReadOnly = true;
                btnAdmin.Enabled = false;
                txtUserId.ReadOnly = true;
            }
        }
        /// <summary>
        ///  This function  used to Change Password by User
        /// </summary>
        private void changepassword()
        {
            try
            {
                string presult = string.Empty;
                // Cleared first so that a failed attempt never leaves an earlier success flag
                // behind.
                flag = 0;
                if (flag2 == 1)
                {
                    // Sends the current record id, the trimmed new password and the trimmed old
                    // password. These are the same trimmed values that ValidateForm compared.
                    presult = objAdmins.UpdatePassword(GlobalData.GlobalVariables.RPH_RecordID.Trim().ToString(),txtNewPwd.Text.Trim(), txtUOldPwd.Text.Trim());
                }
                else
                {
                    presult = objAdmins.UpdatePassword(GlobalData.GlobalVariables.RPH_RecordID.Trim().ToString(), txtNewPwd.Text.Trim(), txtUOldPwd.Text.Trim());
                }
                // The result string is matched against the text of the Result enum values.
                if (Convert.ToString(Result.Success) == presult)
                {
                    objValidation.MsgBox("Your Password Changed Successfully");
                    flag = 1;
                    // On success the boxes are cleared and the form closes, so a second change
                    // needs the form to be opened again.
                    Blankfield();
                    txtUserId.Focus();
                    Close();
                }
                else if (Convert.ToString(Result.Commit) == presult)
                {
                    // A Commit result is reported to the user as a user name and password
                    // mismatch.
                    objValidation.MsgBox("Your UserName & Password does not Match");
                }
                else
                {
                    // Any other result is shown as it stands, or as "Unknown Error" when it is
                    // null or empty.
                    objValidation.MsgBox(string.IsNullOrEmpty(presult) ? "Unknown Error" : presult);
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "changepassword", ex.Message, ex);
            }
        }
        /// <summary>
        /// This is used to Clear textbox values
        /// </summary>
        private void Blankfield()
        {
            try
            {
                // Only the three password boxes are cleared. The user id keeps the name that Load
                // filled in.
                txtConfirmPwd.Text = "";
                txtNewPwd.Text = "";
                txtUOldPwd.Text = "";
                txtUserId.Focus();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "Blankfield", ex.Message, ex);
            }
        }
        /// <summary>
        /// This is used to Default Setting
        /// </summary>
        private void DefaultSettings()
        {
            try
            {
                // Normal casing keeps passwords exactly as typed. The user id box is switched to
                // upper case later, each time it gains focus.
                txtConfirmPwd.CharacterCasing = CharacterCasing.Normal;
                txtNewPwd.CharacterCasing =CharacterCasing.Normal;
                txtUserId.CharacterCasing = CharacterCasing.Normal;
                txtUOldPwd.CharacterCasing = CharacterCasing.Normal;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "DefaultSettings", ex.Message, ex);
            }
        }
        #endregion
        #region Events

        /// <summary>
        ///  This event is to call changepassword function
        /// </summary>
        private void btnChangePwd_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent to UpdatePassword unless every check in ValidateForm passes.
                if (ValidateForm())
                {
                    changepassword();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "btnChangePwd_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// Do all validation
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                // The checks run in field order, and the first failure shows its message, moves
                // focus to that box and returns false. Because each value is trimmed, a box
                // holding only spaces counts as empty.
                if (string.IsNullOrEmpty((txtUserId.Text).Trim()))
                {
                    objValidation.MsgBox("Please Enter the UserID");
                    txtUserId.Focus();
                    return false;
                }
                else if (string.IsNullOrEmpty((txtUOldPwd.Text).Trim()))
                {
                    objValidation.MsgBox("Please Enter the Old Password");
                    txtUOldPwd.Focus();
                    return false;
                }
                else if (string.IsNullOrEmpty((txtNewPwd.Text).Trim()))
                {
                    objValidation.MsgBox("Please Enter the New Password");
                    txtNewPwd.Focus();
                    return false;
                }
                else if (string.IsNullOrEmpty((txtConfirmPwd.Text).Trim()))
                {
                    objValidation.MsgBox("Please Confirm Password");
                    txtConfirmPwd.Focus();
                    return false;
                }
                else if (txtConfirmPwd.Text.Trim() != txtNewPwd.Text.Trim())
                {
                    objValidation.MsgBox("Password Mismatch");
                    txtConfirmPwd.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "ValidateForm", ex.Message, ex);
                return false;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// This is to clear Textbox Values
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                Blankfield();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "btnClear_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// This is to Close the Form
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// This form Load event sets up the form
        /// </summary>
        private void ChangePassword_Load(object sender, EventArgs e)
        {
            try
            {
               
                // Casing is reset before the user name is loaded and the handlers are attached.
                DefaultSettings();
                // isnull turns missing values into empty strings, so the ToString calls below see
                // "" rather than DBNull.
                DataTable dt = DB.GetData("select isnull(Username,'') as 'Username',isnull(Rph_Initials,'') as 'Rph' from rx_user where recordid=" + GlobalData.GlobalVariables.LoggedInUserID);
                if (dt.Rows.Count > 0)
                {
                    
                    // The user name is preferred. If it is blank, the pharmacist initials are used
                    // instead; for example, Username "" with Rph "JD" shows "JD".
                    txtUserId.Text = dt.Rows[0]["Username"].ToString().Trim() != "" ? dt.Rows[0]["Username"].ToString().Trim() : dt.Rows[0]["Rph"].ToString().Trim();
                }
                else
                {
                    // With no matching row, the global user id is shown instead.
                    txtUserId.Text = GlobalData.GlobalVariables.UserId;
                }
                disablecontrols();
                // Read-only whatever disablecontrols did, so the user cannot choose whose password
                // is changed.
                txtUserId.ReadOnly = true;
                // These Leave handlers are attached here at run time, so each one runs once per
                // Load.
                txtConfirmPwd.Leave += new EventHandler(txtConfirmPwd_Leave);
                txtNewPwd.Leave += new EventHandler(txtNewPwd_Validate);
                toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                txtUOldPwd.Focus();
                txtUOldPwd.SelectAll();
                // The admin password controls are shown only to the ADMIN user.
                if (GlobalData.GlobalVariables.UserId.ToUpper() == "ADMIN")
                {
                    lblAdmin.Visible = true;
                    txtAdminPassword.Visible = true;
                    btnAdmin.Visible = true;
                }
                else
                {
                    lblAdmin.Visible = false;
                    txtAdminPassword.Visible = false;
                    btnAdmin.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "ChangePassword_Load", ex.Message, ex);
            }
            finally
            {
            }
        }

        private void txtNewPwd_Validate(object sender, EventArgs e)
        {
            try
            {
                // A blank box is skipped, so leaving an empty field raises no password-rule
                // message.
                if (txtNewPwd.Text.Trim() != "" & txtNewPwd.Text != null) objValidation.PasswordValidation(txtNewPwd);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "txtNewPwd_Validate", ex.Message, ex);
            }
        }

        private void txtConfirmPwd_Leave(object sender, EventArgs e)
        {
            try
            {
                // Checked only once something has been typed. On a mismatch, focus goes back to
                // the confirm box, and ValidateForm repeats the same check at submit.
                if (!string.IsNullOrEmpty(txtConfirmPwd.Text))
                {
                    if (txtConfirmPwd.Text.Trim() != txtNewPwd.Text.Trim())
                    {
                        objValidation.MsgBox("Password Mismatch");
                        txtConfirmPwd.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "txtConfirmPwd_Leave", ex.Message, ex);
            }
        }

        private void ChangePassword_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form without saving anything.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChangePassword", "ChangePassword_KeyDown", ex.Message, ex);
            }
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
        }

        private void btnChangePwd_Enter(object sender, EventArgs e)
        {
            // Keyboard focus reuses the mouse handlers, so tabbing onto the button highlights it
            // the same way hovering does.
            btnChangePwd_MouseEnter(sender, e);
        }

        private void btnChangePwd_Leave(object sender, EventArgs e)
        {
            btnChangePwd_MouseLeave(sender, e);
        }

        private void btnChangePwd_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnChangePwd_MouseLeave(object sender, EventArgs e)
        {
            // Restores the button's look according to its current Enabled state.
            ClsGeneral.EnabledButton(new[] { ((Button)sender) }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// This event is for admin change password
        /// </summary>
        private void btnAdmin_Click(object sender, EventArgs e)
        {
            // Writes the trimmed admin password with SQL parameters to the RX_User row whose
            // userid matches the displayed user id. The call goes through DB.GetData, and the
            // confirmation message follows it directly.
            DB.GetData("UPDATE RX_User SET AdminPass=@Pass where userid = @UserID", new[] { new System.Data.SqlClient.SqlParameter("@Pass", Convert.ToString(txtAdminPassword.Text).Trim()), new System.Data.SqlClient.SqlParameter("@UserID", txtUserId.Text.Trim()) });
            Validation.v.MsgBox("Admin Password Updated Successfully..!!");
        }
        #region Layout Designing Events
        private void txtUserId_Enter(object sender, EventArgs e)
        {
            // Searches all nested controls for the sender's name and highlights the first match.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(((Control)Allctrls[0]));

            ((TextBox)(Allctrls[0])).CharacterCasing = CharacterCasing.Upper;
        }

        private void txtUserId_Leave(object sender, EventArgs e)
        {
            // Restores the normal back color when focus leaves.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(((Control)Allctrls[0]));
        }
        #endregion

        private void txtUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key. These KeyPress handlers pass focus from the user id
            // to the old password, new password and confirm boxes in turn.
            if (e.KeyChar == (char)13)
            {
                txtUOldPwd.Focus();
                txtUOldPwd.Select();
            }
        }

        private void txtUOldPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                txtNewPwd.Focus();
                txtNewPwd.Select();
            }
        }

        private void txtNewPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {              
                txtConfirmPwd.Focus();
                txtConfirmPwd.Select();
            }
        }

        private void txtConfirmPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // The admin password box is next only when it is visible, which Load allows only
                // for ADMIN. Otherwise focus goes to the change button.
                if (txtAdminPassword.Visible)
                {
                    txtAdminPassword.Focus();
                    txtAdminPassword.Select();
                }
                else
                {
                    btnChangePwd.Focus();
                    btnChangePwd.Select();
                }
            }
        }

        private void txtAdminPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter in the admin password box moves focus to its update button.
                btnAdmin.Focus();
                btnAdmin.Select();
            }
        }
       
        #endregion

        
    }
}
