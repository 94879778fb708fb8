/*
 * Fills the drug maintenance form from a temporary drug record and supports it with smaller
 * loaders. GetDatafromTempDrug clears the form, reads one row through objDrug.GetTempDrug and
 * copies its columns into the controls, converting codes and flags into combo selections. It
 * starts background threads for the drug image and the monograph, then calls the compound, cost
 * and brand display routines. setPotentialUnitCode moves dosage-form, potency-unit and name values
 * from GlobalVariables into the form, emptying each global it uses. getFormala and
 * showwarninglabel fill the formula combo and the warning-label boxes from direct queries keyed by
 * numeric IDs.
 */
using DrateFen.BLL;
using DrateFen.Controls;
using DrateFen.POS;
using DrateFen.Utils;
using GlobalData;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrateFen.POS
{
    public partial class Drug : Form
    {

        public void GetDatafromTempDrug(string drugid)
        {
            // A null drugid throws here, before the try block, so the exception reaches the caller
            // and the finally block does not run; blank or all-space IDs return without touching
            // the form.
            if (drugid.Trim() == "") return;
            try
            {
                // Fromload stays "1" for the whole load and the finally block always sets it back
                // to "0", even when a column conversion throws part-way.
                Fromload = "1";
                dgvBrandGenDrug.DataSource = null;
                BlankField();
                clearPriceChart();
                clearGenDrug();
                ClearCompoundDetail();

                // The type combo and both Lexi IDs are reset before the lookup, so an ID with no
                // matching row leaves a cleared form and does not keep the previous drug's values.
                cmbDIDrugType.SelectedIndex = 0;
                lblDIListPriceUpdate.Visible = true;
                LexiDrugId = "";
                LexiGenProductId = "";

                DataTable dtDrug = objDrug.GetTempDrug(drugid);

                if (dtDrug.Rows.Count > 0)
                {
                    // The record box takes the form's iDrugId field, not the drugid argument
                    // passed in.
                    txtDIRec.Text = iDrugId.ToString();
                    txtDIDrugDesc.Text = dtDrug.Rows[0]["Drug_Name"].ToString();
                    txtDIProductID.Text = dtDrug.Rows[0]["NDC_ProductID"].ToString();
                    txtDIN.Text = dtDrug.Rows[0]["ExternalDrug"].ToString();

                    if (!string.IsNullOrEmpty(dtDrug.Rows[0]["Lexi_Drug_ID"].ToString()))
                        LexiDrugId = dtDrug.Rows[0]["Lexi_Drug_ID"].ToString();
                    else
                        LexiDrugId = "";

                    if (!string.IsNullOrEmpty(dtDrug.Rows[0]["Lexi_Genproduct_ID"].ToString()))
                        LexiGenProductId = dtDrug.Rows[0]["Lexi_Genproduct_ID"].ToString();
                    else
                        LexiGenProductId = "";

                    // Only a non-empty DrugImage name builds a path, as DrugImagePath + "\Images\"
                    // + name. If the file is missing, no thread starts, but ImgPath and lblImage
                    // still hold the name.
                    if (dtDrug.Rows[0]["DrugImage"].ToString() != null && dtDrug.Rows[0]["DrugImage"].ToString() != "")
                    {
                        string path = GlobalVariables.DrugImagePath;
                        string DrugImagepath = path + @"\Images\" + dtDrug.Rows[0]["DrugImage"].ToString();
                        ImgPath = DrugImagepath;
                        lblImage.Text = dtDrug.Rows[0]["DrugImage"].ToString();
                        if (File.Exists(DrugImagepath))
                        {
                            // This turns off the cross-thread check, process-wide, not per
                            // control. setDrugImage reads the file on its worker thread and
                            // hands the picture to the form's thread.
                            Control.CheckForIllegalCrossThreadCalls = false;
                            threadDrugImage = new Thread(new ParameterizedThreadStart(setDrugImage));
                            threadDrugImage.Priority = ThreadPriority.Highest;
                            threadDrugImage.Start(DrugImagepath);
                        }
                    }
                    else
                    {
                        // The picture is cleared only when the row has no image name at all.
                        pbDrgImg.Image = null;
                    }
                    Control.CheckForIllegalCrossThreadCalls = false;
                    // Unlike the drug image, the monograph thread starts for every row, even when
                    // the MonoGraphImage value is empty. DataTable column lookup ignores case when
                    // only one column matches, so this and MonographImage below read the same
                    // column.
                    threadSetDrugEducation = new Thread(new ParameterizedThreadStart(GetMonoGraphImage));
                    threadSetDrugEducation.Priority = ThreadPriority.Highest;

                    threadSetDrugEducation.Start(dtDrug.Rows[0]["MonoGraphImage"].ToString());

                    lblMonoImage.Text = dtDrug.Rows[0]["MonographImage"].ToString();
                    txtColor.Text = dtDrug.Rows[0]["DrugColour"].ToString().ToUpper();
                    txtBackColor.Text = dtDrug.Rows[0]["DrugBColor"].ToString().ToUpper();
                    txtShape.Text = dtDrug.Rows[0]["DrugShape"].ToString().ToUpper();
                    txtImprint.Text = dtDrug.Rows[0]["DrugImprint"].ToString().ToUpper();
                    txtBackID.Text = dtDrug.Rows[0]["BackID"].ToString().ToUpper();
                    txtDrugDosageForm.Text = dtDrug.Rows[0]["DrugDosageForm"].ToString().ToUpper();
                    txtdrugstrength.Text = dtDrug.Rows[0]["DrugStrength"].ToString().ToUpper();
                    txtDrugRoute.Text = dtDrug.Rows[0]["DrugRoute"].ToString().ToUpper();
                    txtCoating.Text = dtDrug.Rows[0]["Coating"].ToString().ToUpper();
                    txtSchedule.Text = dtDrug.Rows[0]["Schedule_Code"].ToString().ToUpper();
                    txtPotUnitCode.Text = dtDrug.Rows[0]["PotUnitCode"].ToString().ToUpper();
                    lblImage.Text = dtDrug.Rows[0]["DrugImage"].ToString();

                    // The medicare and medicaid numbers default to the product ID only when blank,
                    // so any value already in those boxes is kept.
                    if (txtmedicareNo.Text.Trim() == "")
                    {
                        txtmedicareNo.Text = txtDIProductID.Text;
                    }

                    if (txtMedicaidNo.Text.Trim() == "")
                    {
                        txtMedicaidNo.Text = txtDIProductID.Text;
                    }

                    txtTherapeuticClass.Text = dtDrug.Rows[0]["TherapeuticClass"].ToString();
                    if (dtDrug.Rows[0]["Intervention_Exception_Code"].ToString() == string.Empty)
                    {
                        cmdIntervention.Text = "Select";
                    }
                    else
                    {
                        cmdIntervention.SelectedValue = dtDrug.Rows[0]["Intervention_Exception_Code"].ToString();
                    }

                    txtPackageSize.textBox1.Text = dtDrug.Rows[0]["Pkg_Size"].ToString();

                    if (dtDrug.Rows[0]["DrugDosageForm"].ToString() == string.Empty)
                        cmbDIUnitOfMes.Text = "Select";
                    else
                    {
                        string sScreenID = "";
                        cmbDIUnitOfMes.SelectedValue = ClsGeneral.GetDrugUnitCode(dtDrug.Rows[0]["DrugDosageForm"].ToString());
                        // When the unit code derived from the dosage form leaves the combo at
                        // index 0, Unit_Of_Measure is tried next: EA, GM and ML each select a
                        // fixed value, and any other unit leaves index 0.
                        if (cmbDIUnitOfMes.SelectedIndex == 0)
                        {
                            sScreenID = dtDrug.Rows[0]["Unit_Of_Measure"].ToString();
                            if (sScreenID == "EA")
                                cmbDIUnitOfMes.SelectedValue = "124";
                            else if (sScreenID == "GM")
                                cmbDIUnitOfMes.SelectedValue = "125";
                            else if (sScreenID == "ML")
                                cmbDIUnitOfMes.SelectedValue = "126";
                        }
                    }

                    // Prices are shown with two decimals, e.g. "12.5" becomes "12.50". The value
                    // is parsed with the current culture, and non-numeric text throws into the
                    // catch below.
                    txtDIFedMacPrice.textBox1.Text = dtDrug.Rows[0]["Fed_Mec_Price"].ToString() == "" ? "" : String.Format("{0:0.00}", Convert.ToDecimal(dtDrug.Rows[0]["Fed_Mec_Price"].ToString()));
                    txtAcquisitionCost.textBox1.Text = dtDrug.Rows[0]["Acquisition_Cost"].ToString() == "" ? "" : String.Format("{0:0.00}", Convert.ToDecimal(dtDrug.Rows[0]["Acquisition_Cost"].ToString()));
                    txtDICurrentQtyOnHand.Text = dtDrug.Rows[0]["Qty_In_Hand"].ToString();
                    txtDIMinQtyOnHand.Text = dtDrug.Rows[0]["Min_Qty_On_Hand"].ToString();
                    txtDrugMaxQty.Text = dtDrug.Rows[0]["MaxQtyOnHand"].ToString();

                    // "1" or "rx" selects index 1 and "2" or "otc" selects index 2. Blank, "0" or
                    // "select" selects 0, and any other value also stays at 0 from the reset
                    // above.
                    if (dtDrug.Rows[0]["Drug_Type"].ToString().Trim() == "1" || dtDrug.Rows[0]["Drug_Type"].ToString().Trim().ToLower() == "rx") cmbDIDrugType.SelectedIndex = 1;
                    else if (dtDrug.Rows[0]["Drug_Type"].ToString().Trim() == "2" || dtDrug.Rows[0]["Drug_Type"].ToString().Trim().ToLower() == "otc") cmbDIDrugType.SelectedIndex = 2;
                    else if (dtDrug.Rows[0]["Drug_Type"].ToString().Trim() == "" || dtDrug.Rows[0]["Drug_Type"].ToString().Trim() == "0" || dtDrug.Rows[0]["Drug_Type"].ToString().Trim().ToLower() == "select")
                        cmbDIDrugType.SelectedIndex = 0;

                    // A blank or "0" SupplyItem leaves the supply combo as it was.
                    if (dtDrug.Rows[0]["SupplyItem"].ToString() != "" && dtDrug.Rows[0]["SupplyItem"].ToString() != "0")
                        cmbDrugSupply.SelectedValue = Convert.ToInt32(dtDrug.Rows[0]["SupplyItem"].ToString());

                    // A blank Control_Class makes Convert.ToInt32 throw, which skips every field
                    // after this one. A number with no DrugClass member displays as the number's
                    // text.
                    DrugClass iDrugControlClass = (DrugClass)Convert.ToInt32(dtDrug.Rows[0]["Control_Class"].ToString());
                    cmbDIControlClass.Text = iDrugControlClass.ToString();
                    if (cmbDIControlClass.Text != "")
                        GetControlClass();
                    txtDIManufacturer.Text = dtDrug.Rows[0]["Manufacturer"].ToString();
                    // An empty Lot_Exp_Date leaves the date picker at its current value.
                    if (!string.IsNullOrEmpty(dtDrug.Rows[0]["Lot_Exp_Date"].ToString()))
                        DtpLotExpDate.Value = Convert.ToDateTime(dtDrug.Rows[0]["Lot_Exp_Date"].ToString());
                    txtDILot.Text = dtDrug.Rows[0]["Lot"].ToString();
                    // Generic_Drug branches are tested in order, so the first match wins. Blank
                    // picks index 1 (brand); "1" and "2" pick 0 (generic), as getData maps it; any
                    // non-numeric text picks 1.
                    if (dtDrug.Rows[0]["Generic_Drug"].ToString().Trim() == "") cmbDIBrandDrug.SelectedIndex = 1;
                    else if (dtDrug.Rows[0]["Generic_Drug"].ToString().Trim().ToLower() == "1") cmbDIBrandDrug.SelectedIndex = 0;
                    else if (dtDrug.Rows[0]["Generic_Drug"].ToString().Trim().ToLower() == "2") cmbDIBrandDrug.SelectedIndex = 0;
                    else if (!ClsGeneral.IsNumeric(dtDrug.Rows[0]["Generic_Drug"].ToString().Trim())) cmbDIBrandDrug.SelectedIndex = 1;
                    else if (dtDrug.Rows[0]["Generic_Drug"].ToString() == "1") cmbDIBrandDrug.SelectedIndex = 0;
                    else if (dtDrug.Rows[0]["Generic_Drug"].ToString() == "0") cmbDIBrandDrug.SelectedIndex = 1;

                    // Blank or "no" gives 0 and "yes" gives 1; any other text is parsed as the
                    // index, so "1" gives 1 and non-numeric text such as "y" throws into the
                    // catch.
                    cmbCompoundDrug.SelectedIndex = (dtDrug.Rows[0]["Compound_Drug"].ToString().Trim() == "" || dtDrug.Rows[0]["Compound_Drug"].ToString().Trim().ToLower() == "no") ? 0 :
                          dtDrug.Rows[0]["Compound_Drug"].ToString().Trim().ToLower() == "yes" ? 1 : Convert.ToInt32(dtDrug.Rows[0]["Compound_Drug"].ToString());
                    cmbDIActiveDrug.SelectedIndex = dtDrug.Rows[0]["Active_Drug"].ToString().Trim() == "" ? 0 : Convert.ToInt32(dtDrug.Rows[0]["Active_Drug"].ToString());
                    if (dtDrug.Rows[0]["Remark"].ToString() == string.Empty)
                        txtRemark.Text = string.Empty;
                    else
                        txtRemark.Text = dtDrug.Rows[0]["Remark"].ToString();

                    if (dtDrug.Rows[0]["SideEffect"].ToString() == string.Empty)
                        txtSideEffect.Text = string.Empty;
                    else
                        txtSideEffect.Text = dtDrug.Rows[0]["SideEffect"].ToString();

                    // These three display routines run only when a row was found and every field
                    // above converted without error.
                    displayCmpDetail();

                    displayDrugCompDetailCost();

                    displayDrugBrand();
                }
            }
            catch (Exception err)
            {
                // Any failure is shown to the user and logged, and no rollback happens, so fields
                // set before the failing column keep their new values.
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("GARLADOR.Drug", "GetDatafromTempDrug", err.Message, err);
            }
            finally
            {

                // The search grids are hidden whether the lookup found a row, found none, or
                // failed.
                Fromload = "0";
                DGVsearchDrug.Visible = false;
                DgvSearchbyNDC.Visible = false;
                DGVsearchDrug1.Visible = false;
            }
        }


        private void setPotentialUnitCode()
        {
            // In add mode, each non-empty global is copied into the form and then emptied, so it
            // is applied only once.
            if (rdbDrugAdd.Checked)
            {
                if (GlobalVariables.DrugDosageFormCode != "")
                {
                    txtDrugDosageForm.Text = GlobalVariables.DrugDosageFormCode;
                    GlobalVariables.DrugDosageFormCode = "";
                }

                if (GlobalVariables.DrugPotentialUnitCode != "")
                {
                    txtPotUnitCode.Text = GlobalVariables.DrugPotentialUnitCode;
                    GlobalVariables.DrugPotentialUnitCode = "";
                }

                if (GlobalVariables._DrugName != "")
                {
                    txtDIDrugDesc.Text = GlobalVariables._DrugName;
                    GlobalVariables._DrugName = "";
                }
            }
            else
            {
                // In edit mode, the dosage form is applied only when _DrugNDC equals the product
                // ID with dashes removed, e.g. "12345-6789-01" matches "12345678901". When the IDs
                // do not match, DrugDosageFormCode stays set.
                if (GlobalVariables._DrugNDC != "" && GlobalVariables._DrugNDC.Trim() ==
                    txtDIProductID.Text.Trim().Replace("-", "") && GlobalVariables.DrugDosageFormCode != "")
                {
                    txtDrugDosageForm.Text = GlobalVariables.DrugDosageFormCode;
                    GlobalVariables.DrugDosageFormCode = "";
                }

                // The potency unit follows the same NDC match. _DrugName is neither read nor
                // cleared in this branch.
                if (GlobalVariables._DrugNDC != "" && GlobalVariables._DrugNDC.Trim() ==
                    txtDIProductID.Text.Trim().Replace("-", "") && GlobalVariables.DrugPotentialUnitCode != "")
                {

                    txtPotUnitCode.Text = GlobalVariables.DrugPotentialUnitCode;
                    GlobalVariables.DrugPotentialUnitCode = "";
                }

            }

            // The NDC global is emptied in both modes, so a later edit-mode call cannot match
            // until _DrugNDC is set again.
            GlobalVariables._DrugNDC = "";

        }



        private void getFormala(string id)
        {
            long parentId;
            // A non-numeric id leaves parentId at 0. Only the parsed long goes into the SQL text,
            // never the raw string.
            long.TryParse(id, out parentId);
            // The union adds a "Select" row with recordid 0 before the formula rows for this
            // parent.
            DataTable dt = DB.GetData(" select 'Select' formulaname ,0 recordid union Select formulaname, recordid from rx_drug where parentdrugid=" + parentId);
            cmbFormula.DataSource = dt;
            cmbFormula.DisplayMember = "formulaname";
            cmbFormula.ValueMember = "recordid";
        }
        private void showwarninglabel()
        {
            try
            {
                long drugId;
                // iDrugId is parsed the same way, so a non-numeric value queries drugid 0.
                long.TryParse(iDrugId, out drugId);
                DataTable dt = DB.GetData("Select * from rx_drugwarninglabel where drugid = " + drugId);
                // Only the first row is read. With no row, the ten warning boxes keep whatever
                // they held before.
                if (dt.Rows.Count > 0)
                {
                    txtCW1.Text = dt.Rows[0]["CW1"].ToString();
                    txtCW2.Text = dt.Rows[0]["CW2"].ToString();
                    txtCW3.Text = dt.Rows[0]["CW3"].ToString();
                    txtCW4.Text = dt.Rows[0]["CW4"].ToString();
                    txtCW5.Text = dt.Rows[0]["CW5"].ToString();
                    txtFW1.Text = dt.Rows[0]["FW1"].ToString();
                    txtFW2.Text = dt.Rows[0]["FW2"].ToString();
                    txtFW3.Text = dt.Rows[0]["FW3"].ToString();
                    txtFW4.Text = dt.Rows[0]["FW4"].ToString();
                    txtFW5.Text = dt.Rows[0]["FW5"].ToString();
                }
            }
            catch
            {
                // Exceptions are rethrown unchanged, so the caller decides how a failed query is
                // reported.
                throw;
            }
        }

    }
}
