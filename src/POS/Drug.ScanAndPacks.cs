/*
 * Drives the scanned-document viewer and the drug-package grid on the drug form, plus a few
 * compound-cost fields. Each scanned record keeps its state in controls found by name on
 * DocumentPanel: "currentFiles"+RecordID holds the comma-separated file list,
 * "currentIndex"+RecordID the zero-based page shown, "lblpaging"+RecordID the page caption and
 * "Picture"+RecordID the thumbnail box. Button names carry the RecordID behind a prefix that each
 * handler strips before looking those controls up. The arrow handlers, setlastpage and
 * ScanDelete_Click rewrite the index label, load a thumbnail from GlobalVariables.SaveScanRxPath
 * and fall back to the noImage resource. The package handlers share the packrecordid field, which
 * dgvpackage_CellClick sets and btnEditPack_Click reads and then clears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.Utils;
using GlobalData;
using static DrateFen.Validation;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Management;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DrateFen.POS
{
    public partial class Drug : Form
    {
        /// <summary>
        /// Set the last page while Delete the images
        /// </summary>
        /// <param name="RecordID"></param>
        private void setlastpage(string RecordID)
        {
            // Moves the record's viewer to its last image. The page count is the number of
            // comma-separated entries in the currentFiles label, so "a.jpg,b.jpg,c.jpg" gives 3
            // pages and the index becomes 2.
            Cursor.Current = Cursors.WaitCursor;
            int currIndex = 0;
            string Images = "";
            Control[] lb = DocumentPanel.Controls.Find("currentFiles" + RecordID, true);
            if (lb.Length > 0)
            {
                Images = ((Label)lb[0]).Text;
            }
            // Splitting an empty list still yields one entry, so totalImages is at least 1 and the
            // computed last index is never negative.
            int totalImages = Images.Split(',').Length;
            lb = DocumentPanel.Controls.Find("currentIndex" + RecordID, true);
            if (lb.Length > 0)
            {
                if (ClsGeneral.IsNumeric(((Label)lb[0]).Text))
                {
                    currIndex = Convert.ToInt32(((Label)lb[0]).Text);
                }
            }
            // The index is set to the last position and written back to the currentIndex label, so
            // later arrow clicks start from the final page.
            currIndex = totalImages - 1;
            ((Label)lb[0]).Text = currIndex.ToString();
            // The file list and the new index go to getfirstimage, and its result is used as the
            // name of the image to display.
            Images = getfirstimage(Images, currIndex);
            PictureBox pic = null;
            try
            {
                Control[] pb = DocumentPanel.Controls.Find("Picture" + RecordID, true);
                if (pb.Length > 0)
                {
                    pic = (PictureBox)pb[0];
                }

                // The thumbnail path is the scan folder plus "\thumb_" plus the name with any
                // "thumb_" removed, so both "thumb_x.jpg" and "x.jpg" map to
                // SaveScanRxPath\thumb_x.jpg.
                string filePath = GlobalVariables.SaveScanRxPath + "\\thumb_" + Images.Replace("thumb_", "").Trim();
                pic.Tag = Images;
                // When the thumbnail exists, the Tag keeps the name without the "thumb_" prefix.
                // Otherwise the Tag keeps the name as returned and the box shows noImage.
                if (System.IO.File.Exists(filePath))
                {
                    pic.Image = Image.FromFile(filePath);
                    pic.Tag = Images.Replace("thumb_", "");
                }
                else
                {
                    if (pic != null) pic.Image = DrateFen.Properties.Resources.noImage;
                }
            }
            catch
            {
                // Any failure while finding the box or loading the file leaves noImage in the box,
                // provided the box was found.
                if (pic != null) pic.Image = DrateFen.Properties.Resources.noImage;
            }
            // The caption is one-based, so index 2 of 3 images reads "3  of 3".
            lb = DocumentPanel.Controls.Find("lblpaging" + RecordID, true);
            if (lb.Length > 0)
            {
                ((Label)lb[0]).Text = (currIndex + 1).ToString() + "  of " + totalImages.ToString();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Delete the Click of the Scanned documents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScanDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int currIndex = 0;
                // The delete button is named "D" followed by the RecordID. Every "D" in the name
                // is removed to recover the id.
                string RecordID = ((Button)sender).Name;
                RecordID = RecordID.ToString().Trim().Replace("D", "");
                // Nothing changes unless the user confirms the warning dialog; the cursor is still
                // reset in finally.
                if (v.MsgBoxWarningYesNo("Are you sure want to delete the document..?") == DialogResult.Yes)
                {
                    string Images = "";
                    Control[] lb = DocumentPanel.Controls.Find("currentFiles" + RecordID, true);
                    if (lb.Length > 0)
                    {
                        Images = ((Label)lb[0]).Text;
                    }
                    lb = DocumentPanel.Controls.Find("currentIndex" + RecordID, true);
                    if (lb.Length > 0)
                    {
                        if (ClsGeneral.IsNumeric(((Label)lb[0]).Text))
                        {
                            currIndex = Convert.ToInt32(((Label)lb[0]).Text);
                        }
                    }
                    // The image removed is the one on the current page: getfirstimage is applied
                    // to the list and the stored index.
                    Images = getfirstimage(Images, currIndex);

                    // A single batch replaces each occurrence of that name in the lower-cased
                    // FileName with a lone comma, then reads back the FileName of the active row.
                    // Quotes are doubled inside the literal. Example: removing b.jpg from
                    // "a.jpg,b.jpg,c.jpg" leaves "a.jpg,,,c.jpg".
                    DataTable dt = DB.GetData("Update Rx_PatientDocument set FileName = replace(lower(FileName),'" + Images.ToLower().Replace("'", "''") + "',',') where RecordID=" + RecordID + ";select filename from Rx_PatientDocument where active=1 and RecordID=" + RecordID);

                    string filename = "";
                    if (dt.Rows.Count > 0)
                    {
                        Images = dt.Rows[0]["FileName"].ToString();
                        // Empty pieces left by the doubled commas are dropped and the rest are
                        // rejoined with a leading comma, so "a.jpg,,,c.jpg" becomes
                        // ",a.jpg,c.jpg".
                        string[] s = Images.Split(',');
                        foreach (string s1 in s)
                        {
                            if (s1.Trim() != "")
                            {
                                filename = filename + "," + s1;
                            }
                        }
                    }
                    // If nothing remains, or no active row came back, the whole document row is
                    // deleted and the box is reset to noImage with an empty Tag.
                    if (filename.Trim() == "")
                    {
                        DataTable dt1 = DB.GetData("delete from Rx_PatientDocument where RecordID=" + RecordID);
                        Control[] pb = this.Controls.Find("Picture" + RecordID, true);
                        if (pb.Length > 0)
                        {
                            ((PictureBox)pb[0]).Image = DrateFen.Properties.Resources.noImage;
                            ((PictureBox)pb[0]).Tag = "";
                        }
                    }
                    else
                    {
                        if (filename.Substring(0, filename.Length - 1) == "1") filename = filename.Substring(0, filename.Length - 1);
                        // The leading comma added by the rebuild loop is removed before the
                        // cleaned list is written back to FileName.
                        if (filename.Substring(0, 1) == ",") filename = filename.Substring(1);
                        DB.GetData("update Rx_PatientDocument  set filename = '" + filename.Replace("'", "''") + "' where RecordID=" + RecordID);
                    }
                    // The document panel is reloaded through GetPatientDocument with the form's
                    // iDrugId, whether the row was deleted or updated.
                    GetPatientDocument(iDrugId);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Patient Form", "Delete_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Left Arrow of Document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void leftarrow_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int currIndex = 0;
                string Images = "";
                // The button is named "leftarrow___" followed by the RecordID. Its Tag holds the
                // total image count, which must parse as an integer or the outer catch logs and
                // shows the error.
                string RecordID = ((Button)sender).Name;
                RecordID = RecordID.ToString().Trim().Replace("leftarrow___", "");
                int totalImages = Convert.ToInt32(((Button)sender).Tag.ToString());
                Control[] lb = DocumentPanel.Controls.Find("currentFiles" + RecordID, true);
                if (lb.Length > 0)
                {
                    Images = ((Label)lb[0]).Text;
                }
                lb = DocumentPanel.Controls.Find("currentIndex" + RecordID, true);

                if (lb.Length > 0)
                {
                    if (ClsGeneral.IsNumeric(((Label)lb[0]).Text))
                    {
                        currIndex = Convert.ToInt32(((Label)lb[0]).Text);
                    }
                }
                // These three steps first pull back an index that is at or past the count, then
                // step back once if the index is above zero, then floor it at zero. With 3 images,
                // index 2 becomes 1, a stale 3 becomes 1 and 0 stays 0.
                if (currIndex >= totalImages) currIndex--; //If current index exceed the document count then decrease the current index
                if (currIndex > 0) currIndex--;
                if (currIndex < 0) currIndex = 0;
                ((Label)lb[0]).Text = currIndex.ToString();
                Images = getfirstimage(Images, currIndex);
                PictureBox pic = null;
                try
                {
                    string filePath = GlobalVariables.SaveScanRxPath + "\\thumb_" + Images.Replace("thumb_", "").Trim();
                    Control[] pb = DocumentPanel.Controls.Find("Picture" + RecordID, true);
                    if (pb.Length > 0)
                    {
                        pic = (PictureBox)pb[0];
                    }
                    // Here the Tag changes only when the thumbnail file exists, so a missing file
                    // keeps the previous Tag while noImage is shown.
                    if (System.IO.File.Exists(filePath))
                    {
                        pic.Image = Image.FromFile(filePath);
                        pic.Tag = Images.Replace("thumb_", "");
                    }
                    else
                    {
                        if (pic != null) pic.Image = DrateFen.Properties.Resources.noImage;
                    }
                }
                catch
                {
                    if (pic != null) pic.Image = DrateFen.Properties.Resources.noImage;
                }
                // The caption is refreshed from the new index and the count taken from the button
                // Tag.
                lb = DocumentPanel.Controls.Find("lblpaging" + RecordID, true);
                if (lb.Length > 0)
                {
                    ((Label)lb[0]).Text = (currIndex + 1).ToString() + "  of " + totalImages.ToString();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Patient Form", "Add_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Right Arrow of Document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rightarrow_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int currIndex = 0;
                string Images = "";
                string RecordID = ((Button)sender).Name;
                // The button is named "rightarrow___" followed by the RecordID. As with the left
                // arrow, its Tag holds the image count.
                RecordID = RecordID.ToString().Trim().Replace("rightarrow___", "");
                int totalImages = Convert.ToInt32(((Button)sender).Tag.ToString());
                Control[] lb = DocumentPanel.Controls.Find("currentFiles" + RecordID, true);
                if (lb.Length > 0)
                {
                    Images = ((Label)lb[0]).Text;
                }
                lb = DocumentPanel.Controls.Find("currentIndex" + RecordID, true);
                if (lb.Length > 0)
                {
                    if (ClsGeneral.IsNumeric(((Label)lb[0]).Text))
                    {
                        currIndex = Convert.ToInt32(((Label)lb[0]).Text);
                    }
                }
                // The index moves forward only when a next image exists, then is clamped to the
                // range 0 to totalImages-1. With 3 images, 0 becomes 1, 1 becomes 2 and 2 stays 2.
                // A stale 5 becomes 2 and -1 becomes 0.
                if (currIndex >= 0 && currIndex + 1 < totalImages) currIndex++;
                if (currIndex >= totalImages) currIndex = totalImages - 1;
                if (currIndex < 0) currIndex = 0;
                ((Label)lb[0]).Text = currIndex.ToString();
                Images = getfirstimage(Images, currIndex);
                PictureBox pic = null;
                try
                {
                    string filePath = GlobalVariables.SaveScanRxPath + "\\thumb_" + Images.Replace("thumb_", "").Trim();
                    Control[] pb = DocumentPanel.Controls.Find("Picture" + RecordID, true);
                    if (pb.Length > 0)
                    {
                        pic = (PictureBox)pb[0];
                    }
                    // The Tag is set to the raw name before the file check, so it changes even
                    // when the thumbnail is missing and noImage is shown.
                    pic.Tag = Images;
                    if (System.IO.File.Exists(filePath))
                    {
                        pic.Image = Image.FromFile(filePath);
                        pic.Tag = Images.Replace("thumb_", "");
                    }
                    else
                    {
                        if (pic != null) pic.Image = DrateFen.Properties.Resources.noImage;
                    }
                }
                catch
                {
                    if (pic != null) pic.Image = DrateFen.Properties.Resources.noImage;
                }
                lb = DocumentPanel.Controls.Find("lblpaging" + RecordID, true);
                if (lb.Length > 0)
                {
                    ((Label)lb[0]).Text = (currIndex + 1).ToString() + "  of " + totalImages.ToString();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Patient Form", "Add_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        private void ScanEdit_Click(object sender, EventArgs e)
        {
        }

        private void ScanView_Click(object sender, EventArgs e)
        {
        }

        private void picBoxScanRx_Click(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// PrintPage handler that draws the image named by FileName at the page origin. "thumb_" is
        /// removed so a thumbnail name prints its full image. Nothing is drawn when FileName is
        /// empty, and HasMorePages is left false, so one page prints.
        /// </summary>
        public void printDocument(object o, PrintPageEventArgs e)
        {
            if (FileName == "") return;
            Image i = Image.FromFile(FileName.ToString().Trim().Replace("thumb_", ""));
            e.Graphics.DrawImage(i, 0, 0);
        }

        /// <summary>
        /// Add description for the images
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScanAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string RecordID = ((Button)sender).Name;
                string Title = "";
                RecordID = RecordID.ToString().Trim().Replace("A", "");
                // The add button is named "A" followed by the RecordID, and every "A" is removed.
                // The description text box is searched across the whole form. If it is not found,
                // Title stays empty and FileDesc is set to an empty string.
                Control[] txt = this.Controls.Find("text" + RecordID, true);
                if (txt.Length > 0)
                {
                    Title = ((TextBox)txt[0]).Text;
                }
                // Quotes in the description are doubled before it is placed inside the SQL
                // literal.
                DB.GetData("Update Rx_PatientDocument set FileDesc='" + Title.Replace("'", "''") + "'  where RecordID=" + RecordID);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Patient Form", "Add_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        private void ScanToExisting_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string RecordID = ((Button)sender).Name;
                // The button name loses every "SE" to give the RecordID.
                RecordID = RecordID.ToString().Trim().Replace("SE", "");
                string iPatientID = iDrugId;
                // Without the scanner flag, the handler returns before changing any state; finally
                // still restores the cursor.
                if (!GlobalVariables.IsScanner)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // The handler only stores the "AddToExisting" mode and the RecordID in these two
                // form fields; it starts no scan itself.
                AddNewDocumnet = "AddToExisting";
                EditFileName = RecordID;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Patient Form", "Add_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnRefreshDoc_Click(object sender, EventArgs e)
        {
            GetPatientDocument(iDrugId);
        }

        private void cmbCBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The comparison ignores case. "Percentage" labels the amount field " % ", and any
                // other choice labels it " Qty ".
                if (cmbCBase.Text.ToString().ToLower() == "percentage".ToLower())
                {
                    lblCQtyOrPercent.Text = " % ";
                }
                else
                {
                    lblCQtyOrPercent.Text = " Qty ";
                }
            }
            catch
            {
                // ignore
            }
        }

        private void txtCompoundTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both the compound-time and charge-per-minute boxes recompute through
                // CalculateCompoundTime, and any exception it throws is ignored.
                CalculateCompoundTime();
            }
            catch
            {
                // ignore
            }
        }

        private void txtChargePerMin_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateCompoundTime();
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// The mixture total is the plain sum of subtotal, markup and the total-minutes amount. It
        /// is computed only when all three boxes are non-empty and numeric, so 10, 2.5 and 4 give
        /// "16.5". Otherwise the total keeps its previous text.
        /// </summary>
        private void CalculateMixtureCost()
        {
            try
            {
                if (txtSubTotal.Text.ToString().Trim() != "" && ClsGeneral.IsNumeric(txtSubTotal.Text.ToString().Trim()))
                {
                    if (txtMarkUp.Text.ToString().Trim() != "" && ClsGeneral.IsNumeric(txtMarkUp.Text.ToString().Trim()))
                    {
                        if (txtTotalMin.Text.ToString().Trim() != "" && ClsGeneral.IsNumeric(txtTotalMin.Text.ToString().Trim()))
                        {
                            try
                            {
                                double d_SubTotal = Convert.ToDouble(txtSubTotal.Text.Trim());
                                double d_MarkUp = Convert.ToDouble(txtMarkUp.Text.Trim());
                                double d_TotalMin = Convert.ToDouble(txtTotalMin.Text.Trim());
                                txtTotalMixtureCost.Text = (d_SubTotal + d_MarkUp + d_TotalMin).ToString();
                            }
                            catch
                            {
                                // ignore
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Each of the three input boxes recomputes the mixture total on every text change.
        /// </summary>
        private void txtSubTotal_TextChanged(object sender, EventArgs e)
        {
            CalculateMixtureCost();
        }

        private void txtMarkUp_TextChanged(object sender, EventArgs e)
        {
            CalculateMixtureCost();
        }

        private void txtTotalMin_TextChanged(object sender, EventArgs e)
        {
            CalculateMixtureCost();
        }

        /// <summary>
        /// On entering the subtotal box, it is filled with unit cost times quantity when both are
        /// numeric, so 2.5 and 4 give "10". Otherwise the box is left unchanged.
        /// </summary>
        private void txtCSubTotal_Enter(object sender, EventArgs e)
        {
            try
            {
                if (txtCUnitCost.Text.ToString().Trim() != "" && ClsGeneral.IsNumeric(txtCUnitCost.Text.ToString().Trim()))
                {
                    if (txtQuantity1.Text.ToString().Trim() != "" && ClsGeneral.IsNumeric(txtQuantity1.Text.ToString().Trim()))
                    {
                        double d_CUnitCost = Convert.ToDouble(txtCUnitCost.Text.ToString().Trim());
                        double d_Quantity1 = Convert.ToDouble(txtQuantity1.Text.ToString().Trim());
                        txtCSubTotal.Text = (d_CUnitCost * d_Quantity1).ToString();
                    }
                }
            }
            catch
            {
                // ignore
            }
        }

        private void btnAddNewPack_Click(object sender, EventArgs e)
        {
            try
            {
                // A saved drug is required: an empty id or "0" does nothing.
                if (iDrugId != "" && iDrugId != "0")
                {
                    AddDrugPack AddDrugPackPopup = new AddDrugPack();
                    AddDrugPackPopup.DrugID = iDrugId.Trim();
                    ClsGeneral.FormSetting(AddDrugPackPopup);
                    ClsGeneral.BackGroundBlackPopup(AddDrugPackPopup);
                    // After the popup calls, the on-hand quantity is read again. The SQL turns
                    // null into 0 and strips ".0000" and ".00", so a whole quantity stored as
                    // 12.0000 shows as 12.
                    DataTable dt = DB.GetData("select replace(replace(isnull(Qty_In_Hand,0),'.0000',''),'.00','') as 'Qty_In_Hand' from rx_drug where recordid=" + iDrugId);
                    if (dt.Rows.Count > 0)
                    {
                        txtDICurrentQtyOnHand.Text = dt.Rows[0]["Qty_In_Hand"].ToString().Trim();
                    }
                    getpackage();
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnUpdateQtyOnHand_Click", ex.Message, ex);
            }
        }

        private void btnEditPack_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing needs packrecordid, which a checked grid row sets; the popup receives it
                // as DrugPackID rather than a drug id.
                if (packrecordid != "" && packrecordid != "0" && packrecordid != null)
                {
                    AddDrugPack AddDrugPackPopup = new AddDrugPack();
                    AddDrugPackPopup.DrugPackID = packrecordid.ToString();
                    ClsGeneral.FormSetting(AddDrugPackPopup);
                    ClsGeneral.BackGroundBlackPopup(AddDrugPackPopup);
                    DataTable dt = DB.GetData("select replace(replace(isnull(Qty_In_Hand,0),'.0000',''),'.00','') as 'Qty_In_Hand' from rx_drug where recordid=" + iDrugId);
                    if (dt.Rows.Count > 0)
                    {
                        txtDICurrentQtyOnHand.Text = dt.Rows[0]["Qty_In_Hand"].ToString().Trim();
                    }
                    getpackage();
                }
                // The selection is cleared whenever the try body completes, so each edit needs a
                // fresh row click.
                packrecordid = "";
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnUpdateQtyOnHand_Click", ex.Message, ex);
            }
        }

        private void dgvpackage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row, where RowIndex is -1, are ignored.
                if (e.RowIndex > -1)
                {
                    // Toggles the "select" cell; a null value converts to false, so the first
                    // click checks the row.
                    dgvpackage.Rows[e.RowIndex].Cells["select"].Value = !Convert.ToBoolean(dgvpackage.Rows[e.RowIndex].Cells["select"].Value);
                    if (Convert.ToBoolean(dgvpackage.Rows[e.RowIndex].Cells["select"].Value))
                    {
                        dgvpackage.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                        dgvpackage.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;

                        // packrecordid holds the Recordid of the row most recently checked, and
                        // unchecking any row clears it even if other rows stay checked.
                        packrecordid = dgvpackage.Rows[e.RowIndex].Cells["Recordid"].Value.ToString();
                    }
                    else
                    {
                        dgvpackage.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                        dgvpackage.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                        packrecordid = "";
                    }
                }
            }
            catch (Exception ex) { v.MsgBox(ex.Message); Errorlog.WriteError("GARLADOR.Drug", "dgvpackage_CellClick", ex.Message, ex); }
        }

        private void btnRemovePack_Click(object sender, EventArgs e)
        {
            try
            {
                // The ids of checked rows come from ClsGeneral.GetCheckedDetail as one
                // comma-separated string. Nothing is deleted when that string is null or empty.
                string packrecordIds = ClsGeneral.GetCheckedDetail(dgvpackage, "select", "recordid");
                if (!string.IsNullOrEmpty(packrecordIds))
                {
                    // Each id is quoted by turning its commas into "','", so "4,7" becomes in
                    // ('4','7').
                    DB.GetData("delete rx_drugpackage where recordid in ('" + packrecordIds.Replace("'", "''").Replace(",", "','") + "')");
                    getpackage();
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "btnRemovePack_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Walks every row and, for each row whose chkfield cell's FormattedValue is true, appends
        /// that row's field value and a comma. The trailing comma is dropped at the end, so checked
        /// rows with ids 4 and 7 give "4,7".
        /// </summary>
        public static string GetCheckedDetail(DataGridView dgvRecords, string chkfield, string field)
        {
            string strIds = string.Empty;
            try
            {
                for (int count = 0; count <= dgvRecords.Rows.Count - 1; count++)
                {
                    if ((bool)dgvRecords.Rows[count].Cells[chkfield].FormattedValue)
                    {
                        strIds = strIds + dgvRecords.Rows[count].Cells[field].Value.ToString() + ",";
                    }
                }
                // When no row is checked, the method returns an empty string rather than null.
                if (strIds.Length > 0)
                    strIds = strIds.Remove(strIds.Length - 1);
                return strIds;
            }
            catch
            {
                // Any exception returns null, for example a FormattedValue that is not a bool or a
                // null field Value on a checked row.
                return null;
            }
        }
    }
}
