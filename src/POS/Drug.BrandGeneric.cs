/*
 * Handles the drug form's brand/generic list, its Add, Display and Edit modes, printing of the
 * drug list and tab switching. The DataTable Dtgeneric is the shared state behind dgvBrandGenDrug.
 * DtGeneric must build it before anything adds to it. btnSaveBrandDrug_Click appends rows looked
 * up in rx_drug. GetBrandGenericRemove and txtSNo1_KeyPress remove rows, and each removal of a row
 * that came from storage writes the pair (iDrugId, GenericDrugRecordId) into
 * RX_BrandGenericDiscard. After every change the SNo column is renumbered 1..n, and removal
 * indexes Dtgeneric by SNo minus one, so SNo must stay equal to row position plus one. Errors are
 * shown in a message box and written to the error log.
 */
using System;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using DrateFen.BLL;
using System.Drawing.Printing;
using System.IO;
using DrateFen.Controls;
using GARLADORCustomControl;
using System.Resources;
namespace DrateFen.POS
{
    #region User Define Functions
    public partial class Drug : Form
    {
        /// <summary>
        /// Closes the form, which raises FormClosing and so runs Drug_FormClosing.
        /// </summary>
        private void btnDICancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Derives the refill expiry text from the control class chosen, then locks the refill
        /// combo so the user cannot override it. For example, "Controlled" gives "6 Month", and any
        /// text not listed, including empty, gives "Select".
        /// </summary>
        private void GetControlClass()
        {
            try
            {
                if (cmbDIControlClass.Text == ("Regular"))
                {
                    cmbRifillExp.Text = "12 Month";
                }
                else if (cmbDIControlClass.Text == ("Controlled"))
                {
                    cmbRifillExp.Text = "6 Month";
                }
                else if (cmbDIControlClass.Text == ("Narcotics"))
                {
                    cmbRifillExp.Text = "NO VALIDITY";
                }
                else
                {
                    cmbRifillExp.Text = "Select";
                }
                // Runs after every branch, so the refill combo stays disabled whichever class is
                // chosen.
                cmbRifillExp.Enabled = false;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "GetControlClass", ex.Message, ex);
            }
        }
        /// <summary>
        /// Delegates to GetControlClass, which has its own catch, so this outer catch only sees
        /// errors raised outside it.
        /// </summary>
        private void cmbDIControlClass_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                GetControlClass();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "cmbDIControlClass_SelectedIndexChanged", ex.Message, ex);
            }
        }
        private void btnCDClear_Click(object sender, EventArgs e)
        {
            try
            {
                // The compound detail is cleared before CmpdField runs, so CmpdField works on the
                // emptied fields.
                ClearCompoundDetail();
                CmpdField();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnCDClear_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// Replaces Dtgeneric with a new, empty table, so any rows already in it are dropped. The
        /// column names must match the ones read by the add, remove, color and serial-number code
        /// below: SNo, DrugName, GenDrugID, Active, IsManual, GenericDrugRecordId and NDC. SNo is
        /// Int32, so the string serials assigned later are converted by the DataTable.
        /// </summary>
        private void DtGeneric()
        {
            try
            {
                Dtgeneric = new DataTable();
                Dtgeneric.Columns.Add("SNo", typeof(Int32));
                Dtgeneric.Columns.Add("DrugName", typeof(string));
                Dtgeneric.Columns.Add("DIN", typeof(string));
                Dtgeneric.Columns.Add("GenDrugID", typeof(string));
                Dtgeneric.Columns.Add("Active", typeof(string));
                Dtgeneric.Columns.Add("IsManual", typeof(string));
                Dtgeneric.Columns.Add("GenericDrugRecordId", typeof(string));
                Dtgeneric.Columns.Add("NDC", typeof(string));
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "DtGeneric", ex.Message, ex);
            }
        }
        /// <summary>
        /// Paints cyan every grid row whose IsManual is missing or anything other than "1". These
        /// are the rows not added by btnSaveBrandDrug_Click, which always sets IsManual to 1. Rows
        /// that do have "1" are left with their current style.
        /// </summary>
        private void dgvBrandGenDrugColor()
        {
            for (int i = 0; i < dgvBrandGenDrug.Rows.Count; i++)
            {
                if (dgvBrandGenDrug.Rows[i].Cells["IsManual"].Value == null || dgvBrandGenDrug.Rows[i].Cells["IsManual"].Value.ToString() != "1")
                {
                    dgvBrandGenDrug.Rows[i].DefaultCellStyle.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Adds the drug picked in txtGenericBrand to the brand/generic list. It rejects blank
        /// text, then requires a non-empty Tag and rejects a drug whose name and ID are already
        /// listed. It then reads the drug's row from rx_drug by record id, appends it to Dtgeneric,
        /// renumbers, rebinds and hides the internal columns.
        /// </summary>
        private void btnSaveBrandDrug_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtGenericBrand.TextBox1.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid drug name..!!");
                    txtGenericBrand.TextBox1.Focus();
                    txtGenericBrand.TextBox1.SelectAll();
                    return;
                }

                // A non-empty Tag is the sign that a drug was picked rather than only typed. Text
                // without a Tag goes to the else branch and is rejected as an invalid name.
                if (txtGenericBrand.Tag.ToString() != "" && txtGenericBrand.Tag.ToString() != null)
                {
                    foreach (DataGridViewRow row in dgvBrandGenDrug.Rows)
                    {
                        // A row is a duplicate only when both the trimmed grid name equals the
                        // typed text and the stored GenDrugID equals the picked ID. The same name
                        // with a different ID is allowed.
                        if (row.Cells["DrugName"].Value.ToString().Trim() == txtGenericBrand.TextBox1.Text.ToString()
                            && row.Cells["GenDrugID"].Value.ToString().Trim() == txtGenericBrand.GetID.ToString())
                        {
                            Validation.v.MsgBox("Drug already exists..!!");
                            txtGenericBrand.TextBox1.Focus();
                            txtGenericBrand.TextBox1.Select();
                            return;
                        }
                    }
                    string GendrugId = txtGenericBrand.GetID.ToString();

                    // EscapeSql doubles any quote in the ID, so the value stays inside the quoted
                    // literal.
                    DataTable dt = DB.GetData("Select * from rx_drug where recordid='" + EscapeSql(GendrugId) + "'");
                    // When no rx_drug row matches, nothing is added and no message is shown.
                    // Control still reaches the grid formatting below.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr = Dtgeneric.NewRow();
                        // IsManual 1 marks the row as added in this session. Removing it writes no
                        // discard record, and the color pass leaves it uncolored.
                        // GenericDrugRecordId is 0 because no stored link exists yet.
                        dr["IsManual"] = 1;
                        dr["GenericDrugRecordId"] = 0;
                        dr["SNo"] = 0;
                        dr["DrugName"] = dt.Rows[0]["drug_name"].ToString();
                        dr["NDC"] = dt.Rows[0]["ndc_productid"].ToString();
                        dr["GenDrugID"] = dt.Rows[0]["RecordID"].ToString();
                        // An Active_Drug value of "1" shows as "Y". Any other value, including an
                        // empty one, shows as "N".
                        if (dt.Rows[0]["Active_Drug"].ToString() == ("1"))
                        {
                            dr["Active"] = "Y";
                        }
                        else
                        {
                            dr["Active"] = "N";
                        }
                        // Inserting at index Rows.Count appends the row at the end.
                        Dtgeneric.Rows.InsertAt(dr, Dtgeneric.Rows.Count);

                        // Renumbers every row from 1, so three rows get SNo 1, 2 and 3. The
                        // removal code relies on SNo minus one being the row's index.
                        for (int i = 0; i < Dtgeneric.Rows.Count; i++)
                        {
                            Dtgeneric.Rows[i]["SNo"] = (i + 1).ToString();
                        }
                        // Rebinding the grid to Dtgeneric brings in the new row. Column visibility
                        // and the NDC header are set after the bind, so the bound columns exist
                        // when they are looked up.
                        dgvBrandGenDrug.DataSource = Dtgeneric;
                        dgvBrandGenDrugColor();
                        dgvBrandGenDrug.Columns["GenDrugID"].Visible = false;
                        dgvBrandGenDrug.Columns["IsManual"].Visible = false;
                        // The NDC column is shown to the user under the header "DIN".
                        dgvBrandGenDrug.Columns["NDC"].HeaderText = "DIN";

                        dgvBrandGenDrug.Columns["GenericDrugRecordId"].Visible = false;
                        label25.Visible = true;
                        // The serial box is cleared and shown so that a row can be removed by
                        // number.
                        txtSNo1.Visible = true;
                        txtSNo1.Text = "";

                        txtGenericBrand.TextBox1.Clear();
                        txtGenericBrand.TextBox1.Focus();
                        txtGenericBrand.TextBox1.Select();
                    }
                }
                else
                {
                    Validation.v.MsgBox("Invalid drug name..!!");
                    txtGenericBrand.TextBox1.Focus();
                    txtGenericBrand.TextBox1.SelectAll();
                    return;
                }
                // Grid formatting runs both after a successful add and when the lookup found
                // nothing. It is skipped by the early returns above.
                ClsGeneral.DgvSetting(dgvBrandGenDrug, false, "", "");
                // The table built by DtGeneric has eight columns, so this block runs whenever
                // Dtgeneric came from it. A RecordId column is hidden only if the grid has one.
                if (Dtgeneric.Columns.Count > 3)
                {
                    if (dgvBrandGenDrug.Columns["RecordId"] != null)
                        dgvBrandGenDrug.Columns["RecordId"].Visible = false;
                    dgvBrandGenDrug.Columns["GenDrugID"].Visible = false;

                    dgvBrandGenDrug.Columns["Active"].Width = 40;
                }

                dgvBrandGenDrug.Columns["SNo"].Width = 50;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnSaveBrandDrug_Click", ex.Message, ex);
            }
            finally
            {
                // Clearing Tag in finally also covers the early returns and errors, so the next
                // add needs a fresh pick from the search.
                txtGenericBrand.Tag = "";
            }
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            GetBrandGenericRemove();
        }
        /// <summary>
        /// Removes one row from the brand/generic list. With more than one row, a popup asks for
        /// the serial number, limited to the row count. With a single row, that row is removed
        /// without asking.
        /// </summary>
        private void GetBrandGenericRemove()
        {
            try
            {
                if (dgvBrandGenDrug.Rows.Count > 0)
                {

                    if (dgvBrandGenDrug.Rows.Count > 1)
                    {
                        objSearchPopUp = new SearchPopUp();
                        ClsGeneral.FormSetting(objSearchPopUp);
                        objSearchPopUp.MaxRowCount = dgvBrandGenDrug.Rows.Count;
                        ClsGeneral.BackGroundPopup(objSearchPopUp);
                        // The row is removed only when the popup's Flag is "1". Any other value
                        // leaves the list unchanged, but it is still renumbered and rebound.
                        if (objSearchPopUp.Flag == ("1"))
                        {
                            foreach (DataGridViewRow row in dgvBrandGenDrug.Rows)
                            {
                                if (objSearchPopUp.SNo == row.Cells["SNo"].Value.ToString())
                                {
                                    // Rows without IsManual "1" came from stored links. Removing
                                    // one records (iDrugId, GenericDrugRecordId) in
                                    // RX_BrandGenericDiscard through DB.GetData. Manual rows exist
                                    // only in Dtgeneric, so nothing is written for them.
                                    if (row.Cells["IsManual"].Value.ToString() != "1")
                                    {
                                        DB.GetData("insert into RX_BrandGenericDiscard values('"
                                            + EscapeSql(iDrugId) + "','" + EscapeSql(row.Cells["GenericDrugRecordId"].Value.ToString()) + "')");
                                    }

                                    // SNo minus one is the row's position because the list is
                                    // renumbered after each change. For example, SNo 2 removes
                                    // index 1.
                                    Dtgeneric.Rows.RemoveAt(Convert.ToInt32(row.Cells["SNo"].Value.ToString()) - 1);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a single row, Rows.Count minus one is 0, so this checks and removes
                        // that only row.
                        if (Dtgeneric.Rows[Dtgeneric.Rows.Count - 1]["IsManual"].ToString() != "1")
                        {
                            DB.GetData("insert into RX_BrandGenericDiscard values('"
                                         + EscapeSql(iDrugId) + "','" + EscapeSql(Dtgeneric.Rows[Dtgeneric.Rows.Count - 1]["GenericDrugRecordId"].ToString()) + "')");
                        }
                        Dtgeneric.Rows.RemoveAt(Dtgeneric.Rows.Count - 1);
                    }

                    // Closes the gap left by the removal. Removing SNo 2 from 1, 2, 3 leaves 1, 3,
                    // which becomes 1, 2.
                    for (int i = 0; i < Dtgeneric.Rows.Count; i++)
                    {
                        Dtgeneric.Rows[i]["SNo"] = (i + 1).ToString();
                    }
                    dgvBrandGenDrug.DataSource = Dtgeneric;
                    if (Dtgeneric.Columns.Count > 3)
                    {
                        if (dgvBrandGenDrug.Columns["RecordId"] != null)
                            dgvBrandGenDrug.Columns["RecordId"].Visible = false;
                        dgvBrandGenDrug.Columns["GenDrugID"].Visible = false;
                        dgvBrandGenDrug.Columns["GenericDrugRecordId"].Visible = false;
                        dgvBrandGenDrug.Columns["IsManual"].Visible = false;
                    }
                    dgvBrandGenDrugColor();
                    txtGenericBrand.TextBox1.Clear();
                    txtGenericBrand.TextBox1.Focus();
                    txtGenericBrand.TextBox1.Select();
                    ClsGeneral.DgvSetting(dgvBrandGenDrug, false, "", "");
                }
                else
                {
                    Validation.v.MsgBox("Invalid drug..!!");
                }
                // The serial label and box are shown only while the grid has rows. The box is
                // emptied either way.
                if (dgvBrandGenDrug.Rows.Count == 0)
                {
                    label25.Visible = false;
                    txtSNo1.Visible = false;
                }
                else
                {
                    label25.Visible = true;
                    txtSNo1.Visible = true;
                }
                txtSNo1.Text = "";
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnRemove_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Sets up the SearchCombo that received focus to show its results in DGVsearchDrug1,
        /// searching DrugName and NDC_ProductID for drugs. txtCDDNamePId1's target is cleared
        /// first, so that combo no longer feeds the shared results grid. The tab then switches to
        /// tabPage5 and the grid is raised above other controls.
        /// </summary>
        private void search_enter(object sender, EventArgs e)
        {
            try
            {
                txtCDDNamePId1.SetCtr = null;
                ((SearchCombo)sender).SetCtr = DGVsearchDrug1;
                ((SearchCombo)sender).SearchingMember = "DrugName,NDC_ProductID";
                ((SearchCombo)sender).CtrlType = "drug";
                grpDrugTab.SelectedTab = tabPage5;
                DGVsearchDrug1.BringToFront();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "search_enter", ex.Message, ex);
            }
        }
        #endregion

        private void Drug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each background thread is stopped in its own try, so a failure with the image thread
            // does not keep the education thread from being stopped. Any exception is swallowed so
            // closing goes ahead.
            try
            {
                if (threadDrugImage != null)
                    threadDrugImage.Abort();
            }
            catch { }
            try
            {
                if (threadSetDrugEducation != null)
                    threadSetDrugEducation.Abort();
            }
            catch { }
            try
            {
                if (FromRx != "0" || FromSearchOnlineDrug == ("Add"))
                    return;
            }catch(Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "Drug_FormClosing", ex.Message, ex);
            }
        }
        /// <summary>
        /// Switches the form to adding a new drug. iDrugId "0" marks the record as new, and the
        /// fields, the brand/generic grid and the package grid are emptied. Edit is disabled while
        /// Add and Display stay enabled.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {

            try
            {
                // Setting Checked raises CheckedChanged when the value changes, so the radio's
                // handler may run before the rest of this method.
                rdbDrugAdd.Checked = true;
                btnDisplay.BackColor = Color.Empty;
                btnAdd.BackColor = Color.LightBlue;
                btnEdit.Enabled = false;
                ClsGeneral.EnabledButton(new Button[1] { btnEdit }, false);
                ClsGeneral.EnabledButton(new Button[2] { btnAdd, btnDisplay }, true);
                ClsGeneral.SelectedButton(btnAdd);
                btnEdit.BackColor = Color.Empty;
                dgvList.Visible = false;
                BlankField();
                btnUpdateQtyOnHand.Enabled = false;

                dgvBrandGenDrug.DataSource = null;
                btnDISave.Visible = true;
                btnDISaveExit.Visible = true;
                btnDICancel.Visible = true;
                dgvList.Visible = false;
                grpButton.Visible = true;
                iDrugId = "0";
                txtDIDrugDesc.Focus();
                txtDIDrugDesc.Select();
                dgvpackage.DataSource = null;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnAdd_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// Switches to the search view. The save and cancel buttons are hidden, and the drug list
        /// is shown only if it already holds rows. iDrugId is reset to "0" so no drug stays
        /// selected.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                rdbDrugDisplay.Checked = true;
                btnAdd.BackColor = Color.Empty;
                btnEdit.BackColor = Color.Empty;
                btnDisplay.BackColor = Color.LightBlue;
                btnEdit.Enabled = false;
                ClsGeneral.EnabledButton(new Button[1] { btnEdit }, false);
                ClsGeneral.EnabledButton(new Button[2] { btnAdd, btnDisplay }, true);
                ClsGeneral.SelectedButton(btnDisplay);
                lblDIListPriceUpdate.Visible = false;
                btnDISave.Visible = false;
                btnDISaveExit.Visible = false;
                btnDICancel.Visible = false;

                grpButton.Visible = false;
                if (dgvList.Rows.Count > 0)
                {
                    dgvList.Visible = true;
                    DGvSetting();
                }
                else
                {
                    dgvList.Visible = false;
                }
                iDrugId = "0";
                txtSearch.TextBox1.Focus();
                txtSearch.TextBox1.Select();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnDisplay_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Prepares the tab view for a new drug when rdbDrugAdd becomes checked. While ChkRdb is
        /// "0" the handler does nothing, which lets LoadDrugfromTempDrug check the radio without
        /// clearing the fields it just loaded.
        /// </summary>
        private void rdbDrugAdd_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (ChkRdb == "0")
                    return;
                if (rdbDrugAdd.Checked == true)
                {
                    grpDrugTab.SelectedIndex = 0;
                    grpSearch.Visible = false;
                    grpDrugTab.Visible = true;
                    pbDrgImg.Image = null;
                    rdbDrugAdd.Checked = true;
                    rdbDrugEdit.Enabled = false;
                    btnEdit.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[1] { btnEdit }, false);
                    btnEdit.BackColor = Color.Empty;
                    // When strCopy is "Copy" the main fields are kept so a copy can be saved as a
                    // new drug. The price chart, compound and generic data are still cleared.
                    // strCopy is reset afterwards, so this applies only once.
                    if (strCopy != ("Copy"))
                    {
                        BlankField();
                    }
                    btnDISave.Enabled = true;
                    btnDICancel.Enabled = true;
                    clearPriceChart();
                    ClearCompoundDetail();
                    clearGenDrug();
                    strCopy = string.Empty;
                    txtDIDrugDesc.Focus();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "rdbDrugAdd_CheckedChanged_1", ex.Message, ex);
            }
        }
        /// <summary>
        /// Runs on both check and uncheck because Checked is not tested. Focus moves to the search
        /// box outside the try, so it happens even after an error.
        /// </summary>
        private void rdbDrugDisplay_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                grpSearch.Visible = true;
                grpDrugTab.Visible = false;
                ClearCompoundDetail();
                clearGenDrug();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "rdbDrugDisplay_CheckedChanged_1", ex.Message, ex);
            }
            txtSearch.TextBox1.Focus();
            txtSearch.TextBox1.Select();
        }
        /// <summary>
        /// getData reloads the drug named by the current iDrugId into the fields before the Add,
        /// Edit and Display buttons are enabled.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                btnDisplay.BackColor = Color.Empty;
                btnAdd.BackColor = Color.Empty;
                btnEdit.BackColor = Color.LightBlue;
                btnDISave.Visible = true;
                btnDISaveExit.Visible = true;
                btnDICancel.Visible = true;
                getData();
                txtDIDrugDesc.Focus();
                txtDIDrugDesc.Select();
                btnEdit.Enabled = true;
                ClsGeneral.EnabledButton(new Button[3] { btnAdd, btnEdit, btnDisplay }, true);
                ClsGeneral.SelectedButton(btnEdit);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnEdit_Click", ex.Message, ex);
            }
        }
 
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The file name has no folder, so File.Exists and Process.Start resolve it against
                // the current working directory. The PDF opens in the program the system has
                // registered for it, and nothing happens if the file is missing.
                string strIndexcmpd = "INDEX2011.pdf";
                if (File.Exists(strIndexcmpd))
                {
                    Process.Start(strIndexcmpd);
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "linkLabel3_LinkClicked", ex.Message, ex);
            }
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // isnull swaps in a fixed default address when the configured column is null. With no
            // row in rx_ConfigSetting nothing opens. This handler has no try, so an error in the
            // query or in Process.Start goes to the caller.
            DataTable dtSetting = DB.GetData("select isnull(CompuntDrugModCodeURL,'http://www.cms.hhs.gov/hcpcsreleasecodesets/anhcpcs/list.asp') as 'CompuntDrugModCodeURL'"
                + " from rx_ConfigSetting");
            if (dtSetting.Rows.Count > 0)
            {
                Process.Start(dtSetting.Rows[0]["CompuntDrugModCodeURL"].ToString().Trim());
            }
        }
        /// <summary>
        /// Does work that depends on the tab chosen. Tabs 0 and 3 recompute the compound drug cost,
        /// and tab 1 focuses the generic entry box. Tab 2 reads the monograph image for iDrugId and
        /// loads it on a background thread.
        /// </summary>
        private void grpDrugTab_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                grpBox6.BackgroundImage = Properties.Resources.grp_fourth;
                if (grpDrugTab.SelectedIndex == 0)
                {
                    GetCompoundDrugCost();
                    txtDIDrugDesc.Focus();
                    txtDIDrugDesc.Select();
                }
                else if (grpDrugTab.SelectedIndex == 1)
                {
                    txtGenericBrand.TextBox1.Focus();
                    txtGenericBrand.TextBox1.Select();
                }
                else if (grpDrugTab.SelectedIndex == 2)
                {
                    DataTable dt = DB.GetData(" select monographimage,monographspanish from rx_drug where recordid = '" + EscapeSql(iDrugId) + "'  ");
                    if (dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0]["MonoGraphImage"] != null || dt.Rows[0]["MonoGraphImage"].ToString().Trim() != "")
                        {
                            // Turning off the cross-thread check lets GetMonoGraphImage set
                            // controls from its own thread without raising
                            // InvalidOperationException.
                            Control.CheckForIllegalCrossThreadCalls = false;
                            // The thread is kept in threadSetDrugEducation so Drug_FormClosing can
                            // stop it. It receives the MonoGraphImage value as its argument.
                            threadSetDrugEducation = new Thread(new ParameterizedThreadStart(GetMonoGraphImage));
                            threadSetDrugEducation.Priority = ThreadPriority.Highest;
                            threadSetDrugEducation.Start(dt.Rows[0]["MonoGraphImage"].ToString());

                            lblMonoImage.Text = dt.Rows[0]["monographimage"].ToString();
                            if (txtEMDEduMsg != null)
                                ((Control)txtEMDEduMsg).Focus();
                            if (txtEMDEduMsg != null)
                                ((Control)txtEMDEduMsg).Select();
                        }
                    }
                }
                else if (grpDrugTab.SelectedIndex == 3)
                {
                    GetCompoundDrugCost();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "grpDrugTab_SelectedIndexChanged_1", ex.Message, ex);
            }
        }

        // Drug fields loaded from tempdrug.
        public void LoadDrugfromTempDrug(string drugid)
        {
            // Opens a temp drug record as a new drug. GetDatafromTempDrug fills the fields first.
            // rdbDrugAdd is then checked while ChkRdb is "0", so the add handler returns without
            // blanking the fields. Add, Edit, Display and Save end up hidden, which leaves Save
            // and Exit and Cancel.
            try
            {
                rdbDrugAdd.Checked = false;
                rdbDrugEdit.Enabled = true;
                btnEdit.Enabled = true;
                ClsGeneral.EnabledButton(new Button[3] { btnAdd, btnDisplay, btnEdit }, true);

                btnDisplay.BackColor = Color.Empty;
                rdbDrugEdit.Checked = true;
                grpDrugTab.Visible = true;
                grpSearch.Visible = false;
                btnUpdateQtyOnHand.Enabled = false;
                grpDrugTab.SelectedIndex = 0;
                btnDISaveExit.Focus();
                GetDatafromTempDrug(drugid);
                txtDIDrugDesc.Focus();
                txtDIDrugDesc.Select();
                btnDISave.Visible = true;
                btnDISaveExit.Visible = true;
                btnDICancel.Visible = true;
                dgvList.Visible = false;
                rdbDrugDisplay.Checked = false;
                // ChkRdb "0" must be set before rdbDrugAdd is checked below. It is set back to ""
                // afterwards so later checks of the radio clear the form as usual.
                ChkRdb = "0";
                rdbDrugAdd.Checked = true;
                btnAdd.Visible = false;
                btnEdit.Enabled = false;
                btnEdit.BackColor = Color.Empty;
                btnDisplay.Enabled = false;
                btnDISave.Visible = false;
                btnEdit.Visible = false;
                btnDisplay.Visible = false;
                // The quantity fields start at 0 for the new drug.
                txtDICurrentQtyOnHand.Text = "0";
                txtDIMinQtyOnHand.Text = "0";
                ChkRdb = "";
                ClsGeneral.EnabledButton(new Button[2] { btnEdit, btnDisplay }, false);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "LoadDrugfromTempDrug", ex.Message, ex);
            }
        }
        /// <summary>
        /// Opens the drug named by iDrugId for editing and makes the tab view visible. flageduevent
        /// is false while getData fills the fields and is set back to true in finally, even if
        /// loading fails.
        /// </summary>
        private void loaddrug()
        {
            try
            {
                btnUpdateQtyOnHand.Enabled = true;
                flageduevent = false;
                rdbDrugAdd.Checked = false;
                rdbDrugEdit.Enabled = true;
                btnEdit.Enabled = true;
                ClsGeneral.EnabledButton(new Button[3] { btnAdd, btnDisplay, btnEdit }, true);
                ClsGeneral.SelectedButton(btnEdit);
                btnDisplay.BackColor = Color.Empty;
                rdbDrugEdit.Checked = true;
                grpDrugTab.Visible = true;
                grpSearch.Visible = false;
                grpDrugTab.SelectedIndex = 0;
                grpButton.Visible = true;
                btnDISaveExit.Focus();
                getData();
                txtDIDrugDesc.Focus();
                txtDIDrugDesc.Select();
                btnDISave.Visible = true;
                btnDISaveExit.Visible = true;
                btnDICancel.Visible = true;
                dgvList.Visible = false;
                rdbDrugDisplay.Checked = false;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "loaddrug", ex.Message, ex);
            }
            finally
            {
                flageduevent = true;
            }
        }

        /// <summary>
        /// Builds a print document from dgvList through ClsGeneral.DgvPrinting and shows it in a
        /// preview window. The window is 850 by 600, placed at (800, 80), with zoom 1 meaning 100
        /// percent.
        /// </summary>
        private void PrintData()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (dgvList.Rows.Count != 0)
                {
                    PrintDocument pd = new PrintDocument();
                    ClsGeneral.DgvPrinting(dgvList, pd, "Drug Master Report", "", "");
                    PrintPreviewDialog pp = new PrintPreviewDialog();
                    pp.Document = pd;
                    pp.Width = 850;
                    pp.Height = 600;
                    pp.SetDesktopLocation(800, 80);
                    pp.PrintPreviewControl.Zoom = 1;
                    ClsGeneral.BackGroundPopup(pp);
                }
                else
                {
                    Validation.v.MsgBox("Invalid print data found..!!");
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "PrintData", ex.Message, ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list shows "No record found" here and returns focus to the search box,
                // so PrintData's own empty-list message is not reached from this button.
                if (dgvList.Rows.Count > 0)
                {
                    PrintData();
                }
                else
                {
                    Validation.v.MsgBox("No record found");
                    txtSearch.TextBox1.Focus();
                    txtSearch.TextBox1.Select();
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Drug", "btnPrint_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// Draws one page of the grid through the shared printer helper. HasMorePages is set only
        /// when the helper reports rows left, so the print job ends after the page where it returns
        /// false.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                bool more = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (more == true)
                    e.HasMorePages = true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Drug", "printDocument1_PrintPage", ex.Message, ex);
            }
            finally
            {
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column index 0 is skipped, and a row index of -1 is the header row, so header
                // clicks and clicks in the first column open nothing.
                if (e.ColumnIndex > 0 && e.RowIndex > -1)
                {
                    // The RecordId of the clicked row becomes iDrugId, which loaddrug then loads.
                    iDrugId = dgvList["RecordId", e.RowIndex].Value.ToString();
                    loaddrug();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "dgvList_CellDoubleClick", ex.Message, ex);
            }
        }
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the box, so Backspace and Enter still work.
            e.Handled = !(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar));
            // Enter, character 13, looks up the typed serial through ClsGeneral.Search_SNo,
            // limited to the list's row count. It opens the drug whose SNo matches, and an invalid
            // serial selects the text for retyping.
            if (e.KeyChar == 13)
            {
                if (dgvList.Controls.Count > 0 && dgvList.Visible == true)
                {
                    ClsGeneral.MaxRowCount = dgvList.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo))
                    {
                        foreach (DataGridViewRow row in dgvList.Rows)
                        {
                            if (ClsGeneral.SearchSNo == row.Cells["SNo"].Value.ToString())
                            {
                                iDrugId = row.Cells["RecordId"].Value.ToString();
                                loaddrug();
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
                    txtSearch.TextBox1.Focus();
                    txtSearch.TextBox1.SelectAll();
                }
            }
        }

        /// <summary>
        /// Takes a serial number and, on Enter, removes that row from the brand/generic list. It
        /// uses the same discard rule and renumbering as GetBrandGenericRemove, then returns after
        /// the first match.
        /// </summary>
        private void txtSNo1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar));
            if (e.KeyChar == 13)
            {
                if (dgvBrandGenDrug.Controls.Count > 0 && dgvBrandGenDrug.Visible == true)
                {
                    ClsGeneral.MaxRowCount = dgvBrandGenDrug.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo1))
                    {
                        foreach (DataGridViewRow row in dgvBrandGenDrug.Rows)
                        {
                            if (ClsGeneral.SearchSNo == row.Cells["SNo"].Value.ToString())
                            {
                                // SNo minus one is the matching row's index in Dtgeneric, so the
                                // IsManual and GenericDrugRecordId values read here belong to that
                                // row.
                                if (Dtgeneric.Rows[Convert.ToInt32(row.Cells["SNo"].Value.ToString()) - 1]["IsManual"].ToString() != "1")
                                {
                                    DB.GetData("insert into RX_BrandGenericDiscard values('" + EscapeSql(iDrugId) + "','" + EscapeSql(Dtgeneric.Rows[Convert.ToInt32(row.Cells["SNo"].Value.ToString()) - 1]["GenericDrugRecordId"].ToString()) + "')");
                                }
                                Dtgeneric.Rows.RemoveAt(Convert.ToInt32(row.Cells["SNo"].Value.ToString()) - 1);

                                for (int i = 0; i < Dtgeneric.Rows.Count; i++)
                                {
                                    Dtgeneric.Rows[i]["SNo"] = (i + 1).ToString();
                                }
                                dgvBrandGenDrug.DataSource = Dtgeneric;
                                if (Dtgeneric.Columns.Count > 3)
                                {
                                    if (dgvBrandGenDrug.Columns["RecordId"] != null)
                                        dgvBrandGenDrug.Columns["RecordId"].Visible = false;
                                    dgvBrandGenDrug.Columns["GenDrugID"].Visible = false;
                                    dgvBrandGenDrug.Columns["GenericDrugRecordId"].Visible = false;
                                    dgvBrandGenDrug.Columns["IsManual"].Visible = false;
                                }
                                dgvBrandGenDrugColor();

                                txtGenericBrand.TextBox1.Clear();
                                txtGenericBrand.TextBox1.Focus();
                                txtGenericBrand.TextBox1.Select();
                                ClsGeneral.DgvSetting(dgvBrandGenDrug, false, "", "");
                                if (dgvBrandGenDrug.Rows.Count == 0)
                                {
                                    label25.Visible = false;
                                    txtSNo1.Visible = false;
                                }
                                else
                                {
                                    label25.Visible = true;
                                    txtSNo1.Visible = true;
                                }
                                txtSNo1.Text = "";
                                txtSNo1.Focus();
                                txtSNo1.SelectAll();
                                // Returning right after the removal stops the loop over grid rows
                                // once the table has changed.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    txtSearch.TextBox1.Focus();
                    txtSearch.TextBox1.SelectAll();
                }
            }
        }

        /// <summary>
        /// Gives keyboard focus the same highlight as mouse hover.
        /// </summary>
        private void btnSaveBrandDrug_Enter(object sender, EventArgs e)
        {
            btnSaveBrandDrug_MouseEnter(sender, e);
        }

        private void btnSaveBrandDrug_Leave(object sender, EventArgs e)
        {
            btnSaveBrandDrug_MouseLeave(sender, e);
        }

        private void btnSaveBrandDrug_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect(((Button)sender));
        }

        /// <summary>
        /// Restores the button's look according to whether it is enabled, by passing its own
        /// Enabled value back.
        /// </summary>
        private void btnSaveBrandDrug_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[1] { ((Button)sender) }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Select(0, 0) puts the caret at the start with no text selected when the search box loses
        /// focus.
        /// </summary>
        private void txtSearch_Leave(object sender, EventArgs e)
        {
            ((SearchCombo)sender).TextBox1.Select(0, 0);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, it's becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
