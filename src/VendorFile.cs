/*
 * Runs the vendor maintenance screen. A rights check in the constructor decides whether the
 * designer controls are built at all; Vendor_Load then fills the state list, attaches extra key
 * and validation handlers and opens in add mode. The current mode is not kept in a field but in
 * the BackColor of the header buttons, and save and DisplayVendor branch on whichever of btnAdd,
 * btnEdit or btnDisplay is LightBlue. Searches and the full list go through the shared Vendor
 * object into dgvDisplayVendor; clicking a row, or typing its serial number in txtSNo, calls
 * getData, which fills the entry fields, remembers the id in iRecordID and switches to edit mode.
 * Showing or hiding grpAddVendor__ also shows or hides the three entry panels through its
 * VisibleChanged handler, which is how each mode swaps the entry form for the search bar and grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.Utils;

namespace DrateFen
{
    public partial class VendorFile : Form
    {
        /// <summary>
        /// One Vendor instance serves searches, lookups, inserts and updates, so a property set by
        /// one call, such as VendorName from a search or RecordId from an edit, stays on it until
        /// something overwrites it.
        /// </summary>
        Vendor objVendor = new Vendor();
        /// <summary>
        /// Supplies the phone, zip and email checks that run when those fields lose focus.
        /// </summary>
        Validation objValidation = new Validation();
        /// <summary>
        /// Its OnKeyPress is attached in Vendor_Load as a second KeyPress handler on the phone, zip
        /// and fax boxes.
        /// </summary>
        NumericTextBox objNumericTextBox = new NumericTextBox();
        Master objMaster = new Master();
        /// <summary>
        /// Holds the rights string returned for this screen; only "FullAccess" and "ReadOnly" get
        /// past CheckUserRights, and Vendor_Load reads it again to enable or disable printing and
        /// saving.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Keeps the table from the last btnDisplayVendor_Click search, which the grid stays bound
        /// to until another search or list replaces it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Id of the record last loaded by getData; save sends it as RecordId in edit mode and
        /// DisplayVendor fetches it when it is non-zero. It starts at 0 and is not reset by Blank
        /// or btnAdd_Click.
        /// </summary>
        private long iRecordID;
        /// <summary>
        /// Scratch result of the control lookups in the two focus handlers, overwritten on every
        /// Enter and Leave.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Runs the rights check first and keeps its bool in Tag. InitializeComponent runs only
        /// when the check passes, so an instance for a refused user has none of the designer
        /// controls or event handlers.
        /// </summary>
        public VendorFile()
        {
            try
            {
                this.Tag = CheckUserRights();
                if (System.Convert.ToBoolean(this.Tag) == false)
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
                // Any exception from the rights check or from building the controls is shown and
                // written to the error log instead of leaving the constructor.
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("VendorFile", "VendorFile", ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks up the rights string for screen code "26" and accepts only "FullAccess" or
        /// "ReadOnly". Any other value shows the refusal message and returns false, and a lookup
        /// that throws is reported and also returns false.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                // Flag is stored before the test, so it holds the looked-up value even when access
                // is refused.
                Flag = ClsGeneral.GetUserRights("26");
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
                Errorlog.WriteError("VendorFile", "CheckUserRights", ex.Message, ex);
                return false;
            }
        }
        /// <summary>
        /// Shared Enter handler for the entry and search fields. It finds the sender again by its
        /// Name, searching nested panels because of the true argument, and hands the first match to
        /// ClsGeneral.setctrlbackcoloronCurrentControl; when the search finds nothing, nothing is
        /// changed.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        /// <summary>
        /// Leave counterpart of obj_KeyDown_Enter: the same name lookup, with the first match
        /// passed to ClsGeneral.setctrlbackcoloronControl.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Prepares the form in add mode. The state list is bound first, then the grid and search
        /// bar are hidden, the handlers that the designer does not attach are added, and the header
        /// buttons are set so btnAdd is the active mode.
        /// </summary>
        private void Vendor_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo must be bound before getData or Blank run, because both select its
                // items by index or by value.
                fillCombos();
                this.txtVendorName.Focus();
                this.txtVendorName.Select();
                dgvDisplayVendor.Visible = false;
                dgvDisplayVendor.ReadOnly = true;
                grpDisplayVendor__.Visible = false;
                // The balloon tooltips on the buttons take their title from the global
                // PharmacyName.
                toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                // These handlers come on top of the designer's KeyPress handlers for Enter-key
                // navigation, so the phone, zip and fax boxes each run two KeyPress handlers, the
                // designer's one first.
                txtPhone.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                txtPhone.Leave += new EventHandler(txtPhone_Leave);
                txtZip.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                txtZip.Leave += new EventHandler(txtZip_Leave);
                txtFax.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                txtFax.Leave += new EventHandler(txtFax_Leave);
                // The email check is tied to LostFocus rather than Leave, so it runs every time
                // the box loses focus, whether or not it holds text.
                txtRepresentativeEmail.LostFocus += new EventHandler(txtRepresentativeEmail_Validate);
                // Setting this panel visible also shows the vendor, address and representative
                // panels through grpAddVendor_VisibleChanged.
                grpAddVendor__.Visible = true;
                // This LightBlue BackColor is what save reads to decide it should insert a new
                // vendor.
                btnAdd.BackColor = Color.LightBlue;
                // Edit stays unavailable until getData loads a record to edit.
                btnEdit.Enabled = false;
                btnEdit.BackColor = Color.Empty;
                btnDisplay.BackColor = Color.Empty;
                Button[] arrbtnEdit = { btnEdit };
                ClsGeneral.EnabledButton(arrbtnEdit, false);
                Button[] arrbtn = { btnAdd, btnDisplay };
                ClsGeneral.EnabledButton(arrbtn, true);
                ClsGeneral.SelectedButton(btnAdd);

            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // The finally block runs even when loading throws, so the rights-based state of
                // the print and save buttons is applied in every case.
                this.txtVendorName.Focus();
                //Display True/False for Edit
                if (Flag == "ReadOnly")
                {
                    // A ReadOnly user can still search, list and open records, but Print, Save and
                    // Save & Exit are disabled both through Enabled and through the ClsGeneral
                    // helper.
                    this.btnPrint.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.btnSaveAndExit.Enabled = false;
                    Button[] btnarr = { btnPrint, btnSave, btnSaveAndExit };
                    ClsGeneral.EnabledButton(btnarr, false);
                }
                else
                {
                    // Any other Flag value that reached this point is "FullAccess", so the three
                    // buttons are enabled.
                    this.btnPrint.Enabled = true;
                    this.btnSave.Enabled = true;
                    this.btnSaveAndExit.Enabled = true;
                    Button[] btnarr = { btnPrint, btnSave, btnSaveAndExit };
                    ClsGeneral.EnabledButton(btnarr, true);
                }
            }
        }
        /// <summary>
        /// Loads one vendor into the entry fields and switches the form to edit mode. A non-empty
        /// recordid is fetched directly, as txtSNo_KeyPress does; an empty one takes the id from
        /// the RecordID cell of the grid's current row, as the cell click and Edit button do, so
        /// the grid must then be bound and have a current row.
        /// </summary>
        public void getData(string recordid)
        {
            try
            {
                DataTable dt = new DataTable();
                if (recordid != "")
                {
                    dt = objVendor.GetID(recordid);
                }
                else
                {
                    dt = objVendor.GetID(dgvDisplayVendor.CurrentRow.Cells["RecordID"].Value.ToString());
                }
                // The switch to edit mode happens before the row count is tested, so if GetID
                // returns no rows the form is in edit mode while the fields and iRecordID keep
                // whatever they held before.
                grpAddVendor__.Visible = true;
                grpDisplayVendor__.Visible = false;
                dgvDisplayVendor.Visible = false;
                btnEdit.BackColor = Color.LightBlue;
                btnAdd.BackColor = Color.Empty;
                btnDisplay.BackColor = Color.Empty;
                btnEdit.Enabled = true;
                Button[] arrbtn = { btnEdit };
                ClsGeneral.EnabledButton(arrbtn, true);
                this.txtVendorName.Focus();
                this.txtVendorName.Select();
                if (dt.Rows.Count > 0)
                {
                    // A blank RecordID stores 0, the value DisplayVendor treats as no record.
                    if (string.IsNullOrEmpty(dt.Rows[0]["RecordID"].ToString()))
                    {
                        this.iRecordID = 0;
                       
                    }
                    else
                    {
                        this.iRecordID =Convert.ToInt64(dt.Rows[0]["RecordID"].ToString());
                    }
                    // The hidden, read-only txtDrugRec mirrors the id as text; Blank clears it.
                    this.txtDrugRec.Text = Convert.ToString(iRecordID);
                    // Every column below follows the same rule: a null or empty value clears its
                    // box and anything else is copied as text. DBNull.ToString() gives an empty
                    // string, so database nulls take the clearing branch.
                    if (string.IsNullOrEmpty(dt.Rows[0]["VendorName"].ToString()))
                    {
                        txtVendorName.Text = string.Empty;
                    }
                    else
                    {
                        txtVendorName.Text = dt.Rows[0]["VendorName"].ToString();
                    }

                    if (string.IsNullOrEmpty(dt.Rows[0]["VendorAccNo"].ToString()))
                    {
                        txtVendorAccNo.Text = string.Empty;
                    }
                    else
                    {
                        txtVendorAccNo.Text = dt.Rows[0]["VendorAccNo"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["CustomerAccNo"].ToString()))
                    {
                        txtCustomerAccNo.Text = string.Empty;
                    }
                    else
                    {
                        txtCustomerAccNo.Text = dt.Rows[0]["CustomerAccNo"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["ContactName"].ToString()))
                    {
                        txtContactName.Text = string.Empty;
                    }
                    else
                    {
                        txtContactName.Text = dt.Rows[0]["ContactName"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["Address"].ToString()))
                    {
                        txtAddress.Text = string.Empty;
                    }
                    else
                    {
                        // Line breaks become spaces and runs of spaces shrink in four passes
                        // before trimming. Example: "12 MAIN\r\n    ST" becomes "12 MAIN     ST"
                        // with five spaces, the five-space pass turns it into "12 MAIN ST", and
                        // the later passes find nothing.
                        txtAddress.Text = dt.Rows[0]["Address"].ToString().Replace("\r\n", " ").Replace("     ", " ").Replace("    ", " ").Replace("   ", " ").Replace("  ", " ").Trim();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["City"].ToString()))
                    {
                        this.txtCity.Text = string.Empty;
                    }
                    else
                    {
                        this.txtCity.Text = dt.Rows[0]["City"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["State"].ToString()))
                    {
                        // Index 0 is the "Select" row that ComboFiller inserts, so a vendor with
                        // no state shows the placeholder.
                        this.cmbVendorState.SelectedIndex = 0;
                    }
                    else
                    {
                        // The combo's ValueMember is RecordID, so the State column holds the
                        // master row's RecordID, not its code text. It is given as the number the
                        // combo holds: a text value matches no item under Mono.
                        this.cmbVendorState.SelectedValue = dt.Rows[0]["State"];
                    }
                    // The phone and fax values go into masked boxes, so the assigned text is
                    // fitted to the 999-000-0000 mask.
                    if (string.IsNullOrEmpty(dt.Rows[0]["Phone"].ToString()))
                    {
                       this.txtPhone.Text = string.Empty;
                    }
                    else
                    {
                        this.txtPhone.Text = dt.Rows[0]["Phone"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["Zip"].ToString()))
                    {
                        this.txtZip.Text = string.Empty;
                    }
                    else
                    {
                       this.txtZip.Text = dt.Rows[0]["Zip"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["Fax"].ToString()))
                    {
                        this.txtFax.Text = string.Empty;
                    }
                    else
                    {
                        this.txtFax.Text = dt.Rows[0]["Fax"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["RepresentativeName"].ToString()))
                    {
                        this.txtRepresentativeName.Text = string.Empty;
                    }
                    else
                    {
                        this.txtRepresentativeName.Text = dt.Rows[0]["RepresentativeName"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["RepresentativePhone"].ToString()))
                    {
                        this.txtRepresentativePhone.Text = string.Empty;
                    }
                    else
                    {
                        this.txtRepresentativePhone.Text = dt.Rows[0]["RepresentativePhone"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["RepresentativeFax"].ToString()))
                    {
                        this.txtRepresentativeFax.Text = string.Empty;
                    }
                    else
                    {
                        this.txtRepresentativeFax.Text = dt.Rows[0]["RepresentativeFax"].ToString();
                    }
                    if (string.IsNullOrEmpty(dt.Rows[0]["RepresentativeEmail"].ToString()))
                    {
                        this.txtRepresentativeEmail.Text = string.Empty;
                    }
                    else
                    {
                       this.txtRepresentativeEmail.Text = dt.Rows[0]["RepresentativeEmail"].ToString();
                    }
                    Button[] arrbtn1 = { btnEdit };
                    ClsGeneral.EnabledButton(arrbtn1, false);
                    Button[] arrbtnAdd1 = { btnAdd, btnDisplay, btnEdit };
                    ClsGeneral.EnabledButton(arrbtnAdd1, true);
                    ClsGeneral.SelectedButton(btnEdit);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// On Return, copies GlobalVariables.VendorID into GlobalVariables.iRecord as a long and
        /// then loads the grid's current row through getData(""). A VendorID that cannot be
        /// converted throws before getData runs and is reported by the catch.
        /// </summary>
        public void txtVendorName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    GlobalData.GlobalVariables.iRecord = Convert.ToInt64(GlobalData.GlobalVariables.VendorID);
                    getData("");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Binds the grid to a vendor search on txtSearchVendor's text. An empty box skips the
        /// search and leaves the grid bound as it was; no column widths or visibility are touched.
        /// </summary>
        public void autoTextBindGrid()
        {
            try
            {
                DataTable dt = new DataTable();
                if (!string.IsNullOrEmpty(txtSearchVendor.Text))
                {
                    dt = objVendor.SearchVendor(txtSearchVendor.Text);
                    dgvDisplayVendor.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the text holds anything besides dashes and spaces, which is how an
        /// unfilled masked phone box is told apart from one with digits. Example: "   -   -"
        /// reduces to "" and gives false, while "555-123-4567" reduces to "5551234567" and gives
        /// true. A null argument throws inside the try and comes back as false after the message.
        /// </summary>
        private bool MaskTextBoxNotEmpty(string str)
        {
            try
            {
                string str1 = str.Replace("-", "");
                string strPhone = str1.Replace(" ", "");
                if (string.IsNullOrEmpty(strPhone))
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// A blank phone box skips PhoneValidation, so the field is optional; only a box with
        /// digits is checked when focus leaves it.
        /// </summary>
        public void txtPhone_Leave(object sender, EventArgs e)
        {
            try
            {
                if (MaskTextBoxNotEmpty(txtPhone.Text))
                    objValidation.PhoneValidation(txtPhone);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Same rule for the zip box: empty is allowed, anything typed goes through ZipValidation.
        /// </summary>
        public void txtZip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (MaskTextBoxNotEmpty(txtZip.Text))
                    objValidation.ZipValidation(txtZip);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// The fax number is checked with the same PhoneValidation as the phone number, and only
        /// when it is not blank.
        /// </summary>
        public void txtFax_Leave(object sender, EventArgs e)
        {
            try
            {
                if (MaskTextBoxNotEmpty(txtFax.Text))
                    objValidation.PhoneValidation(txtFax);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Shows every vendor. With rows it binds the grid, sets the columns and puts focus in the
        /// serial number box; with none it reports that and hides the grid, which keeps its
        /// previous DataSource.
        /// </summary>
        public void vendorList()
        {
            try
            {
                DataTable dt = new DataTable();
                dt = objVendor.VendorList();
                if (dt.Rows.Count > 0)
                {
                    dgvDisplayVendor.Visible = true;
                    dgvDisplayVendor.DataSource = dt;
                    // column_width runs after binding because it looks columns up by name, and
                    // those columns exist only once the table is bound.
                    column_width();
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
                else
                {
                    Validation.v.MsgBox("No Record Found..!!");
                    dgvDisplayVendor.Visible = false;
                    txtSearchVendor.Focus();
                    txtSearchVendor.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        private void SetReadOnly()
        {
            try
            {
                // The designer already creates this box read-only and hidden.
                this.txtDrugRec.ReadOnly = true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Writes the entry fields through the shared Vendor object. The branch is chosen by which
        /// header button is LightBlue: btnAdd inserts, btnEdit updates the record in iRecordID, and
        /// in display mode nothing is written. Callers run ValidateForm first.
        /// </summary>
        public void save()
        {
            try
            {
                string strResult;
                // The mode is read from the button color set by Vendor_Load, btnAdd_Click, getData
                // and btnDisplay_Click, so any new code that changes mode must set these colors
                // the same way.
                if (this.btnAdd.BackColor == Color.LightBlue)
                {
                    objVendor.VendorName = this.txtVendorName.Text.Trim();
                    objVendor.VendorAccNo = this.txtVendorAccNo.Text.Trim();
                    objVendor.CustomerAccNo = this.txtCustomerAccNo.Text.Trim();
                    objVendor.ContactName = this.txtContactName.Text.Trim();
                    objVendor.Address = this.txtAddress.Text.Trim();
                    objVendor.City = this.txtCity.Text.Trim();
                    // The combo's value member is RecordID, so State receives the master row id as
                    // text, and "0" when the "Select" placeholder is chosen.
                    objVendor.State = this.cmbVendorState.SelectedValue.ToString();
                    objVendor.Phone = this.txtPhone.Text.Trim();
                    objVendor.Zip = this.txtZip.Text.Trim();
                    objVendor.Fax = this.txtFax.Text.Trim();
                    objVendor.RepresentativeName = this.txtRepresentativeName.Text.Trim();
                    objVendor.RepresentativePhone = txtRepresentativePhone.Text.Trim();
                    objVendor.RepresentativeFax = this.txtRepresentativeFax.Text.Trim();
                    objVendor.RepresentativeEmail = this.txtRepresentativeEmail.Text.Trim();
                    // Int32.GetHashCode returns the value itself, so Status holds the integer of
                    // Status.add written as text.
                    objVendor.Status = ((int)Status.add).GetHashCode().ToString().Trim();
                    strResult = objVendor.AddVendor(objVendor);
                    // The result string is compared with the name of Result.Success, so the call
                    // must return exactly that name for the save to count as done.
                    if (strResult == Result.Success.ToString())
                    {
                        Validation.v.MsgBox("Vendor details saved sucessfully.");
                        this.dgvDisplayVendor.Visible = false;
                        // Blank runs only on Success, so the entries are kept when the save fails.
                        Blank();
                    }
                    else
                    {
                        // On failure the entries stay in the boxes, so the user can correct them
                        // and save again.
                        Validation.v.MsgBox("Vendor details not saved.");
                    }
                }
                else if (this.btnEdit.BackColor == Color.LightBlue)
                {
                    // RecordId selects the row to update; it is the id stored by the last getData
                    // call.
                    objVendor.RecordId = this.iRecordID;
                    objVendor.VendorName = this.txtVendorName.Text.Trim();
                    objVendor.VendorAccNo = this.txtVendorAccNo.Text.Trim();
                    objVendor.CustomerAccNo = this.txtCustomerAccNo.Text.Trim();
                    objVendor.ContactName = this.txtContactName.Text.Trim();
                    objVendor.Address = this.txtAddress.Text.Trim();
                    objVendor.City = this.txtCity.Text.Trim();
                    objVendor.State = this.cmbVendorState.SelectedValue.ToString();
                    objVendor.Phone = this.txtPhone.Text.Trim();
                    objVendor.Zip = this.txtZip.Text.Trim();
                    objVendor.Fax = this.txtFax.Text.Trim();
                    objVendor.RepresentativeName = this.txtRepresentativeName.Text.Trim();
                    objVendor.RepresentativePhone = txtRepresentativePhone.Text.Trim();
                    objVendor.RepresentativeFax = this.txtRepresentativeFax.Text.Trim();
                    objVendor.RepresentativeEmail = this.txtRepresentativeEmail.Text.Trim();
                    strResult = objVendor.UpdateVendorDetail(objVendor);
                    if (strResult == Result.Success.ToString())
                    {
                        Validation.v.MsgBox("Vendor details updated sucessfully.");
                        this.Blank();
                        // After a successful update the full list is reloaded so the grid shows
                        // the new values, and the buttons and panels move to display mode.
                        this.vendorList();
                        btnEdit.BackColor = Color.Empty;
                        btnAdd.BackColor = Color.Empty;
                        btnDisplay.BackColor = Color.LightBlue;
                        btnEdit.Enabled = false;

                        Button[] arrbtnAdd = { btnAdd, btnDisplay };
                        ClsGeneral.EnabledButton(arrbtnAdd, true);

                        Button[] arrbtnEdit = { btnEdit };
                        ClsGeneral.EnabledButton(arrbtnEdit, false);


                        grpDisplayVendor__.Visible = true;
                        grpAddVendor__.Visible = false;
                        dgvDisplayVendor.Visible = true;

                    }
                }
                // Focus goes to the search box after every path, including the add path where the
                // search bar is hidden and display mode where nothing was saved.
                txtSearchVendor.Focus();
                txtSearchVendor.SelectAll();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Acts only in display mode: it empties the search box, shows the search bar and grid,
        /// hides the entry form and, when a record has been loaded before, binds the grid to that
        /// one record.
        /// </summary>
        public void DisplayVendor()
        {
            try
            {
                DataTable dt = new DataTable();
                if (this.btnDisplay.BackColor == Color.LightBlue)
                {
                    this.txtSearchVendor.Text = string.Empty;
                    grpDisplayVendor__.Visible = true;
                    dgvDisplayVendor.Visible = true;
                    grpAddVendor__.Visible = false;
                    if (iRecordID != 0)
                    {
                        dt = objVendor.GetID(iRecordID.ToString());
                        dgvDisplayVendor.DataSource = dt;
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Saving happens only after ValidateForm passes; a failed check has already shown its
        /// message and put focus on the field at fault.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (ValidateForm())
                {
                    this.save();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// LostFocus handler attached in Vendor_Load; the check itself is left to
        /// Validation.EmailValidation.
        /// </summary>
        private void txtRepresentativeEmail_Validate(object sender, EventArgs e)
        {
            try
            {
                objValidation.EmailValidation(txtRepresentativeEmail);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// save returns nothing and reports a failed write only through its message, so after
        /// validation passes the form closes whether or not the store accepted the vendor.
        /// </summary>
        private void btnSaveAndExit_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (ValidateForm())
                {
                    this.save();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Checks that the vendor name is not blank and that the representative phone and fax, when
        /// not blank, hold ten characters once dashes are removed. The first failure shows a
        /// message, selects that field and returns false; the address block's phone and fax are
        /// left to their Leave checks.
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                if (string.IsNullOrEmpty(this.txtVendorName.Text.Trim()))
                {
                    Validation.v.MsgBox("Invalid vendor name");
                    this.txtVendorName.Focus();
                    this.txtVendorName.SelectAll();
                    return false;
                }
                if (MaskTextBoxNotEmpty(txtRepresentativePhone.Text.Trim()))
                {
                    // Example: "555-123-4567" loses its dashes to "5551234567", length 10, and
                    // passes; a partly filled "555-12 -" (after trimming) becomes "55512 ", length
                    // 6, and fails.
                    if (!(txtRepresentativePhone.Text.Trim().Replace("-", "").Length == 10))
                    {
                        Validation.v.MsgBox("Invalid representative phone no.");
                        this.txtRepresentativePhone.Focus();
                        this.txtRepresentativePhone.SelectAll();
                        return false;
                    }
                }
                if (MaskTextBoxNotEmpty(txtRepresentativeFax.Text.Trim()))
                {
                    if (!(txtRepresentativeFax.Text.Trim().Replace("-", "").Length == 10))
                    {
                        Validation.v.MsgBox("Invalid representative fax no.");
                        this.txtRepresentativeFax.Focus();
                        this.txtRepresentativeFax.SelectAll();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                return false;
            }

        }
        /// <summary>
        /// With rows in the grid, Cancel leaves the entry form and returns to display mode with an
        /// empty search box; with no rows there is nothing to return to, so the form closes.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvDisplayVendor.Rows.Count > 0)
                {
                    this.txtSearchVendor.Text = string.Empty;
                    grpDisplayVendor__.Visible = true;
                    dgvDisplayVendor.Visible = true;
                    grpAddVendor__.Visible = false;
                    btnDisplay.BackColor = Color.LightBlue;
                    btnAdd.BackColor = Color.Empty;
                    btnEdit.BackColor = Color.Empty;
                    btnEdit.Enabled = false;
                    Button[] arrbtnAdd = { btnAdd, btnDisplay };
                    ClsGeneral.EnabledButton(arrbtnAdd, true);
                    Button[] arrbtnEdit = { btnEdit };
                    ClsGeneral.EnabledButton(arrbtnEdit, false);
                    ClsGeneral.SelectedButton(btnDisplay);
                    this.txtSearchVendor.Focus();
                    this.txtSearchVendor.SelectAll();
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the form without saving anything that was typed.
                this.Close();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
            }
        }

        /// <summary>
        /// Searches vendors by the text in the search box. An empty box is refused with a message;
        /// a search with results binds the grid to dtSearch and moves focus to the serial number
        /// box, and one without results hides the grid. The wait cursor is reset in finally on
        /// every path.
        /// </summary>
        private void btnDisplayVendor_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (string.IsNullOrEmpty(this.txtSearchVendor.Text))
                {
                    Validation.v.MsgBox("Invaild vendor name");
                    this.txtSearchVendor.Focus();
                    this.txtSearchVendor.SelectAll();
                }
                else
                {
                    // The search text is copied onto the shared Vendor object as well as passed to
                    // SearchVendor.
                    this.objVendor.VendorName = this.txtSearchVendor.Text;
                    dtSearch = objVendor.SearchVendor(txtSearchVendor.Text);
                    if (dtSearch.Rows.Count > 0)
                    {
                        this.dgvDisplayVendor.Visible = true;
                        this.dgvDisplayVendor.DataSource = this.dtSearch;
                        column_width();
                        txtSNo.Focus();
                        txtSNo.Select();
                    }
                    else
                    {
                        Validation.v.MsgBox("Record not found");
                        // Binding the empty result drops the rows of any earlier search from the
                        // grid, so Print and Cancel no longer see them.
                        dtSearch.Clear();
                        dgvDisplayVendor.DataSource = dtSearch;
                        dgvDisplayVendor.Visible = false;
                        this.txtSearchVendor.Focus();
                        this.txtSearchVendor.SelectAll();
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            }
        }


        /// <summary>
        /// Wraps vendorList with the wait cursor, which the finally block resets even when listing
        /// fails.
        /// </summary>
        private void btnDisplayAll_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                vendorList();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Escape closes the form; VendorFile_KeyPress does the same for the Escape character.
        /// </summary>
        private void VendorFile_KeyDown(object sender, KeyEventArgs e)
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
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Re-searches on each text change, and always binds something. A non-empty box with no
        /// matches or an empty box binds a cleared table, and a non-empty box with matches binds
        /// the results. The search itself runs before the branch, even for an empty box.
        /// </summary>
        public void txtSearchVendor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                objVendor.VendorName = txtSearchVendor.Text;
                dt = objVendor.SearchVendor(txtSearchVendor.Text);
                if (dt.Rows.Count == 0 && !string.IsNullOrEmpty(txtSearchVendor.Text))
                {
                    dt.Clear();
                    dgvDisplayVendor.DataSource = dt;
                }
                else if (dt.Rows.Count >= 0 && string.IsNullOrEmpty(txtSearchVendor.Text))
                {
                    dt.Clear();
                    dgvDisplayVendor.DataSource = dt;
                }
                else if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(txtSearchVendor.Text))
                {
                    dgvDisplayVendor.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Clears all entry fields and the hidden id box, leaving iRecordID and the mode buttons
        /// untouched.
        /// </summary>
        public void Blank()
        {
            try
            {
                this.txtVendorAccNo.Text = string.Empty;
                this.txtCustomerAccNo.Text = string.Empty;
                this.txtContactName.Text = string.Empty;
                txtDrugRec.Text = string.Empty;
                this.txtVendorName.Text = string.Empty;
                this.txtAddress.Text = string.Empty;
                this.txtCity.Text = string.Empty;
                // Index 0 is the "Select" placeholder; the guard skips the reset when the combo
                // has no items, where setting index 0 would throw.
                if (this.cmbVendorState.Items.Count > 0)
                    this.cmbVendorState.SelectedIndex = 0;
                this.txtZip.Text = string.Empty;
                this.txtPhone.Text = string.Empty;
                this.txtFax.Text = string.Empty;
                this.txtRepresentativeName.Text = string.Empty;
                this.txtRepresentativePhone.Text = string.Empty;
                this.txtRepresentativeFax.Text = string.Empty;
                this.txtRepresentativeEmail.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void txtRepresentativeEmail_Leave(object sender, EventArgs e)
        {
            try
            {
                // Sends focus from the email box straight to Save.
                this.btnSave.Focus();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            try
            {
                // Sends focus back to the vendor name box.
                this.txtVendorName.Focus();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Formats the grid after a search or list is bound. It expects the columns RecordId, SNo,
        /// VendorName, ContactName and Address; if one is absent the lookup gives no column, the
        /// next property access throws, and the rest of the settings are skipped after the message.
        /// </summary>
        private void column_width()
        {
            try
            {
                // The general grid settings are applied first so the per-column settings below are
                // set after them.
                ClsGeneral.DgvSetting(dgvDisplayVendor, false, "", "SNo,");
                // RecordId stays in the grid, hidden, because getData and txtSNo_KeyPress read it
                // from the cells.
                dgvDisplayVendor.Columns["RecordId"].Visible = false;
                dgvDisplayVendor.Columns["SNo"].Width = 40;
                dgvDisplayVendor.Columns["SNo"].HeaderText = "";
                dgvDisplayVendor.Columns["VendorName"].Width = 100;
                dgvDisplayVendor.Columns["ContactName"].Width = 100;
                dgvDisplayVendor.Columns["Address"].Width = 250;

            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void txtVendorName_Leave(object sender, EventArgs e)
        {
            try
            {
                // Moves focus from the vendor name to the contact name box.
                txtContactName.Focus();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the form from the search bar's Cancel button, without the mode switch
                // that btnCancel_Click_1 does.
                this.Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void dgvDisplayVendor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report row index -1 and are ignored; any data row click loads that
                // row, which the click has made current, into edit mode.
                if (e.RowIndex > -1)
                {
                    this.getData("");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Prepares printDocument1 from the grid through ClsGeneral.DgvPrinting with the title
        /// "Vendor Report", then shows it in a print preview dialog of 850 by 600 at full zoom
        /// through ClsGeneral.BackGroundPopup.
        /// </summary>
        private void PrintReport()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ClsGeneral.DgvPrinting(dgvDisplayVendor, printDocument1, "Vendor Report", "", "");
                PrintPreviewDialog ppvw = new PrintPreviewDialog();
                ppvw.Document = printDocument1;
                ppvw.Width = 850;
                ppvw.Height = 600;
                ppvw.PrintPreviewControl.Zoom = 1.0;
                ClsGeneral.BackGroundPopup(ppvw);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing needs rows in the grid, so a search or full list must have been run
                // first.
                if (dgvDisplayVendor.Rows.Count > 0)
                {
                    PrintReport();
                }
                else
                {
                    Validation.v.MsgBox("Record Not Found..!!");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Called once per printed page; each call asks the ClsGeneral printer to draw the next
        /// part of the grid, and HasMorePages is set when it reports more, which makes
        /// PrintDocument call this handler again for the next page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                bool more = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics, "Address", 30);
                if (more == true)
                    e.HasMorePages = true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
            }
        }

        /// <summary>
        /// Keeps the vendor, address and representative panels in step with the panel of save
        /// buttons, so every mode change only has to set grpAddVendor__.Visible.
        /// </summary>
        private void grpAddVendor_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                grpAddressInfo.Visible = this.grpAddVendor__.Visible;
                grpvendor.Visible = this.grpAddVendor__.Visible;
                grprepresentativeinfo.Visible = this.grpAddVendor__.Visible;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
            }
        }

        /// <summary>
        /// Switches to add mode: the entry form is shown and cleared, the grid and search bar are
        /// hidden, and Edit is disabled until another record is loaded.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {

                btnAdd.BackColor = Color.LightBlue;
                // The color was set on the line before, so this test always holds and the body
                // runs on every click.
                if (btnAdd.BackColor == Color.LightBlue)
                {
                    grpAddVendor__.Visible = true;
                    grpDisplayVendor__.Visible = false;
                    dgvDisplayVendor.Visible = false;
                    btnDisplay.BackColor = Color.Empty;
                    btnEdit.BackColor = Color.Empty;
                    btnEdit.Enabled = false;
                    // Blank clears the fields but not iRecordID, so the id of the last edited
                    // record stays stored while adding.
                    Blank();
                    this.txtVendorName.Focus();
                }
                Button[] arrbtnEdit = { btnEdit };
                ClsGeneral.EnabledButton(arrbtnEdit, false);
                Button[] arrbtnAdd = { btnAdd, btnDisplay };
                ClsGeneral.EnabledButton(arrbtnAdd, true);
                ClsGeneral.SelectedButton(btnAdd);

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Loads the grid's current row, the same path as clicking a grid row.
                getData("");
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
            }
        }

        /// <summary>
        /// Switches to display mode: the search bar is shown with an empty search box, the entry
        /// form is hidden, and Edit is disabled.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                btnDisplay.BackColor = Color.LightBlue;
                btnEdit.BackColor = Color.Empty;
                btnAdd.BackColor = Color.Empty;
                btnEdit.Enabled = false;
                if (btnDisplay.BackColor == Color.LightBlue)
                {
                    this.txtSearchVendor.Text = string.Empty;
                    grpDisplayVendor__.Visible = true;
                    grpAddVendor__.Visible = false;
                    txtSearchVendor.Focus();
                    txtSearchVendor.SelectAll();
                    // The grid reappears only when it still holds rows from an earlier search or
                    // list; otherwise it stays hidden until the next search.
                    if (dgvDisplayVendor.Rows.Count > 0)
                    {
                        dgvDisplayVendor.Visible = true;
                    }
                }
                Button[] arrbtnEdit = { btnEdit };
                ClsGeneral.EnabledButton(arrbtnEdit, false);
                Button[] arrbtnAdd = { btnDisplay, btnAdd };
                ClsGeneral.EnabledButton(arrbtnAdd, true);
                ClsGeneral.SelectedButton(btnDisplay);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void txtVendorName_Leave_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user open a grid row by its serial number and pressing Enter. The typed number
        /// is handed to ClsGeneral.Search_SNo, and on success each row whose SNo cell text equals
        /// ClsGeneral.SearchSNo is loaded through getData with that row's RecordId. When the grid
        /// check fails focus goes back to the search box.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters are accepted; Enter is character 13, a control
            // character, so it passes the filter and reaches the test below.
            e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
            if (e.KeyChar == 13)
            {
                if (dgvDisplayVendor.Controls.Count > 0 && dgvDisplayVendor.Visible == true)
                {

                    // The grid's row count is stored in ClsGeneral before Search_SNo runs, so the
                    // check works against the rows shown right now.
                    ClsGeneral.MaxRowCount = dgvDisplayVendor.Rows.Count;
                    if (ClsGeneral.Search_SNo(txtSNo))
                    {
                        // The loop does not stop at the first match, so if several rows carry the
                        // same serial number each is loaded in turn and the last one stays on
                        // screen.
                        foreach (DataGridViewRow row in dgvDisplayVendor.Rows)
                        {
                            if (ClsGeneral.SearchSNo == row.Cells["SNo"].Value.ToString())
                            {
                                getData(row.Cells["RecordId"].Value.ToString());
                            }
                        }
                    }
                    else
                    {
                        this.txtSNo.Focus();
                        this.txtSNo.SelectAll();
                    }
                }
                else
                {
                    this.txtSearchVendor.Focus();
                    this.txtSearchVendor.SelectAll();
                }
            }
        }
        private void fillCombos()
        {
            try
            {
                // Binds the state combo from the master rows of type State.
                ComboFiller(cmbVendorState, MasterType.State.ToString());
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("NursingHome", "fillCombos", ex.Message, ex);
            }
        }
        /// <summary>
        /// Fills a combo from the global master table. Rows whose Type equals strMasterType are
        /// copied into an empty clone of that table, a "Select" row with id 0 is put at index 0,
        /// and the combo shows Code and returns RecordID. With no matching rows the combo holds
        /// only the placeholder.
        /// </summary>
        private void ComboFiller(ComboBox cmb, string strMasterType)
        {
            try
            {
                DataTable dt = null;
                DataRow dr;
                // For the state list the filter string becomes Type='State'; the type name is
                // placed between the quotes unchanged.
                DataRow[] drRxMaster = GlobalData.GlobalVariables.DTRxMaster.Select("Type='" + strMasterType + "'");
                System.Data.DataTable dtFilterPayment = null;
                dtFilterPayment = GlobalData.GlobalVariables.DTRxMaster.Clone();
                foreach (DataRow drMaster in drRxMaster)
                {
                    // Clone copies only the columns, so each match is added as a new row and
                    // filled column by column from the master row.
                    dtFilterPayment.Rows.Add();
                    foreach (DataColumn dc in dtFilterPayment.Columns)
                    {
                        dtFilterPayment.Rows[dtFilterPayment.Rows.Count - 1][dc.ColumnName] = drMaster[dc.ColumnName];
                    }
                }
                dt = dtFilterPayment;
                if (dt == null)
                    dt = objMaster.List(strMasterType);
                if (dt != null)
                {
                    // The placeholder goes at index 0, which Blank and getData select to show that
                    // no state is chosen, and its id "0" is what save stores when nothing else is
                    // picked.
                    dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, 0);
                    // DataRow column lookup falls back to a case-insensitive match, so these
                    // lower-case names reach the RecordID and Code columns bound below.
                    dt.Rows[0]["recordid"] = "0";
                    dt.Rows[0]["code"] = "Select";
                    // AcceptChanges marks the placeholder and the copied rows as unchanged before
                    // the table is bound.
                    dt.AcceptChanges();
                    cmb.DataSource = dt;
                    cmb.DisplayMember = "Code";
                    cmb.ValueMember = "RecordID";
                }
                else
                {
                    DataTable dtMaster = null;
                    dtMaster = new System.Data.DataTable();
                    dr = dtMaster.NewRow();
                    dtMaster.Rows.InsertAt(dr, 0);
                    dtMaster.Rows[0]["recordid"] = "0";
                    dtMaster.Rows[0]["code"] = "Select";
                    dtMaster.AcceptChanges();
                    cmb.DataSource = dtMaster;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("NursingHome", "ComboFiller", ex.Message, ex);
            }
        }

        /// <summary>
        /// Keyboard focus leaving a button reuses the mouse-leave handling, so tabbing and hovering
        /// look the same.
        /// </summary>
        private void btnPrint_Leave(object sender, EventArgs e)
        {
            btnPrint_MouseLeave(sender, e);
        }
        /// <summary>
        /// Keyboard focus entering a button reuses the mouse-enter handling.
        /// </summary>
        private void btnPrint_Enter(object sender, EventArgs e)
        {
            btnPrint_MouseEnter(sender, e);
        }
        /// <summary>
        /// Shared by the print, search-bar and save buttons through sender. It hands the button
        /// back to ClsGeneral.EnabledButton with its current Enabled value, so a button disabled
        /// for a ReadOnly user is passed as disabled.
        /// </summary>
        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            Button[] btn = { (Button)sender };
            ClsGeneral.EnabledButton(btn, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Shared hover handler; passes the sender to ClsGeneral.MouseHoverSelect.
        /// </summary>
        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void txtSearchVendor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter in the search box moves focus to the Display button.
                this.btnDisplayVendor.Focus();
            }
        }

        /// <summary>
        /// One link of the Enter-key chain through the entry form: vendor name, vendor account,
        /// customer account, contact, address, city, state, zip, phone, fax, representative name,
        /// phone, fax and email, ending on Save. Each handler only moves focus and selects the next
        /// box's text, so inserting a field means changing the handler before it.
        /// </summary>
        private void txtContactName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtAddress.Focus();
                this.txtAddress.SelectAll();
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtCity.Focus();
                this.txtCity.SelectAll();
            }
        }

        private void txtCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The state combo gets focus only, as a drop-down list has no text to select.
                this.cmbVendorState.Focus();
            }
        }

        private void cmbVendorState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtZip.Focus();
                this.txtZip.SelectAll();
            }
        }

        private void txtZip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtPhone.Focus();
                this.txtPhone.SelectAll();
            }
        }

        /// <summary>
        /// This handler runs beside the numeric filter that Vendor_Load attaches to the same box.
        /// </summary>
        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtFax.Focus();
                this.txtFax.SelectAll();
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtRepresentativeName.Focus();
                this.txtRepresentativeName.SelectAll();
            }
        }

        private void txtRepresentativeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtRepresentativePhone.Focus();
                this.txtRepresentativePhone.SelectAll();
            }
        }

        private void txtRepresentativePhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtRepresentativeFax.Focus();
                this.txtRepresentativeFax.SelectAll();
            }
        }

        private void txtRepresentativeFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtRepresentativeEmail.Focus();
                this.txtRepresentativeEmail.SelectAll();
            }
        }

        private void txtRepresentativeEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter in the email box ends the chain on the Save button.
                this.btnSave.Focus();
            }
        }

        private void VendorFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape has the value 27, the Escape character, so the cast lets a key character
            // be compared with the key code.
            if (e.KeyChar == ((char)System.Windows.Forms.Keys.Escape))
            {
                this.Close();
            }
        }

        private void txtVendorName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Start of the Enter-key chain described at txtContactName_KeyPress; the vendor name
            // leads to the vendor account number.
            if (e.KeyChar == 13)
            {
                this.txtVendorAccNo.Focus();
                this.txtVendorAccNo.SelectAll();
            }
        }

        private void txtVendorAccNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtCustomerAccNo.Focus();
                this.txtCustomerAccNo.SelectAll();
            }
        }

        private void txtCustomerAccNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtContactName.Focus();
                this.txtContactName.SelectAll();
            }
        }
    }
}
