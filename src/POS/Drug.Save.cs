/*
 * Saves the drug master form and supports the actions around it. SaveDrug copies the form fields
 * into the shared objDrug object and builds fixed 25-slot compound arrays and a generic-link array
 * from the two grids. It then inserts a new drug when iDrugId is null, empty or "0", or updates
 * the existing one otherwise, before writing warning labels and resetting the form. The other
 * methods load brand/generic links and compound detail into grids, build the search-tab filter,
 * delete by setting a status, and handle small button and link actions. iDrugId, objDrug and the
 * GlobalVariables drug fields are the state these methods share; warninglabel reads iDrugId, so on
 * insert it must run after AddDrugDetail has filled that id.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;
using GARLADORCustomControl;
using DrateFen.Utils;
using Gma.UserActivityMonitor;

#endregion

namespace DrateFen.POS
{
    public partial class Drug : Form
    {
        #region Save

        #region DrugDescription

        /// <summary>
        /// Returns true on every path that does not throw; any exception is rethrown to the caller.
        /// sender must be a Button, because its caption is read at the end to decide whether the
        /// form closes.
        /// </summary>
        private bool SaveDrug(object sender, EventArgs e)
        {
            // Cleared first so the flag is true only when this call imports a temporary drug,
            // which is the branch that sets it back to true.
            GlobalVariables.IsDrugImported = false;
            // objBulkDrugs is passed to the add and update calls without any field set here;
            // objGeneric only carries the generic-link array built further down.
            var objBulkDrugs = new BLL.Drug();
            var objGeneric = new BLL.Drug();
            try
            {
                string ImgExtension = "";
                if (ImgPath.Trim() != "")
                {
                    // The extension is taken from the last dot and lower-cased, so a path ending
                    // in "Pill.PNG" gives ".png".
                    ImgExtension = ImgPath.Trim().Substring(ImgPath.Trim().LastIndexOf('.')).ToLower();
                }

                // Only these seven extensions lead to an image being stored; any other extension
                // leaves DrugImage as it already was on objDrug.
                if (ImgExtension == ".jpg" || ImgExtension == ".jpeg" ||
                   ImgExtension == ".gif" || ImgExtension == ".bmp" ||
                    ImgExtension == ".png" || ImgExtension == ".tif" || ImgExtension == ".tiff")
                {
                    // With no image name in lblImage, SaveImage stores the picked file and its
                    // non-empty return value becomes DrugImage; otherwise the name already shown
                    // in the label is kept.
                    if (lblImage.Text.Trim() == "" || lblImage.Text.Trim() == null)
                    {
                        string _image = SaveImage();
                        if (_image != "")
                        {
                            objDrug.DrugImage = _image;
                        }
                    }
                    else
                    {
                        objDrug.DrugImage = lblImage.Text;
                    }
                }
                // An empty ImgPath clears DrugImage here whatever lblImage holds, so an image is
                // kept only while a path is present.
                if (ImgPath == "" || (ImgPath == null && lblImage.Text.Trim() == "") || lblImage.Text.Trim() == null)
                {
                    objDrug.DrugImage = "";
                }

                objDrug.CreatedBy = GlobalVariables.UserRID;
                objDrug.DrugDescruption = txtDIDrugDesc.Text.Trim();
                objDrug.NDCProductID = txtDIProductID.Text.Trim();
                objDrug.ExternalDrug = txtDIN.Text.Trim();

                // The "Select" placeholder means no intervention code, so an empty string is
                // stored instead of a selected value.
                if (cmdIntervention.Text == "Select") { objDrug.InterventionExceptionCode = string.Empty; }
                else { objDrug.InterventionExceptionCode = cmdIntervention.SelectedValue.ToString().Trim(); }
                
                // The checkbox is stored as the integer 1 or 0.
                if (chkzeromarkup.Checked)
                {
                    objDrug.zeromarkup = 1;
                }
                else
                {
                    objDrug.zeromarkup = 0;
                }
                objDrug.UnlistedCompound = "";
               
                // IsFormulary is stored as the string "1" or "0" rather than a boolean.
                if (lblIsFormulary.Checked) { objDrug.IsFormulary = "1"; }
                else { objDrug.IsFormulary = "0"; }
                objDrug.Inteven = txtInteven.Text.Trim();
                objDrug.Inteven1 = txtInteven1.Text.Trim();
                // The six price-basis selectors are stored as item positions, so the order of
                // items in each combo defines the stored code.
                objDrug.PriceForCash = cmbPriceForCash.SelectedIndex;
                objDrug.PriceForCash1 = cmbPriceForCash1.SelectedIndex;
                objDrug.PriceForODB = cmbPriceForODB.SelectedIndex;
                objDrug.PriceForODB1 = cmbPriceForODB1.SelectedIndex;
                objDrug.PriceForOther = cmbPriceForOther.SelectedIndex;
                objDrug.PriceForOther1 = cmbPriceForOther1.SelectedIndex;
                objDrug.PriceForCash2 = txtPriceForCash.Text.Trim();
                objDrug.PriceForODB2 = txtPriceForODB.Text.Trim();
                objDrug.PriceForOther2 = txtPriceForOther.Text.Trim();
                objDrug.PkgSize = txtPackageSize.textBox1.Text.Trim();
                objDrug.MedicareNo = txtmedicareNo.Text.Trim();
                objDrug.MedicaidNo = txtMedicaidNo.Text.Trim();
                // Dashes are removed before saving, so "012-345-678" is stored as "012345678"; the
                // item number and barcode get the same treatment.
                objDrug.UPC = txtUPC.Text.Replace("-", "").Trim();
                objDrug.ItemNO = txtItemNo1.Text.Replace("-", "").Trim();
                objDrug.SigInfo = txtSiginfo.Text.Trim();
                objDrug.UnitOfMeasure = cmbDIUnitOfMes.SelectedValue.ToString();
                objDrug.ODBPrice = txtODBPrice.textBox1.Text.Trim();
                objDrug.FedMecPrice = txtDIFedMacPrice.textBox1.Text.Trim();
               objDrug.AcquisitionCost = txtAcquisitionCost.textBox1.Text;
                objDrug.UnitCost = txtUnitCost.textBox1.Text;
                // The retail cash price fields and price code are stored blank on every save from
                // this form.
                objDrug.RetailCashPrice = "";
                objDrug.RetailCashPrice30 = "";
                objDrug.RetailCashPrice60 = "";
                objDrug.RetailCashPrice90 = "";
                objDrug.RetailCashPrice120 = "";
                objDrug.PriceCode = "";
                objDrug.LexiDrugId = LexiDrugId;
                objDrug.LexiGenProductId = LexiGenProductId;
                // An empty current or minimum quantity is saved as "0"; the maximum quantity below
                // has no such default.
                if (string.IsNullOrEmpty(txtDICurrentQtyOnHand.Text.Trim()))
                {
                    objDrug.CurrentQtyOnHand = "0";
                }
                else
                {
                    objDrug.CurrentQtyOnHand = txtDICurrentQtyOnHand.Text.Trim();
                }
                if (string.IsNullOrEmpty(txtDIMinQtyOnHand.Text.Trim()))
                {
                    objDrug.MinimumQtyOnHand = "0";
                }
                else
                {
                    objDrug.MinimumQtyOnHand = txtDIMinQtyOnHand.Text.Trim();
                }
                objDrug.MaxQtyOnHand = txtDrugMaxQty.textBox1.Text.Trim();
                // The drug type is the selected position; position 0 (the placeholder) and -1
                // (nothing selected) both give "0".
                if (cmbDIDrugType.SelectedIndex > 0) { objDrug.DrugType = cmbDIDrugType.SelectedIndex.ToString(); }
                else { objDrug.DrugType = "0"; }
                // Unlike the drug type, the supply uses the selected item's value converted to
                // int, not its position.
                if (cmbDrugSupply.SelectedIndex > 0) { objDrug.DrugSupply = Convert.ToInt32(cmbDrugSupply.SelectedValue); }
                else { objDrug.DrugSupply = 0; }
                objDrug.FSAType = cmbFSAType.SelectedIndex.ToString().Trim();

                 // The selected value text is parsed into a DrugClass member and stored as that
                 // member's integer value in string form; text that does not parse throws and ends
                 // the save.
                 objDrug.ControlClass =Convert.ToString(Convert.ToInt32((DrugClass)Enum.Parse(typeof(DrugClass), cmbDIControlClass.SelectedValue.ToString())));
                objDrug.Manufacturer = txtDIManufacturer.Text.Trim();
                // The placeholder or a blank combo leaves the refill expiry empty; otherwise the
                // selected value is used.
                if (cmbRifillExp.Text == "Select" || cmbRifillExp.Text == string.Empty) objDrug.RefillsExpireIn = string.Empty; else objDrug.RefillsExpireIn = cmbRifillExp.SelectedValue.ToString().Trim();
                objDrug.Barcode = txtBarcode.Text.Replace("-", "").Trim();
                // The lot expiry date is stored as text in month/day/year order.
                objDrug.LotExpDate = DtpLotExpDate.Value.ToString("MM/dd/yyyy");
                objDrug.Lot = txtDILot.Text.Trim();
                objDrug.TherapeuticClass = txtTherapeuticClass.Text.Trim();
                // The flag is inverted: position 1 in the brand combo stores GenericDrug "0", and
                // any other position, including 0, stores "1".
                if (cmbDIBrandDrug.SelectedIndex.ToString() == "1") { objDrug.GenericDrug = "0"; }
                else { objDrug.GenericDrug = "1"; }
                objDrug.CompoundDrug = cmbCompoundDrug.SelectedIndex.ToString();
                objDrug.ActiveDrug = cmbDIActiveDrug.SelectedIndex.ToString();
                if (chkPrintEduMsg.Checked == true)
                    objDrug.PrintEducMsg = 1;
                else
                    objDrug.PrintEducMsg = 0;

                // B_Drug takes the same active-drug position as ActiveDrug.
                objDrug.B_Drug = cmbDIActiveDrug.SelectedIndex.ToString();
                objDrug.Remark = txtRemark.Text;
                objDrug.SideEffect = txtSideEffect.Text;
                objDrug.MonographImage = lblMonoImage.Text;
                objDrug.DrugDosageForm = txtDrugDosageForm.Text;
                objDrug.DrugStrength = txtdrugstrength.Text;
                objDrug.DrugRoute = txtDrugRoute.Text;
                objDrug.Coating = txtCoating.Text;
                objDrug.Schedule = txtSchedule.Text;
                objDrug.PotUnitCode = txtPotUnitCode.Text.Trim();
                objDrug.DrugUpdate = cmbDrugUpdate.SelectedIndex;
                objDrug.PriceUpdate = cmbpriceupdate.SelectedIndex;
                objDrug.QuickSearchDrug = txtQuickSearchDrug.Text;
                objDrug.DrugShape = txtShape.Text;
                objDrug.DrugColour = txtColor.Text;
                objDrug.DrugBColour = txtBackColor.Text;
                objDrug.DrugImprint = txtImprint.Text;
                objDrug.DrugDosageForm = txtDrugDosageForm.Text;
                objDrug.DrugStrength = txtdrugstrength.Text;
                objDrug.DrugBackID = txtBackID.Text;
                // The enum's hash code is its underlying integer, so the status is stored as the
                // numeric value of Active.
                objDrug.Status = Status.Active.GetHashCode().ToString();

                // Ten parallel arrays hold up to 25 compound ingredients; the same index in each
                // array describes the same ingredient row.
                var prdRecordId = new string[25];
                var prdUnitCost = new string[25];
                var prdSubTotal = new string[25];
                var prdTotalAmount = new string[25];
                var prdMarkup = new string[25];
                var prdCompoundTime = new string[25];
                var prdUnit = new string[25];
                var prdQty = new string[25];
                var prdStatus = new string[25];
                var prdActive = new string[25];

                #region " Compound Detail "
                // Without a bound compound grid, the arrays are left with null in every slot.
                if (dgvCompound.DataSource != null)
                {
                    // Used rows get DrugID, UnitCost, SubTotal, Qty and Base copied in; their
                    // total, markup, active and compound-time slots stay null.
                    for (int i = 0; i < dgvCompound.Rows.Count; i++)
                    {
                        prdStatus[i] = "";
                        prdRecordId[i] = dgvCompound.Rows[i].Cells["DrugID"].Value.ToString();
                        prdUnitCost[i] = dgvCompound.Rows[i].Cells["UnitCost"].Value.ToString();
                        prdSubTotal[i] = dgvCompound.Rows[i].Cells["SubTotal"].Value.ToString();
                        prdQty[i] = dgvCompound.Rows[i].Cells["Qty"].Value.ToString();
                        prdUnit[i] = dgvCompound.Rows[i].Cells["Base"].Value.ToString();
                    }
                    // Unused slots are padded with empty strings; with 3 grid rows, slots 3 to 24
                    // are blank.
                    for (int i = dgvCompound.Rows.Count; i < 25; i++)
                    {
                        prdStatus[i] = "";
                        prdRecordId[i] = "";
                        prdUnitCost[i] = "";
                        prdSubTotal[i] = "";
                        prdTotalAmount[i] = "";
                        prdMarkup[i] = "";
                        prdUnit[i] = "";
                        prdQty[i] = "";
                        prdActive[i] = "";
                        prdCompoundTime[i] = "";
                    }
                }
                #endregion
                // The array is sized to all grid rows, but only rows with IsManual "1" get an
                // entry at their own index; rows [manual, automatic, manual] give [link, null,
                // link].
                objGeneric.genericdrug = new BLL.GenericDrug[dgvBrandGenDrug.Rows.Count];
                for (int i = 0; i < dgvBrandGenDrug.Rows.Count; i++)
                {
                    if (dgvBrandGenDrug.Rows[i].Cells["IsManual"].Value.ToString() != "1")
                    {
                        continue;
                    }
                    var gdrug = new BLL.GenericDrug();
                    // Only the generic drug id is carried; name and NDC are sent blank.
                    gdrug.GenericDrugName = "";
                    gdrug.GenericNdcNo = "";
                    gdrug.GenericDrugID = dgvBrandGenDrug.Rows[i].Cells["GenDrugID"].Value.ToString();
                    objGeneric.genericdrug[i] = gdrug;
                }

                // Dashes are stripped from the NDC once more after assignment, so both the insert
                // and the price history on update receive the bare number.
                objDrug.NDCProductID = objDrug.NDCProductID.Replace("-", "");

                // A null, empty or "0" id means a new record; any other id updates that record.
                if (iDrugId == null || iDrugId.Trim() == "0" || iDrugId.Trim() == "")
                {
                    // iDrugId is passed by ref and is read after the call as the new drug's id by
                    // UpdateLexiID, warninglabel and the global refresh fields.
                    objDrug.AddDrugDetail( objDrug, objBulkDrugs, prdRecordId, prdStatus, prdUnitCost, prdSubTotal,
                                          prdTotalAmount, prdMarkup, prdUnit, prdQty, prdCompoundTime, prdActive, objGeneric, ref iDrugId).ToString();
                    
                    // The service object is created on first use and reused on later saves.
                    if (obj == null) obj = new GARLADORDrugDBService();
                    obj.UpdateLexiID(iDrugId, false); 
                    warninglabel();
                    // The refresh flag ends up true after this pair of assignments.
                    GlobalVariables.IsDrugToRefresh = false;
                    GlobalVariables.IsDrugToRefresh = true;
                    GlobalVariables.DrugRID = iDrugId;
                    GlobalVariables.Drug_Name = txtDIDrugDesc.Text;
                    drugName = txtDIDrugDesc.Text;
                    // A non-empty TempDrugId marks an import from the temporary drug table. That
                    // path deletes the temporary row, sets the imported flag, shows a message and
                    // closes the form, skipping the form reset and the caption check below.
                    if (TempDrugId != "")
                    {
                        // For AddSearchOnline the global refresh values set just above are left as
                        // they are; other sources set the same values again.
                        if (FromRx == "AddSearchOnline")
                        {

                        }
                        else
                        {
                            GlobalVariables.IsDrugToRefresh = true;
                            GlobalVariables.DrugRID = iDrugId;
                            GlobalVariables.Drug_Name = txtDIDrugDesc.Text;
                        }
                        SearchOnlineSave = "Save";
                        // The temporary id is converted to Int64 before it is put into the
                        // statement, so only a number is sent; a non-numeric id throws.
                        DB.GetData("Delete from Temp_RX_Drug where RecordId = " + Convert.ToInt64(TempDrugId.Trim()) + "");
                        GlobalVariables.IsDrugImported = true;
                        Validation.v.MsgBox("Drug imported successfully..!!");
                        Close();
                        return true;
                    }

                    // FromRx "Add" is replaced by the new drug's id so it holds the saved record
                    // afterwards.
                    if (FromRx == "Add")
                    {
                        FromRx = iDrugId.ToString();
                    }
                    // The form is cleared and iDrugId goes back to "0", so the next save is an
                    // insert again; focus returns to the description box.
                    BlankField();
                    iDrugId = "0";
                    dgvBrandGenDrug.DataSource = null;
                    txtDIDrugDesc.Focus();
                    txtDIDrugDesc.Select();
                }

                else
                {
                    // Price history is logged under the drug being saved (iDrugId); acquisition
                    // cost is passed for both cost arguments.
                    objDrug.DrugPriceHistory(iDrugId.Trim(), objDrug.NDCProductID.ToString().Trim(), objDrug.AcquisitionCost.ToString().Trim(), objDrug.AcquisitionCost.ToString().Trim(), GlobalVariables.UserRID, "Manually From Drug Master");
                    // The update needs a numeric id; Convert.ToInt64 throws on anything else and
                    // the exception reaches the caller.
                    objDrug.RecordId = Convert.ToInt64(iDrugId);
                    objDrug.RetailCashPrice = "";
                    objDrug.UpdateDrugDescription(objDrug, objBulkDrugs, prdRecordId, prdStatus, prdUnitCost, prdSubTotal,
                                          prdTotalAmount, prdMarkup, prdUnit, prdQty, prdCompoundTime, prdActive, objGeneric).ToString();
                    if (obj == null) obj = new GARLADORDrugDBService();
                    // The second argument is false after an insert and true after an update.
                    obj.UpdateLexiID(objDrug.RecordId.ToString(), true);
                    GlobalVariables.IsDrugToRefresh = true;
                    GlobalVariables.DrugRID = iDrugId;
                    GlobalVariables.Drug_Name = txtDIDrugDesc.Text;
                    // Warning labels are saved on update as on insert.
                    warninglabel();
                    // Only a non-empty id replaces "Add" here; the following check assigns the
                    // same id without that condition.
                    if (FromRx == "Add")
                    {
                        if (iDrugId != "")
                            FromRx = iDrugId.ToString();
                    }

                    if (FromRx == "Add")
                    {
                        FromRx = iDrugId.ToString();
                    }

                    // After an update, iDrugId is not reset, and the display handler is re-run
                    // with the same sender and event arguments.
                    BlankField();
                    dgvBrandGenDrug.DataSource = null;
                    btnDisplay_Click(sender, e);
                }
                // In a button caption, "&&" shows one literal ampersand and "&E" marks E as the
                // access key, so both captions display as "Save & Exit". The first form closes and
                // returns at once; the second closes and falls through to the final return.
                if (((Button)sender).Text == "Save && &Exit")
                {
                    Close();
                    return true;
                }
                if (((Button)sender).Text == "Save&&&Exit")
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are passed on to the caller rather than shown here.
                throw ex;
            }
            return true;
        }
        
        #endregion

        #region Calculate Compound Time
        /// <summary>
        /// Calculate Compound Time
        /// </summary>
        private void CalculateCompoundTime()
        {
            // When both fields hold numbers, their product goes into txtTotalMin; 12 minutes at
            // 1.5 per minute gives "18".
            try
            {
                // The compound time is checked first, so when both inputs are invalid only the
                // time (and the subtotal) are reset to "0.00".
                if (txtCompoundTime.Text.ToString().Trim() != "" && ClsGeneral.IsNumeric(txtCompoundTime.Text.ToString().Trim()))
                {
                    if (txtChargePerMin.Text.ToString().Trim() != "" && ClsGeneral.IsNumeric(txtChargePerMin.Text.ToString().Trim()))
                    {
                        try
                        {
                            double CompoundTime = Convert.ToDouble(txtCompoundTime.Text.ToString().Trim());
                            double ChargePerMin = Convert.ToDouble(txtChargePerMin.Text.ToString().Trim());

                            txtTotalMin.Text = (CompoundTime * ChargePerMin).ToString();
                        }
                        catch { }
                    }
                    else
                    {
                        txtChargePerMin.Text = "0.00";
                        txtSubTotal.Text = "0.00";
                    }
                }
                else
                {
                    txtCompoundTime.Text = "0.00";
                    txtSubTotal.Text = "0.00";
                }
            }
            catch
            {
            }
        }
        #endregion
        #region " warninglabel "
        /// <summary>
        /// Inserts or updates the row in rx_drugwarninglabel for the current drug, using the five
        /// CW and five FW text boxes.
        /// </summary>
        private void warninglabel()
        {
            try
            {
                // iDrugId must hold a number; if it does not, the exception is caught below and
                // shown as a message.
                long drugId = Convert.ToInt64(iDrugId.Trim());
                // An existing row for the drug decides between update and insert, so there is one
                // row per drug.
                DataTable dt = DB.GetData("Select Drugid from rx_drugwarninglabel where Drugid = '" + drugId + "'");
                if (dt.Rows.Count > 0)
                {
                    // Single quotes in each text are doubled for the SQL literal, so "Don't"
                    // becomes 'Don''t'; the drug id is a long and goes in as a number.
                    DB.GetData("Update rx_drugwarninglabel set Drugid =  " + drugId + ",CW1 = '" + txtCW1.Text.Replace("'", "''") + "',CW2 = '" + txtCW2.Text.Replace("'", "''") + "',CW3 = '" + txtCW3.Text.Replace("'", "''") + "',CW4 = '" + txtCW4.Text.Replace("'", "''") + "',CW5 = '" + txtCW5.Text.Replace("'", "''") + "'  ,FW1 = '" + txtFW1.Text.Replace("'", "''") + "',FW2 = '" + txtFW2.Text.Replace("'", "''") + "',FW3 = '" + txtFW3.Text.Replace("'", "''") + "',FW4 = '" + txtFW4.Text.Replace("'", "''") + "',FW5 = '" + txtFW5.Text.Replace("'", "''") + "' where Drugid = '" + drugId + "'");
                }
                else
                {
                    // Only the insert sets Createddate, using the database server's getdate(); an
                    // update leaves the creation date as it was.
                    DB.GetData("insert into rx_drugwarninglabel (Drugid,CW1,CW2,CW3,CW4,CW5,FW1,FW2,FW3,FW4,FW5,Createddate) " +
                              "  values (" + drugId + ",'" + txtCW1.Text.Replace("'", "''") + "','" + txtCW2.Text.Replace("'", "''") + "','" + txtCW3.Text.Replace("'", "''") + "','" + txtCW4.Text.Replace("'", "''") + "'," +
                              "'" + txtCW5.Text.Replace("'", "''") + "'  ,'" + txtFW1.Text.Replace("'", "''") + "','" + txtFW2.Text.Replace("'", "''") + "','" + txtFW3.Text.Replace("'", "''") + "','" + txtFW4.Text.Replace("'", "''") + "'," +
                              "'" + txtFW5.Text.Replace("'", "''") + "',getdate())");
                }

            }
            catch (Exception ex)
            {
                // Failures are shown but not rethrown, so SaveDrug continues with its reset after
                // a failed label save.
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        #region " Drug History Price "

        /// <summary>
        /// Records a price history entry tagged "Vendor" for a drug, skipping it when the NDC is
        /// blank.
        /// </summary>
        private void DrugPriceHistory(string DrugRecordID, string NDC, string AcqCost, string AWP)
        {
            try
            {
                if (NDC.Trim() == "")
                    return;
                // Dashes are removed from the NDC and quotes from all three values before they are
                // passed on with the current user's id.
                objDrug.DrugPriceHistory(DrugRecordID, NDC.Replace("-", "").Replace("'", "").Trim(), AcqCost.Replace("'", "").Trim(), AWP.Replace("'", "").Trim(), GlobalVariables.UserRID, "Vendor");
            }
            catch (Exception ex)
            {
                // The error is logged and shown; the caller is not told that the entry failed.
                Errorlog.WriteError("Drug", "DrugPriceHistory", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        #endregion

        #region displayDrugBrand
        /// <summary>
        /// displayDrugBrand
        /// </summary>
        public void displayDrugBrand()
        {
            try
            {
                // The grid is bound only when links exist; with no rows it keeps whatever it
                // showed before.
                Dtgeneric = objDrug.GetGenDrugBrand(Convert.ToInt64(iDrugId));
                if (Dtgeneric.Rows.Count > 0)
                {

                    dgvBrandGenDrug.DataSource = Dtgeneric;
                    // IsManual stays in the bound data, hidden, because SaveDrug reads it to pick
                    // the manually linked rows.
                    dgvBrandGenDrug.Columns["IsManual"].Visible = false;
                    dgvBrandGenDrug.Columns["GenericDrugRecordId"].Visible = false;

                    // Serial numbers are written into the bound table itself, so three rows become
                    // "1", "2" and "3".
                    for (int i=0;i<Dtgeneric.Rows.Count ;i++) {
                        Dtgeneric.Rows[i]["SNo"] = (i + 1).ToString();
                    }

                    ClsGeneral.DgvSetting(this.dgvBrandGenDrug, false, "", "");
                    dgvBrandGenDrugColor();

                    // A missing SNo or NDC column throws here and is ignored, so the column
                    // adjustments below still run.
                    try
                    {
                        if (dgvBrandGenDrug.Columns["SNo"] != null)
                        {
                            dgvBrandGenDrug.Columns["SNo"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                            dgvBrandGenDrug.Columns["SNo"].Width = 50;
                        }


                        dgvBrandGenDrug.Columns["NDC"].HeaderText = "DIN";
                    }
                    catch { }
                    // The extra columns are hidden only when the result has more than three
                    // columns; GenDrugID and Active must exist in that case.
                    if (Dtgeneric.Columns.Count > 3)
                    {
                        // RecordId is hidden only if the column exists, but GenDrugID and Active
                        // are accessed directly.
                        if (dgvBrandGenDrug.Columns["RecordId"] != null)
                            dgvBrandGenDrug.Columns["RecordId"].Visible = false;

                        dgvBrandGenDrug.Columns["GenDrugID"].Visible = false;
                        dgvBrandGenDrug.Columns["Active"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "displayDrugBrand", ex.Message, ex);
            }
        }
        #endregion

        #region displayCmpDetail
        /// <summary>
        /// Display Compound Detail 
        /// </summary>
        public void displayCmpDetail()
        {
            try
            {
                DataTable dt = null;
                // The compound detail is looked up only for a non-empty drug id.
                if (!string.IsNullOrEmpty(iDrugId))
                {
                    dt = objDrug.SearchDrugCompDetail(Convert.ToInt64(iDrugId));
                }

                //Compound Type 
                if (dt.Rows.Count == 0)
                {
                    // With no compound detail rows, the compound type box is left blank.
                    cmbCompoundType.Text = string.Empty;
                }
                else
                {
                    // Only the first row's CompoundType is used; an empty value shows the "Select"
                    // placeholder, and any other value is selected by value.
                    if (dt.Rows[0]["CompoundType"].ToString() == string.Empty)
                    {
                        cmbCompoundType.Text = "Select";
                    }
                    else
                    {
                        cmbCompoundType.SelectedValue = dt.Rows[0]["CompoundType"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "displayCmpDetail", ex.Message, ex);
            }
        }
        #endregion

        #region displayDrugCompDetailCost
        /// <summary>
        /// Display Drug Compound Cost
        /// </summary>
        public void displayDrugCompDetailCost()
        {
            try
            {
                DataTable dt = null;
                if (!string.IsNullOrEmpty(iDrugId))
                {
                    dt = objDrug.SearchDrugCompDetailCost(Convert.ToInt64(iDrugId));
                }
                // With cost rows present, the Add caption is restored, the delete button is
                // disabled and the grid is bound. The subtotal is recalculated before the grid
                // settings are applied; with no rows, the grid keeps its previous content.
                if (dt.Rows.Count > 0)
                {
                    btnCmdAdd.Text = "Add";
                    btnCmdDelete.Enabled = false;
                    ClsGeneral.EnabledButton(new System.Windows.Forms.Button[] { btnCmdDelete }, false);
                    dgvCompound.DataSource = dt;
                    CalculateSubTotal();
                    DGvCompoundSetting();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "displayDrugCompDetailCost", ex.Message, ex);
            }
        }
        #endregion
        
        #region btnDIExit_Click
        /// <summary>
        /// Button DI Exit Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDIExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnDIExit_Click", ex.Message, ex);
            }
        }
        #endregion

        #region btnDICopy_Click
        /// <summary>
        /// Button DI Copy Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDICopy_Click(object sender, EventArgs e)
        {
            try
            {
                // strCopy is set to "Copy", and only the description and product id are cleared.
                // The other fields keep the loaded drug's values, which then serve as a template
                // in Add mode.
                strCopy = "Copy";
                txtDIDrugDesc.Text = string.Empty;
                txtDIProductID.Text = string.Empty;
                btnDISave.Focus();
                rdbDrugAdd.Checked = true;
                rdbDrugDisplay.Checked = false;
                rdbDrugEdit.Checked = false;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnDICopy_Click", ex.Message, ex);
            }
        }
        #endregion

        #region btnSearch_Click
        /// <summary>
        /// Search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Each condition is appended as a SQL fragment starting with "and", so the
                // fragments can follow an existing WHERE clause in any combination.
                string filter="";
                // The drug type filter uses the selected position; position 0 adds no type
                // condition.
                if (cmbSDrugType.SelectedIndex > 0)
                {
                    filter = "and isnull(d.drug_type,'0') = " + cmbSDrugType.SelectedIndex.ToString() + " ";
                }
                // Position 1 keeps generic drugs and position 2 keeps non-generic drugs; isnull
                // counts a null flag as 0.
                if (cmbSGeneric.SelectedIndex == 1)
                {
                    filter = filter + " and isnull(d.generic_drug,'0') = 1 ";
                }
                else if (cmbSGeneric.SelectedIndex == 2)
                {
                   filter = filter + " and isnull(d.generic_drug,'0') = 0 ";
                }
                // Same rule for the active flag: position 1 keeps active drugs, position 2 keeps
                // inactive ones, and a null flag counts as inactive.
                if (cmbSStatus.SelectedIndex == 1)
                {
                    filter = filter + " and isnull(d.active_drug,'0') = 1 ";
                }
                else if (cmbSStatus.SelectedIndex == 2)
                {
                    filter = filter + " and isnull(d.active_drug,'0') = 0 ";
                }
                if (txtSearch.TextBox1.Text.Trim() != "")
                {
                    // Quotes are doubled before the text goes into the LIKE patterns, and each
                    // pattern matches anywhere in the field, so "abc" becomes '%abc%'.
                    string searchText = txtSearch.TextBox1.Text.Trim().Replace("'", "''");
                    // The same text is searched in the name, NDC, UPC and barcode columns, any one
                    // of which can match.
                    filter = filter + " and (D.Drug_Name LIKE '%" + searchText + "%' or  D.NDC_ProductID LIKE '%" + searchText + "%' or D.UPC LIKE '%" + searchText + "%'  or D.Barcode LIKE '%" + searchText + "%')";
                    objDrug.SearchDrugName = txtSearch.TextBox1.Text.Trim();
                    dtSource = objDrug.SearchDrugByNameAddedFilters(txtSearch.TextBox1.Text.Trim(), filter);
                }
                else
                {
                    // With no search text, the box's Tag is treated as a record id; the Int64
                    // conversion puts only a number into the filter, and results are ordered
                    // newest first.
                    string rid = txtSearch.Tag.ToString();
                    if (rid != "")
                    {
                        filter = filter + " and D.RecordID LIKE COALESCE(" + Convert.ToInt64(rid.Trim()) + ",D.RecordID) order by D.created_date desc ";
                        objDrug.SearchDrugName = txtSearch.Tag.ToString();
                        dtSource = objDrug.SearchDrugAddedFilter(txtSearch.Tag.ToString(), filter);
                    }
                    else
                    {
                        // Neither text nor a record id means the full list is shown.
                        DisplayAll();
                    }
                }
                // An empty result hides the list and returns focus to the search box.
                if (dtSource.Rows.Count == 0)
                {
                    Validation.v.MsgBox("Record not found..!!");
                    dgvList.Visible = false;
                    txtSearch.TextBox1.Focus();
                    txtSearch.TextBox1.SelectAll();
                    label66.Visible = false;
                    txtSNo.Visible = false;
                }
                else
                {
                    // A non-empty result switches the form to display mode with editing turned
                    // off, binds the list and moves focus to the serial number box.
                    grpSearch.Visible = true;
                    rdbDrugAdd.Checked = false;
                    rdbDrugEdit.Enabled = false;
                    btnEdit.Enabled = false;
                    ClsGeneral.EnabledButton(new[] { btnEdit }, false);
                    btnEdit.BackColor = Color.Empty;
                    rdbDrugEdit.Checked = false;
                    rdbDrugDisplay.Checked = true;
                    dgvList.Visible = true;
                    label66.Visible = true;
                    txtSNo.Visible = true;
                    dgvList.DataSource = dtSource;
                    DGvSetting();
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnSearch_Click", ex.Message, ex);
            }
        }
        #endregion

        #region BlankField
        /// <summary>
        /// Blank Field
        /// </summary>
        private void BlankField()
        {
            try
            {
                // Clears the cached grid tables and the image path before resetting the controls,
                // so the next save does not reuse them.
                Dtgeneric = null;
                DtGeneric(); 
                dtEduMsg = null;
                dtSource = null;
                ImgPath = "";
                lblDIListPriceUpdate.Text = "";
                lblLastAcqPriceUpdate.Text = "";
                cmbFSAType.SelectedIndex = 0;
                txtDIRec.Text = string.Empty;
                txtDIDrugDesc.Text = string.Empty;
                txtDIN.Text = string.Empty;
                txtDIProductID.Text = string.Empty;
                txtPackageSize.textBox1.Text = string.Empty;
                pbDrgImg.Image = null;
                // Each combo is reset only when it has items, so an empty combo does not throw on
                // assignment.
                if (cmbDIUnitOfMes.Items.Count > 0) cmbDIUnitOfMes.SelectedIndex = 0;
                txtODBPrice.textBox1.Text = "0.00";
                txtDIFedMacPrice.textBox1.Text = "0.00";
                txtAcquisitionCost.textBox1.Text = "0.00";
                txtUnitCost.textBox1.Text = "0.00";
                GetPatientDocument("0");
                txtDrugMaxQty.textBox1.Text = "0.00";
                txtmedicareNo.Text = string.Empty;
                txtMedicaidNo.Text = string.Empty;
                txtUPC.Text = string.Empty;
                txtBarcode.Text = string.Empty;
                lblItemNo1.Text = "McKesson Item No";
                txtItemNo1.Text = string.Empty;
                txtItemNo2.Text = string.Empty;
                txtItemNo3.Text = string.Empty;
                // Only the first item number box and its label stay visible; the second and third
                // are hidden.
                txtItemNo1.Visible = true;
                lblItemNo1.Visible = true;
                txtItemNo2.Visible = false;
                txtItemNo3.Visible = false;
                lblItemNo2.Visible = false;
                lblItemNo3.Visible = false;         
                txtSiginfo.Text = string.Empty;
                txtDICurrentQtyOnHand.Text = string.Empty;
                txtDIMinQtyOnHand.Text = string.Empty;
                txtDrugMaxQty.textBox1.Text = string.Empty;
                if (cmbDIDrugType.Items.Count > 0) cmbDIDrugType.SelectedIndex = 0;
                if(cmbDIControlClass.Items.Count>0)cmbDIControlClass.SelectedIndex = 0;
                txtDIManufacturer.Text = string.Empty;
                txtDILot.Text = string.Empty;
                if (cmbDIBrandDrug.Items.Count > 0) cmbDIBrandDrug.SelectedIndex = 0;
                if (cmbCompoundDrug.Items.Count > 0) cmbCompoundDrug.SelectedIndex = 0;
                txtRemark.Text = string.Empty;
                txtSideEffect.Text = string.Empty;
                // These combos are reset by value 0 rather than by position.
                if (cmbCompoundType.Items.Count > 0) cmbCompoundType.SelectedValue = 0;
                if (cmbDrugUpdate.Items.Count > 0) cmbDrugUpdate.SelectedValue = 0;
                if (cmbpriceupdate.Items.Count > 0) cmbpriceupdate.SelectedValue = 0;
                if (cmdIntervention.Items.Count > 0) cmdIntervention.SelectedValue = 0;
                if (cmbunlistedcompound.Items.Count > 0) cmbunlistedcompound.SelectedValue = 0;
                txtTherapeuticClass.Clear();
                if (txtEMDEduMsg != null) txtEMDEduMsg.Text = "";
                txtGenericBrand.TextBox1.Text="";
                txtGenericBrand.Tag="";
                // The lot expiry date is reset to the date part of the application's current date.
                DtpLotExpDate.Value = GlobalVariables.CurrentDate.Date;
                txtColor.Text = "";
                txtBackColor.Text = "";                
                txtShape.Text = "";
                txtImprint.Text = "";
                txtBackID.Text = "";
                txtDrugDosageForm.Text = "";
                txtdrugstrength.Text = "";
                txtDrugRoute.Text = "";
                txtSchedule.Text = "";
                txtCoating.Text = "";
                txtQuickSearchDrug.Text = "";
                lblMonoImage.Text = "";
                lblImage.Text = "";
                txtPotUnitCode.Text = "";
                chkPrintEduMsg.Checked = false;
                lblIsFormulary.Checked = false;
                pbDrgImg.Image = null;
                // The active-drug combo defaults to position 1 when it has at least two items.
                if (cmbDIActiveDrug.Items.Count > 1) cmbDIActiveDrug.SelectedIndex = 1;
                ClearCompoundDetail();
            }
            catch (Exception ex)
            {

                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "BlankField", ex.Message, ex);
            }
        }
        #endregion

        #region btnDIDelete_Click
        /// <summary>
        /// Button DI Delete Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDIDelete_Click(object sender, EventArgs e)
        {
            try
            {
                    var validation = new Validation();
                    // An empty record number means no drug is loaded, so nothing is deleted.
                    if (txtDIRec.Text == string.Empty)
                    {
                        Validation.v.MsgBox("Invalid Record..!!");
                    }
                    else
                    {
                        if (validation.MsgBoxDelete() == DialogResult.Yes)
                        {
                            // The drug is not removed; its status is set to Deleted and saved
                            // through UpdateStatus.
                            objDrug.RecordId = Convert.ToInt32(txtDIRec.Text);
                            objDrug.Status = Status.Deleted.GetHashCode().ToString();
                            String results = objDrug.UpdateStatus(objDrug);
                            // Success is the string form of Result.Sucess; any other text is
                            // shown, and an empty result is shown as "Unknown Error".
                            if (results == Result.Sucess.ToString())
                            {
                                validation.MsgBox("Drug deleted successfully..!!");
                                // After a delete, iDrugId goes back to "0" and the form switches
                                // to display mode.
                                iDrugId = "0";
                                rdbDrugDisplay.Checked = true;
                            }
                            else
                            {
                                Validation.v.MsgBox((string.IsNullOrEmpty(results)) ? "Unknown Error" : results);
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnDIDelete_Click", ex.Message, ex);
            }
        }
        #endregion
        
        #region " SaveCompDetail "
        /// <summary>
        /// Sets objDrug.Status to the Active value and returns an empty string.
        /// </summary>
        private string SaveCompDetail(string drugrecordid)
        {
            try
            {
                objDrug.Status = Status.Active.GetHashCode().ToString();
                return "";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #region " SaveGenericLink "
        /// <summary>
        /// Sets objDrug.Status to the Active value and returns an empty string, like
        /// SaveCompDetail.
        /// </summary>
        private string SaveGenericLink(string drugrecordid)
        {
            try
            {
                objDrug.Status = Status.Active.GetHashCode().ToString();
                return "";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region lnkDIDrugPriceChart_LinkClicked
        /// <summary>
        /// Link DI drug Price chart Link Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkDIDrugPriceChart_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Switches the drug tab control to its second page, at index 1.
                grpDrugTab.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "lnkDIDrugPriceChart_LinkClicked", ex.Message, ex);
            }
        }
        #endregion
    }
}
