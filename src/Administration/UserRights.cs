/*
 * Lets an authorized user view and edit another user's rights to the POS1, POS2 and PCCharge
 * modules. The constructor first checks the caller's own right and builds the controls only if
 * that right is granted. On load, one cached query of active modules fills three checked lists,
 * and a combo is filled with users. Choosing a user loads that user's rights and checks the
 * matching items by RecordId. Save walks each list in item order, turns every check state into a
 * UserRightsChild, and hands the batch to BLL.UserRights for the selected user.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DrateFen.BLL;
using static DrateFen.Validation;

namespace DrateFen.Administration  
    {
    public partial class UserRights : Form
        {
        /// <summary>
        /// The caller's own right string, either "FullAccess" or "ReadOnly". It stays "" for the
        /// ADMIN user, because CheckUserRights returns for ADMIN before assigning it.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Its objUserRightChild list is replaced on every save, so records from an earlier save
        /// are never sent again.
        /// </summary>
        BLL.UserRights objUserRights = new BLL.UserRights();
        UserRightsChild objUserRightsChild;
        /// <summary>
        /// Cache of all active application modules. It is shared by the three GetData calls, so the
        /// module query runs once per form unless it returns no rows.
        /// </summary>
        DataTable DtGetData = null;
        DataTable DtUserName = null;
        /// <summary>
        /// Rights of the user chosen in the combo. CmbUserName_SelectedIndexChanged sets it to null
        /// so the first GetData1 call reloads it and the next two reuse it.
        /// </summary>
        DataTable DtUserRights = null;
        /// <summary>
        /// res is "1" only while btnSaveexit_Click runs, which is what makes a successful pass
        /// through BtnUpdate_Click close the form.
        /// </summary>
        DataRow dr; string res = "";

        public UserRights()
            {
            try
                {
                // The bool result is kept in Tag. When it is false, InitializeComponent is skipped
                // and Close is called from inside the constructor, so no controls exist.
                this.Tag = CheckUserRights();
                if (!((bool)this.Tag))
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
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "UserRights", ex.Message, ex);
                }
            }

        /// <summary>
        /// Binds objCheckedListBox to the active modules whose ApplicationId and ModuleName match.
        /// It returns the whole cached module table, not the filtered rows.
        /// </summary>
        private DataTable GetData(string AppName, string ModuleName,CheckedListBox objCheckedListBox)
            {
            try
                {
                // The cache is also reloaded when it holds zero rows, so an empty result is
                // queried again on the next call.
                if (DtGetData == null || DtGetData.Rows.Count <= 0)
                    {
                    // SQL space(8) puts eight spaces in front of GroupModule. That padding is what
                    // the lists display, and GetSaveData copies it into each saved record.
                    DtGetData = DB.GetData("select RecordId,space(8)+ GroupModule as 'GroupModule',ModuleName,ApplicationId from dbo.RX_ApplicationModule where IsActive = 1 ");
                    }
                DataTable objData = null;
                DataRow[] dr1 = DtGetData.Select("ApplicationId = '" + AppName + "' and ModuleName = '" + ModuleName + "'");
                // Clone copies only the schema. Matching rows are copied in column by column, so
                // the list's DataSource is a separate table and not rows owned by the cache.
                objData = DtGetData.Clone();
                foreach (DataRow row in dr1)
                    {
                    objData.Rows.Add();
                    foreach (DataColumn col in objData.Columns)
                        {
                        objData.Rows[objData.Rows.Count - 1][col.ColumnName] = row[col.ColumnName];
                        }
                    }
                objCheckedListBox.DataSource = objData;
                // Every item is therefore a DataRowView carrying RecordId. FindItemIndex and
                // GetSaveData cast items to DataRowView and read RecordId, so both depend on this
                // binding.
                objCheckedListBox.DisplayMember = DtGetData.Columns["GroupModule"].ColumnName;
                objCheckedListBox.ValueMember = DtGetData.Columns["RecordId"].ColumnName;
                }
            catch (Exception ex)
                {
                // Errors go back to the caller. GetPOS1, GetPOS2 and GetPOS3 show and log them.
                throw ex;
                }
            return DtGetData;
            }

        private void GetPOS1()
            {
            try
                {
                GetData("POS", "POS1", ChkListPOS1);
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "GetPOS1", ex.Message, ex);
                }
            }
        private void GetPOS2()
            {
            try
                {
                GetData("POS", "POS2", ChkListPOS2);
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "GetPOS2", ex.Message, ex);
                }
            }

        private void GetPOS3()
            {
            try
                {
                GetData("POS", "PCCharge", ChkListPCCharge);
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "GetPOS3", ex.Message, ex);
                }
            }

        private bool CheckUserRights()
            {
            try
                {
                // The user id is upper-cased before the check, so any casing of Admin passes
                // without a rights lookup.
                if (GlobalData.GlobalVariables.UserId.ToUpper() == "ADMIN")
                    { return true; }
                // Reads the caller's right on module id "36". Any value other than the two
                // accepted strings refuses entry.
                Flag = ClsGeneral.GetUserRights("36");
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                    {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                    }
                return true;
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "CheckUserRights", ex.Message, ex);
                return false;
                }


            }

        private void UserRights_Load(object sender, EventArgs e)
            {
            // All three lists must be bound before GetUserName binds the combo. The combo's
            // selection handler looks up list items by RecordId, so it needs the lists filled
            // first.
            GetPOS1(); GetPOS2(); GetPOS3();
            GetUserName();
            CmbUserName.Focus();
            CmbUserName.SelectAll();
            }

        private void updateRxProcessing()
        {
            try
                {
                // The list is rebuilt on every save. After this, the three GetSaveData calls
                // append one record per list item, in list order.
                objUserRights.objUserRightChild = new System.Collections.ArrayList();
                GetSaveData(ChkListPOS1, null);
                GetSaveData(ChkListPOS2, null);
                GetSaveData(ChkListPCCharge, null);
                // SelectedValue is the chosen user's RecordId from RX_User. BtnUpdate_Click only
                // calls this when a real user row is selected.
                Boolean returnValue = objUserRights.UpdateUserRights(CmbUserName.SelectedValue.ToString());
                if (returnValue)
                    {
                        Validation.v.MsgBox("Saved successfully");
                    }
                else
                    {
                        Validation.v.MsgBox("Saved failed");
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "updateRxProcessing", ex.Message, ex);
                }
            }
        private void GetUserName()
            {
            // Builds the display text "UserName - UserID - Tech/RPH". Users 'Admin' and 'AUTO',
            // and users with Status 2, are left out.
            DtUserName = DB.GetData("select RecordId,(UserName + ' - '+ UserID + ' - ' + case when usertype =1 then 'Tech' when usertype=2 then 'RPH' end ) As UserId  from dbo.RX_User where UserID not in ('Admin','AUTO')   and Status!=2 order by UserName");
            if (DtUserName != null)
                {
                // Adds a placeholder row at index 0 with RecordId "0" and the text "Select".
                // BtnUpdate_Click rejects index 0, so the placeholder can never be saved.
                dr = DtUserName.NewRow();
                DtUserName.Rows.InsertAt(dr, 0);
                DtUserName.Rows[0][0] = "0";
                DtUserName.Rows[0][1] = "Select";
                CmbUserName.DataSource = DtUserName;
                CmbUserName.DisplayMember = "UserID";
                CmbUserName.ValueMember = "RecordId";
                }
            }

        /// <summary>
        /// Unchecks, in objReadOnly, every index that is checked in objFullAccess. This pairs items
        /// by position, so both lists must hold the same modules in the same order.
        /// </summary>
        private void CheckFullAccess(CheckedListBox objFullAccess, CheckedListBox objReadOnly)
            {
            try
                {
                for (int i = 0; i <= objFullAccess.Items.Count - 1; i++)
                    {
                    if (objFullAccess.GetItemCheckState(i) == CheckState.Checked)
                        { objReadOnly.SetItemChecked(i, false); }
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "CheckFullAccess", ex.Message, ex);
                }
            }

        /// <summary>
        /// The reverse of CheckFullAccess: a checked read-only item clears the full-access item at
        /// the same index.
        /// </summary>
        private void CheckReadOnly(CheckedListBox objFullAccess, CheckedListBox objReadOnly)
            {
            try
                {
                for (int i = 0; i <= objReadOnly.Items.Count - 1; i++)
                    {
                    if (objReadOnly.GetItemCheckState(i) == CheckState.Checked)
                        { objFullAccess.SetItemChecked(i, false); }
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "CheckReadOnly", ex.Message, ex);
                }
            }


        private void BtnUpdate_Click(object sender, EventArgs e)
            {
            try
                {
                // Only a ReadOnly caller is blocked here. ADMIN has Flag "" and passes.
                if (Flag == "ReadOnly")
                    {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return;
                    }
                if (CmbUserName.SelectedIndex > 0)
                    {
                    updateRxProcessing();
                    // The form closes only when the call came through Save & Exit. A plain Save
                    // leaves it open.
                    if (res == "1") { this.Close(); }
                    }
                else
                    {
                    Validation.v.MsgBox("Select user name ..!");
                    CmbUserName.Focus();
                    CmbUserName.SelectAll();
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "BtnUpdate_Click", ex.Message, ex);
                }
            }
        private void Clear(CheckedListBox objCheckedListBox, CheckedListBox objReadOnly)
            {
            try
                {
                for (int i = 0; i < objCheckedListBox.Items.Count; i++)
                    {
                    objCheckedListBox.SetItemCheckState(i, CheckState.Unchecked);
                    }
                // A null read-only list is allowed. In that case only the first list is cleared.
                if (objReadOnly != null)
                    {
                    for (int i = 0; i < objReadOnly.Items.Count; i++)
                        {
                        objReadOnly.SetItemCheckState(i, CheckState.Unchecked);
                        }
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "Clear", ex.Message, ex);
                }
            }



        private void CmbUserName_SelectedIndexChanged(object sender, EventArgs e)
            {
            try
                {
                // Dropping the cache makes the next GetData1 call query the rights of the newly
                // selected user.
                DtUserRights = null;
                GetData1("POS", "POS1", ChkListPOS1, null);
                GetData1("POS", "POS2", ChkListPOS2, null);
                GetData1("POS", "PCCharge", ChkListPCCharge, null);
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "CmbUserName_SelectedIndexChanged", ex.Message, ex);
                }
            }




        /// <summary>
        /// Rights are applied by RecordId: each matching rights row checks the list item bound by
        /// GetData with the same RecordId. Rows with no matching item are skipped.
        /// </summary>
        private void GetData1(string AppName, string ModuleName, CheckedListBox objCheckedListBox, CheckedListBox objReadOnly)
            {
            try
                {
                // Returns before clearing the lists if the selected value is not numeric. The
                // "Select" placeholder's value "0" is numeric, so choosing it clears the lists and
                // finds no rights.
                if (!ClsGeneral.IsNumeric(CmbUserName.SelectedValue.ToString()))
                    { return; }
                Clear(objCheckedListBox, objReadOnly);
                if (DtUserRights == null)
                    {
                    DtUserRights = DB.GetData("SELECT RX_ApplicationModule.RecordId, RX_ApplicationModule.ModuleName, RX_ApplicationModule.GroupModule, RX_ApplicationModule.ApplicationId, UserRights.UserId, UserRights.FullAccess, UserRights.ReadOnly FROM RX_ApplicationModule INNER JOIN UserRights ON RX_ApplicationModule.RecordId = UserRights.AppId where UserRights.userid = '" + CmbUserName.SelectedValue.ToString() + "' ");
                    }
                // A user with no rights rows for this module leaves every item unchecked, because
                // Clear has already run.
                DataRow[] dr1 = DtUserRights.Select("ApplicationId = '" + AppName + "' and ModuleName = '" + ModuleName + "'");

                if (dr1.Length > 0)
                    {
                    for (int i = 0; i < dr1.Length; i++)
                        {
                        if (objCheckedListBox.Name != "")
                            {
                            try
                                {
                                int idx = FindItemIndex(objCheckedListBox, dr1[i]["RecordId"].ToString());
                                if (idx < 0) { continue; }
                                // FullAccess wins. A row with both flags set to 1 is shown as full
                                // access only.
                                if (dr1[i]["FullAccess"].ToString() == "1")
                                    {
                                    objCheckedListBox.SetItemCheckState(idx, CheckState.Checked);
                                    if (objReadOnly != null) { objReadOnly.SetItemCheckState(idx, CheckState.Unchecked); }
                                    }
                                else if (dr1[i]["ReadOnly"].ToString() == "1")
                                    {
                                    // Every caller here passes a null read-only list, so this line
                                    // throws. The empty catch then skips the row, and a
                                    // ReadOnly-only item stays unchecked from Clear.
                                    objReadOnly.SetItemCheckState(idx, CheckState.Checked);
                                    objCheckedListBox.SetItemCheckState(idx, CheckState.Unchecked);
                                    }
                                }
                            catch { }
                            }
                        }
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "GetData1", ex.Message, ex);
                }
            }


        /// <summary>
        /// Linear search comparing RecordId as a string. Returns -1 when no bound item has that id,
        /// for example a module that has since become inactive.
        /// </summary>
        private int FindItemIndex(CheckedListBox objCheckedListBox, string recordId)
            {
            for (int j = 0; j < objCheckedListBox.Items.Count; j++)
                {
                if (((DataRowView)objCheckedListBox.Items[j])["RecordId"].ToString() == recordId)
                    { return j; }
                }
            return -1;
            }

        private void BtnClose_Click(object sender, EventArgs e)
            {
            this.Close();
            }
        private void GetSaveData(CheckedListBox objFullAccess, CheckedListBox objReadOnly)
            {
            try
                {
                // i tracks the item position alongside foreach, so the check state read belongs to
                // the same item whose RecordId is being saved.
                int i = 0;
                if (objFullAccess.Name != "")
                    {
                    foreach (object value in objFullAccess.Items)
                        {
                        DataRowView datarowView = (DataRowView)value;
                        objUserRightsChild = new UserRightsChild();
                        objUserRightsChild.GroupModule = datarowView["GroupModule"].ToString();
                        objUserRightsChild.RecordId = Convert.ToInt32(datarowView["RecordId"].ToString());
                        objUserRightsChild.UserId = CmbUserName.SelectedValue.ToString();
                        // Anything other than Unchecked, including Indeterminate, is stored as 1.
                        if (objFullAccess.GetItemCheckState(i) == CheckState.Unchecked)
                            { objUserRightsChild.FullAccess = 0; }
                        else
                            { objUserRightsChild.FullAccess = 1; }
                        // With no read-only list, ReadOnly is left at whatever UserRightsChild
                        // starts with.
                        if (objReadOnly != null)
                            {
                            if (objReadOnly.GetItemCheckState(i) == CheckState.Unchecked)
                                { objUserRightsChild.ReadOnly = 0; }
                            else
                                { objUserRightsChild.ReadOnly = 1; }
                            }
                        objUserRights.objUserRightChild.Add(objUserRightsChild);
                        i = i + 1;
                        }
                    }
                else
                    {
                    // This branch runs only when the full-access list has no Name. It walks the
                    // read-only list's items but still reads check states from objFullAccess at
                    // the same index.
                    foreach (object value in objReadOnly.Items)
                        {
                        DataRowView datarowView = (DataRowView)value;
                        objUserRightsChild = new UserRightsChild();
                        objUserRightsChild.GroupModule = datarowView["GroupModule"].ToString();
                        objUserRightsChild.RecordId = Convert.ToInt32(datarowView["RecordId"].ToString());
                        objUserRightsChild.UserId = CmbUserName.SelectedValue.ToString();
                        if (objFullAccess.GetItemCheckState(i) == CheckState.Unchecked)
                            { objUserRightsChild.FullAccess = 0; }
                        else
                            { objUserRightsChild.FullAccess = 1; }
                        if (objReadOnly.GetItemCheckState(i) == CheckState.Unchecked)
                            { objUserRightsChild.ReadOnly = 0; }
                        else
                            { objUserRightsChild.ReadOnly = 1; }
                        objUserRights.objUserRightChild.Add(objUserRightsChild);
                        i = i + 1;
                        }
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "GetSaveData", ex.Message, ex);
                }
            }

        /// <summary>
        /// Checks every item through SetItemChecked. The error log names btnSelectAll_Click, so log
        /// entries from here appear under that name.
        /// </summary>
        private void SelectAll(CheckedListBox objCheckedListBox)
            {
            try
                {
                for (int i = 0; i < objCheckedListBox.Items.Count; i++)
                    {
                    objCheckedListBox.SetItemChecked(i, true);
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "btnSelectAll_Click", ex.Message, ex);
                }
            }
        private void UnSelectAll(CheckedListBox objCheckedListBox)
            {
            try
                {
                for (int i = 0; i < objCheckedListBox.Items.Count; i++)
                    {
                    objCheckedListBox.SetItemChecked(i, false);
                    }
                }
            catch (Exception ex)
                {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("UserRights", "btnSelectAll_Click", ex.Message, ex);
                }
            }

        private void btnPOSSelectAll_Click(object sender, EventArgs e)
            {
            SelectAll(ChkListPOS1);
            SelectAll(ChkListPOS2);
            SelectAll(ChkListPCCharge);
            }

        private void btnPOSUnSelectAll_Click(object sender, EventArgs e)
            {
            UnSelectAll(ChkListPOS1);
            UnSelectAll(ChkListPOS2);
            UnSelectAll(ChkListPCCharge);
            }

        /// <summary>
        /// Same selection as btnPOSSelectAll_Click. It also passes this button to
        /// ClsGeneral.SelectedButton, which the other select buttons do not.
        /// </summary>
        private void btnSelectall1_Click(object sender, EventArgs e)
            {
            ClsGeneral.SelectedButton(btnSelectall1);
            SelectAll(ChkListPOS1);
            SelectAll(ChkListPOS2);
            SelectAll(ChkListPCCharge);
            }

        private void btnUnselectall1_Click(object sender, EventArgs e)
            {
            UnSelectAll(ChkListPOS1);
            UnSelectAll(ChkListPOS2);
            UnSelectAll(ChkListPCCharge);
            }

        private void btnSaveexit_Click(object sender, EventArgs e)
            {
            // Sets the flag before delegating so BtnUpdate_Click closes the form after saving. It
            // is reset afterward so a later plain Save does not close.
            res = "1";
            BtnUpdate_Click(sender, e);
            res = "0";
            }

        /// <summary>
        /// Keyboard focus reuses the mouse hover handler, so tabbing to a bottom-panel button gives
        /// the same look as hovering over it.
        /// </summary>
        private void btnAdminSelectAll_Enter(object sender, EventArgs e)
            {
            btnAdminSelectAll_MouseEnter(sender, e);
            }

        private void btnAdminSelectAll_Leave(object sender, EventArgs e)
            {
            btnAdminSelectAll_MouseLeave(sender, e);
            }

        private void btnAdminSelectAll_MouseEnter(object sender, EventArgs e)
            {
            ClsGeneral.MouseHoverSelect(((Button)sender));
            }
        private void btnAdminSelectAll_MouseLeave(object sender, EventArgs e)
            {
            // The sender must be a Button. The button's own Enabled value is passed back, so
            // leaving it does not change whether it is enabled.
            ClsGeneral.EnabledButton(new Button[] { ((Button)sender) }, ((Button)sender).Enabled);
            }

        private void UserRights_KeyDown(object sender, KeyEventArgs e)
            {
            // Closes on Escape. The same form also uses BtnClose as its CancelButton.
            if(e.KeyCode == Keys.Escape)
                {
                this.Close();
                }
            }
        }
    }
