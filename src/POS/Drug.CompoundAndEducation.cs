/*
 * Backs the compound-ingredient, drug-education and drug-list parts of the Drug form, mostly
 * through event handlers that read and write form controls and the rx_drug table via DB.GetData.
 * Picking an ingredient in the first search combo loads that drug's details into the compound
 * fields. The Add button then builds a row from them, merges it into the table bound to
 * dgvCompound, renumbers the rows and recomputes the subtotal. Education printing picks a print
 * path by which monograph file exists under GlobalVariables.DrugImagePath, and the RTF path pages
 * through txtEMDEduMsg using the checkPrint field. List handlers toggle row check boxes, write
 * Active_Drug flags for the checked rows and then reload the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Printing;
using System.Management;
using System.IO;
using DrateFen.BLL;
using GlobalData;
namespace DrateFen.POS
{
    public partial class Drug : System.Windows.Forms.Form
    {
        #region "Drug Category Name Filters"
        /// <summary>
        /// Collapses the combo's text selection, then treats the combo's Tag as an rx_drug recordid
        /// and copies that drug's product id, package size, strength and dosage form into the
        /// compound entry fields. A Tag that is null or not a whole number, or an id with no
        /// matching row, clears all five fields instead.
        /// </summary>
        private void txtCDDNamePId1_Leave(object sender, System.EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
            try
            {
                long drugRecordId;
                // TryParse guards the query below: only a value that parses as a long is placed
                // into the SQL text.
                if (txtCDDNamePId1.Tag != null && long.TryParse(txtCDDNamePId1.Tag.ToString(), out drugRecordId))
                {

                    DataTable dt = DB.GetData("Select * from rx_drug where recordid = " + drugRecordId);
                    if (dt.Rows.Count > 0)
                    {
                        txtDinNo.Text = dt.Rows[0]["NDC_Productid"].ToString();
                        txtCPack.Text = dt.Rows[0]["PKg_Size"].ToString();
                        // The rx_drug row supplies no volume here, so the volume field is cleared
                        // even when the drug is found.
                        txtCVolume.Text = "";
                        txtCStrength.Text = dt.Rows[0]["DrugStrength"].ToString();
                        txtCForm.Text = dt.Rows[0]["DrugDosageForm"].ToString();
                    }
                    else
                    {
                        txtDinNo.Text = ""; ;
                        txtCPack.Text = "";
                        txtCVolume.Text = "";
                        txtCStrength.Text = "";
                        txtCForm.Text = "";
                    }
                }
                else
                {
                    // Reached when no drug has been picked yet or the Tag holds text such as ""
                    // that is not a number.
                    txtDinNo.Text = "";
                    txtCPack.Text = "";
                    txtCVolume.Text = "";
                    txtCStrength.Text = "";
                    txtCForm.Text = "";
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.Drug", "txtDIDrugAWP_Leave", ex.Message, ex);
            }
        }
        /// <summary>
        /// The other ingredient combos only collapse their text selection on leave; unlike row 1
        /// they load no drug details.
        /// </summary>
        private void txtCDDNamePId2_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId3_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId4_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId5_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId6_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId7_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId8_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId9_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        private void txtCDDNamePId10_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        #endregion
        /// <summary>
        /// Same selection collapse for the generic/brand combo, so the start of the text stays
        /// visible after focus leaves.
        /// </summary>
        private void txtGenericBrand_Leave(object sender, EventArgs e)
        {
            ((Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        #region "Drug Education"
        /// <summary>
        /// Thin wrapper: PrintDrugEducationReport catches and reports its own errors, so this catch
        /// only sees failures outside it.
        /// </summary>
        private void btnPrintEdu_Click(object sender, EventArgs e)
        {

            try
            {
                PrintDrugEducationReport();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChargeAccPayment", "btnPrintSummary_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// Chooses how to print the monograph named in lblMonoImage: an .rtf file in MonographRTF
        /// wins, else an .htm file in MonographHTML, else the text-format path. The first existing
        /// file decides, and each branch returns so only one format is printed.
        /// </summary>
        private void PrintDrugEducationReport()
        {
            try
            {

                // An empty label means no monograph is linked to the drug, so nothing can be
                // located to print.
                if (lblMonoImage.Text == "")
                {
                    Validation.v.MsgBox("Invalid Drug Education..!!");


                    return;
                }
                if (txtEMDEduMsg != null)
                {
                    // With no education text loaded, the form switches to tabPage4, the tab that
                    // holds the education message.
                    if (txtEMDEduMsg.Text.Length <= 0)
                    {
                        grpDrugTab.SelectedTab = tabPage4;
                    }
                }
                string Path;
                Path = GlobalVariables.DrugImagePath + "\\MonographRTF";
                string FilePath;
                // The file name is the label lowercased with ".txt" removed plus the new
                // extension, e.g. "ABC.TXT" gives "abc.txt", then "abc", then "abc.rtf".
                FilePath = Path + "\\" + lblMonoImage.Text.ToLower().Replace(".txt", "") + ".rtf";
                FilePath = FilePath.Replace("/", "\\");
                // The RTF file only selects this path; what is printed is the content already in
                // txtEMDEduMsg, not the file itself.
                if (File.Exists(FilePath))
                {
                    PrintEducationRTFFormat();
                    return;
                }
                // Same name rule with ".htm", e.g. "abc.txt" becomes "MonographHTML\abc.htm".
                Path = GlobalVariables.DrugImagePath + "\\MonographHTML";
                FilePath = Path + "\\" + lblMonoImage.Text.ToLower().Replace(".txt", "") + ".htm";
                FilePath = FilePath.Replace("/", "\\");
                if (File.Exists(FilePath))
                {
                    PrintEducationHTMLFormat(FilePath);
                    return;
                }
                PrintEducationTxtFormat();

              
               
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("rx_drug", "PrintDrugEducationReport", ex.Message, ex);

            }
            finally
            {
                // Resets the cursor whatever branch ran, since the HTML path sets a wait cursor.
                Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            }
        }
        /// <summary>
        /// Copies the education box into DrugEduMsg. With IsRTF true the rich-text markup is
        /// copied; otherwise the plain text is tidied in the box first and then copied.
        /// </summary>
        private void getEducation(bool IsRTF)
        {
            // Without this guard the plain-text branch would touch a missing control.
            if (txtEMDEduMsg == null) return;
            if (IsRTF)
            {
                if (txtEMDEduMsg != null)
                {
                   
                    try
                    {
                        
                        DrugEduMsg = txtEMDEduMsg.Rtf;
                    }
                    catch
                    {
                        DrugEduMsg = txtEMDEduMsg.Rtf;
                    }

                }
            }
            else
            {
                // Each Replace works on the output of the previous one, turning doubled bullets
                // and doubled line breaks into single ones; the box itself is rewritten, not only
                // the copy.
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("••", "•");
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("•••", "•");
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("••••", "•");
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("•••••", "•");
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("\r\n\r\n", "\r\n");
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("\r\n\r\n\r\n", "\r\n");
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("\r\n\r\n\r\n\r\n", "\r\n");
                txtEMDEduMsg.Text = txtEMDEduMsg.Text.Replace("\r\n\r\n\r\n\r\n\r\n", "\r\n");
                DrugEduMsg = txtEMDEduMsg.Text;
            }


        }
        /// <summary>
        /// Prints an HTML monograph through a fresh WebBrowser created on each call and never added
        /// to the form. It writes a pharmacy heading plus the file's markup into the browser
        /// document, then sends the result to the printer.
        /// </summary>
        private void PrintEducationHTMLFormat(string FilePath)
        {
            try
            {
              

                Cursor.Current = Cursors.WaitCursor;
                string str = System.IO.File.ReadAllText(FilePath);

                // Navigation, drops and the context menu are disabled so nothing but the written
                // markup can load into this browser.
                this.webBrowserForPrinting = new System.Windows.Forms.WebBrowser();
                this.webBrowserForPrinting.AllowNavigation = false;
                this.webBrowserForPrinting.AllowWebBrowserDrop = false;
                this.webBrowserForPrinting.Dock = System.Windows.Forms.DockStyle.Top;
                this.webBrowserForPrinting.IsWebBrowserContextMenuEnabled = false;
                this.webBrowserForPrinting.Location = new System.Drawing.Point(0, 0);
                this.webBrowserForPrinting.MinimumSize = new System.Drawing.Size(20, 20);
                this.webBrowserForPrinting.Name = "webBrowserForPrinting";

                this.webBrowserForPrinting.Size = new System.Drawing.Size(1259, 563);
                this.webBrowserForPrinting.TabIndex = 20;
                this.webBrowserForPrinting.Url = new System.Uri("", System.UriKind.Relative);
                // An empty or missing file body ends here, after the browser is set up but before
                // anything is written or printed.
                if (str == null || str == "") return;
                string heading = "";
                // The heading stacks pharmacy name, address and phone with line breaks and is
                // placed ahead of the monograph markup, so every printout starts with the pharmacy
                // details.
                heading = "<center><div style='font-size:12px;' >" + GlobalVariables.PharmacyName + "<br>" + GlobalVariables.PharmacyAddress + "<br>" + GlobalVariables.PharmacyPhone + "<br><br><div/><center/>";
                webBrowserForPrinting.Document.Write(heading + str);
                webBrowserForPrinting.Print();
                return;


            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("RxDrug", "PrintEducationReportHTMLFormat", ex.Message, ex);
            }
            finally
            {
                // The finally runs after Print returns or fails and leaves the hand cursor
                // showing.
                Cursor.Current = Cursors.Hand;
            }
        }

        /// <summary>
        /// Prints the education text through printDoc1 after the user confirms the standard print
        /// dialog; Cancel prints nothing.
        /// </summary>
        private void PrintEducationRTFFormat()
        {
            try
            {
                // Refreshes DrugEduMsg from the rich text box before printing.
                getEducation(true);

                System.Windows.Forms.PrintDialog PrintDialog1 = new System.Windows.Forms.PrintDialog();
                // Binding the dialog to printDoc1 lets the user's printer, copies and page-range
                // choices go straight into printDoc1.PrinterSettings.
                PrintDialog1.Document = this.printDoc1;
                System.Windows.Forms.DialogResult result = PrintDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    int copies = printDoc1.PrinterSettings.Copies;
                    int fromPage = printDoc1.PrinterSettings.FromPage;
                    int toPage = printDoc1.PrinterSettings.ToPage;

                    // Now print the PrintDocument
                    try
                    {
                        
                        printDoc1.Print();
                    }
                    catch
                    {
                    }
                }


            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("RxDrug", "PrintEducationReportHTMLFormat", ex.Message, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Hand;
            }
        }

        /// <summary>
        /// Puts the page position back to the start of the text so the header prints on the first
        /// page of each new job.
        /// </summary>
        private void printDocument1_BeginPrint(PrintEventArgs e)
        {
            checkPrint = 0;
        }
        /// <summary>
        /// Draws one page of the education text. checkPrint carries the character position where
        /// this page starts and must be 0 before the first page.
        /// </summary>
        public void PrintDrugEducation_Event(System.Drawing.Printing.PrintPageEventArgs e)
        {
            #region Log Function

            //Variables
            System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
            strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            strFormat.Alignment = System.Drawing.StringAlignment.Center;

            // The header is the pharmacy name, address and phone on three lines, centred on the
            // point (400, 30).
            str = GlobalVariables.PharmacyName + "\r\n" + GlobalVariables.PharmacyAddress + "\r\n" + GlobalVariables.PharmacyPhone;
            // Only the first page, whose start position is still 0, gets the pharmacy header.
            if (checkPrint == 0)
            {
                e.Graphics.DrawString(str,
                    new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold),
                    new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                    new System.Drawing.Point(400, 30), strFormat);
            }

            // The control prints from checkPrint to the end of its text, and its return value is
            // stored as the start position for the next page.
            checkPrint = txtEMDEduMsg.Print(checkPrint, txtEMDEduMsg.TextLength, e);
            // Pages continue while the stored position is short of the text length, e.g. stopping
            // at 1800 of 4000 characters requests another page.
            if (checkPrint < txtEMDEduMsg.Text.Length)
            {
                e.HasMorePages = true;
                // Every page shows the trimmed drug description; it is drawn at y 70 while more
                // pages follow and at y 65 on the last page.
                e.Graphics.DrawString("Drug : " + txtDIDrugDesc.Text.Trim().ToString() ,
                     new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold),
                     new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                     new System.Drawing.Point(400, 70), strFormat);
            }
            else
            {
                e.HasMorePages = false;
                e.Graphics.DrawString("Drug : " + txtDIDrugDesc.Text.Trim().ToString(),
                     new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold),
                     new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                     new System.Drawing.Point(400, 65), strFormat);
            }

           
            #endregion Log Function

        }
        private void PrintEducationTxtFormat()
        {
        }
        #endregion "Drug Education"
        #region "Printing methods"

        /// <summary>
        /// Page handler for the list printout: the shared grid printer draws as much of the grid as
        /// fits and reports whether any is left.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                bool more_pages = default(bool);
                // HasMorePages is set only when the printer returns true, so a false result ends
                // the job.
                more_pages = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics, Color.White);
                if (more_pages)
                    e.HasMorePages = true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("DeletedRxReport", "printDocument1_PrintPage", ex.Message, ex);
            }
        }
        #endregion
        /// <summary>
        /// Shows or hides the education message box.
        /// </summary>
        private void Visiblectrl(bool res)
        {
            txtEMDEduMsg.Visible = res;
        }
        /// <summary>
        /// The product id is copied into both the Medicare and Medicaid number fields, replacing
        /// whatever they held.
        /// </summary>
        private void txtDIProductID_Leave(object sender, EventArgs e)
        {
            txtmedicareNo.Text = txtDIProductID.Text;
            txtMedicaidNo.Text = txtDIProductID.Text;
        }
        private void txtQuantity1_Leave(object sender, EventArgs e)
        {
            // The row number is taken from the control name. For example, "txtCDDNamePId3" gives
            // row 3. NumGARLADORCtrl senders are ignored, and any other sender always recalculates row
            // 1.
            if (sender.GetType().ToString().Contains("SearchCombo"))
            {

                costcalculate(Convert.ToInt32(((Controls.SearchCombo)sender).Name.Replace("txtCDDNamePId", "")));
            }
            else if (sender.GetType().ToString().Contains("NumGARLADORCtrl"))
            {

                return;
            }
            else
            {
                // The row number comes from txtQuantity1's own name, so this branch always passes
                // 1 to costcalculate.
                costcalculate(Convert.ToInt32(txtQuantity1.Name.Replace("txtQuantity", "")));

            }

        }
        #region "Drug List"
        #region "NavigationEvents"

        /// <summary>
        /// Ticks the Select cell of every list row and gives both the check and SNo cells the
        /// selected back colour.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dgvr in this.dgvList.Rows)
                {
                    dgvr.Cells["Select"].Value = true;
                    dgvr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoColor;
                    dgvr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoColor;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "btnSelectAll_Click", ex.Message, ex);
            }
        }

        private void btnUpdateDrugFromOnline_Click(object sender, EventArgs e)
        {
           
        }

        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            try
            {


                foreach (DataGridViewRow dgvr in this.dgvList.Rows)
                {
                    dgvr.Cells["Select"].Value = false;
                    dgvr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    dgvr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "btnUnselect_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// A click anywhere in a data row flips that row's check box, so the user can select rows
        /// without aiming at the check cell.
        /// </summary>
        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come in with RowIndex -1 and are ignored.
            if (e.RowIndex > -1)
            {


                // Convert.ToBoolean treats a null cell as false, so the first click on an unset
                // row ticks it.
                dgvList.Rows[e.RowIndex].Cells["select"].Value = !Convert.ToBoolean(dgvList.Rows[e.RowIndex].Cells["select"].Value);
                if (Convert.ToBoolean(dgvList.Rows[e.RowIndex].Cells["select"].Value))
                {
                    dgvList.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                    dgvList.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                    // After the clicked row's selection colours are set, the normal back colours
                    // of every row are repainted to match its check state.
                    DgvSNoChangeColor("");
                }
                else
                {
                    dgvList.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                    dgvList.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                    DgvSNoChangeColor("");
                }


            }
        }
        #endregion
        #region "Find the drug"

        /// <summary>
        /// Sets Active_Drug to '1' for each checked list row, then reloads the list so the grid
        /// shows the new status.
        /// </summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            try
            {
                // The checked RecordIDs are split on commas, e.g. "12,15," gives "12", "15" and
                // "".
                string ids = ClsGeneral.GetCheckedDetail(dgvList, "Select", "RecordID");
                string[] arrIds = ids.Split(',');
                foreach (string Id in arrIds)
                {

                    // Empty pieces are skipped; long.Parse makes every other piece a number before
                    // it goes into the SQL, and a piece that is not one throws and stops the loop.
                    if (Id == "") continue;
                    else DB.GetData("Update rx_drug set Active_Drug= '1' where recordID=" + long.Parse(Id));
                }

                // A non-empty search Tag means a search is active, so it is rerun to keep the
                // current filter; otherwise the full list is shown.
                if (txtSearch.Tag.ToString() != "")
                {
                    btnSearch_Click(sender, e);
                }
                else
                {
                    DisplayAll();
                }


            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "btnActive_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Same flow as btnActive_Click but writes Active_Drug '0'.
        /// </summary>
        private void btnInactive_Click(object sender, EventArgs e)
        {
            try
            {
                string ids = ClsGeneral.GetCheckedDetail(dgvList, "Select", "RecordID");
                string[] arrIds = ids.Split(',');
                foreach (string Id in arrIds)
                {

                    if (Id == "") continue;
                    else DB.GetData("Update rx_drug set Active_Drug= '0' where recordID=" + long.Parse(Id));
                }

                if (txtSearch.Tag.ToString() != "")
                {
                    btnSearch_Click(sender, e);
                }
                else
                {
                    DisplayAll();
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "btnActive_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// Writes one drug's Active_Drug flag and updates the Status cell of grid row Index to
        /// match, with the active or inactive selection colour. RecordID must parse as a long or
        /// the update is not run.
        /// </summary>
        private void ChangeDrugStatus(int Index, string RecordID, bool Status)
        {
            try
            {

                if (Status == false)
                {
                    DB.GetData("Update rx_drug set Active_Drug= '0' where recordID=" + long.Parse(RecordID));
                    dgvList.Rows[Index].Cells["Status"].Value = Status;
                    dgvList.Rows[Index].Cells["Status"].Style.SelectionBackColor = ClsGeneral.GridInactiveBackColor;
                }
                else if (Status == true)
                {
                    DB.GetData("Update rx_drug set Active_Drug= '1' where recordID=" + long.Parse(RecordID));
                    dgvList.Rows[Index].Cells["Status"].Value = Status;
                    dgvList.Rows[Index].Cells["Status"].Style.SelectionBackColor = ClsGeneral.GridActiveBackColor;
                }


            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug Master", "ChangeDrugStatus", ex.Message, ex);
            }
        }

        /// <summary>
        /// Repaints list rows by mode: "find" sets selection colours for checked rows, "Active"
        /// marks rows whose Status is "N" with the inactive colours, and any other value sets back
        /// colours from each row's check state.
        /// </summary>
        private void DgvSNoChangeColor(string flag)
        {
            // Ending the edit first commits a check box the user just toggled, so the loop reads
            // its new value.
            dgvList.EndEdit();
            foreach (DataGridViewRow dgvr in this.dgvList.Rows)
            {
                if (flag == "find")
                {
                    if (Convert.ToBoolean(dgvr.Cells["select"].Value))
                    {
                        dgvr.Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                        dgvr.Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                        dgvr.Cells["SNo"].Style.SelectionForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        dgvr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                        dgvr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    }

                }
                else if (flag == "Active")
                {

                    // The comparison ignores case, so "n" and "N" both mark a row inactive; other
                    // values keep their colours.
                    if (dgvr.Cells["Status"].Value.ToString().ToLower() == "N".ToLower())
                    {
                        dgvr.Cells["Status"].Style.BackColor = ClsGeneral.GridInactiveBackColor;
                        dgvr.Cells["Status"].Style.ForeColor = ClsGeneral.GridInactiveForeColor;
                    }
                }
                else
                {
                    // Default mode, used by the cell-click handler with "".
                    if (Convert.ToBoolean(dgvr.Cells["select"].Value))
                    {
                        dgvr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoColor;
                        dgvr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoColor;
                    }
                    else
                    {
                        dgvr.Cells["select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                        dgvr.Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                }
            }
            dgvList.EndEdit();
        }

        #endregion "Find the drug"
        #region "Printing Drug detail"
        /// <summary>
        /// Wrapper that reports any failure from PrintCompundReport.
        /// </summary>
        private void btnPrintCompoundInfo_Click(object sender, EventArgs e)
        {
            try
            {

                PrintCompundReport();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug Master", "btnPrintCompoundInfo_Click", ex.Message, ex);
            }
        }
        private void PrintCompundReport()
        {
        }
        #endregion "Printing Drug detail"

        /// <summary>
        /// Exports the drug list grid under the name "DrugMasterDetails", with progressBar1 passed
        /// along for progress.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // An empty grid skips the export and just tells the user nothing was found.
                if (dgvList.Rows.Count > 0)
                {
                    // The success message shows only when ExportReport returns true.
                    if (ClsGeneral.ExportReport(dgvList, "DrugMasterDetails", progressBar1))
                    {
                        DrateFen.Validation.v.MsgBox("Drug Master Details Exported Successfully..!!");
                    }
                }
                else
                {
                    DrateFen.Validation.v.MsgBox("Drug Master Details not found.");
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.DrugMaster", "btnExport_Click", ex.Message, ex);
            }
            finally
            {
                // Runs on success, failure or an empty grid.
                progressBar1.Visible = true;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region "DrugMaster Used Methods"
        /// <summary>
        /// With exactly one row in the list the serial-number box is pre-filled with "1".
        /// </summary>
        private void txtSNo_Enter(object sender, EventArgs e)
        {
            try
            {
                if (dgvList.Rows.Count == 1)
                {
                    txtSNo.Text = "1";
                }

            }
            catch
            {
            }
        }
        #endregion
        #region "Is Single and Combo Drug"

        private void cmbDrugSupply_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region "Compound Drug Calculating Methods"


        /// <summary>
        /// Sums the SubTotal column of dgvCompound into txtSubTotal. Blank and non-numeric cells
        /// are skipped, e.g. "2.50", "", "abc" and "1.25" give 3.75.
        /// </summary>
        private void CalculateSubTotal()
        {
            try
            {

                if (dgvCompound.Rows.Count > 0)
                {
                    double subtotal = 0;
                    try
                    {
                        foreach (DataGridViewRow dgvr in this.dgvCompound.Rows)
                        {
                            
                            // A null SubTotal cell throws here; the catch below keeps the sum
                            // built up to that row.
                            if (dgvr.Cells["SubTotal"].Value.ToString() != "" && ClsGeneral.IsNumeric(dgvr.Cells["SubTotal"].Value.ToString()))
                            {
                                subtotal += Convert.ToDouble(dgvr.Cells["SubTotal"].Value.ToString());
                            }
                        }
                    }
                    catch
                    {
                    }
                    // The total is written with double.ToString, so 3.75 shows as "3.75" and a
                    // whole 4 shows as "4".
                    txtSubTotal.Text = subtotal.ToString();
                }
                else
                {
                    // Only a grid with no rows shows the formatted "0.00".
                    txtSubTotal.Text = "0.00";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the ingredient picked in the first combo to the compound grid, or replaces the grid
        /// row being edited when IsCmpoundUpdate is set. The new row is filled from rx_drug and the
        /// entry fields, merged into the grid table and renumbered, then the total and layout are
        /// refreshed and the entry fields reset.
        /// </summary>
        private void btnCmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo's Tag holds the chosen drug's recordid; blank or "0" means no drug was
                // picked.
                if (txtCDDNamePId1.Tag.ToString().Trim() == "" || txtCDDNamePId1.Tag.ToString().Trim() == "0" || txtCDDNamePId1.TextBox1.Text == "")
                {
                    Validation.v.MsgBox("Invalid Drug.");
                    txtCDDNamePId1.TextBox1.Focus();
                    txtCDDNamePId1.TextBox1.SelectAll();

                    return;
                }


                // A quantity that is not a number makes Convert.ToDecimal throw, which the outer
                // catch reports; a zero or negative one is refused here.
                if (txtQuantity1.Text == "" || Convert.ToDecimal(txtQuantity1.Text) <= 0)
                {
                    Validation.v.MsgBox("Invalid compound drug Quantity");
                    grpDrugTab.SelectedIndex = 3;
                    txtQuantity1.Focus();
                    txtQuantity1.SelectAll();
                    return;
                }

                // In update mode the row whose SNo equals CmpoundUpdateID is taken out of the
                // bound table, so the edited entry added below takes its place.
                if (IsCmpoundUpdate)
                {
                    if (dgvCompound.DataSource != null)
                    {
                        DataTable dt = (DataTable)dgvCompound.DataSource;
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
                        dgvCompound.DataSource = dt;
                    }
                }
                // A grid holding 25 or more rows stops here without a message; adding goes ahead
                // while it holds 24 or fewer.
                if (dgvCompound.Rows.Count > 24) return;

                string CDDNamePId = "";
                string CDDNameId = "";
                string CDDName = "";
                string CQuantity = "";
                string CDrugForm = "";
                string CDrugStrength = "";
                string CUnitCost = "";

                // "where 1=2" returns no rows, so each call yields an empty table with just the
                // compound grid's column layout to build rows into.
                string wSQL = " select '' as 'SNo','' as DIN,'' as 'DrugID','' as 'DrugName','' as 'Pack','' as 'Qty','' as DrugDosageForm,'' as DrugStrength,'' as UnitCost,'' as SubTotal,'' as 'Active','' as 'Base' where 1=2";
                DataTable dtGrdGrid = DB.GetData(wSQL);
                DataTable dtAdd = DB.GetData(wSQL);
                if (txtCDDNamePId1.TextBox1.Text.Trim() != "" && txtCDDNamePId1.Tag.ToString() != "0")
                {
                    // CDDName receives the drug's recordid from the Tag, not its display name.
                    CDDName = txtCDDNamePId1.Tag.ToString();
                }
                else
                {
                    Validation.v.MsgBox("Invalid Drug.");
                    txtCDDNamePId1.TextBox1.Focus();
                    txtCDDNamePId1.TextBox1.SelectAll();
                    return;
                }
                CQuantity = txtQuantity1.Text.Trim();
                CUnitCost = txtCUnitCost.Text.Trim();




                // Single quotes in the id are doubled before it is quoted into the SQL.
                DataTable dtIsActive = DB.GetData("select active_drug,NDC_ProductID,DrugDosageForm,DrugStrength from rx_drug where recordid = '" + CDDName.Replace("'", "''") + "'");
                string active = "";
                string NDCID = "";
                string Form = "";
                string Strength = "";
                string PKG = "";
                string Volume = "";
                string Price = "";
                if (dtIsActive.Rows.Count > 0)
                {
                    NDCID = dtIsActive.Rows[0]["NDC_ProductID"].ToString();
                    Form = dtIsActive.Rows[0]["DrugDosageForm"].ToString();
                    Strength = dtIsActive.Rows[0]["DrugStrength"].ToString();
                    // Active_Drug "1" shows as "Y"; any other value shows as "N". With no matching
                    // drug, the DIN, form, strength and Active cells stay empty.
                    if (dtIsActive.Rows[0]["Active_Drug"].ToString() == "1")
                    {
                        active = "Y";
                    }
                    else
                    {
                        active = "N";
                    }

                }
                DataRow drCurRow = dtAdd.NewRow();
                drCurRow["DrugID"] = CDDName;
                drCurRow["DrugName"] = txtCDDNamePId1.TextBox1.Text.ToString().ToUpper();
                drCurRow["Qty"] = CQuantity;
                drCurRow["DrugDosageForm"] = Form;
                drCurRow["DrugStrength"] = Strength;
                drCurRow["Active"] = active;
                drCurRow["Pack"] = txtCPack.Text;
                drCurRow["DIN"] = NDCID;
                drCurRow["UnitCost"] = txtCUnitCost.Text;
                drCurRow["SubTotal"] = txtCSubTotal.Text;
                // Base stores the base combo's selected index as text, e.g. "0" for the first item
                // and "-1" when none is chosen.
                drCurRow["Base"] = cmbCBase.SelectedIndex.ToString();
                dtAdd.Rows.Add(drCurRow);

                if (dgvCompound.DataSource != null)
                {
                    dtGrdGrid = (DataTable)dgvCompound.DataSource;
                }
                // When the grid is already bound, dtGrdGrid is that bound table, so the merge adds
                // the new row to the data the grid shows.
                dtGrdGrid.Merge(dtAdd);
                if (dtGrdGrid.Rows.Count > 0)
                {
                    // SNo is renumbered 1..n after every add, e.g. removing row 2 of 3 and adding
                    // its edit gives 1, 2, 3.
                    int irow = 1;
                    foreach (DataRow drSNo in dtGrdGrid.Rows)
                    {
                        drSNo["SNo"] = irow;
                        irow++;
                    }
                    dgvCompound.DataSource = dtGrdGrid;
                    // The subtotal and layout refresh only when the table has rows.
                    CalculateSubTotal();
                    DGvCompoundSetting();
                }

                txtCDDNamePId1.TextBox1.Focus();
                txtCDDNamePId1.TextBox1.SelectAll();
                // Leaves edit mode so the next press adds a new row.
                btnCmdAdd.Text = "Add";
                IsCmpoundUpdate = false;
                CmpdField();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.DrugMaster", "btnCmdAdd_Click", ex.Message, ex);
            }
        }

        /// <summary>
        /// Lays out the compound grid: shared grid settings, a 6.75 pt font, hidden DrugID and Base
        /// columns and fixed widths. Every named column must exist, or the lookup throws and the
        /// error is reported.
        /// </summary>
        private void DGvCompoundSetting()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvCompound, false, "Qty,Cost", "SNo");
                dgvCompound.DefaultCellStyle.Font = new Font(dgvCompound.DefaultCellStyle.Font.FontFamily, 6.75f, FontStyle.Regular);
                dgvCompound.Columns["DrugID"].Visible = false;
                dgvCompound.Columns["SNo"].Width = 30;
               
                dgvCompound.Columns["DrugName"].Width = 140;
                dgvCompound.Columns["DIN"].Width = 70;
                dgvCompound.Columns["DrugDosageForm"].Width = 90;
                dgvCompound.Columns["DrugStrength"].Width = 70;
                dgvCompound.Columns["Qty"].Width = 50;
                dgvCompound.Columns["UnitCost"].Width = 50;
                dgvCompound.Columns["SubTotal"].Width = 50;
                dgvCompound.Columns["Active"].Width = 40;
                dgvCompound.Columns["Base"].Visible = false;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "DGvCompoundSetting", ex.Message, ex);
            }
        }

        /// <summary>
        /// Applies the same layout as DGvCompoundSetting to the compound grid.
        /// </summary>
        private void DisplayCompoundSetting()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvCompound, false, "Qty,Cost", "SNo");
                dgvCompound.DefaultCellStyle.Font = new Font(dgvCompound.DefaultCellStyle.Font.FontFamily, 6.75f, FontStyle.Regular);
                dgvCompound.Columns["DrugID"].Visible = false;
                try
                {
                    dgvCompound.Columns["SNo"].Width = 30;
                }
                catch
                {
                    dgvCompound.Columns["SNo"].Width = 30;
                }
               
                dgvCompound.Columns["DrugName"].Width = 140;
                dgvCompound.Columns["DIN"].Width = 70;
                dgvCompound.Columns["DrugDosageForm"].Width = 90;
                dgvCompound.Columns["DrugStrength"].Width = 70;
                dgvCompound.Columns["Qty"].Width = 50;
                dgvCompound.Columns["UnitCost"].Width = 50;
                dgvCompound.Columns["SubTotal"].Width = 50;
                dgvCompound.Columns["Active"].Width = 40;
                dgvCompound.Columns["Base"].Visible = false;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "DGvCompoundSetting", ex.Message, ex);
            }
        }
        #endregion
    }
}
