/*
 * Lets the drug form edit compound ingredients in a grid, choose and remove the drug's image, load
 * monograph images by language, show quantity on hand, toggle pricing options and build a panel of
 * scanned-document cards. Data comes from DB.GetData queries and objDrug.GetDocInfo and lands in
 * form controls. A compound grid row click stores the row's SNo in CmpoundUpdateID and sets
 * IsCmpoundUpdate, and the delete handler then reads both. Image and monograph loading each start
 * a background thread whose entry method is setDrugImage or GetMonoGraphImage. Each document card
 * names its controls with a prefix plus the document's RecordID, so shared click handlers can find
 * the controls and hidden paging state of one card.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using DrateFen.Controls;

using System.Threading;
using DrateFen.BLL;
using GlobalData;

namespace DrateFen.POS
{
    public partial class Drug : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; for example O'Brien becomes O''Brien.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Copies the clicked compound row into the edit fields below the grid and switches the
        /// form into update mode, so the next Add click updates that row instead of appending one.
        /// </summary>
        private void dgvCompound_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header row arrives with RowIndex -1, and that row has no
                // cells to read.
                if (e.RowIndex < 0)
                    return;

                // CmpoundUpdateID is the key btnCmdDelete_Click later matches against the SNo
                // column, so it must hold this row's SNo before delete is enabled.
                CmpoundUpdateID = dgvCompound.Rows[e.RowIndex].Cells["SNo"].Value.ToString().Trim();
                txtCDDNamePId1.TextBox1.Text = dgvCompound.Rows[e.RowIndex].Cells["DrugName"].Value.ToString().Trim();
                txtCDDNamePId1.Tag = dgvCompound.Rows[e.RowIndex].Cells["DrugID"].Value.ToString().Trim();
                txtQuantity1.Text = dgvCompound.Rows[e.RowIndex].Cells["Qty"].Value.ToString().Trim();

                txtDinNo.Text = dgvCompound.Rows[e.RowIndex].Cells["DIN"].Value.ToString().Trim();
                txtCPack.Text= dgvCompound.Rows[e.RowIndex].Cells["Pack"].Value.ToString().Trim();
                // The volume box is filled from the Qty cell, the same value txtQuantity1
                // receives.
                txtCVolume.Text = dgvCompound.Rows[e.RowIndex].Cells["Qty"].Value.ToString().Trim();
                txtCStrength.Text = dgvCompound.Rows[e.RowIndex].Cells["DrugStrength"].Value.ToString().Trim();
                txtCForm.Text = dgvCompound.Rows[e.RowIndex].Cells["DrugDosageForm"].Value.ToString().Trim();
                txtCUnitCost.Text = dgvCompound.Rows[e.RowIndex].Cells["UnitCost"].Value.ToString().Trim();
                txtCSubTotal.Text = dgvCompound.Rows[e.RowIndex].Cells["SubTotal"].Value.ToString().Trim();

                // Base holds an index into cmbCBase, and a blank cell selects the first entry. A
                // non-numeric value makes Convert throw, and an index past the list makes
                // SelectedIndex throw; both end in the catch below.
                if (dgvCompound.Rows[e.RowIndex].Cells["Base"].Value.ToString().Trim() != "")
                {
                    cmbCBase.SelectedIndex = Convert.ToInt32(dgvCompound.Rows[e.RowIndex].Cells["Base"].Value.ToString().Trim());
                }
                else
                {
                    cmbCBase.SelectedIndex = 0;
                }

                DGVsearchDrug1.Visible = false;
                // Paired with IsCmpoundUpdate = true; btnCmdDelete_Click and CmpdField put the
                // caption back to "Add".
                btnCmdAdd.Text = "Update";

                IsCmpoundUpdate = true;
                btnCmdDelete.Enabled = true;
                ClsGeneral.EnabledButton(new Button[] { btnCmdDelete }, true);
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("Drug", "DGvCompoundSetting", Ex.Message, Ex);
            }
        }

        /// <summary>
        /// Removes the row whose SNo equals CmpoundUpdateID from the DataTable behind the grid,
        /// renumbers what is left, refreshes the subtotal and grid layout, and always clears the
        /// edit fields so the form is back in Add mode.
        /// </summary>
        private void btnCmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                btnCmdAdd.Text = "Add";
                IsCmpoundUpdate = false;
                if (dgvCompound.DataSource != null && dgvCompound.Rows.Count > 0)
                {
                    // The grid is bound to a DataTable, so edits go to the table and the grid
                    // follows it.
                    DataTable dt = (DataTable)dgvCompound.DataSource;
                    // An empty CmpoundUpdateID means no row was picked, so nothing is removed, but
                    // the table is still renumbered and the fields reset.
                    if (CmpoundUpdateID != "")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["SNo"].ToString().Trim() == CmpoundUpdateID.Trim())
                            {
                                dt.Rows.RemoveAt(i);
                            }
                        }
                    }
                    // Renumbers SNo from 1 so the numbers match grid order again; for example,
                    // deleting SNo 2 from rows 1, 2 and 3 leaves rows numbered 1 and 2.
                    if (dt.Rows.Count > 0)
                    {
                        int total = 1;
                        foreach (DataRow dtr in dt.Rows)
                        {
                            dtr["SNo"] = total.ToString();
                            total = total + 1;
                        }
                    }
                    dgvCompound.DataSource = dt;
                    CalculateSubTotal();
                    DGvCompoundSetting();
                }
                // Runs even when the grid is empty or unbound, so the Update caption and delete
                // button are reset in every case.
                CmpdField();
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("Drug", "btnCmdDelete_Click", Ex.Message, Ex);
            }
        }

        /// <summary>
        /// Resets every compound edit field: the drug tag goes to "0", the quantity to "0.00", the
        /// text boxes to empty and both combos to their first item. CmpoundUpdateID and
        /// IsCmpoundUpdate are left unchanged here.
        /// </summary>
        private void CmpdField()
        {
            txtCDDNamePId1.TextBox1.Text = "";
            txtCDDNamePId1.Tag = "0";
            txtQuantity1.Text = "0.00";
            btnCmdAdd.Text = "Add";
            btnCmdDelete.Enabled = false;
            txtDinNo.Text = "";
            txtCPack.Text = "";
            txtCVolume.Text = "";
            txtCStrength.Text = "";
            txtCForm.Text = "";
            txtCUnitCost.Text = "";
            txtCSubTotal.Text = "";
            cmbunlistedcompound.SelectedIndex = 0;
            cmbCompoundType.SelectedIndex = 0;
        }

        private void grpSearch_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnDrugPriceHistory_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks the user for a picture file and, if its extension is an accepted image type and the
        /// file exists, stores the path in ImgPath and starts setDrugImage on a new thread. Returns
        /// true when the dialog is cancelled or the type is rejected, and false only when an
        /// exception is raised.
        /// </summary>
        private bool ImageUpload()
        {
            try
            {
                OpenFileDialog size = new OpenFileDialog();
                if (System.Windows.Forms.DialogResult.OK == size.ShowDialog())
                {
                    // Takes the extension from the last dot and lowercases it, so
                    // "C:\img\pill.JPG" gives ".jpg". A name with no dot makes LastIndexOf return
                    // -1 and Substring throw, which makes the method return false.
                    string strImageType = size.FileName.Substring(size.FileName.LastIndexOf('.')).ToLower();
                    if (strImageType == ".jpg" || strImageType == ".jpeg" || strImageType == ".gif" || strImageType == ".bmp" || strImageType == ".png" || strImageType == ".tif" || strImageType == ".tiff")
                    {
                        // ImgPath is form state that btnRemoveImg_Click later reads to find the
                        // file to delete.
                        ImgPath = size.FileName.ToString();
                        lblImage.Text = "";
                        // The old picture and label are cleared before the new image is loaded, so
                        // nothing stale shows while the thread runs.
                        pbDrgImg.Image = null;

                        if (ImgPath != "")
                        {
                            if (File.Exists(ImgPath.Trim()))
                            {
                                // setDrugImage reads the file off the UI thread and hands the
                                // picture to the form's thread. The cross-thread check is turned
                                // off process-wide.
                                Control.CheckForIllegalCrossThreadCalls = false;
                                threadDrugImage = new Thread(new ParameterizedThreadStart(setDrugImage));
                                threadDrugImage.Priority = ThreadPriority.Highest;
                                threadDrugImage.Start(ImgPath.Trim());
                            }
                        }                        
                    }
                    else
                    {
                        Validation.v.MsgBox("Invalid image.");
                    }
                }
                return true;
            }
            catch 
            {
                return false;
            }
        }

        private void btnBrowseImg_Click(object sender, EventArgs e)
        {
            ImageUpload();
        }

        private void btnSaveImage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the stored image of a saved drug after the user confirms. The drug id must be
        /// present and not "0", and ImgPath must not be the literal text "null".
        /// </summary>
        private void btnRemoveImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (iDrugId != null && iDrugId.Trim() != "0" && iDrugId.Trim() != "")
                {
                    if (ImgPath != "null")
                    {
                        DialogResult UserRes = Validation.v.MsgBoxWarningYesNo("Do you want to delete Drug image.");
                        if (UserRes == DialogResult.Yes)
                        {
                            // The database column is cleared first; the file delete below ignores
                            // its own errors, so the success message appears even when the file
                            // stays on disk.
                            DB.GetData("update rx_drug set DrugImage ='' where RecordID = '" + EscapeSql(iDrugId) + "'");
                            // An empty ImgPath means no local file is known, so only the database
                            // value and the picture box are cleared.
                            if (ImgPath != "")
                            {
                                try
                                {
                                    if (File.Exists(ImgPath))
                                    {
                                        try
                                        {
                                            File.Delete(ImgPath);
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                            Validation.v.MsgBox("Drug image deleted successfully.");
                            pbDrgImg.Image = null;
                            lblImage.Text = null;
                            ImgPath = "";
                        }
                    }
                    else
                    {
                        Validation.v.MsgBox("Invalid Druh image.");
                    }
                }
                else
                {
                    Validation.v.MsgBox("Invalid Drug.");
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
            }
        }

        /// <summary>
        /// Loads the monograph image for the current drug in the selected education language. Index
        /// 1 uses the monographspanish column and any other index uses MonoGraphImage. Nothing runs
        /// while flageduevent is false or when the drug id is not a positive number.
        /// </summary>
        private void cmbEduLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!flageduevent)
                return;

            if (!ClsGeneral.IsNumeric(iDrugId))
                return;
            if(Convert.ToInt64(iDrugId)<=0)
                return;
                
            DataTable DT;
            DT = DB.GetData(" select monographimage,monographspanish from rx_drug where recordid = '" + iDrugId + "'  ");
            // If the chosen column is empty, no thread starts and lblMonoImage keeps the earlier
            // monograph name.
            if (DT.Rows.Count > 0)
            {
                if (cmbEduLanguage.SelectedIndex == 1)
                {
                    if (DT.Rows[0]["monographspanish"] != null && DT.Rows[0]["monographspanish"].ToString().Trim() != "")
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                        threadSetDrugEducation = new Thread(new ParameterizedThreadStart(GetMonoGraphImage));
                        threadSetDrugEducation.Priority = ThreadPriority.Highest;
                        // The stored column value is passed to GetMonoGraphImage on its own
                        // thread, and the same value is shown in lblMonoImage.
                        threadSetDrugEducation.Start(DT.Rows[0]["monographspanish"].ToString());

                        lblMonoImage.Text = DT.Rows[0]["monographspanish"].ToString();
                    }
                }
                else
                {
                    if (DT.Rows[0]["MonoGraphImage"] != null && DT.Rows[0]["MonoGraphImage"].ToString().Trim() != "")
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                        threadSetDrugEducation = new Thread(new ParameterizedThreadStart(GetMonoGraphImage));
                        threadSetDrugEducation.Priority = ThreadPriority.Highest;
                        threadSetDrugEducation.Start(DT.Rows[0]["MonoGraphImage"].ToString());

                        lblMonoImage.Text = DT.Rows[0]["monographimage"].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Keyboard focus reuses the mouse hover handlers, so tabbing onto or off the button looks
        /// the same as pointing at it.
        /// </summary>
        private void btnUpdateQtyOnHand_Enter(object sender, EventArgs e)
        {
            btnUpdateQtyOnHand_MouseEnter(sender, e);
        }

        private void btnUpdateQtyOnHand_Leave(object sender, EventArgs e)
        {
            btnUpdateQtyOnHand_MouseLeave(sender, e);
        }

        private void btnUpdateQtyOnHand_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnUpdateQtyOnHand_MouseLeave(object sender, EventArgs e)
        {
            // On leave, the button is restyled from its current Enabled value, which removes the
            // hover look without changing whether it can be clicked.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Shows quantity on hand as total credited minus total debited across inventory rows for
        /// the drug that have a non-empty inventorytype. The parameter hides the form's iDrugId
        /// field. An empty or "0" id, a non-numeric result and any exception all show "0".
        /// </summary>
        private void GetQOHData(string iDrugId)
        {
            try
            {
                txtDICurrentQtyOnHand.Text = "0";
                if (iDrugId != "" && iDrugId != "0")
                {
                    // Example: credits of 100 and 50 with a debit of 30 give 120, shown as
                    // "120.00". The aggregate always returns one row; with no matching rows both
                    // sums are NULL, so QOH is NULL, and if every QtyDebited is NULL the
                    // difference is NULL as well.
                    DataTable DT1 = DB.GetData("select (sum(convert(money,QtyCredited)) - sum(convert(money,QtyDebited))) QOH " +
                               " from rx_inventoryupdate " +
                               " where drugid='" + EscapeSql(iDrugId) + "' and isnull(inventorytype,'')!='' ");

                    if (DT1.Rows.Count > 0)
                    {
                        if (ClsGeneral.IsNumeric(DT1.Rows[0]["QOH"].ToString().Trim()))
                        {
                            // Formatted to two decimals; a negative balance keeps its sign, for
                            // example -4 shows as "-4.00".
                            txtDICurrentQtyOnHand.Text = string.Format("{0:0.00}", Convert.ToDouble(DT1.Rows[0]["QOH"].ToString().Trim()));
                        }
                        else txtDICurrentQtyOnHand.Text = "0";
                    }
                    else
                    {
                        txtDICurrentQtyOnHand.Text = "0";
                    }
                }
                else
                {
                    txtDICurrentQtyOnHand.Text = "0";
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "GetQOHData", Ex.Message, Ex);
                txtDICurrentQtyOnHand.Text = "0";
            }
        }

        private void btnUpdateQtyOnHand_Click(object sender, EventArgs e)
        {
        }

        private void txtDICurrentQtyOnHand_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Exports the compound grid with ClsGeneral.ExportReport, which reports progress on
        /// progressBar1. The wait cursor is restored in finally, even when the export fails.
        /// </summary>
        private void btnExportcompound_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (dgvCompound.Rows.Count > 0)
                {

                    ClsGeneral.ExportReport(dgvCompound, "Compound Drug", progressBar1);
                }
                else
                {
                    Validation.v.MsgBox("Record Not Found..!!");
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("RePacking Report", "btnExport_Click", Ex.Message, Ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void dgvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// After confirmation, deletes every RX_BrandGenericDiscard row for this brand drug and
        /// then calls displayDrugBrand to redisplay the brand data.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (Validation.v.MsgBoxWarningYesNo("Do you want to reset Auto Generic link ? ") == DialogResult.Yes)
            {
                DB.GetData("delete from RX_BrandGenericDiscard where  BrandDrugID = '" + EscapeSql(iDrugId) + "'");
                displayDrugBrand();
            }
        }

        private void grpDrugTab_Click(object sender, EventArgs e)
        {
            displayDrugBrand();
        }
        /// <summary>
        /// Each price box calls chkRetailPrice on both Enter and Leave, so the check runs before
        /// and after the user edits it.
        /// </summary>
        private void txtRetailCashPrice_Leave(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP30_Leave(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP60_Leave(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP90_Leave(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP120_Leave(object sender, EventArgs e)
        {
            chkRetailPrice();
        }
        private void txtRetailCashPrice_Enter(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP30_Enter(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP60_Enter(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP90_Enter(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void txtCP120_Enter(object sender, EventArgs e)
        {
            chkRetailPrice();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void dgvList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {

            }
            catch { }
        }

        /// <summary>
        /// Index 1 sets isuseinrx to 1 only on active pricing rows whose drugndc equals the product
        /// id; any other index sets it to 0 on every matching row, active or not. Quotes are
        /// removed from the id, and errors are swallowed without a message.
        /// </summary>
        private void cmbRxNetDrug_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                
                if (cmbRxNetDrug.SelectedIndex == 1)
                {
                    DB.GetData("update Rx_RxNetPricingList set isuseinrx=1 where drugndc='" + txtDIProductID.Text.Replace("'", "").Trim() + "' and active=1");
                }
                else
                {
                    DB.GetData("update Rx_RxNetPricingList set isuseinrx=0 where drugndc='" + txtDIProductID.Text.Replace("'", "").Trim() + "'");
                }
            }
            catch { }
        }

        private void btncopyfrom_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Enables or disables the same nine price combos and boxes together, following the
        /// zero-markup checkbox.
        /// </summary>
        private void chkzeromarkup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkzeromarkup.Checked)
                {
                    cmbPriceForCash.Enabled = true;
                    cmbPriceForCash1.Enabled = true;
                    cmbPriceForODB.Enabled =  true;
                    cmbPriceForODB1.Enabled = true;
                    cmbPriceForOther.Enabled = true;
                    cmbPriceForOther1.Enabled = true;
                    txtPriceForCash.Enabled = true;
                    txtPriceForODB.Enabled =  true;
                    txtPriceForOther.Enabled = true;
                }
                else
                {
                    cmbPriceForCash.Enabled = false;
                    cmbPriceForCash1.Enabled = false;
                    cmbPriceForODB.Enabled  = false;
                    cmbPriceForODB1.Enabled = false;
                    cmbPriceForOther.Enabled = false;
                    cmbPriceForOther1.Enabled = false;
                    txtPriceForCash.Enabled =  false;
                    txtPriceForODB.Enabled =   false;
                    txtPriceForOther.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
            }
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Does nothing when no scanner is configured. Otherwise it sets AddNewDocumnet to
        /// "AddNew", and the cursor is reset to Arrow in finally.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            try
            {
                if (!GlobalVariables.IsScanner)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                AddNewDocumnet = "AddNew";
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("Patient", "btnScanNew_Click", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }

        }

        /// <summary>
        /// To generate image Thumbnail.
        /// </summary>
        /// <param name="image">The image object.</param>
        /// <param name="destinationfile">The destination file name.</param>
        /// <param name="width">The image Width.</param>
        public void GenerateThumbNail(Image image, string destinationfile, int width)
        {
            // Memory is flushed before and after the work, and a failed flush is ignored so it
            // cannot stop the thumbnail.
            try { MemoryManagement.FlushMemory(); }
            catch { }

            Image thump = null;
            try
            {
                //Get original image width and height
                int width1 = image.Width;
                int height = image.Height;
                //Get thumbnail width and height
                int thumbWidth = width;
                int thumbHeight;
                // The width argument sets the shorter side. Portrait 800x1200 with width 100 gives
                // 100x150. Landscape 1200x800 gives a height of 100 and a width of 150, and a
                // square image gives width by width.
                if (height > width1)
                {
                    thumbHeight = Convert.ToInt32((double)height / width1 * thumbWidth);//keeping aspect ratio
                }
                else
                {
                    thumbHeight = thumbWidth;//keeping Aspect ratio
                    thumbWidth = Convert.ToInt32((double)width1 / height * thumbHeight);
                }
                //create thumbnail image
                using (thump = image.GetThumbnailImage(Convert.ToInt32(thumbWidth),
                                                Convert.ToInt32(thumbHeight), () => false, IntPtr.Zero))
                {

                    //then save this thumbnail to a file.
                    thump.Save(destinationfile);

                }
            }
            catch (Exception Ex)
            {
                // The failure is logged under ProcessRx and thrown again to the caller.
                Errorlog.WriteError("ProcessRx", "GenerateThumbNail", Ex.Message, Ex);
                throw Ex;
            }
            finally
            {
                thump.Dispose();
                // The image passed in is disposed here, so the caller must not use it after this
                // call.
                image.Dispose();
                image = null;
                thump = null;
            }
            try { MemoryManagement.FlushMemory(); }
            catch { }
        }

        private void dynamicDotNetTwainForDocument_OnPostTransfer()
        {
        }

        /// <summary>
        /// Splits a comma-separated file list and returns the entry at index. For example,
        /// "a.jpg,b.jpg" with index 1 gives "b.jpg". An index past the end, or a null list, ends in
        /// the catch, which returns the input unchanged.
        /// </summary>
        string getfirstimage(string file, int index)
        {
            try
            {
                string[] arrfile = file.Trim().Split(',');
                if (arrfile.Length > 0)
                    return arrfile[index];
                else
                    return file;
            }
            catch
            {
                return file;
            }
        }

        /// <summary>
        /// Rebuilds the document panel from objDrug.GetDocInfo. Each row becomes a 200x250 card
        /// holding a thumbnail, a description box, five buttons and paging controls. Control names
        /// are a prefix plus RecordID, such as "D" for delete and "V" for view, so the shared
        /// handlers can tell which card raised an event.
        /// </summary>
        private void GetPatientDocument(string PatientID)
        {
            
            try
            {    
                DocumentPanel.Controls.Clear();

                // dt is a form field, so the document rows remain available to other handlers
                // after this method returns.
                dt = objDrug.GetDocInfo(PatientID);

                lblDocumentCount1.Visible = true;
                lblDocumentCount1.Text = dt.Rows.Count.ToString();

                Panel Pnl;
                System.Windows.Forms.Label Lbl;
                System.Windows.Forms.TextBox Txt;
                System.Windows.Forms.PictureBox Picture;
                System.Windows.Forms.Button Btnadd, BtnSave, BtnDelete, BtnEdit, BtnView;

                int locX = 20, locY = 10;

                lblDocumentCount1.Visible = true;
                lblDocumentCount1.Text = dt.Rows.Count.ToString();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Pnl = new Panel();
                    Lbl = new System.Windows.Forms.Label();
                    Txt = new System.Windows.Forms.TextBox();
                    Picture = new System.Windows.Forms.PictureBox();

                    BtnSave = new System.Windows.Forms.Button();
                    Btnadd = new System.Windows.Forms.Button();
                    BtnDelete = new System.Windows.Forms.Button();
                    BtnEdit = new System.Windows.Forms.Button();
                    BtnView = new System.Windows.Forms.Button();

                    Lbl.Font = new System.Drawing.Font(new FontFamily("arial"), 8, FontStyle.Bold);
                    Txt.Font = new System.Drawing.Font(new FontFamily("arial"), 8, FontStyle.Bold);
                    Txt.CharacterCasing = CharacterCasing.Upper;
                    BtnSave.Font = new System.Drawing.Font(new FontFamily("arial"), 8, FontStyle.Bold);
                    Btnadd.Font = BtnSave.Font;
                    BtnDelete.Font = new System.Drawing.Font(new FontFamily("arial"), 8, FontStyle.Bold);
                    BtnEdit.Font = new System.Drawing.Font(new FontFamily("arial"), 8, FontStyle.Bold);
                    BtnView.Font = new System.Drawing.Font(new FontFamily("arial"), 8, FontStyle.Bold);
                    Txt.BorderStyle = BorderStyle.FixedSingle;
                    Lbl.Text = "File Desc :";
                    BtnSave.Text = "Save";
                    Btnadd.Text = "Add";
                    BtnDelete.Text = "Delete";
                    BtnEdit.Text = "Edit";
                    BtnView.Text = "View";

                    Pnl.Name = "P" + dt.Rows[i]["RecordID"].ToString().Trim();
                    Lbl.Name = dt.Rows[i]["RecordID"].ToString().Trim();
                    // The default Tag is the first file name, lowercased and without its "thumb_"
                    // prefix. If the thumbnail file is found below, the Tag is replaced with the
                    // raw first name.
                    Picture.Tag = getfirstimage(dt.Rows[i]["FileName"].ToString().Trim(), 0).ToLower().Replace("thumb_", "");
                    Txt.Name = "text" + dt.Rows[i]["RecordID"].ToString().Trim();
                    Picture.Name = "Picture" + dt.Rows[i]["RecordID"].ToString().Trim();
                    BtnSave.Name = "A" + dt.Rows[i]["RecordID"].ToString().Trim();
                    Btnadd.Name = "SE" + dt.Rows[i]["RecordID"].ToString().Trim();
                    BtnDelete.Name = "D" + dt.Rows[i]["RecordID"].ToString().Trim();
                    BtnEdit.Name = "E" + dt.Rows[i]["RecordID"].ToString().Trim();
                    BtnView.Name = "V" + dt.Rows[i]["RecordID"].ToString().Trim();

                    Picture.Cursor = Cursors.Hand;
                    toolTip1.SetToolTip(Picture, "1 :- Left Click to View Enlarge\r\n2 :- Right Click to Print");
                    toolTip1.SetToolTip(BtnSave, "Click to Save Short Description");
                    toolTip1.SetToolTip(Btnadd, "Click to Scan to existing Document");
                    toolTip1.SetToolTip(BtnDelete, "Click to Delete Entire Document");
                    toolTip1.SetToolTip(BtnEdit, "Click to Change Entire Document");
                    toolTip1.SetToolTip(BtnView, "Click to View Entire Document");

                    Picture.MouseDown += new MouseEventHandler(picBoxScanRx_Click);
                    BtnSave.Click += new EventHandler(ScanAdd_Click);
                    Btnadd.Click += new EventHandler(ScanToExisting_Click);
                    BtnDelete.Click += new EventHandler(ScanDelete_Click);
                    BtnEdit.Click += new EventHandler(ScanEdit_Click);
                    BtnView.Click += new EventHandler(ScanView_Click);

                    Txt.Text = dt.Rows[i]["FileDesc"].ToString().Trim();

                    try
                    {
                        // Thumbnails are stored as "thumb_" plus the first file name in
                        // SaveScanRxPath; for example, a list "thumb_p1.jpg,p2.jpg" maps to
                        // SaveScanRxPath\thumb_p1.jpg.
                        string filepath = GlobalVariables.SaveScanRxPath + "\\thumb_" + getfirstimage(dt.Rows[i]["FileName"].ToString(), 0).Replace("thumb_", "").Trim();
                        if (System.IO.File.Exists(filepath))
                        {
                            // Image.FromFile keeps the file open as long as the image is alive. A
                            // missing or unreadable thumbnail shows the noImage resource instead.
                            Picture.Image = Image.FromFile(filepath);
                            Picture.Tag = getfirstimage(dt.Rows[i]["FileName"].ToString(), 0);
                        }
                        else
                        {
                            Picture.Image = Properties.Resources.noImage;
                        }
                    }
                    catch
                    {
                        Picture.Image = Properties.Resources.noImage;
                    }
                    Picture.SizeMode = PictureBoxSizeMode.StretchImage;
                    Txt.Width = 150;
                    Txt.Height = 30;
                    Txt.MaxLength = 30;

                    Btnadd.Width = 45;
                    BtnSave.Width = 40;
                    BtnDelete.Width = 45;
                    BtnEdit.Width = 45;
                    BtnView.Width = 40;

                    Btnadd.Height = 30;
                    BtnSave.Height = 30;
                    BtnDelete.Height = 30;
                    BtnEdit.Height = 30;
                    BtnView.Height = 30;

                    Picture.Width = 190;
                    Picture.Height = 140;

                    Pnl.Width = 200;
                    Pnl.Height = 250;
                    Pnl.BorderStyle = BorderStyle.FixedSingle;

                    Lbl.Width = 70;
                    Lbl.Height = 15;

                    Pnl.Controls.Add(Picture);
                    Pnl.Controls.Add(Lbl);
                    Pnl.Controls.Add(Txt);
                    Pnl.Controls.Add(Picture);
                    Pnl.Controls.Add(BtnSave);
                    Pnl.Controls.Add(Btnadd);
                    Pnl.Controls.Add(BtnDelete);
                    Pnl.Controls.Add(BtnEdit);
                    Pnl.Controls.Add(BtnView);

                    Picture.Location = new Point(4, 5);
                    Lbl.Location = new Point(4, 175);
                    Txt.Location = new Point(4, 190);
                    BtnSave.Location = new Point(154, 185);
                    Btnadd.Location = new Point(4, 215);
                    BtnDelete.Location = new Point(54, 215);
                    BtnEdit.Location = new Point(104, 215);
                    BtnView.Location = new Point(154, 215);

                    // Adds hidden labels with the full file list and current page index, plus
                    // arrow buttons, to this card.
                    addpagingbuttons(BtnSave.Font, Pnl, dt.Rows[i]["FileName"].ToString().Trim(), dt.Rows[i]["RecordID"].ToString().Trim());


                    // Lays out four cards per row, 220 px apart, with rows 270 px apart. With the
                    // panel cleared above, card counts 0 to 3 go to x = 20, 240, 460 and 680 at y
                    // = 10; count 4 wraps to (20, 280), and count 5 goes to (240, 280).
                    if (DocumentPanel.Controls.Count < 4)
                    {
                        Pnl.Location = new Point(locX, locY);
                        locX += 220;
                    }
                    else
                    {

                        if (DocumentPanel.Controls.Count % 4 > 0)
                        {
                            locX += 220;
                            Pnl.Location = new Point(locX, locY);
                        }
                        else
                        {
                            locX = 20;
                            locY = locY + 270;
                            Pnl.Location = new Point(locX, locY);
                        }
                    }

                    DocumentPanel.Controls.Add(Pnl);
                }

              
                // The last card position is kept so that a card added later can continue the same
                // layout.
                ImgPnlLocX = locX;
                ImgPnlLocY = locY;

                DocumentPanel.AutoScroll = true;
                DocumentPanel.HorizontalScroll.Enabled = false;
                DocumentPanel.HorizontalScroll.Visible = false;

            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("Patient Form", "GetPatientDocument", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }
                /// <summary>
                /// Rewrites a document's comma-separated file list without empty entries. If
                /// nothing is left, or the record is missing or inactive, the document row is
                /// deleted. For example, "a.jpg,,b.jpg" is built as ",a.jpg,b.jpg", its leading
                /// comma is stripped, and the result "a.jpg,b.jpg" is saved because it differs from
                /// the stored text.
                /// </summary>
                private void setfile(string RecordID)
        {

            DataTable dt1 = DB.GetData("select filename from Rx_PatientDocument where active=1 and RecordID='" + EscapeSql(RecordID) + "'");
        
            string fileNames = "";
            if (dt1.Rows.Count>0)
            {
                // FileName is a form field and keeps the stored list after this method returns;
                // when no row is found it keeps its earlier value.
                FileName = dt1.Rows[0]["FileName"].ToString();
                String[] filearray = FileName.Split(',');
                foreach (String file in filearray)
                {
                    if (file.Trim() != "")
                    {
                        fileNames = fileNames + "," + file;
                    }
                }
            }

            if (fileNames.Trim() == "")
            {
                DB.GetData("delete from Rx_PatientDocument where RecordID='" + EscapeSql(RecordID) + "'");
            }
            else
            {
                if (fileNames.Substring(0, fileNames.Length - 1) == "1")
                {
                    fileNames = fileNames.Substring(0, fileNames.Length - 1);
                }
                if (fileNames.Substring(0, 1) == ",")
                {
                    fileNames = fileNames.Substring(1);
                }
                // The update is written only when the cleaned list differs from the stored one.
                if (FileName != fileNames)
                {
                    DB.GetData("update Rx_PatientDocument  set filename = '" + EscapeSql(fileNames) + "' where RecordID='" + EscapeSql(RecordID) + "'");
                }
            }
        }

        /// <summary>
        /// Adds the paging state and controls to a document card. totalpages counts the
        /// comma-separated entries, including empty ones, so "a,b,c" gives 3 and "a,b," also gives
        /// 3, while null or blank gives 0. The label starts at "1 of N", which reads "1 of 0" for
        /// an empty list.
        /// </summary>
        private void addpagingbuttons(System.Drawing.Font myfont, Panel myPanel, string FileNames, string ID)
        {

            int totalpages = 0;
            if (FileNames == null || FileNames.Trim() == "")
            {
                totalpages = 0;
            }
            else
            {
                totalpages = FileNames.Trim().Split(',').Length;
            }


            // Hidden label named currentFiles plus ID that holds this card's full file list.
            Label fileloc = new Label();
            fileloc.Name = "currentFiles" + ID;
            fileloc.Text = FileNames;
            myPanel.Controls.Add(fileloc);
            fileloc.Location = new Point(4, 210);
            fileloc.Visible = false;

            // Hidden label named currentIndex plus ID that holds the zero-based page being shown,
            // starting at "0".
            Label cIndex = new Label();
            cIndex.Font = myfont;
            cIndex.Name = "currentIndex" + ID;
            cIndex.Text = "0";
            cIndex.Height = 30;
            cIndex.Width = 30;
            myPanel.Controls.Add(cIndex);
            cIndex.Location = new Point(4, 150);
            cIndex.Visible = false;


            System.Windows.Forms.Button btnleftarrow = new System.Windows.Forms.Button();
            btnleftarrow.Font = myfont;

            toolTip1.SetToolTip(btnleftarrow, "Click to Scan to existing Document");
            btnleftarrow.Name = "leftarrow___" + ID;
            btnleftarrow.Text = "";
            // Both arrow buttons carry the page count in Tag, and their names hold the RecordID
            // after "___".
            btnleftarrow.Tag = totalpages;
            btnleftarrow.Height = 23;
            btnleftarrow.Width = 23;
            btnleftarrow.Click += new EventHandler(leftarrow_Click);
            myPanel.Controls.Add(btnleftarrow);
            btnleftarrow.Location = new Point(50, 150);
            btnleftarrow.BackgroundImage = Properties.Resources.silver_leftarrow;
            btnleftarrow.BackgroundImageLayout = ImageLayout.Center;

            Label lblpaging = new Label();
            lblpaging.Font = myfont;
            toolTip1.SetToolTip(lblpaging, "1 of " + totalpages.ToString());
            lblpaging.Name = "lblpaging" + ID;
            lblpaging.Text = "1 of " + totalpages.ToString();
            lblpaging.Height = 30;
            lblpaging.Width = 40;
            myPanel.Controls.Add(lblpaging);
            lblpaging.Location = new Point(78, 154);

            System.Windows.Forms.Button btnrightarrow = new System.Windows.Forms.Button();

            btnrightarrow.Font = myfont;
            toolTip1.SetToolTip(btnrightarrow, "Click to Scan to existing Document");
            btnrightarrow.Name = "rightarrow___" + ID;
            btnrightarrow.Text = "";
            btnrightarrow.Tag = totalpages;
            btnrightarrow.Height = 23;
            btnrightarrow.Width = 23;
            // leftarrow_Click and rightarrow_Click are attached to the arrows; the ID in each
            // control name links them to this card's hidden labels.
            btnrightarrow.Click += new EventHandler(rightarrow_Click);
            myPanel.Controls.Add(btnrightarrow);
            btnrightarrow.Location = new Point(120, 150);
            btnrightarrow.BackgroundImage = Properties.Resources.silver_rightarrow;
            btnrightarrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        }

    }
}
