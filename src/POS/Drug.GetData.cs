/*
 * Loads one drug record, chosen by the form's iDrugId string, into the drug maintenance form, and
 * holds helpers for the package grid, compound cost totals and drug image files. getData is the
 * entry point. It clears the form, fills the package grid through getpackage, reads the drug row
 * and a brand-equivalent lookup from the database, copies each column into its control, starts
 * background threads for the drug and monograph images, and then calls the compound and brand
 * display routines. The form-level Fromload flag is "1" while this fill runs and goes back to "0"
 * in a finally block. SaveImage copies the image at ImgPath into the images folder and writes a
 * compressed JPEG through CompressAndSaveImage and GetCodecInfo.
 */
using System;
using DrateFen.Utils;
using DrateFen.BLL;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using DrateFen.POS;
using System.Threading;
using System.Drawing.Printing;
using System.Data;
using GlobalData;
using DrateFen.CardProcess;
using System.Media;

namespace DrateFen.POS
{
    public partial class Drug : Form
    {
        #region Drug

        /// <summary>
        /// Fills every part of the form from the record whose id is in iDrugId. Any exception stops
        /// the filling at that point, so controls after the failing step keep their cleared or
        /// earlier values. The message is shown and logged, and the finally block still runs.
        /// </summary>
        public void getData()
        {
            // An empty or whitespace-only id returns before anything is cleared, so the form keeps
            // whatever it currently shows and the finally block does not run.
            if (iDrugId == null || iDrugId.Trim() == "")
                return;
            try
            {
                // Set before any control changes and reset to "0" in finally, so the flag reads
                // "1" for the whole programmatic fill, including when it fails.
                Fromload = "1";
                // The brand grid is unbound and the form's reset helpers run before the new record
                // is written, so brand rows from the previous drug are not left on screen.
                dgvBrandGenDrug.DataSource = null;
                BlankField();
                clearPriceChart();
                clearGenDrug();

                // Package rows load first. When the drug has no package rows, getpackage leaves
                // the grid bound as it was.
                getpackage();
                // Drug type starts at index 0 and is changed further down only when Drug_Type
                // holds one of the recognised codes.
                cmbDIDrugType.SelectedIndex = 0;
                lblDIListPriceUpdate.Visible = true;
                showwarninglabel();
                // Both external id fields are blanked here and are set again only when the drug
                // row exists and the matching column is non-empty.
                LexiDrugId = "";
                LexiGenProductId = "";
                getFormala(iDrugId);
                // Convert.ToInt64 throws for a non-numeric id. The catch below reports it and the
                // finally block still runs.
                DataTable dt = objDrug.GetID(Convert.ToInt64(iDrugId));

                // Two result sets are joined with union all. The first lists brand drugs linked to
                // this record in RX_GenDrugBrand; the left join yields '' when a linked drug row
                // is missing. The second picks one active, non-generic drug of drug_type '1' that
                // shares the product id, strength and unit of measure of this record. That part
                // applies only when this record is generic and has a non-zero product id and a
                // non-empty strength.
                string strqueryexpectedbargenbrand = @"select  isnull(D.Drug_Name,'') as  'BrandDrug' from RX_GenDrugBrand G left join rx_drug D on D.Recordid=G.Drugid where refrecordid ='"+ iDrugId +@"' union all " +
                                                "  select * from  (select top 1 isnull(Drug_Name,'') as  'BrandDrug'   from rx_drug where isnull(active_drug,0)=1 and Lexi_Genproduct_ID in (select isnull(Lexi_Genproduct_ID,0) as 'Lexi_Genproduct_ID' from rx_drug  where recordid ='" + iDrugId + "' and isnull(Lexi_Genproduct_ID,0) !=0 and isnull(Generic_Drug,0)=1) " +
                                                "   and isnull(drugstrength,'') !='' and  drugstrength in (select isnull(drugstrength,'') as 'drugstrength' from rx_drug  where recordid ='" + iDrugId + "' and isnull(Generic_Drug,0)=1) and  Unit_Of_Measure in (select isnull(Unit_Of_Measure,0) as 'Unit_Of_Measure' from rx_drug  where recordid ='" + iDrugId + "' and isnull(Generic_Drug,0)=1) and isnull(Generic_Drug,0)=0 and isnull(drug_type,'0')='1') abc " ;

                DataTable dtexpectedbargenbrand = DB.GetData(strqueryexpectedbargenbrand);
                // Only row 0 is read. An empty or whitespace name there hides the label just like
                // an empty result does.
                if (dtexpectedbargenbrand.Rows.Count > 0)
                {
                    if (dtexpectedbargenbrand.Rows[0]["BrandDrug"].ToString().Trim() != "")
                    {
                        // The matched name is shown upper-cased on a red background.
                        lblBrandDrug.Visible = true; lblBrandDrug.Text = "Brand Drug : " + dtexpectedbargenbrand.Rows[0]["BrandDrug"].ToString().ToUpper().Trim();
                        lblBrandDrug.BackColor = Color.Red;
                    }
                    else
                    {
                        lblBrandDrug.Visible = false; lblBrandDrug.Text = "";
                    }
                }
                else
                {
                    lblBrandDrug.Visible = false; lblBrandDrug.Text = "";
                }

                // With no matching row, no field below is filled, but the finally block still
                // loads documents and hides the search grids.
                if (dt.Rows.Count > 0)
                {
                    txtDIRec.Text = iDrugId.ToString();
                    txtDIDrugDesc.Text = dt.Rows[0]["Drug_Name"].ToString();
                    txtDIProductID.Text = dt.Rows[0]["NDC_ProductID"].ToString();
                    txtDIN.Text = dt.Rows[0]["ExternalDrug"].ToString();
                    OldRetailPrice = dt.Rows[0]["RetailCashPrice"].ToString();
                    // Hyphens are stripped so the barcode box holds digits only, for example
                    // "123-45" becomes "12345".
                    txtBarcode.Text = dt.Rows[0]["Barcode"].ToString().Replace("-", "").Trim();
                    //for image
                    string ImagePath;
                    string ImageFullPath;
                    // A DBNull column converts to an empty string, so a null image name takes the
                    // else branch and clears the picture.
                    if (dt.Rows[0]["DrugImage"].ToString() != null && dt.Rows[0]["DrugImage"].ToString() != "")
                    {

                        ImagePath = GlobalVariables.DrugImagePath;
                        // The full path is kept in ImgPath. SaveImage later reads ImgPath as its
                        // source file.
                        ImageFullPath = ImagePath + "\\Images\\" + dt.Rows[0]["DrugImage"].ToString();
                        lblImage.Text = dt.Rows[0]["DrugImage"].ToString();
                        ImgPath = ImageFullPath;
                        // When the file is missing, no thread starts and the picture box is not
                        // changed here.
                        if (File.Exists(ImageFullPath) == true)
                        {
                            // This setting turns off the WinForms cross-thread check for all
                            // controls, so setDrugImage can set control properties from the worker
                            // thread without an InvalidOperationException.
                            Control.CheckForIllegalCrossThreadCalls = false;
                            threadDrugImage = new Thread(new ParameterizedThreadStart(setDrugImage));
                            threadDrugImage.Priority = ThreadPriority.Highest;
                            threadDrugImage.Start(ImageFullPath);
                        }
                    }
                    else
                    {
                        pbDrgImg.Image = null;
                    }

                    string strlexiid = dt.Rows[0]["Lexi_Drug_ID"].ToString();
                    if (!string.IsNullOrEmpty(strlexiid))
                    {
                        LexiDrugId = dt.Rows[0]["Lexi_Drug_ID"].ToString();
                    }
                    else
                    {
                        LexiDrugId = "";
                    }
                    string strlexigenproductid = dt.Rows[0]["Lexi_Genproduct_ID"].ToString();
                    if (!string.IsNullOrEmpty(strlexigenproductid))
                    {
                        LexiGenProductId = dt.Rows[0]["Lexi_Genproduct_ID"].ToString();
                    }
                    else
                    {
                        LexiGenProductId = "";
                    }
                    txtColor.Text = dt.Rows[0]["DrugColour"].ToString().ToUpper();
                    txtBackColor.Text = dt.Rows[0]["DrugBColor"].ToString().ToUpper();
                    txtShape.Text = dt.Rows[0]["DrugShape"].ToString().ToUpper();
                    txtImprint.Text = dt.Rows[0]["DrugImprint"].ToString().ToUpper();
                    txtBackID.Text = dt.Rows[0]["BackID"].ToString().ToUpper();
                    txtdrugstrength.Text = dt.Rows[0]["DrugStrength"].ToString().ToUpper();
                    txtDrugDosageForm.Text = dt.Rows[0]["DrugDosageForm"].ToString().ToUpper();
                    txtCompoundTime.Text = dt.Rows[0]["CompoundTime"].ToString().ToUpper();
                    txtChargePerMin.Text = dt.Rows[0]["PerMinCharge"].ToString().ToUpper();
                    txtSubTotal.Text = dt.Rows[0]["CompoundSubTotal"].ToString().ToUpper();
                    txtMarkUp.Text = dt.Rows[0]["CompoundMarkUp"].ToString().ToUpper();
                    txtTotalMin.Text = dt.Rows[0]["CompoundTotalMin"].ToString().ToUpper();
                    txtTotalMixtureCost.Text = dt.Rows[0]["TotalMixCost"].ToString().ToUpper();
                    txtSchedule.Text = dt.Rows[0]["Schedule"].ToString().ToUpper();
                    txtDrugRoute.Text = dt.Rows[0]["DrugRoute"].ToString().ToUpper();
                    txtCoating.Text = dt.Rows[0]["Coating"].ToString().ToUpper();
                    txtQuickSearchDrug.Text = dt.Rows[0]["QuickSearchDrug"].ToString().ToUpper();
                    // DrugUpdate holds the combo index itself. An empty value selects index 0, and
                    // an index outside the list throws, which ends the fill through the outer
                    // catch.
                    if (dt.Rows[0]["DrugUpdate"].ToString() == string.Empty)
                    {
                        cmbDrugUpdate.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbDrugUpdate.SelectedIndex = Convert.ToInt32(dt.Rows[0]["DrugUpdate"].ToString());
                    }

                    if (dt.Rows[0]["PriceUpdate"].ToString() == string.Empty)
                    {
                        cmbpriceupdate.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbpriceupdate.SelectedIndex = Convert.ToInt32(dt.Rows[0]["PriceUpdate"].ToString());
                    }
                    txtPotUnitCode.Text = dt.Rows[0]["PotUnitCode"].ToString().ToUpper();
                    //for Monograpgh and Image
                    Control.CheckForIllegalCrossThreadCalls = false;
                    // The monograph image loads on its own thread with the same settings as the
                    // drug image. DataTable column lookup ignores case, so "MonoGraphImage" and
                    // "MonographImage" name the same column.
                    threadSetDrugEducation = new Thread(new ParameterizedThreadStart(GetMonoGraphImage));
                    threadSetDrugEducation.Priority = ThreadPriority.Highest;
                    threadSetDrugEducation.Start(dt.Rows[0]["MonoGraphImage"].ToString());
                    lblMonoImage.Text = dt.Rows[0]["MonographImage"].ToString();
                    txtTherapeuticClass.Text = dt.Rows[0]["TherapeuticClass"].ToString();
                    // An empty code shows the "Select" text; any other code is matched against the
                    // combo's value member.
                    if (dt.Rows[0]["Intervention_Exception_Code"].ToString() == string.Empty)
                    {
                        cmdIntervention.Text = "Select";
                    }
                    else
                    {
                        cmdIntervention.SelectedValue = dt.Rows[0]["Intervention_Exception_Code"].ToString();
                    }

                    // Only an exact "0" unchecks the box. An empty or null column converts to ""
                    // and leaves it checked.
                    if (dt.Rows[0]["zeromarkup"].ToString() == "0")
                    {
                        chkzeromarkup.Checked = false;

                    }
                    else
                    {
                        chkzeromarkup.Checked = true;
                    }

                    // The opposite rule applies here: only an exact "1" checks the box, and empty
                    // or null leaves it unchecked.
                    if (dt.Rows[0]["IsFormulary"].ToString() == "1")
                    {
                        lblIsFormulary.Checked = true;
                    }
                    else
                    {
                        lblIsFormulary.Checked = false;
                    }

                    // Each of the six price-basis columns stores a combo index. Empty shows
                    // "Select", otherwise the value is parsed with Convert.ToInt16 and selected.
                    if (dt.Rows[0]["PriceForCash"].ToString() == string.Empty)
                    {
                        cmbPriceForCash.Text = "Select";
                    }
                    else
                    {
                        cmbPriceForCash.SelectedIndex = Convert.ToInt16(dt.Rows[0]["PriceForCash"].ToString());
                    }
                    if (dt.Rows[0]["PriceForCash1"].ToString() == string.Empty)
                    {
                        cmbPriceForCash1.Text = "Select";
                    }
                    else
                    {
                        cmbPriceForCash1.SelectedIndex = Convert.ToInt16(dt.Rows[0]["PriceForCash1"].ToString());
                    }
                    if (dt.Rows[0]["PriceForODB"].ToString() == string.Empty)
                    {
                        cmbPriceForODB.Text = "Select";
                    }
                    else
                    {
                        cmbPriceForODB.SelectedIndex = Convert.ToInt16(dt.Rows[0]["PriceForODB"].ToString());
                    }
                    if (dt.Rows[0]["PriceForODB1"].ToString() == string.Empty)
                    {
                        cmbPriceForODB1.Text = "Select";
                    }
                    else
                    {
                        cmbPriceForODB1.SelectedIndex = Convert.ToInt16(dt.Rows[0]["PriceForODB1"].ToString());
                    }
                    if (dt.Rows[0]["PriceForOther"].ToString() == string.Empty)
                    {
                        cmbPriceForOther.Text = "Select";
                    }
                    else
                    {
                        cmbPriceForOther.SelectedIndex = Convert.ToInt16(dt.Rows[0]["PriceForOther"].ToString());
                    }
                    if (dt.Rows[0]["PriceForOther1"].ToString() == string.Empty)
                    {
                        cmbPriceForOther1.Text = "Select";
                    }
                    else
                    {
                        cmbPriceForOther1.SelectedIndex = Convert.ToInt16(dt.Rows[0]["PriceForOther1"].ToString());
                    }

                    txtPriceForCash.Text = dt.Rows[0]["PriceForCash2"].ToString();
                    txtPriceForODB.Text = dt.Rows[0]["PriceForODB2"].ToString();
                    txtPriceForOther.Text = dt.Rows[0]["PriceForOther2"].ToString();

                    txtInteven.Text = dt.Rows[0]["Inteven"].ToString();
                    txtInteven1.Text = dt.Rows[0]["Inteven1"].ToString();

                    txtPackageSize.textBox1.Text = dt.Rows[0]["Pkg_Size"].ToString();
                    txtmedicareNo.Text = dt.Rows[0]["MedicareNo"].ToString();
                    txtMedicaidNo.Text = dt.Rows[0]["MedicaidNo"].ToString();
                    txtUPC.Text = dt.Rows[0]["UPC"].ToString().Replace("-", "").Trim();

                    // Active supplier-setting rows decide which of the three item-number slots are
                    // shown. The left join to the vendor table does not filter rows, so every
                    // active setting counts.
                    DataTable dtvendorconfigcflg = DB.GetData("select isnull(sup.VendorName,'') as 'Vendor' from sup_setting sup left join rx_vendor v on v.VendorAccNo = isnull(sup.VendorAccountNumber,'') where isnull(sup.IsActive,0)=1");
                    if (dtvendorconfigcflg.Rows.Count > 0)
                    {
                        // All three slots are hidden first, so only slots reached by the loop
                        // below can become visible.
                        lblItemNo1.Visible = false; lblItemNo2.Visible = false; lblItemNo3.Visible = false;
                        txtItemNo1.Visible = false; txtItemNo2.Visible = false; txtItemNo3.Visible = false; // set visibility of item no false

                        // Row i drives the label and textbox pair numbered i+1, found by name
                        // anywhere in the form's control tree. The vendor name is lower-cased,
                        // trimmed and matched by substring against three vendor keywords. A name
                        // that matches none of them leaves its slot hidden, and a later keyword
                        // overwrites an earlier one in the same slot.
                        for (int i = 0; i < dtvendorconfigcflg.Rows.Count; i++)
                        {
                            Control[] lblItemNopath = this.Controls.Find("lblItemNo" + Convert.ToString(i + 1), true);
                            Control[] txtItemNopath = this.Controls.Find("txtItemNo" + Convert.ToString(i + 1), true);
                            Label lblItemno = (Label)lblItemNopath[0];
                            TextBox txtItemno = (TextBox)txtItemNopath[0];

                            if (dtvendorconfigcflg.Rows[i]["Vendor"].ToString().ToLower().Trim().Contains("mckesson"))
                            {
                                lblItemno.Visible = true; txtItemno.Visible = true;
                                lblItemno.Text = "McKesson Item No"; txtItemno.Text = dt.Rows[0]["mckessonitemno"].ToString().Replace("-", "").Trim();
                            }

                            if (dtvendorconfigcflg.Rows[i]["Vendor"].ToString().ToLower().Trim().Contains("cardinal"))
                            {
                                lblItemno.Visible = true; txtItemno.Visible = true;
                                lblItemno.Text = "Cardinal Item No"; txtItemno.Text = dt.Rows[0]["cardinalitemno"].ToString().Replace("-", "").Trim();
                            }

                            if (dtvendorconfigcflg.Rows[i]["Vendor"].ToString().ToLower().Trim().Contains("smithdrug"))
                            {
                                lblItemno.Visible = true; txtItemno.Visible = true;
                                lblItemno.Text = "Smith Drug Item No"; txtItemno.Text = dt.Rows[0]["smithdrugitemno"].ToString().Replace("-", "").Trim();
                            }
                        }
                    }

                    // Empty program numbers fall back to the product id just loaded. For example,
                    // a blank box with product id "00012345678" becomes "00012345678".
                    if (txtmedicareNo.Text.Trim() == "")
                    {
                        txtmedicareNo.Text = txtDIProductID.Text;
                    }
                    if (txtMedicaidNo.Text.Trim() == "")
                    {
                        txtMedicaidNo.Text = txtDIProductID.Text;
                    }
                    txtSiginfo.Text = dt.Rows[0]["SigInfo"].ToString();
                    if (dt.Rows[0]["Unit_Of_Measure"].ToString() == string.Empty)
                    {
                        cmbDIUnitOfMes.Text = "Select";
                    }
                    else
                    {
                        cmbDIUnitOfMes.SelectedValue = dt.Rows[0]["Unit_Of_Measure"].ToString();
                    }
                    // Costs and quantity are shown with two decimals, for example "12.5" becomes
                    // "12.50". Empty columns stay empty, and Convert.ToDecimal uses the current
                    // culture.
                    txtAcquisitionCost.textBox1.Text = dt.Rows[0]["Acquisition_Cost"].ToString() == "" ? "" : string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["Acquisition_Cost"].ToString()));
                    txtODBPrice.textBox1.Text = dt.Rows[0]["ODBCost"].ToString() == "" ? "" : string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["ODBCost"].ToString()));
                    txtDIFedMacPrice.textBox1.Text = dt.Rows[0]["Fed_Mec_Price"].ToString() == "" ? "" : string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["Fed_Mec_Price"].ToString()));
                    txtUnitCost.textBox1.Text = dt.Rows[0]["UnitCost"].ToString() == "" ? "" : string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["UnitCost"].ToString()));
                    txtDICurrentQtyOnHand.Text = dt.Rows[0]["Qty_In_Hand"].ToString() == "" ? "" : string.Format("{0:0.00}", Convert.ToDecimal(dt.Rows[0]["Qty_In_Hand"].ToString()));

                    #region [Rx Net Network Price]

                    DataTable dtrxnetprice;
                    // This block has its own empty catch, so a failure in the network price lookup
                    // does not stop the rest of the fill. The label and combo stay hidden in that
                    // case.
                    try
                    {
                        lblRxNetPrice.Visible = false;
                        cmbRxNetDrug.Visible = false;

                        // Hyphens are removed from the stored NDC and from this record's product
                        // id before they are compared, for example "12345-6789-01" matches
                        // "12345678901". Apostrophes are dropped from the value placed in the
                        // query.
                        dtrxnetprice = DB.GetData("select PricePerUnit from Rx_RxNetPricingList where isnull(Active,0)=1 and isnull(IsUseInRx,0)=1 and replace(DrugNDC,'-','')='" + dt.Rows[0]["NDC_ProductID"].ToString().Replace("-", "").Replace("'", "") + "'");
                        if (dtrxnetprice.Rows.Count > 0)
                        {
                            double dblrxprice = 0;
                            // The label and combo are shown, with index 1 selected, only when the
                            // first matching row has a numeric price.
                            if (ClsGeneral.IsNumeric(dtrxnetprice.Rows[0]["PricePerUnit"].ToString().Trim()))
                            {
                                cmbRxNetDrug.SelectedIndex = 1;
                                lblRxNetPrice.Visible = true;
                                cmbRxNetDrug.Visible = true;
                                cmbRxNetDrug.Enabled = true;
                                dblrxprice = Convert.ToDouble(dtrxnetprice.Rows[0]["PricePerUnit"].ToString().Trim());
                            }
                        }
                    }
                    catch
                    {

                    }

                    #endregion

                    // The date is shown as MM/dd/yyyy, for example 2 March prints as "03/02/…". An
                    // empty column clears the label text, and the label's visibility was already
                    // set at the start of the fill.
                    if (!string.IsNullOrEmpty(dt.Rows[0]["awpupdateddate"].ToString()))
                    {
                        lblDIListPriceUpdate.Text = "Last AWP Updated Date : " + Convert.ToDateTime(dt.Rows[0]["awpupdateddate"].ToString()).ToString("MM/dd/yyyy");
                        lblDIListPriceUpdate.BackColor = Color.Salmon;

                    }
                    else
                    {
                        lblDIListPriceUpdate.Text = "";
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["AcqCostUpdatedDate"].ToString()))
                    {
                        lblLastAcqPriceUpdate.Text = "Last AcqCost Updated Date : " + Convert.ToDateTime(dt.Rows[0]["AcqCostUpdatedDate"].ToString()).ToString("MM/dd/yyyy");
                        lblLastAcqPriceUpdate.BackColor = Color.Salmon;

                    }
                    else
                    {
                        lblLastAcqPriceUpdate.Text = "";
                    }

                    txtDIMinQtyOnHand.Text = dt.Rows[0]["Min_Qty_On_Hand"].ToString();
                    txtDrugMaxQty.textBox1.Text = dt.Rows[0]["MaxQtyOnHand"].ToString();
                    // Numeric and text codes are both accepted: "1" or "rx" select 1, "2" or "otc"
                    // select 2, and "", "0" or "select" select 0. Any other value keeps index 0
                    // from the start of the fill.
                    if (dt.Rows[0]["Drug_Type"].ToString().Trim() == "1" || dt.Rows[0]["Drug_Type"].ToString().Trim().ToLower() == "rx")
                    {
                        cmbDIDrugType.SelectedIndex = 1;
                    }
                    else if (dt.Rows[0]["Drug_Type"].ToString().Trim() == "2" || dt.Rows[0]["Drug_Type"].ToString().Trim().ToLower() == "otc")
                    {
                        cmbDIDrugType.SelectedIndex = 2;
                    }
                    else if (dt.Rows[0]["Drug_Type"].ToString().Trim() == "" || dt.Rows[0]["Drug_Type"].ToString().Trim() == "0" || dt.Rows[0]["Drug_Type"].ToString().Trim().ToLower() == "select")
                    {
                        cmbDIDrugType.SelectedIndex = 0;
                    }


                    // A non-empty, non-zero supply id is selected by value as an int; anything
                    // else selects the first entry.
                    if (dt.Rows[0]["SupplyItem"].ToString() != "" && dt.Rows[0]["SupplyItem"].ToString() != "0")
                    {
                        cmbDrugSupply.SelectedValue = Convert.ToInt32(dt.Rows[0]["SupplyItem"].ToString());
                    }
                    else
                    {
                        cmbDrugSupply.SelectedIndex = 0;
                    }

                    // Control_Class is cast to the DrugClass enum, with empty treated as 0.
                    // Enum.ToString gives the member name, or the plain number when the value has
                    // no defined member.
                    DrugClass classD = (DrugClass)Convert.ToInt32(dt.Rows[0]["Control_Class"].ToString() == "" ? "0" : dt.Rows[0]["Control_Class"].ToString());
                    cmbDIControlClass.Text = classD.ToString();
                    txtDIManufacturer.Text = dt.Rows[0]["Manufacturer"].ToString();

                    if (dt.Rows[0]["Refills_Expire_In"].ToString() == string.Empty)
                    {
                        cmbRifillExp.Text = "Select";
                    }
                    else
                    {
                        cmbRifillExp.SelectedValue = dt.Rows[0]["Refills_Expire_In"].ToString();
                    }

                    // The picker is set only when a date exists. With an empty column it keeps its
                    // current value.
                    if (!string.IsNullOrEmpty(dt.Rows[0]["Lot_Exp_Date"].ToString()))
                    {
                        DtpLotExpDate.Value = Convert.ToDateTime(dt.Rows[0]["Lot_Exp_Date"].ToString());
                    }

                    txtDILot.Text = dt.Rows[0]["Lot"].ToString();

                    // The generic flag is normalised inside the DataTable row: null becomes "0",
                    // "YES" or "1" become "1", and "NO" or "0" become "0". Any other text is left
                    // unchanged.
                    if (dt.Rows[0]["Generic_Drug"] == null || dt.Rows[0]["Generic_Drug"] == DBNull.Value)
                    {
                        dt.Rows[0]["Generic_Drug"] = "0";
                    }
                    else if (dt.Rows[0]["Generic_Drug"].ToString().ToUpper().Trim() == "YES" || dt.Rows[0]["Generic_Drug"].ToString().ToUpper().Trim() == "1")
                    {
                        dt.Rows[0]["Generic_Drug"] = "1";
                    }
                    else if (dt.Rows[0]["Generic_Drug"].ToString().ToUpper().Trim() == "NO" || dt.Rows[0]["Generic_Drug"].ToString().ToUpper().Trim() == "0")
                    {
                        dt.Rows[0]["Generic_Drug"] = "0";
                    }

                    // The mapping is inverted: not generic selects index 1 and generic selects
                    // index 0. An unrecognised value leaves the combo as it was.
                    if (dt.Rows[0]["Generic_Drug"].ToString() == "" || dt.Rows[0]["Generic_Drug"].ToString() == "0")
                    {
                        cmbDIBrandDrug.SelectedIndex = 1;
                    }
                    else if (dt.Rows[0]["Generic_Drug"].ToString() == "1")
                    {
                        cmbDIBrandDrug.SelectedIndex = 0;
                    }

                    // "" or "no" select 0 and "yes" selects 1. Any other value is parsed as the
                    // index, so "1" also selects 1, and text that cannot be parsed throws into the
                    // outer catch.
                    cmbCompoundDrug.SelectedIndex = dt.Rows[0]["Compound_Drug"].ToString().Trim() == "" || dt.Rows[0]["Compound_Drug"].ToString().Trim().ToLower() == "no" ? 0 : dt.Rows[0]["Compound_Drug"].ToString().Trim().ToLower() == "yes" ? 1 : Convert.ToInt32(dt.Rows[0]["Compound_Drug"].ToString());
                    // An empty active flag selects 0; otherwise the stored number is used as the
                    // index.
                    cmbDIActiveDrug.SelectedIndex = dt.Rows[0]["Active_Drug"].ToString().Trim() == "" ? 0 : Convert.ToInt32(dt.Rows[0]["Active_Drug"].ToString());

                    if (dt.Rows[0]["PrintEduMsg"].ToString() == "1")
                    {
                        chkPrintEduMsg.Checked = true;
                    }
                    else
                    {
                        chkPrintEduMsg.Checked = false;
                    }

                    if (dt.Rows[0]["Remark"].ToString() == string.Empty)
                    {
                        txtRemark.Text = string.Empty;
                    }
                    else
                    {
                        txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                    }
                    if (dt.Rows[0]["SideEffect"].ToString() == string.Empty)
                    {
                        txtSideEffect.Text = string.Empty;
                    }
                    else
                    {
                        txtSideEffect.Text = dt.Rows[0]["SideEffect"].ToString();
                    }
                    // Only "1" and "2" select their own index; every other value, including empty,
                    // selects 0.
                    if (dt.Rows[0]["FSAType"].ToString() == "1")
                    {
                        cmbFSAType.SelectedIndex = 1;
                    }
                    else if (dt.Rows[0]["FSAType"].ToString() == "2")
                    {
                        cmbFSAType.SelectedIndex = 2;
                    }
                    else
                    {
                        cmbFSAType.SelectedIndex = 0;
                    }

                    // Compound details, compound cost and linked brands are filled last. The brand
                    // grid was unbound at the start, so its row count here reflects only what
                    // displayDrugBrand loaded for this drug.
                    displayCmpDetail();
                    displayDrugCompDetailCost();
                    displayDrugBrand();
                    // The serial-number label and box are shown only when brand rows exist, and
                    // the box is always emptied.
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
            }
            catch (Exception ex)
            {
                // The message is shown to the user and the exception is also written to the error
                // log.
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "getData", ex.Message, ex);
            }
            finally
            {
                // These steps run after success, after a missing record and after an exception
                // alike: documents for the id are loaded, the fill flag is cleared and the three
                // search grids are hidden.
                GetPatientDocument(iDrugId);
                Fromload = "0";
                DGVsearchDrug.Visible = false;
                DgvSearchbyNDC.Visible = false;
                DGVsearchDrug1.Visible = false;
            }
        }

        /// <summary>
        /// Binds the package rows of the current drug to dgvpackage. Rows are numbered newest
        /// first, so record ids 10, 12 and 15 get SNo 3, 2 and 1. Nothing is rebound when the drug
        /// has no packages.
        /// </summary>
        private void getpackage()
        {
            long packageDrugId;
            // Empty and "0" ids are skipped, and TryParse rejects non-numeric text, so only a
            // parsed long reaches the query.
            if (iDrugId != "" && iDrugId != "0" && long.TryParse(iDrugId, out packageDrugId))
            {
                DataTable dt = DB.GetData("select row_number() over(order by recordid desc) as 'SNo',RecordID, volume, Package ,UnitCost,ODBCost,AcqCost,OtyOnHand,MinQty,MaxQty,UPC	,SKU , Expiry	,Mckesson,ABBC,KandF,RepPh,trent,LastOnlineDate ,LastModifiedDate  from rx_drugpackage where drugid= '" + packageDrugId + "'");
                if (dt.Rows.Count > 0)
                {
                    dgvpackage.DataSource = dt;
                    DGvPackSetting();
                }
            }
        }
       
        #endregion

        #region Private Methods
     
        /// <summary>
        /// Applies the shared grid settings to the package grid, then sets a 6.75-point font in the
        /// existing family and hides RecordID. It also fixes the widths and headers of the serial,
        /// select, quantity and date columns. A failure here, for example a missing column name, is
        /// shown and logged instead of being thrown.
        /// </summary>
        private void DGvPackSetting()
        {
            try
            {

                ClsGeneral.DgvSetting(dgvpackage, true, "AWP,QOH,Pkg Size,Acquisition_Cost", "SNo,Select,Status");
                dgvpackage.DefaultCellStyle.Font = new Font(dgvpackage.DefaultCellStyle.Font.FontFamily, 6.75f, System.Drawing.FontStyle.Regular);
                dgvpackage.Visible = true;
                dgvpackage.Columns["RecordID"].Visible = false;
                dgvpackage.Columns["SNo"].Width = 30;
                dgvpackage.Columns["Select"].Width = 30;
                dgvpackage.Columns["SNo"].HeaderText = "";
                dgvpackage.Columns["Select"].HeaderText = "";
                dgvpackage.Columns["OtyOnHand"].Width = 60;
                dgvpackage.Columns["OtyOnHand"].HeaderText = "QOH";
                dgvpackage.Columns["LastModifiedDate"].Width = 90;
                dgvpackage.Columns["LastOnlineDate"].Width = 90;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "DGvSetting", ex.Message, ex);
            }
        }

        
        /// <summary>
        /// Runs only when the compound combo is at index 1, the "yes" position. It sums the
        /// SubTotal and Qty cells of every compound row and skips cells that are not numeric. Rows
        /// (Qty 2, SubTotal 5.50) and (3, 4.25) write package size 5 and 9.75 into the three price
        /// boxes. With no bound data, zeros are written.
        /// </summary>
        private void GetCompoundDrugCost()
        {
            if (cmbCompoundDrug.SelectedIndex == 1)
            {
                string SubTotal = ""; decimal TotalSubtotal = 0; string Qty = ""; decimal TotalQty = 0; string cost = "";
                decimal totalcost = 0;
                if (dgvCompound.DataSource != null)
                {
                    for (int i = 0; i < dgvCompound.Rows.Count; i++)
                    {
                        SubTotal = dgvCompound.Rows[i].Cells["SubTotal"].Value.ToString().Trim();
                        if (ClsGeneral.IsNumeric(SubTotal))
                        {
                            TotalSubtotal = TotalSubtotal + Convert.ToDecimal(SubTotal);
                        }
                        Qty = dgvCompound.Rows[i].Cells["Qty"].Value.ToString().Trim();
                        if (ClsGeneral.IsNumeric(Qty))
                        {
                            TotalQty = TotalQty + Convert.ToDecimal(Qty);
                        }
                    }
                }
                txtPackageSize.textBox1.Text = TotalQty.ToString();
                txtODBPrice.textBox1.Text = TotalSubtotal.ToString();
                txtDIFedMacPrice.textBox1.Text = TotalSubtotal.ToString();
                txtUnitCost.textBox1.Text = TotalSubtotal.ToString();
            }
        }

        /// <summary>
        /// Copies the image at ImgPath into the images folder under a name built from the current
        /// tick count, creating the folder if needed. It then reloads that copy and writes a
        /// quality-10 JPEG under a second name, and returns that second name. The four name fields
        /// are reset first, so a missing source, an existing target or any exception all return an
        /// empty string.
        /// </summary>
        private string SaveImage()
        {
            try
            {
                sourcePath = "";
                ImageName = "";
                targetPath = "";
                ImageName_final = "";
                ImageName = DateTime.Now.Ticks.ToString() + ".jpg";
                sourcePath = ImgPath.Trim().ToString();
                targetPath = GlobalData.GlobalVariables.DrugImagePath + "\\Images\\" + ImageName;
                if (!Directory.Exists(GlobalData.GlobalVariables.DrugImagePath + "\\Images"))
                {
                    Directory.CreateDirectory(GlobalData.GlobalVariables.DrugImagePath + "\\Images");
                }

                if (File.Exists(sourcePath) == true)
                {

                    // A target with the same tick-based name stops the save with a message and no
                    // file is written.
                    if (System.IO.File.Exists(targetPath) == true)
                    {
                        MessageBox.Show("image already exists.");
                        return "";
                    }
                    else
                    {
                        System.IO.File.Copy(sourcePath, targetPath);

                    }
                    Image img = Image.FromFile(targetPath);
                    // The second name comes from a fresh tick reading plus a fixed offset, so the
                    // compressed file is written separately and the plain copy also stays in the
                    // folder.
                    ImageName_final = (DateTime.Now.Ticks + 15241542).ToString() + ".jpg";
                    CompressAndSaveImage(img, GlobalData.GlobalVariables.DrugImagePath + "\\Images\\" + ImageName_final, 10L);
                }
                else
                {
                    MessageBox.Show("Image already exists in folder.");
                }
                return ImageName_final;

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Saves img as a JPEG at fileName with a single Quality encoder parameter. The GDI+ JPEG
        /// encoder reads quality on a 0–100 scale, so lower numbers give smaller, coarser files.
        /// </summary>
        private void CompressAndSaveImage(Image img, string fileName, long quality)
        {
            System.Drawing.Imaging.EncoderParameters eps = new System.Drawing.Imaging.EncoderParameters(1);
            eps.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            img.Save(fileName, GetCodecInfo("image/jpeg"), eps);
        }

        /// <summary>
        /// Searches the installed GDI+ encoders for an exact MIME-type match and returns the first
        /// one found. ArgumentOutOfRangeException is thrown when no encoder handles that type.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetCodecInfo(string mimeType)
        {
            System.Drawing.Imaging.ImageCodecInfo[] info = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo ici in info)
            {
                if (ici.MimeType == mimeType) return ici;
            }

            throw new ArgumentOutOfRangeException(string.Format("'{0}' not supported", mimeType));
        }
        #endregion


    }
}
