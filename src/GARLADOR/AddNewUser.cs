/*
 * A Windows Forms screen for adding, editing, listing, soft-deleting, printing and exporting
 * application users, backed by the shared Admins business object and a few direct queries. The
 * form runs in one of three modes, and the only record of the mode is which of btnAdd, btnEdit or
 * btnDisplay has a LightBlue back colour. Save, Save & Exit and ValidateForm read that colour to
 * choose between insert and update. Editing goes from a grid double-click or a typed serial
 * number, through GetData and getID, into the controls. getID stores the record id in
 * GlobalVariables.iRecord. Saving goes through ValidateForm, then saveuser, which copies the
 * controls into objAdmins and calls Add or Update. After a successful save the form returns to
 * list mode and rebinds the grid. The constructor checks rights before InitializeComponent runs,
 * and Load fills the combos, wires the extra handlers, and finally applies the read-only
 * permission.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GlobalData;
using DrateFen.BLL;
using DrateFen;
using DrateFen.Utils;

namespace GARLADOR
{
#pragma warning disable 108, 114

    /// <summary>
    /// Every handler in this form catches its own exceptions, shows the message and writes it to
    /// Errorlog with the form and method name, so a failure in one step does not stop the form from
    /// running.
    /// </summary>
    public class AddNewUser : Form
    {
        /// <summary>
        /// One Admins instance serves every list, search, load, add, update and status change. This
        /// form assigns RecordID only on edit and delete, so during an add it still holds whatever
        /// the last edit or delete left there.
        /// </summary>
        Admins objAdmins = new Admins();
        Validation objValidation = new Validation();
        /// <summary>
        /// Only its OnKeyPress handler is used, attached to the phone and fax boxes in
        /// AddNewUser_Load.
        /// </summary>
        NumericTextBox objNumericTextBox = new NumericTextBox();
        /// <summary>
        /// Holds the last result of objAdmins.List or Search, which BindGrid binds to dgvSearch.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Used only as ComboFiller's fallback source when the filtered master table is null.
        /// </summary>
        Master objMaster = new Master();
        /// <summary>
        /// Holds the single-user table returned by objAdmins.GetID, which getID reads into the
        /// controls.
        /// </summary>
        DataTable dtRecord = new DataTable();
        /// <summary>
        /// Permission string from ClsGeneral.GetUserRights. It stays "" for the ADMIN user because
        /// CheckUserRights returns before setting it. Load's finally block therefore treats ADMIN
        /// as not read-only.
        /// </summary>
        public string Flag = "";

        /// <summary>
        /// Checks rights before building any controls: the boxed bool result goes into Tag, and the
        /// form is closed at once when it is false.
        /// </summary>
        public AddNewUser()
        {
            try
            {
                Tag = CheckUserRights();
                if (!(bool)Tag)
                {
                    // On this path InitializeComponent never runs, so none of the designer
                    // controls exist.
                    this.Close();
                }
                else
                {
                    InitializeComponent();
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "AddNewUser", ex.Message, ex); }
        }

        /// <summary>
        /// Save: valid only in Add or Edit mode. It validates first and then calls saveuser, which
        /// decides between insert and update by the same button colours.
        /// </summary>
        private void btnUSave_Click_1(object sender, EventArgs e)
        {
            try
            {
                    // The mode is read from the button colours. In Display mode neither button is
                    // LightBlue, so nothing is saved.
                    if (btnAdd.BackColor == Color.LightBlue | btnEdit.BackColor == Color.LightBlue)
                    {
                        if (ValidateForm())
                        {                           
                            saveuser();
                        }
                    }
                    else
                    {
                        objValidation.MsgBox("Check add/edit button.");
                    }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnUSave_Click_1", ex.Message, ex); }
        }


        /// <summary>
        /// Checks fields in roughly tab order. The first failure shows a message, moves focus to
        /// the offending control and returns false, so the user fixes one field at a time. An
        /// exception also returns false, which blocks the save.
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                if (string.IsNullOrEmpty(txtLName.Text.Trim()))
                {
                    Validation.v.MsgBox("Invaild last name");
                    txtLName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtFName.Text.Trim()))
                {
                    Validation.v.MsgBox("Invaild first name");
                    txtFName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtUserId.Text.Trim()))
                {
                    Validation.v.MsgBox("Invaild RPH");
                    txtUserId.Focus();
                    return false;
                }
                // cmbUserType is bound straight to the NewUserType values with no "Select" row.
                // Index 0 is therefore the first enum value, and this check means that value can
                // never be chosen here.
                if (cmbUserType.SelectedIndex == 0)
                {
                    Validation.v.MsgBox("Invaild Usertype");
                    cmbUserType.Focus();
                    return false;
                }

                // GetData disables the password boxes when the logged-in user is not ADMIN. For
                // such an edit no password is required, though saveuser still copies whatever
                // txtPwd holds into objAdmins.Pass.
                if (txtPwd.Enabled)
                {
                    if (string.IsNullOrEmpty(txtPwd.Text.Trim()))
                    {
                        Validation.v.MsgBox("Invaild password");
                        txtPwd.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtConfirmPwd.Text.Trim()))
                    {
                        Validation.v.MsgBox("Invaild Confirm password");
                        txtConfirmPwd.Focus();
                        return false;
                    }
                    // Both values are trimmed before comparing, so "abc " and "abc" count as a
                    // match.
                    if (txtConfirmPwd.Text.Trim() != txtPwd.Text.Trim())
                    {
                        Validation.v.MsgBox("Invaild Confirm password");
                        txtConfirmPwd.Focus();
                        return false;
                    }
                }

                // The access code must be present and numeric. The designer caps it at 6
                // characters and masks it with '*'.
                if (txtAccessCode.Text.Trim() == "" || ClsGeneral.IsNumeric(txtAccessCode.Text.Trim())==false)
                {
                    Validation.v.MsgBox("Invalid Access code..!! \r\n Enter Numbers Only..!!");
                    txtAccessCode.Focus();
                    txtAccessCode.Select();
                    return false;
                }
                // After the check above passes, the text is never empty here, so the uniqueness
                // query always runs.
                if (txtAccessCode.Text.Trim() != "")
                {
                    // Single quotes are doubled so the typed code stays inside the SQL string
                    // literal. Any other rx_user row already holding the same code rejects the entry.
                    DataTable dtc = DB.GetData("select * from rx_user where accesscode='" + txtAccessCode.Text.Trim().Replace("'", "''") + "' and recordid <> " + (btnEdit.BackColor == Color.LightBlue ? GlobalVariables.iRecord : 0));
                    // In Edit mode the query excludes the record being edited
                    // (GlobalVariables.iRecord); in Add mode it excludes recordid 0. Example:
                    // editing record 12 whose code is already 4321 passes. If record 7 holds 4321,
                    // the edit is rejected.
                    if (dtc.Rows.Count > 0)
                    {
                        Validation.v.MsgBox("This Access Code Already exist..!!");
                        txtAccessCode.Focus();
                        txtAccessCode.Select();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); DrateFen.BLL.Errorlog.WriteError("AddNewUser", "ValidateForm", ex.Message, ex); return false; }
        }

        /// <summary>
        /// Rebinds dgvSearch from objAdmins: Search with the search-box text when it has any,
        /// otherwise the full List.
        /// </summary>
        private void BindGrid()
        {
            try
            {
                dt = objAdmins.List();
                if (!string.IsNullOrEmpty(txtPSearch.Text.ToString()))
                {
                    dt = objAdmins.Search(txtPSearch.Text);
                }
                else
                {
                    dt = objAdmins.List();
                }

                // When the result has no rows, the grid keeps its previous DataSource and
                // visibility, and no column layout is applied.
                if (dt.Rows.Count > 0)
                {
                    grpList.BringToFront();
                    dgvSearch.BringToFront();
                    dgvSearch.DataSource = dt;
                    dgvSearch.Visible = true;
                    // Column settings must follow the binding because the columns come from the
                    // bound DataTable.
                    SetGridColumnWidth();
                    txtPSearch.Focus();
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "BindGrid", ex.Message, ex); }
        }

        /// <summary>
        /// Run once at load: email and password boxes get normal casing, and email text is shown in
        /// blue.
        /// </summary>
        private void DefaultSetting()
        {
            try
            {
                txtUEmail.CharacterCasing = CharacterCasing.Normal;
                txtUEmail.ForeColor = System.Drawing.Color.Blue;
                txtConfirmPwd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
                txtPwd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "DefaultSetting", ex.Message, ex); }
        }

        /// <summary>
        /// Column names must match those returned by objAdmins.List and Search. A missing name
        /// throws, and the catch skips every later setting. RecordID is hidden but still read by
        /// the double-click and serial-number handlers.
        /// </summary>
        private void SetGridColumnWidth()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvSearch, false, "","Sno");
                dgvSearch.Columns["PCChargeUserID"].Visible = false;
                dgvSearch.Columns["Sno"].Width = 30;
                dgvSearch.Columns["Name"].Width = 100;
                dgvSearch.Columns["RPH Initial"].Width = 80;
                dgvSearch.Columns["Address"].Width = 115;
                dgvSearch.Columns["EmailID"].Width = 100;
                dgvSearch.Columns["Status"].Width = 45;
                dgvSearch.Columns["RecordID"].Visible = false;
                dgvSearch.Columns["State_license"].Visible = false;

                dgvSearch.Columns["UserName"].Visible = false;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "SetGridColumnWidth", ex.Message, ex); }
        }

        /// <summary>
        /// Copies every control into objAdmins and calls Add or Update according to the mode
        /// colour. It returns true only when the business layer answers Result.Saved. On success it
        /// switches back to list mode, rebinds the grid and clears the fields.
        /// </summary>
        private bool saveuser()
        {
            try
            {
                // Only an edit sets RecordID; an add relies on the business layer to assign one.
                if (btnEdit.BackColor == Color.LightBlue)
                {
                    objAdmins.RecordID = System.Convert.ToInt64(GlobalVariables.iRecord);
                }
                objAdmins.FirstName = txtFName.Text.Trim();
                objAdmins.Pass = txtPwd.Text.Trim();
                objAdmins.Rph_Initials = txtUserId.Text.Trim();
                objAdmins.AccesCode = txtAccessCode.Text.Trim();
                // SelectedValue is a NewUserType value. Its name is parsed back into the enum and
                // converted to its underlying integer, which is the number stored in UserType.
                objAdmins.UserType = Convert.ToInt32(Enum.Parse(typeof(NewUserType), cmbUserType.SelectedValue.ToString()));
                objAdmins.Address = txtUAddress.Text.Trim();
                objAdmins.EmailID = txtUEmail.Text.Trim();
                // Status is stored as "1" for active and "0" for inactive. Delete writes "2".
                if (chkActiveUser.Checked)
                {
                    objAdmins.Status = "1";
                }
                else
                {
                    objAdmins.Status = "0";
                }
                // The user name loaded with the record (ADMIN keeps "ADMIN"); a new user has none.
                objAdmins.Username = txtRPHInitials.Text.Trim();
                objAdmins.Fax = txtFax.Text.Trim();
                // Both UserID and Rph_Initials come from the same RPH box.
                objAdmins.UserID = txtUserId.Text.Trim();
                objAdmins.Social_Security = txtUSoSecurityNo.Text.Trim();
                objAdmins.LastName = txtLName.Text.Trim();
                objAdmins.Phone = txtPhone.Text.Trim();
                objAdmins.City = txtCity.Text.Trim();
                // Index 0 is ComboFiller's "Select" row, so no state is saved as "0". Otherwise
                // the value is the master table's RecordID for the chosen state.
                if (cmbState.SelectedIndex > 0)
                {
                    objAdmins.State = cmbState.SelectedValue.ToString();
                }
                else
                   objAdmins.State = "0";
                objAdmins.Zip = txtZip.Text.Trim();                
                // Index 0 is fillPcChargeUser's "Select" row: no PC-Charge user.
                objAdmins.PCChargeUserID = cmbPCChargeUser.SelectedIndex > 0 ? cmbPCChargeUser.SelectedValue.ToString() : "0";
                string strResult = "";


                // Add mode inserts; any other mode reaching this point (Edit) updates.
                if (btnAdd.BackColor == Color.LightBlue)
                {
                    strResult = objAdmins.Add(objAdmins);
                }
                else
                    strResult = objAdmins.Update(objAdmins);

                // The business layer answers with a string, which is compared against the Result
                // enum names.
                if (Result.Saved.ToString() == strResult)
                {
                    // When the saved record is the logged-in user (matched on record id), the
                    // session's GlobalVariables.UserId takes the new initials, so later ADMIN
                    // checks see the new value.
                    if (GlobalVariables.UserRID == objAdmins.RecordID.ToString())
                    {
                        GlobalVariables.UserId = objAdmins.Rph_Initials;
                    }
                    // After an add the fields are cleared here, and again below for both modes.
                    if (btnAdd.BackColor == Color.LightBlue)
                        {
                        objValidation.MsgBox("User Added Successfully.");
                        BlankField();
                        txtLName.Focus();
                    }
                    else
                {
                    objValidation.MsgBox("User Updated Successfully.");
                }
                    // Returns to Display mode with Edit disabled, so a further edit needs a new
                    // row selection.
                    grpUserDetails__.Visible = false;
                    grpList.Visible = true;

                    btnDisplay.BackColor = Color.LightBlue;
                    btnAdd.BackColor = Color.Empty;
                    btnEdit.BackColor = Color.Empty;
                    btnEdit.Enabled = false;
                    ClsGeneral.EnabledButton(new[] { btnEdit }, false);
                    BindGrid();
                    BlankField();
                    txtPSearch.Focus();
                    return true;
                }
                else if (Result.Duplication.ToString() == strResult)
                {
                    objValidation.MsgBox("User already exists");
                }
                else
                {
                    // Any other answer string is shown as the error text; an empty one becomes
                    // "Unknown Error".
                    objValidation.MsgBox(string.IsNullOrEmpty(strResult) ? "Unknown Error" : strResult);
                }




            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "saveuser", ex.Message, ex); }
            // Reached on every non-Saved answer and after an exception, which Save & Exit uses to
            // keep the form open.
            return false;
        }

        /// <summary>
        /// Fills the state combo from the master data and the user-type combo from the NewUserType
        /// enum.
        /// </summary>
        private void fillCombos()
        {
            try
            {
                ComboFiller(cmbState, MasterType.USState.ToString());
                // The enum values are bound directly, in declaration order, with no placeholder
                // row. ValidateForm's index-0 check depends on this.
                cmbUserType.DataSource = Enum.GetValues(typeof(NewUserType));
                cmbUserType.DisplayMember = Enum.GetValues(typeof(NewUserType)).ToString();
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "fillCombos", ex.Message, ex); }
        }

        /// <summary>
        /// Builds a combo source from the cached GlobalVariables.DTRxMaster rows whose Type equals
        /// strMasterType. It copies them into a clone so that inserting the "Select" row leaves the
        /// cache untouched.
        /// </summary>
        private void ComboFiller(ComboBox cmb, String strMasterType)
        {
            try
            {
                DataTable dt;
                DataRow dr;
                    // The master-type name is placed inside a DataTable filter expression, not a
                    // database query.
                    DataRow[] drCollection = GlobalVariables.DTRxMaster.Select("Type='" + strMasterType + "'");
                    DataTable tblCopiedFiltered = null;
                    // Clone copies the schema only; the loop below adds one row per match and
                    // copies every column by name.
                    tblCopiedFiltered = GlobalVariables.DTRxMaster.Clone();
                    foreach (DataRow dataRow in drCollection)
                    {
                        tblCopiedFiltered.Rows.Add();
                        foreach (DataColumn dc in tblCopiedFiltered.Columns)
                        {
                            tblCopiedFiltered.Rows[tblCopiedFiltered.Rows.Count - 1][dc.ColumnName] = dataRow[dc.ColumnName];
                        }
                    }

                    dt = tblCopiedFiltered;

                if(dt==null)
                    dt = objMaster.List(strMasterType);
                if (dt != null)
                {
                    // A "Select" row with recordid 0 goes in at index 0. saveuser treats index 0
                    // as no choice, and BlankField selects it through SelectedValue 0.
                    dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, 0);
                    dt.Rows[0]["recordid"] = "0";
                    dt.Rows[0]["code"] = "Select";
                    dt.AcceptChanges();
                    // Code is displayed and RecordID is the value, so SelectedValue is the master
                    // record id that saveuser stores as State.
                    cmb.DataSource = dt;
                    cmb.DisplayMember = "Code";
                    cmb.ValueMember = "RecordID";
                }
                else
                {
                    DataTable dt1;
                    dt1 = null;
                    dt1 = new DataTable();
                    DataColumn col1 = new DataColumn();
                    DataColumn col2 = new DataColumn();
                    dt1.Columns.Add(col1);
                    dt1.Columns.Add(col2);
                    dr = dt1.NewRow();
                    dt1.Rows.InsertAt(dr, 0);
                    dt1.Rows[0]["recordid"] = "0";
                    dt1.Rows[0]["code"] = "Select";
                    dt1.AcceptChanges();
                    cmb.DataSource = dt1;
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "ComboFiller", ex.Message, ex); }
        }

        /// <summary>
        /// Loads the record in GlobalVariables.iRecord, since an empty id keeps the current one in
        /// getID.
        /// </summary>
        private void dgvSearch_GridEvent(object sender, EventArgs e)
        {
            try
            {
                GetData("");
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "dgvSearch_GridEvent", ex.Message, ex); }
        }

        /// <summary>
        /// Opens a user for editing. It switches the layout to Edit mode, then getID fills the
        /// controls, so the Edit colour is already set when later saves check it.
        /// </summary>
        private void GetData(string Recordid)
        {
            try
            {
                txtUserId.ReadOnly = false;
                // Users other than ADMIN cannot change passwords here. The fields stay disabled
                // until btnAdd_Click enables them again. The comparison is case-insensitive, so
                // "admin" also counts.
                if (GlobalVariables.UserId.ToUpper() != "ADMIN")
                {
                    lblPwd.Enabled = false;
                    lblConfirmPwd.Enabled = false;
                    txtConfirmPwd.Enabled = false;
                    txtPwd.Enabled = false;
                }
                visibleUser();
                getID(Recordid);
                txtLName.Focus();
                txtLName.Select();
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "GetData", ex.Message, ex); }
        }

        /// <summary>
        /// Loads one user into the controls. A real id replaces GlobalVariables.iRecord; "" or "0"
        /// reloads the record already stored there, which is how the Edit button reopens the last
        /// record.
        /// </summary>
        public void getID(string RecordId)
        {
            try
            {

                if (RecordId != "0" & RecordId != "")
                {
                    GlobalVariables.iRecord = Convert.ToInt64(RecordId);
                }
               
                // dtRecord is cleared and then replaced by the new table from GetID.
                dtRecord.Clear();
                dtRecord = objAdmins.GetID(GlobalVariables.iRecord);

                // A two-column result is treated as "not found". Any other shape with exactly one
                // row fills the form; with zero or several rows the form is left unchanged.
                if (dtRecord.Columns.Count != 2)
                {

                    if (dtRecord.Rows.Count == 1)
                    {
                        txtURec.Text = dtRecord.Rows[0]["RecordID"].ToString();
                        // Access-code editing is allowed for ADMIN, and for other users only on
                        // their own record (txtURec matches GlobalVariables.UserRID).
                        if (ClsGeneral.IsNumeric(txtURec.Text))
                        {
                            if (GlobalVariables.UserId.ToUpper() != "ADMIN")
                            {
                                if (txtURec.Text == GlobalVariables.UserRID)
                                {
                                    txtAccessCode.Enabled = true;
                                }
                                else
                                {
                                    txtAccessCode.Enabled = false;
                                }
                            }
                            else
                            {
                                txtAccessCode.Enabled = true;
                            }
                        }
                        
                        txtUserId.Text = dtRecord.Rows[0]["Rph_Initials"].ToString();
                        txtFName.Text = dtRecord.Rows[0]["FirstName"].ToString();
                        txtLName.Text = dtRecord.Rows[0]["LastName"].ToString();
                        txtPhone.Text = dtRecord.Rows[0]["Phone"].ToString();
                        // txtRPHInitials is hidden; it only carries the stored UserName so that
                        // saveuser can write it back unchanged.
                        txtRPHInitials.Text = dtRecord.Rows[0]["UserName"].ToString();

                        // The stored number is cast to NewUserType and its name is set as the
                        // combo text, which selects that item. An empty value leaves the previous
                        // selection in place.
                        if (!string.IsNullOrEmpty(dtRecord.Rows[0]["UserType"].ToString()))
                        {
                            NewUserType usertype=(NewUserType)Convert.ToInt32(dtRecord.Rows[0]["UserType"].ToString());
                            cmbUserType.Text = usertype.ToString();
                        }

                        txtAccessCode.Text = dtRecord.Rows[0]["AccessCode"].ToString();
                        txtUAddress.Text = dtRecord.Rows[0]["Address"].ToString();
                        txtUEmail.Text = dtRecord.Rows[0]["EmailID"].ToString();
                        txtFax.Text = dtRecord.Rows[0]["Fax"].ToString();
                        txtCity.Text = dtRecord.Rows[0]["City"].ToString();
                        if (dtRecord.Rows[0]["State"].ToString() != "")
                        {
                            // The stored number itself: Mono's combo does not match the text "12" to RecordID 12.
                            cmbState.SelectedValue = dtRecord.Rows[0]["State"];
                        }
                        // Zip and the remaining text fields are copied as plain strings; DBNull
                        // becomes "".
                        txtZip.Text = dtRecord.Rows[0]["Zip"].ToString();
                        // A user with no PC-Charge user shows the "Select" row (PCID 0).
                        cmbPCChargeUser.SelectedValue = dtRecord.Rows[0]["PCChargeUserID"] == DBNull.Value ? 0 : dtRecord.Rows[0]["PCChargeUserID"];
                        // The State_license column is shown in txtUSoSecurityNo, and saveuser
                        // writes that box back as Social_Security.
                        txtUSoSecurityNo.Text = dtRecord.Rows[0]["State_license"].ToString();
                        // Status may be numeric or text. A number checks the box only when it is
                        // 1, so "2" or "0" leaves it unchecked. Text checks the box only for
                        // "active" in any case, e.g. "Active".
                        if (Validation.v.IsInteger(dtRecord.Rows[0]["Status"].ToString()))
                        {
                            int i = Convert.ToInt32(dtRecord.Rows[0]["Status"].ToString());
                            if (i == 1)
                            {
                                chkActiveUser.Checked = true;
                            }
                            else
                            {
                                chkActiveUser.Checked = false;
                            }
                        }
                        else
                        {
                            string str = dtRecord.Rows[0]["Status"].ToString();
                            if (str.ToLower() == "active")
                            {
                                chkActiveUser.Checked = true;
                            }
                            else
                            {
                                chkActiveUser.Checked = false;
                            }
                        }
                    }
                    else
                    {
                    }

                }
                else
                {
                    // Shown only for the two-column result; an empty one-shape result is silent.
                    objValidation.MsgBox("User Not Found.");
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "getID", ex.Message, ex); }
        }

        /// <summary>
        /// Edit-mode layout: details shown, list and grid hidden, Edit highlighted and enabled,
        /// window height 415.
        /// </summary>
        private void visibleUser()
        {
            try
            {
                grpUserDetails__.Visible = true;
                dgvSearch.Visible = false;
                grpList.Visible = false;
                btnEdit.BackColor = Color.LightBlue;
                btnAdd.BackColor = Color.Empty;
                btnDisplay.BackColor = Color.Empty;
                btnEdit.Enabled = true;
                ClsGeneral.EnabledButton(new[] { btnAdd, btnDisplay, btnEdit }, true);
                ClsGeneral.SelectedButton(btnEdit);
                this.Height = 415;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "visibleUser", ex.Message, ex); }
        }

        /// <summary>
        /// ADMIN always passes. Other users need FullAccess or ReadOnly for this form's rights key.
        /// Any other answer, or an exception, returns false, and the constructor then closes the
        /// form.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                if (GlobalVariables.UserId.ToUpper() == "ADMIN")
                {
                    return true;
                }

                // Flag keeps the answer so that Load's finally block can disable saving for
                // ReadOnly users.
                Flag = ClsGeneral.GetUserRights("35");
                if (Flag != FormPermissionType.FullAccess.ToString() && Flag != FormPermissionType.ReadOnly.ToString())
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }


                return true;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "CheckUserRights", ex.Message, ex); return false; }
        }

        /// <summary>
        /// Fills the PC-Charge user combo from the PCChargeUser table, with a "Select" row whose
        /// PCID is 0 at the top.
        /// </summary>
        private void fillPcChargeUser()
        {
            try
            {
                DataTable dt = DB.GetData("Select PCID,UserName from PCChargeUser order by PCID");
                DataRow dr;
                if (dt != null)
                {
                    
                    dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, 0);
                    // Columns are addressed by position: 0 is PCID and 1 is UserName, in the order
                    // the query selects them.
                    dt.Rows[0][0] = "0";
                    dt.Rows[0][1] = "Select";
                    dt.AcceptChanges();
                    cmbPCChargeUser.DataSource = dt;
                    cmbPCChargeUser.DisplayMember = "UserName";
                    cmbPCChargeUser.ValueMember = "PCID";
                }
                else
                {
                    // Fallback when the query returns null: a two-column table holding only the
                    // "Select" row, with no display or value member set.
                    DataTable dt1;
                    dt1 = null;
                    dt1 = new DataTable();
                    DataColumn col1 = new DataColumn();
                    DataColumn col2 = new DataColumn();
                    dt1.Columns.Add(col1);
                    dt1.Columns.Add(col2);
                    dr = dt1.NewRow();
                    dt1.Rows.InsertAt(dr, 0);
                    dt1.Rows[0][0] = "0";
                    dt1.Rows[0][1] = "Select";
                    dt1.AcceptChanges();
                    cmbPCChargeUser.DataSource = dt1;
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "fillPcChargeUser", ex.Message, ex); }
        }

        /// <summary>
        /// Prepares the form in Add mode. The combos are filled before any selection is made, and
        /// the validation handlers are attached here rather than in the designer. Load runs once
        /// per form, so each handler is attached once.
        /// </summary>
        private void AddNewUser_Load(object sender, EventArgs e)
        {
            try
            {
                txtSNo.Visible = false;
                label4.Visible = false;
                txtAccessCode.Enabled = true;
                fillCombos();
                DefaultSetting();
                fillPcChargeUser();
                // Leave on the confirm box compares it with the password as soon as the user tabs
                // out.
                txtConfirmPwd.Leave += new EventHandler(txtConfirmPwd_Leave);
                txtPhone.KeyPress += objNumericTextBox.OnKeyPress;
                txtFax.KeyPress += objNumericTextBox.OnKeyPress;
                // The email check runs on LostFocus, so it fires on every focus change, including
                // when the box is empty.
                txtUEmail.LostFocus += new EventHandler(txtUEmail_Validate);
                txtPwd.Leave += new EventHandler(txtPwd_Validate);
                txtPhone.Leave += new EventHandler(txtPhone_Validate);
                txtFax.Leave += new EventHandler(txtFax_Validate);
                toolTip1.ToolTipTitle = GlobalVariables.PharmacyName;
                txtLName.Focus();
                grpUserDetails__.Visible = true;
                
                grpList.Visible = false;
                dgvSearch.Visible = false;
                // Add mode: Add highlighted, Edit disabled, Active checked by default, window
                // height 415.
                btnAdd.BackColor = Color.LightBlue;
                btnEdit.Enabled = false;
                ClsGeneral.EnabledButton(new[] { btnEdit }, false);
                ClsGeneral.SelectedButton(btnAdd);
                btnEdit.BackColor = Color.Empty;
                btnDisplay.BackColor = Color.Empty;
                chkActiveUser.Checked = true;
                this.Height = 415;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "AddNewUser_Load", ex.Message, ex); }
            finally
            {
                // The finally block runs even if loading failed, so focus and the permission-based
                // button states are always applied.
                txtLName.Focus();
                txtLName.Select();

                // ReadOnly users keep browsing and printing but lose Save, Save & Exit and Delete.
                // Every other Flag value, including ADMIN's "", enables them.
                if (Flag == FormPermissionType.ReadOnly.ToString())
                {
                    btnUSave.Enabled = false;
                    btnUSaveExit.Enabled = false;
                    btnUDelete.Enabled = false;
                    ClsGeneral.EnabledButton(new[] { btnUSave, btnUSaveExit, btnUDelete }, false);
                }
                else
                {
                    btnUSave.Enabled = true;
                    btnUSaveExit.Enabled = true;
                    btnUDelete.Enabled = true;
                    ClsGeneral.EnabledButton(new[] { btnUSave, btnUSaveExit, btnUDelete }, true);
                }
            }
        }

        /// <summary>
        /// Compares only when something was typed, so tabbing past an empty confirm box shows
        /// nothing. A mismatch puts focus back on the confirm box.
        /// </summary>
        private void txtConfirmPwd_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(txtConfirmPwd.Text != "")
                {
                    if (txtConfirmPwd.Text.Trim() != txtPwd.Text.Trim())
                    {
                        objValidation.MsgBox("Password Mismatch");
                        txtConfirmPwd.Focus();
                    }
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "txtConfirmPwd_Leave", ex.Message, ex); }
        }

        /// <summary>
        /// Password rules in objValidation.PasswordValidation run only for a non-blank password.
        /// </summary>
        private void txtPwd_Validate(object sender, System.EventArgs e)
        {
            try
            {
                if (txtPwd.Text.Trim() != "" & txtPwd.Text != null) objValidation.PasswordValidation(txtPwd);
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "txtPwd_Validate", ex.Message, ex); }
        }

        /// <summary>
        /// Delegates the email format check to objValidation.EmailValidation.
        /// </summary>
        private void txtUEmail_Validate(object sender, EventArgs e)
        {
            try
            {
                objValidation.EmailValidation(txtUEmail);
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "txtUEmail_Validate", ex.Message, ex); }
        }

        /// <summary>
        /// List layout with the grid hidden and focus in the search box.
        /// </summary>
        private void unvisibleUser()
        {
            try
            {
                txtPSearch.Focus();
                grpUserDetails__.Visible = false;
                grpList.Visible = true;
                dgvSearch.Visible = false;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "unvisibleUser", ex.Message, ex); }
        }

        /// <summary>
        /// Clears the detail fields and resets both combos to their "Select" rows (value 0) and
        /// Active to checked. The access code and user type keep their values.
        /// </summary>
        private void BlankField()
        {
            try
            {
                txtCity.Text="";
                txtConfirmPwd.Text="";
                txtFax.Text="";
                txtFName.Text="";
                txtLName.Text="";
                txtPhone.Text="";
                txtPwd.Text="";
                txtRPHInitials.Text="";
                cmbState.SelectedValue=0;
                cmbPCChargeUser.SelectedValue=0;
                txtUAddress.Text="";
                txtUEmail.Text="";
                txtURec.Text="";
                txtUserId.Text="";
                txtUSoSecurityNo.Text="";
                txtZip.Text="";
                chkActiveUser.Checked = true;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "BlankField", ex.Message, ex); }
        }

       

        /// <summary>
        /// Cancel closes the form without saving.
        /// </summary>
        private void btnUCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnUCancel_Click_1", ex.Message, ex); }
        }

        /// <summary>
        /// Delete is a status change: UpdateStatus with Status "2", so the row stays in the table.
        /// It needs RPH initials and a loaded record id in txtURec, and the user must confirm with
        /// Yes.
        /// </summary>
        private void btnUDelete_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (txtUserId.Text != "" && txtUserId.Text != null)
                {
                    if (txtURec.Text.Trim() != "")
                    {
                        if (objValidation.MsgBoxDelete() == DialogResult.Yes)
                        {
                            // The id comes from txtURec, which only getID fills, so a record must
                            // have been loaded first.
                            objAdmins.RecordID = System.Convert.ToInt64(txtURec.Text.Trim());
                            objAdmins.Status = "2";

                            string strResult = objAdmins.UpdateStatus(objAdmins);

                            // On success the form returns to list mode and rebinds, as after a
                            // save; other answers are shown as the error text.
                            if (Result.Saved.ToString() == strResult)
                            {
                                objValidation.MsgBox("Record Deleted Successfully.");
                                grpUserDetails__.Visible = false;
                                grpList.Visible = true;
                                btnDisplay.BackColor = Color.LightBlue;
                                btnAdd.BackColor = Color.Empty;
                                btnEdit.BackColor = Color.Empty;
                                btnEdit.Enabled = false;
                                ClsGeneral.EnabledButton(new[] { btnAdd, btnDisplay }, true);
                                ClsGeneral.EnabledButton(new[] { btnEdit }, false);
                                BindGrid();
                                BlankField();
                                txtPSearch.Focus();
                            }
                            else
                            {
                                objValidation.MsgBox(string.IsNullOrEmpty(strResult) ? "Unknown Error" : strResult);
                            }

                        }
                    }
                }
                else
                {
                    
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnUDelete_Click_1", ex.Message, ex); }
        }

        /// <summary>
        /// Runs the same checks and save as Save, then closes the form once the save succeeds.
        /// </summary>
        private void btnUSaveExit_Click_1(object sender, EventArgs e)
        {
            try
            {

                    // Same mode check as Save; && stops before saveuser when validation fails.
                    if (btnAdd.BackColor == Color.LightBlue | btnEdit.BackColor == Color.LightBlue)
                    {
                        // A save that fails keeps the form open with what was entered.
                        if (ValidateForm() && saveuser())
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        objValidation.MsgBox("Check add/edit button.");
                    }


            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnUSaveExit_Click_1", ex.Message, ex); }
        }

        /// <summary>
        /// Clears the search text so BindGrid lists every user.
        /// </summary>
        private void btnDisplayAll_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                txtPSearch.Text = string.Empty;
                BindGrid();
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnDisplayAll_Click", ex.Message, ex); }
            // These run after the try block, so the serial-number box appears even if binding
            // failed.
            txtSNo.Visible = true;
            label4.Visible = true;
            txtSNo.Focus();

        }

        private void btnsearchiconPFSearch_Click_1(object sender, EventArgs e)
        {

            try
            {
                // An empty search box is refused rather than listing everyone; Display All does
                // that.
                if (txtPSearch.Text == "" | txtPSearch.Text == null)
                {
                    objValidation.MsgBox("Please Enter User Name");
                    txtPSearch.Focus();
                }
                else
                {
                    BindGrid();
                    txtSNo.Visible = true;
                    label4.Visible = true;
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnsearchiconPFSearch_Click_1", ex.Message, ex); }
        }

        /// <summary>
        /// Escape closes the form without saving.
        /// </summary>
        private void AddNewUser_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "AddNewUser_KeyDown", ex.Message, ex); }
        }

        /// <summary>
        /// True when the text still holds something after dashes and spaces are removed. A masked
        /// box containing only its literals, such as "   -   -    ", counts as empty;
        /// "555-123-4567" does not.
        /// </summary>
        private bool MaskTextBoxNotEmpty(string str)
        {
            try
            {
                string str2 = str.Replace("-", "");
                string str3 = str2.Replace(" ", "");
                if (string.IsNullOrEmpty(str3))
                    return false;
                else
                    return true;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "MaskTextBoxNotEmpty", ex.Message, ex); return false; }
        }

        /// <summary>
        /// Phone format is checked only when digits were entered, so an empty phone is allowed.
        /// </summary>
        private void txtPhone_Validate(object sender, System.EventArgs e)
        {
            try
            {
                if (MaskTextBoxNotEmpty(txtPhone.Text)) objValidation.PhoneValidation(txtPhone);
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "txtPhone_Validate", ex.Message, ex); }
        }

        /// <summary>
        /// Fax uses the same phone rule and is likewise optional.
        /// </summary>
        private void txtFax_Validate(object sender, System.EventArgs e)
        {
            try
            {
                if (MaskTextBoxNotEmpty(txtFax.Text)) objValidation.PhoneValidation(txtFax);
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "txtFax_Validate", ex.Message, ex); }
        }

        private void txtZip_Validate(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "txtZip_Validate", ex.Message, ex); }
        }

        /// <summary>
        /// The info, login and address panels follow the details panel, so switching
        /// grpUserDetails__ alone shows or hides the whole editor.
        /// </summary>
        private void grpUserDetails_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                grpUserInfo.Visible = grpUserDetails__.Visible;
                grpLogin.Visible = grpUserDetails__.Visible;
                grpAddress.Visible =grpUserDetails__.Visible;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "grpUserDetails_VisibleChanged", ex.Message, ex); }
        }

        /// <summary>
        /// Add mode: enables the password fields again (GetData may have disabled them) and clears
        /// the previous record's values before typing starts.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                grpUserDetails__.Visible = true;
                dgvSearch.Visible = false;
                grpList.Visible = false;
                btnAdd.BackColor = Color.LightBlue;
                btnDisplay.BackColor = Color.Empty;
                btnEdit.BackColor = Color.Empty;
                btnEdit.Enabled = false;
                ClsGeneral.EnabledButton(new[] { btnAdd, btnDisplay }, true);
                ClsGeneral.EnabledButton(new[] { btnEdit }, false);
                ClsGeneral.SelectedButton(btnAdd);
                lblPwd.Enabled = true;
                lblConfirmPwd.Enabled = true;
                txtConfirmPwd.Enabled = true;
                txtPwd.Enabled = true;
                txtUserId.ReadOnly = false;
                BlankField();
                txtLName.Focus();
                this.Height = 415;
                chkActiveUser.Checked = true;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnAdd_Click", ex.Message, ex); }
        }

        /// <summary>
        /// Display mode at height 510. The grid is shown only when it already holds rows from an
        /// earlier bind; this handler does not query.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                grpUserDetails__.Visible = false;
                grpList.Visible = true;
                dgvSearch.Visible = true;
                btnDisplay.BackColor = Color.LightBlue;
                btnAdd.BackColor = Color.Empty;
                btnEdit.BackColor = Color.Empty;
                btnEdit.Enabled = false;
                ClsGeneral.EnabledButton(new[] { btnAdd, btnDisplay }, true);
                ClsGeneral.EnabledButton(new[] { btnEdit }, false);
                ClsGeneral.SelectedButton(btnDisplay);
                this.Height = 510;
                txtPSearch.Focus();
                if (dgvSearch.Rows.Count > 0)
                {
                    dgvSearch.Visible = true;
                }
                else
                {
                    dgvSearch.Visible = false;
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnDisplay_Click", ex.Message, ex); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ClsGeneral.DgvPrinting prepares the grid for printing under the title "User's List",
        /// then an 850×600 preview at 100% zoom is shown through ClsGeneral.BackGroundPopup.
        /// </summary>
        private void PrintReport()
        {
            try
            {

                Cursor.Current = Cursors.WaitCursor;
                ClsGeneral.DgvPrinting(dgvSearch, printDocument1, "User's List", "", "");
                ClsGeneral.BackGroundPopup(new PrintPreviewDialog
                {
                    Document = printDocument1,
                    Width = 850,
                    Height = 600,
                    PrintPreviewControl = {Zoom = 1}
                });
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "PrintReport", ex.Message, ex); }
        }
        /// <summary>
        /// Printing needs rows in the grid; otherwise only a message is shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvSearch.Rows.Count > 0)
                {
                    PrintReport();
                }
                else
                {
                    Validation.v.MsgBox("Record Not Display..!!");
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnPrint_Click", ex.Message, ex); }
        }

        /// <summary>
        /// Called once per page by printDocument1. DrawDataGridView returns true while rows remain,
        /// and setting HasMorePages makes PrintDocument raise this event again for the next page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                bool morePages = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (morePages == true)
                    e.HasMorePages = true;
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "printDocument1_PrintPage", ex.Message, ex); }
        }
        private void btnClose_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reopens the record in GlobalVariables.iRecord; getID keeps it because the id passed is
        /// empty.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                GetData("");
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "btnEdit_Click", ex.Message, ex); }
        }

        private void txtUserId_Leave_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// RowIndex -1 is the header row. Other rows open the user through the hidden RecordID
        /// cell.
        /// </summary>
        private void dgvSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    GetData(dgvSearch.Rows[e.RowIndex].Cells["RecordID"].Value.ToString());
                }
            }
            catch (Exception ex) { Validation.v.MsgBox(ex.Message); Errorlog.WriteError("AddNewUser", "dgvSearch_CellDoubleClick", ex.Message, ex); }
        }

        /// <summary>
        /// Only digits and control keys reach the box. Enter is a control character, so it passes
        /// the filter and triggers the lookup below.
        /// </summary>
        private void txtSNo_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (dgvSearch.Controls.Count > 0 && dgvSearch.Visible == true)
                {
                    // The grid's row count is handed to ClsGeneral.Search_SNo before it checks the
                    // typed serial number.
                    ClsGeneral.MaxRowCount = dgvSearch.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo) == true)
                    {
                        foreach (DataGridViewRow dr in dgvSearch.Rows)
                        {
                            // Each row whose SNo cell equals ClsGeneral.SearchSNo opens that user.
                            // Typing 3 and Enter opens the row whose SNo is "3".
                            if ((ClsGeneral.SearchSNo) == dr.Cells["SNo"].Value.ToString())
                            {
                                GlobalVariables.iRecord = 0;
                                GlobalVariables.iRecord = Convert.ToInt64(dr.Cells["RecordId"].Value.ToString());
                                GetData(dr.Cells["RecordId"].Value.ToString());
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
                    // With no grid shown there is nothing to pick, so focus returns to the search
                    // box.
                    txtPSearch.Focus();
                    txtPSearch.SelectAll();
                }
            }
        }

        /// <summary>
        /// Keyboard focus reuses the hover handlers, so tabbing onto a button highlights it the
        /// same way the mouse does.
        /// </summary>
        private void btnDisplayAll_Enter(object sender, EventArgs e)
        {
            btnDisplayAll_MouseEnter(sender, e);
        }

        private void btnDisplayAll_Leave(object sender, EventArgs e)
        {
            btnDisplayAll_MouseLeave(sender, e);
        }

        private void btnDisplayAll_MouseEnter(Object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Restores the button's normal look according to whether it is currently enabled.
        /// </summary>
        private void btnDisplayAll_MouseLeave(Object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new[] { (Button)sender }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Exports the current grid through ClsGeneral.ExportReport under the name
        /// "UserInfoReport", showing progress in progressBar1. The cursor is reset in finally
        /// whether or not the export succeeds.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                if (dgvSearch.Rows.Count > 0)
                {
                    if (ClsGeneral.ExportReport(dgvSearch, "UserInfoReport",progressBar1))
                    {
                        Validation.v.MsgBox("Report Exported Successfully..!!");
                    }
                }
                else
                {
                    Validation.v.MsgBox("No Record Found..!!");
                    txtPSearch.Focus();
                }
            }
            catch (Exception ez)
            {
                // This catch logs under a different form name than the other handlers and shows
                // the full exception text.
                Errorlog.WriteError("User Info Report", "btnExport_Click", ez.Message, ez);
                Validation.v.MsgBox(ez.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Scratch array shared by the focus handlers below; each call overwrites it.
        /// </summary>
        Control [] Allctrls;

        /// <summary>
        /// Finds the sender by name anywhere in the form and gives it the current-control colour.
        /// It also forces upper-case input, so every text box wired to this handler, including the
        /// password and email boxes, switches to upper case once focused.
        /// </summary>
        private void txtPSearch_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Restores the normal colour when focus leaves. Shared by the same text boxes as the Enter
        /// handler.
        /// </summary>
        private void txtPSearch_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        /// <summary>
        /// Combo version of the focus highlight, without the casing change.
        /// </summary>
        private void cmbState_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        private void cmbState_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        #region Txt_KeyPress
        /// <summary>
        /// Enter in the search box moves focus to the search button but does not click it.
        /// </summary>
        private void txtPSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnsearchiconPFSearch.Focus();
                btnsearchiconPFSearch.Select();
            }
        }
        /// <summary>
        /// The handlers below move focus on Enter along a fixed chain: last name, first name, RPH,
        /// state license, user type, password, confirm, address, phone, city, state, zip, fax,
        /// email, Active, PC-Charge user, Save.
        /// </summary>
        private void txtLName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtFName.Focus();
                txtFName.Select();
            }
        }

        private void txtFName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtUserId.Focus();
                txtUserId.Select();
            }
        }

        private void txtUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtUSoSecurityNo.Focus();
                txtUSoSecurityNo.Select();
            }
        }

        private void txtUSoSecurityNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbUserType.Focus();
                cmbUserType.Select();
            }
        }

        private void cmbUserType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)Keys.Enter)
            {
                txtPwd.Focus();
                txtPwd.Select();
            }
        }

        private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtConfirmPwd.Focus();
                txtConfirmPwd.Select();
            }
        }

        private void txtConfirmPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtUAddress.Focus();
                txtUAddress.Select();
            }
        }

        private void txtUAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhone.Focus();
                txtPhone.Select();
            }
        }

        private void txtCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbState.Focus();
                cmbState.Select();
            }
        }

        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtCity.Focus();
                txtCity.Select();
            }
        }

        private void cmbState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtZip.Focus();
                txtZip.Select();
            }
        }

        private void txtZip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtFax.Focus();
                txtFax.Select();
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtUEmail.Focus();
                txtUEmail.Select();
            }
        }

        private void txtUEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                chkActiveUser.Focus();
                chkActiveUser.Select();
            }
        }

        private void chkActiveUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbPCChargeUser.Focus();
                cmbPCChargeUser.Select();
            }
        }

        /// <summary>
        /// The chain ends on Save with focus only; the save still needs a click or another key.
        /// </summary>
        private void cmbPCChargeUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnUSave.Focus();
                btnUSave.Select();
            }
        }
        #endregion

        private void dgvSearch_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components that need disposal, here toolTip1.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container along with the form's controls.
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
        /// Designer layout. It also wires the click, key, focus and print handlers, while Load adds
        /// the validation handlers. The list panel starts hidden. The RPH box is limited to 3
        /// characters and the access code to 6, and phone and fax use the mask 999-000-0000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddNewUser));
            this.txtPSearch = new System.Windows.Forms.TextBox();
            this.grpList = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnsearchiconPFSearch = new System.Windows.Forms.Button();
            this.btnDisplayAll = new System.Windows.Forms.Button();
            this.lblSearch = new System.Windows.Forms.Label();
            this.grpHeader__ = new System.Windows.Forms.Panel();
            this.lblUserId = new System.Windows.Forms.Label();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblHeader__ = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtRPHInitials = new System.Windows.Forms.TextBox();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.grpLogin = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAccessCode = new System.Windows.Forms.TextBox();
            this.lblConfirmPwd = new System.Windows.Forms.Label();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.grpUserInfo = new System.Windows.Forms.Panel();
            this.cmbUserType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUSoSecurityNo = new System.Windows.Forms.TextBox();
            this.lblUSoSecurityNo = new System.Windows.Forms.Label();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtFName = new System.Windows.Forms.TextBox();
            this.lblLName = new System.Windows.Forms.Label();
            this.txtLName = new System.Windows.Forms.TextBox();
            this.lblRPHInitials = new System.Windows.Forms.Label();
            this.grpAddress = new System.Windows.Forms.Panel();
            this.chkActiveUser = new System.Windows.Forms.CheckBox();
            this.lblPCChargeUser = new System.Windows.Forms.Label();
            this.cmbPCChargeUser = new System.Windows.Forms.ComboBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.txtUAddress = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.MaskedTextBox();
            this.lblUAddress = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.lblUCity = new System.Windows.Forms.Label();
            this.txtURec = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblUState = new System.Windows.Forms.Label();
            this.txtUEmail = new System.Windows.Forms.TextBox();
            this.lblUZip = new System.Windows.Forms.Label();
            this.lblUEmail = new System.Windows.Forms.Label();
            this.lblUPhone = new System.Windows.Forms.Label();
            this.lblUFax = new System.Windows.Forms.Label();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.grpUserDetails__ = new System.Windows.Forms.Panel();
            this.btnUCancel = new System.Windows.Forms.Button();
            this.btnUDelete = new System.Windows.Forms.Button();
            this.btnUSaveExit = new System.Windows.Forms.Button();
            this.btnUSave = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpList.SuspendLayout();
            this.grpHeader__.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.grpLogin.SuspendLayout();
            this.grpUserInfo.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.grpUserDetails__.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPSearch
            // 
            this.txtPSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPSearch.Location = new System.Drawing.Point(92, 9);
            this.txtPSearch.Name = "txtPSearch";
            this.txtPSearch.Size = new System.Drawing.Size(200, 20);
            this.txtPSearch.TabIndex = 24;
            this.txtPSearch.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtPSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPSearch_KeyPress);
            this.txtPSearch.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // grpList
            // 
            this.grpList.BackColor = System.Drawing.Color.Transparent;
            this.grpList.Controls.Add(this.progressBar1);
            this.grpList.Controls.Add(this.btnExport);
            this.grpList.Controls.Add(this.label4);
            this.grpList.Controls.Add(this.btnPrint);
            this.grpList.Controls.Add(this.txtSNo);
            this.grpList.Controls.Add(this.btnClose);
            this.grpList.Controls.Add(this.btnsearchiconPFSearch);
            this.grpList.Controls.Add(this.btnDisplayAll);
            this.grpList.Controls.Add(this.lblSearch);
            this.grpList.Controls.Add(this.txtPSearch);
            this.grpList.Location = new System.Drawing.Point(9, 51);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(1000, 495);
            this.grpList.TabIndex = 73;
            this.grpList.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(5, 35);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(813, 11);
            this.progressBar1.TabIndex = 767564952;
            this.progressBar1.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(564, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(88, 27);
            this.btnExport.TabIndex = 28;
            this.btnExport.Text = "&Export";
            this.toolTip1.SetToolTip(this.btnExport, "Excel Export\r\nAlt + E");
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnExport.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(752, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 767564945;
            this.label4.Text = "Find";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(475, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(82, 27);
            this.btnPrint.TabIndex = 27;
            this.btnPrint.Text = "&Print";
            this.toolTip1.SetToolTip(this.btnPrint, "Print Summary\r\nAlt + P");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnPrint.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSNo.Location = new System.Drawing.Point(782, 9);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(36, 20);
            this.txtSNo.TabIndex = 31;
            this.txtSNo.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNo_KeyPress_1);
            this.txtSNo.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(660, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 27);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnClose, "Close Form\r\nAlt + C");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnClose.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // btnsearchiconPFSearch
            // 
            this.btnsearchiconPFSearch.Location = new System.Drawing.Point(297, 6);
            this.btnsearchiconPFSearch.Name = "btnsearchiconPFSearch";
            this.btnsearchiconPFSearch.Size = new System.Drawing.Size(30, 27);
            this.btnsearchiconPFSearch.TabIndex = 25;
            this.toolTip1.SetToolTip(this.btnsearchiconPFSearch, "Search User\r\nCtrl + S");
            this.btnsearchiconPFSearch.UseVisualStyleBackColor = true;
            this.btnsearchiconPFSearch.Click += new System.EventHandler(this.btnsearchiconPFSearch_Click_1);
            // 
            // btnDisplayAll
            // 
            this.btnDisplayAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplayAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplayAll.Location = new System.Drawing.Point(347, 4);
            this.btnDisplayAll.Name = "btnDisplayAll";
            this.btnDisplayAll.Size = new System.Drawing.Size(107, 27);
            this.btnDisplayAll.TabIndex = 26;
            this.btnDisplayAll.Text = "DisplayA&ll";
            this.toolTip1.SetToolTip(this.btnDisplayAll, "Display All Users\r\nAlt + L");
            this.btnDisplayAll.UseVisualStyleBackColor = false;
            this.btnDisplayAll.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnDisplayAll.Click += new System.EventHandler(this.btnDisplayAll_Click);
            this.btnDisplayAll.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnDisplayAll.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnDisplayAll.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.Location = new System.Drawing.Point(43, 13);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(41, 13);
            this.lblSearch.TabIndex = 74;
            this.lblSearch.Text = "Search";
            // 
            // grpHeader__
            // 
            this.grpHeader__.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader__.Controls.Add(this.lblUserId);
            this.grpHeader__.Controls.Add(this.btnDisplay);
            this.grpHeader__.Controls.Add(this.btnEdit);
            this.grpHeader__.Controls.Add(this.lblHeader__);
            this.grpHeader__.Controls.Add(this.btnAdd);
            this.grpHeader__.Controls.Add(this.txtRPHInitials);
            this.grpHeader__.Location = new System.Drawing.Point(9, 9);
            this.grpHeader__.Name = "grpHeader__";
            this.grpHeader__.Size = new System.Drawing.Size(1000, 36);
            this.grpHeader__.TabIndex = 564270;
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUserId.Location = new System.Drawing.Point(682, 6);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(43, 13);
            this.lblUserId.TabIndex = 118;
            this.lblUserId.Text = "User ID";
            this.lblUserId.Visible = false;
            // 
            // btnDisplay
            // 
            this.btnDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplay.Location = new System.Drawing.Point(499, 6);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(107, 28);
            this.btnDisplay.TabIndex = 23;
            this.btnDisplay.Text = "&Display";
            this.toolTip1.SetToolTip(this.btnDisplay, "Display\r\nAlt + D");
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new System.Drawing.Point(373, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(107, 28);
            this.btnEdit.TabIndex = 22;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblHeader__
            // 
            this.lblHeader__.AutoSize = true;
            this.lblHeader__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader__.Location = new System.Drawing.Point(21, 6);
            this.lblHeader__.Name = "lblHeader__";
            this.lblHeader__.Size = new System.Drawing.Size(111, 20);
            this.lblHeader__.TabIndex = 0;
            this.lblHeader__.Text = "Add New User";
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(251, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(107, 28);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "&Add";
            this.toolTip1.SetToolTip(this.btnAdd, "Add\r\n Alt + A");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtRPHInitials
            // 
            this.txtRPHInitials.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRPHInitials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPHInitials.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtRPHInitials.Location = new System.Drawing.Point(682, 7);
            this.txtRPHInitials.MaxLength = 50;
            this.txtRPHInitials.Name = "txtRPHInitials";
            this.txtRPHInitials.Size = new System.Drawing.Size(52, 20);
            this.txtRPHInitials.TabIndex = 3;
            this.txtRPHInitials.Visible = false;
            // 
            // dgvSearch
            // 
            this.dgvSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearch.Location = new System.Drawing.Point(14, 105);
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.Size = new System.Drawing.Size(995, 460);
            this.dgvSearch.TabIndex = 564263;
            this.dgvSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearch_CellDoubleClick);
            this.dgvSearch.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearch_ColumnHeaderMouseClick);
            // 
            // grpLogin
            // 
            this.grpLogin.Controls.Add(this.label3);
            this.grpLogin.Controls.Add(this.txtAccessCode);
            this.grpLogin.Controls.Add(this.lblConfirmPwd);
            this.grpLogin.Controls.Add(this.lblPwd);
            this.grpLogin.Controls.Add(this.txtConfirmPwd);
            this.grpLogin.Controls.Add(this.txtPwd);
            this.grpLogin.Location = new System.Drawing.Point(9, 146);
            this.grpLogin.Name = "grpLogin";
            this.grpLogin.Size = new System.Drawing.Size(997, 52);
            this.grpLogin.TabIndex = 564266;
            this.grpLogin.TabStop = true;
            this.grpLogin.Text = "User Login";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(554, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 122;
            this.label3.Text = "Access Code";
            // 
            // txtAccessCode
            // 
            this.txtAccessCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccessCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtAccessCode.Location = new System.Drawing.Point(631, 14);
            this.txtAccessCode.MaxLength = 6;
            this.txtAccessCode.Name = "txtAccessCode";
            this.txtAccessCode.PasswordChar = '*';
            this.txtAccessCode.Size = new System.Drawing.Size(94, 20);
            this.txtAccessCode.TabIndex = 121;
            // 
            // lblConfirmPwd
            // 
            this.lblConfirmPwd.AutoSize = true;
            this.lblConfirmPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblConfirmPwd.Location = new System.Drawing.Point(312, 18);
            this.lblConfirmPwd.Name = "lblConfirmPwd";
            this.lblConfirmPwd.Size = new System.Drawing.Size(68, 13);
            this.lblConfirmPwd.TabIndex = 120;
            this.lblConfirmPwd.Text = "Confirm Pass";
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblPwd.Location = new System.Drawing.Point(68, 17);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(53, 13);
            this.lblPwd.TabIndex = 119;
            this.lblPwd.Text = "Password";
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfirmPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConfirmPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtConfirmPwd.Location = new System.Drawing.Point(389, 14);
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(148, 20);
            this.txtConfirmPwd.TabIndex = 7;
            this.txtConfirmPwd.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtConfirmPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmPwd_KeyPress);
            this.txtConfirmPwd.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // txtPwd
            // 
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtPwd.Location = new System.Drawing.Point(131, 13);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(149, 20);
            this.txtPwd.TabIndex = 6;
            this.txtPwd.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPwd_KeyPress);
            this.txtPwd.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // txtUserId
            // 
            this.txtUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserId.Location = new System.Drawing.Point(131, 46);
            this.txtUserId.MaxLength = 3;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(231, 20);
            this.txtUserId.TabIndex = 3;
            this.txtUserId.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserId_KeyPress);
            this.txtUserId.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // grpUserInfo
            // 
            this.grpUserInfo.Controls.Add(this.txtUserId);
            this.grpUserInfo.Controls.Add(this.cmbUserType);
            this.grpUserInfo.Controls.Add(this.label2);
            this.grpUserInfo.Controls.Add(this.txtUSoSecurityNo);
            this.grpUserInfo.Controls.Add(this.lblUSoSecurityNo);
            this.grpUserInfo.Controls.Add(this.lblFName);
            this.grpUserInfo.Controls.Add(this.txtFName);
            this.grpUserInfo.Controls.Add(this.lblLName);
            this.grpUserInfo.Controls.Add(this.txtLName);
            this.grpUserInfo.Controls.Add(this.lblRPHInitials);
            this.grpUserInfo.Location = new System.Drawing.Point(9, 55);
            this.grpUserInfo.Name = "grpUserInfo";
            this.grpUserInfo.Size = new System.Drawing.Size(997, 88);
            this.grpUserInfo.TabIndex = 564265;
            this.grpUserInfo.Text = "User Info";
            // 
            // cmbUserType
            // 
            this.cmbUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserType.DropDownWidth = 120;
            this.cmbUserType.FormattingEnabled = true;
            this.cmbUserType.Location = new System.Drawing.Point(652, 47);
            this.cmbUserType.Name = "cmbUserType";
            this.cmbUserType.Size = new System.Drawing.Size(73, 21);
            this.cmbUserType.TabIndex = 5;
            this.cmbUserType.Leave += new System.EventHandler(this.cmbState_Leave);
            this.cmbUserType.Enter += new System.EventHandler(this.cmbState_Enter);
            this.cmbUserType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUserType_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(589, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 103;
            this.label2.Text = "User Type";
            // 
            // txtUSoSecurityNo
            // 
            this.txtUSoSecurityNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUSoSecurityNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUSoSecurityNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtUSoSecurityNo.Location = new System.Drawing.Point(489, 46);
            this.txtUSoSecurityNo.MaxLength = 20;
            this.txtUSoSecurityNo.Name = "txtUSoSecurityNo";
            this.txtUSoSecurityNo.Size = new System.Drawing.Size(99, 20);
            this.txtUSoSecurityNo.TabIndex = 4;
            this.txtUSoSecurityNo.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtUSoSecurityNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUSoSecurityNo_KeyPress);
            this.txtUSoSecurityNo.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // lblUSoSecurityNo
            // 
            this.lblUSoSecurityNo.AutoSize = true;
            this.lblUSoSecurityNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUSoSecurityNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUSoSecurityNo.Location = new System.Drawing.Point(407, 50);
            this.lblUSoSecurityNo.Name = "lblUSoSecurityNo";
            this.lblUSoSecurityNo.Size = new System.Drawing.Size(72, 13);
            this.lblUSoSecurityNo.TabIndex = 102;
            this.lblUSoSecurityNo.Text = "State License";
            // 
            // lblFName
            // 
            this.lblFName.AutoSize = true;
            this.lblFName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblFName.Location = new System.Drawing.Point(422, 21);
            this.lblFName.Name = "lblFName";
            this.lblFName.Size = new System.Drawing.Size(57, 13);
            this.lblFName.TabIndex = 80;
            this.lblFName.Text = "First Name";
            // 
            // txtFName
            // 
            this.txtFName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtFName.Location = new System.Drawing.Point(489, 17);
            this.txtFName.Name = "txtFName";
            this.txtFName.Size = new System.Drawing.Size(236, 20);
            this.txtFName.TabIndex = 2;
            this.txtFName.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtFName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFName_KeyPress);
            this.txtFName.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // lblLName
            // 
            this.lblLName.AutoSize = true;
            this.lblLName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblLName.Location = new System.Drawing.Point(62, 20);
            this.lblLName.Name = "lblLName";
            this.lblLName.Size = new System.Drawing.Size(58, 13);
            this.lblLName.TabIndex = 82;
            this.lblLName.Text = "Last Name";
            // 
            // txtLName
            // 
            this.txtLName.AcceptsReturn = true;
            this.txtLName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtLName.Location = new System.Drawing.Point(131, 17);
            this.txtLName.Name = "txtLName";
            this.txtLName.Size = new System.Drawing.Size(231, 20);
            this.txtLName.TabIndex = 1;
            this.txtLName.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtLName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLName_KeyPress);
            this.txtLName.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // lblRPHInitials
            // 
            this.lblRPHInitials.AutoSize = true;
            this.lblRPHInitials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRPHInitials.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblRPHInitials.Location = new System.Drawing.Point(57, 49);
            this.lblRPHInitials.Name = "lblRPHInitials";
            this.lblRPHInitials.Size = new System.Drawing.Size(62, 13);
            this.lblRPHInitials.TabIndex = 84;
            this.lblRPHInitials.Text = "RPH Initials";
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.chkActiveUser);
            this.grpAddress.Controls.Add(this.lblPCChargeUser);
            this.grpAddress.Controls.Add(this.cmbPCChargeUser);
            this.grpAddress.Controls.Add(this.cmbState);
            this.grpAddress.Controls.Add(this.txtUAddress);
            this.grpAddress.Controls.Add(this.txtFax);
            this.grpAddress.Controls.Add(this.lblUAddress);
            this.grpAddress.Controls.Add(this.txtPhone);
            this.grpAddress.Controls.Add(this.lblUCity);
            this.grpAddress.Controls.Add(this.txtURec);
            this.grpAddress.Controls.Add(this.txtCity);
            this.grpAddress.Controls.Add(this.lblUState);
            this.grpAddress.Controls.Add(this.txtUEmail);
            this.grpAddress.Controls.Add(this.lblUZip);
            this.grpAddress.Controls.Add(this.lblUEmail);
            this.grpAddress.Controls.Add(this.lblUPhone);
            this.grpAddress.Controls.Add(this.lblUFax);
            this.grpAddress.Controls.Add(this.txtZip);
            this.grpAddress.Location = new System.Drawing.Point(9, 201);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(997, 150);
            this.grpAddress.TabIndex = 564267;
            this.grpAddress.TabStop = true;
            this.grpAddress.Text = "Address";
            // 
            // chkActiveUser
            // 
            this.chkActiveUser.AutoSize = true;
            this.chkActiveUser.Location = new System.Drawing.Point(446, 109);
            this.chkActiveUser.Name = "chkActiveUser";
            this.chkActiveUser.Size = new System.Drawing.Size(56, 17);
            this.chkActiveUser.TabIndex = 15;
            this.chkActiveUser.Text = "Active";
            this.chkActiveUser.UseVisualStyleBackColor = true;
            this.chkActiveUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkActiveUser_KeyPress);
            // 
            // lblPCChargeUser
            // 
            this.lblPCChargeUser.AutoSize = true;
            this.lblPCChargeUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPCChargeUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblPCChargeUser.Location = new System.Drawing.Point(519, 110);
            this.lblPCChargeUser.Name = "lblPCChargeUser";
            this.lblPCChargeUser.Size = new System.Drawing.Size(79, 13);
            this.lblPCChargeUser.TabIndex = 123;
            this.lblPCChargeUser.Text = "PC Charge User";
            // 
            // cmbPCChargeUser
            // 
            this.cmbPCChargeUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCChargeUser.FormattingEnabled = true;
            this.cmbPCChargeUser.Location = new System.Drawing.Point(604, 106);
            this.cmbPCChargeUser.Name = "cmbPCChargeUser";
            this.cmbPCChargeUser.Size = new System.Drawing.Size(121, 21);
            this.cmbPCChargeUser.TabIndex = 16;
            this.cmbPCChargeUser.Leave += new System.EventHandler(this.cmbState_Leave);
            this.cmbPCChargeUser.Enter += new System.EventHandler(this.cmbState_Enter);
            this.cmbPCChargeUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPCChargeUser_KeyPress);
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.ItemHeight = 13;
            this.cmbState.Location = new System.Drawing.Point(302, 72);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(63, 21);
            this.cmbState.TabIndex = 11;
            this.cmbState.Leave += new System.EventHandler(this.cmbState_Leave);
            this.cmbState.Enter += new System.EventHandler(this.cmbState_Enter);
            this.cmbState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbState_KeyPress);
            // 
            // txtUAddress
            // 
            this.txtUAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtUAddress.Location = new System.Drawing.Point(131, 17);
            this.txtUAddress.Multiline = true;
            this.txtUAddress.Name = "txtUAddress";
            this.txtUAddress.Size = new System.Drawing.Size(407, 45);
            this.txtUAddress.TabIndex = 8;
            this.txtUAddress.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtUAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUAddress_KeyPress);
            this.txtUAddress.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // txtFax
            // 
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFax.Location = new System.Drawing.Point(604, 69);
            this.txtFax.Mask = "999-000-0000";
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(121, 20);
            this.txtFax.TabIndex = 13;
            this.txtFax.ValidatingType = typeof(System.DateTime);
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // lblUAddress
            // 
            this.lblUAddress.AutoSize = true;
            this.lblUAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUAddress.Location = new System.Drawing.Point(76, 20);
            this.lblUAddress.Name = "lblUAddress";
            this.lblUAddress.Size = new System.Drawing.Size(45, 13);
            this.lblUAddress.TabIndex = 90;
            this.lblUAddress.Text = "Address";
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.Location = new System.Drawing.Point(604, 20);
            this.txtPhone.Mask = "999-000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(121, 20);
            this.txtPhone.TabIndex = 9;
            this.txtPhone.ValidatingType = typeof(System.DateTime);
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhone_KeyPress);
            // 
            // lblUCity
            // 
            this.lblUCity.AutoSize = true;
            this.lblUCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUCity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUCity.Location = new System.Drawing.Point(99, 76);
            this.lblUCity.Name = "lblUCity";
            this.lblUCity.Size = new System.Drawing.Size(24, 13);
            this.lblUCity.TabIndex = 92;
            this.lblUCity.Text = "City";
            // 
            // txtURec
            // 
            this.txtURec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtURec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtURec.Location = new System.Drawing.Point(539, 76);
            this.txtURec.Name = "txtURec";
            this.txtURec.ReadOnly = true;
            this.txtURec.Size = new System.Drawing.Size(28, 20);
            this.txtURec.TabIndex = 114;
            this.txtURec.Visible = false;
            // 
            // txtCity
            // 
            this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtCity.Location = new System.Drawing.Point(131, 74);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(108, 20);
            this.txtCity.TabIndex = 10;
            this.txtCity.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCity_KeyPress);
            this.txtCity.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // lblUState
            // 
            this.lblUState.AutoSize = true;
            this.lblUState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUState.Location = new System.Drawing.Point(264, 75);
            this.lblUState.Name = "lblUState";
            this.lblUState.Size = new System.Drawing.Size(32, 13);
            this.lblUState.TabIndex = 94;
            this.lblUState.Text = "State";
            // 
            // txtUEmail
            // 
            this.txtUEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtUEmail.Location = new System.Drawing.Point(131, 108);
            this.txtUEmail.Name = "txtUEmail";
            this.txtUEmail.Size = new System.Drawing.Size(272, 20);
            this.txtUEmail.TabIndex = 14;
            this.txtUEmail.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtUEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUEmail_KeyPress);
            this.txtUEmail.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // lblUZip
            // 
            this.lblUZip.AutoSize = true;
            this.lblUZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUZip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUZip.Location = new System.Drawing.Point(382, 76);
            this.lblUZip.Name = "lblUZip";
            this.lblUZip.Size = new System.Drawing.Size(64, 13);
            this.lblUZip.TabIndex = 96;
            this.lblUZip.Text = "Postal Code";
            // 
            // lblUEmail
            // 
            this.lblUEmail.AutoSize = true;
            this.lblUEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUEmail.Location = new System.Drawing.Point(46, 110);
            this.lblUEmail.Name = "lblUEmail";
            this.lblUEmail.Size = new System.Drawing.Size(73, 13);
            this.lblUEmail.TabIndex = 104;
            this.lblUEmail.Text = "Email Address";
            // 
            // lblUPhone
            // 
            this.lblUPhone.AutoSize = true;
            this.lblUPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUPhone.Location = new System.Drawing.Point(560, 22);
            this.lblUPhone.Name = "lblUPhone";
            this.lblUPhone.Size = new System.Drawing.Size(38, 13);
            this.lblUPhone.TabIndex = 98;
            this.lblUPhone.Text = "Phone";
            // 
            // lblUFax
            // 
            this.lblUFax.AutoSize = true;
            this.lblUFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblUFax.Location = new System.Drawing.Point(574, 71);
            this.lblUFax.Name = "lblUFax";
            this.lblUFax.Size = new System.Drawing.Size(24, 13);
            this.lblUFax.TabIndex = 100;
            this.lblUFax.Text = "Fax";
            // 
            // txtZip
            // 
            this.txtZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.txtZip.Location = new System.Drawing.Point(451, 73);
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(87, 20);
            this.txtZip.TabIndex = 12;
            this.txtZip.Leave += new System.EventHandler(this.txtPSearch_Leave);
            this.txtZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZip_KeyPress);
            this.txtZip.Enter += new System.EventHandler(this.txtPSearch_Enter);
            // 
            // grpUserDetails__
            // 
            this.grpUserDetails__.Controls.Add(this.btnUCancel);
            this.grpUserDetails__.Controls.Add(this.btnUDelete);
            this.grpUserDetails__.Controls.Add(this.btnUSaveExit);
            this.grpUserDetails__.Controls.Add(this.btnUSave);
            this.grpUserDetails__.Location = new System.Drawing.Point(9, 354);
            this.grpUserDetails__.Name = "grpUserDetails__";
            this.grpUserDetails__.Size = new System.Drawing.Size(996, 40);
            this.grpUserDetails__.TabIndex = 564269;
            this.grpUserDetails__.VisibleChanged += new System.EventHandler(this.grpUserDetails_VisibleChanged);
            // 
            // btnUCancel
            // 
            this.btnUCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnUCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUCancel.ForeColor = System.Drawing.Color.Black;
            this.btnUCancel.Location = new System.Drawing.Point(557, 6);
            this.btnUCancel.Name = "btnUCancel";
            this.btnUCancel.Size = new System.Drawing.Size(84, 29);
            this.btnUCancel.TabIndex = 20;
            this.btnUCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnUCancel, "Close Form\r\nAlt + C");
            this.btnUCancel.UseVisualStyleBackColor = false;
            this.btnUCancel.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnUCancel.Click += new System.EventHandler(this.btnUCancel_Click_1);
            this.btnUCancel.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnUCancel.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnUCancel.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // btnUDelete
            // 
            this.btnUDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnUDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUDelete.ForeColor = System.Drawing.Color.Black;
            this.btnUDelete.Location = new System.Drawing.Point(448, 6);
            this.btnUDelete.Name = "btnUDelete";
            this.btnUDelete.Size = new System.Drawing.Size(84, 29);
            this.btnUDelete.TabIndex = 19;
            this.btnUDelete.Text = "Dele&te";
            this.toolTip1.SetToolTip(this.btnUDelete, "Delete User\r\nAlt + T");
            this.btnUDelete.UseVisualStyleBackColor = false;
            this.btnUDelete.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnUDelete.Click += new System.EventHandler(this.btnUDelete_Click_1);
            this.btnUDelete.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnUDelete.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnUDelete.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // btnUSaveExit
            // 
            this.btnUSaveExit.BackColor = System.Drawing.Color.Transparent;
            this.btnUSaveExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUSaveExit.ForeColor = System.Drawing.Color.Black;
            this.btnUSaveExit.Location = new System.Drawing.Point(321, 6);
            this.btnUSaveExit.Name = "btnUSaveExit";
            this.btnUSaveExit.Size = new System.Drawing.Size(102, 29);
            this.btnUSaveExit.TabIndex = 18;
            this.btnUSaveExit.Text = "Save && &Exit";
            this.toolTip1.SetToolTip(this.btnUSaveExit, "Save User & Exit\r\nAlt + E");
            this.btnUSaveExit.UseVisualStyleBackColor = false;
            this.btnUSaveExit.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnUSaveExit.Click += new System.EventHandler(this.btnUSaveExit_Click_1);
            this.btnUSaveExit.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnUSaveExit.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnUSaveExit.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // btnUSave
            // 
            this.btnUSave.BackColor = System.Drawing.Color.Transparent;
            this.btnUSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUSave.ForeColor = System.Drawing.Color.Black;
            this.btnUSave.Location = new System.Drawing.Point(212, 6);
            this.btnUSave.Name = "btnUSave";
            this.btnUSave.Size = new System.Drawing.Size(84, 29);
            this.btnUSave.TabIndex = 17;
            this.btnUSave.Text = "&Save";
            this.toolTip1.SetToolTip(this.btnUSave, "Save User\r\nAlt + S");
            this.btnUSave.UseVisualStyleBackColor = false;
            this.btnUSave.MouseLeave += new System.EventHandler(this.btnDisplayAll_MouseLeave);
            this.btnUSave.Click += new System.EventHandler(this.btnUSave_Click_1);
            this.btnUSave.Leave += new System.EventHandler(this.btnDisplayAll_Leave);
            this.btnUSave.Enter += new System.EventHandler(this.btnDisplayAll_Enter);
            this.btnUSave.MouseEnter += new System.EventHandler(this.btnDisplayAll_MouseEnter);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpUserDetails__);
            this.panel1.Controls.Add(this.grpAddress);
            this.panel1.Controls.Add(this.dgvSearch);
            this.panel1.Controls.Add(this.grpList);
            this.panel1.Controls.Add(this.grpLogin);
            this.panel1.Controls.Add(this.grpUserInfo);
            this.panel1.Controls.Add(this.grpHeader__);
            this.panel1.Location = new System.Drawing.Point(3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 664);
            this.panel1.TabIndex = 564271;
            // 
            // AddNewUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddNewUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New User";
            this.Load += new System.EventHandler(this.AddNewUser_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddNewUser_KeyDown);
            this.grpList.ResumeLayout(false);
            this.grpList.PerformLayout();
            this.grpHeader__.ResumeLayout(false);
            this.grpHeader__.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            this.grpUserInfo.ResumeLayout(false);
            this.grpUserInfo.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            this.grpUserDetails__.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Search text used by BindGrid to choose between Search and List.
        /// </summary>
        private System.Windows.Forms.TextBox txtPSearch;
        /// <summary>
        /// List-mode toolbar holding search, display-all, print, export, close and the
        /// serial-number box.
        /// </summary>
        private System.Windows.Forms.Panel grpList;
        private System.Windows.Forms.Button btnDisplayAll;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Panel grpHeader__;
        private System.Windows.Forms.Label lblHeader__;
        private System.Windows.Forms.Button btnsearchiconPFSearch;
        /// <summary>
        /// Grid of users; its hidden RecordID and SNo columns drive editing from a double-click or
        /// a typed serial number.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSearch;
        private System.Windows.Forms.Panel grpLogin;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.Label lblConfirmPwd;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtConfirmPwd;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Panel grpUserInfo;
        /// <summary>
        /// Shows the State_license column and is saved as Social_Security.
        /// </summary>
        private System.Windows.Forms.TextBox txtUSoSecurityNo;
        private System.Windows.Forms.Label lblUSoSecurityNo;
        private System.Windows.Forms.Label lblFName;
        private System.Windows.Forms.TextBox txtFName;
        private System.Windows.Forms.Label lblLName;
        private System.Windows.Forms.TextBox txtLName;
        private System.Windows.Forms.Label lblRPHInitials;
        /// <summary>
        /// Hidden carrier for the stored UserName between getID and saveuser.
        /// </summary>
        private System.Windows.Forms.TextBox txtRPHInitials;
        private System.Windows.Forms.Panel grpAddress;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.TextBox txtUAddress;
        private System.Windows.Forms.MaskedTextBox txtFax;
        private System.Windows.Forms.Label lblUAddress;
        private System.Windows.Forms.MaskedTextBox txtPhone;
        private System.Windows.Forms.Label lblUCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblUState;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.TextBox txtUEmail;
        private System.Windows.Forms.Label lblUZip;
        private System.Windows.Forms.Label lblUEmail;
        private System.Windows.Forms.Label lblUPhone;
        private System.Windows.Forms.Label lblUFax;
        /// <summary>
        /// Button panel whose visibility the info, login and address panels copy.
        /// </summary>
        private System.Windows.Forms.Panel grpUserDetails__;
        private System.Windows.Forms.Button btnUCancel;
        private System.Windows.Forms.Button btnUDelete;
        private System.Windows.Forms.Button btnUSaveExit;
        private System.Windows.Forms.Button btnUSave;
        /// <summary>
        /// Hidden, read-only holder of the loaded record id, used by delete and the access-code
        /// permission check.
        /// </summary>
        private System.Windows.Forms.TextBox txtURec;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Print document whose pages are drawn by ClsGeneral.MyDataGridViewPrinter.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds RPH initials; saveuser sends it as both Rph_Initials and UserID.
        /// </summary>
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Serial-number box, digits only, shown after a search or Display All.
        /// </summary>
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.CheckBox chkActiveUser;
        /// <summary>
        /// Bound to NewUserType values; the first value counts as not chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUserType;
        private System.Windows.Forms.Label lblPCChargeUser;
        /// <summary>
        /// PC-Charge user list whose value is PCID, with 0 for "Select".
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPCChargeUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnExport;
        /// <summary>
        /// Progress display passed to ClsGeneral.ExportReport.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Numeric access code that must be unique across rx_user rows.
        /// </summary>
        private System.Windows.Forms.TextBox txtAccessCode;
        /// <summary>
        /// Outer panel holding every group on the form.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        #endregion
    }
#pragma warning restore 108, 114
}
