/*
 * Shows a reorder inventory report, and only to users whose rights for code "29" are FullAccess or
 * ReadOnly. report fetches two tables for the chosen date range and an optional comma-separated
 * list of item record IDs. The first table goes to the Sale Data grid and the second, with an
 * added OrderQty column, to the ROL Data grid. Typing in the item box lists matching active items
 * in a floating grid, and Select All appends their record IDs to DrugIdNDC, which report and the
 * hover list both read. Printing hides the columns the user did not pick and notes them in
 * AllVisibleColumns, so EndPrint can show them again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DrateFen.BLL;
using static DrateFen.Validation;

namespace DrateFen
{
    public partial class RecorderInventoryReport : Form
    {
        Drug objDrug = new Drug();
        Master objMaster = new Master();
        NumericTextBox objValidateTextBox = new NumericTextBox();
        /// <summary>
        /// Holds Tables[0] of the last report result, the Sale Data rows bound to dgvList; report
        /// replaces it on each successful fetch.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        string strGenDrug = string.Empty;
        string strDName = "";
        string strClass = "";
        string strVendor = "";
        string strLastFillDate = "";
        /// <summary>
        /// Access level returned by ClsGeneral.GetUserRights; the rights check accepts only
        /// "FullAccess" or "ReadOnly", and Load disables printing when it is "ReadOnly".
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Tables[1] of the last report result, bound to dgvROL after report adds and fills its
        /// OrderQty column.
        /// </summary>
        DataTable dtROL = new DataTable();
        /// <summary>
        /// Comma-terminated names of the columns PrintReport hid, for example "Class,UPC,";
        /// printDocument1_EndPrint reads it to make those columns visible again.
        /// </summary>
        private string AllVisibleColumns = "";
        private Control[] Allctrls;

        /// <summary>
        /// Comma-separated record IDs of items chosen in the search grid, for example "12,40";
        /// empty means no item filter. report passes it to ReOrderInventoryReport, and GetNDCList
        /// places it inside an SQL IN list.
        /// </summary>
        string DrugIdNDC = "";
        public RecorderInventoryReport()
		{
            try
            {
                // Tag keeps the boolean result of the rights check; on false the form is closed
                // before InitializeComponent runs, so no controls are built.
                this.Tag = CheckUserRights();
                if (!((Boolean)this.Tag))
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
                v.MsgBox(ex.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", "RecorderInventoryReport", ex.Message, ex);
            }

		}
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckUserRights())
                {
                    Close();
                    return;
                }
                Close();
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
            }
        }
      
        #region CheckUserRights
        /// <summary>
        /// Asks ClsGeneral for the rights of code "29" and stores them in Flag. Returns true only
        /// for FullAccess or ReadOnly; any other value shows a message, and an exception is shown,
        /// logged and treated as no access.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                Flag = ClsGeneral.GetUserRights("29");
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
                return false;
            }
        }
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {

        }
        #endregion CheckUserRights

        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Form load
        /// </summary>
        private void RecorderInventoryReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Starts with the floating search grid hidden, raised above the tabs and placed
                // for the Sale Data tab.
                showSearchControl(false);
                DGVSearch.BringToFront();
                tabSaleData.SelectedTab = tabSale;
                DGVSearch.Location = new System.Drawing.Point(16, 140);

                Cursor.Current = Cursors.WaitCursor;
                // Both pickers start on the application's current date, so the first report covers
                // a single day.
                DtpFromDate.Value = GlobalData.GlobalVariables.CurrentDate;
                DtpToDate.Value = GlobalData.GlobalVariables.CurrentDate;

                DefaultSettings();

                // false suppresses the "No Record found." message, so an empty first load stays
                // silent.
                report(false);

                btnPrintReport.Focus();
                btnPrintReport.Select();


            }
            catch (Exception err)
            {



                MessageBox.Show(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
            finally
            {
                // Runs in finally so the read-only restriction on printing is applied even when
                // loading failed.
                if (Flag == "ReadOnly")
                {
                    btnPrintReport.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { btnPrintReport }, false);
                }
                else
                    btnPrintReport.Enabled = true;
                Cursor.Current = Cursors.Arrow;
            }
        }

        #region METHODS
        /// <summary>
        /// Function for All Grids Read Only Property
        /// </summary>
        private void onlyread()
        {
            try
            {
                // Starts at 1 so column 0, the row checkbox, stays editable while every other
                // column of dgvList becomes read-only.
                for (int i = 1; i < dgvList.Columns.Count; i++)
                {
                    dgvList.Columns[i].ReadOnly = true;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }
        #endregion METHODS

        /// <summary>
        /// Function for Form Default Settings load
        /// </summary>
        private void DefaultSettings()
        {
            try
            {
            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }
        /// <summary>
        /// Function For Gride Width
        /// </summary>
        private void gridwidth()
        {
            try
            {
                // Column names below must match what ReOrderInventoryReport returns in its first
                // table; a missing name throws, and the catch shows and logs the message, leaving
                // the later widths unset.
                ClsGeneral.DgvSetting(dgvList, false, "Price,QOH,QtyUsed,AWP,Pkg Size", "SNo");
                // The grid as a whole is left editable so onlyread can lock columns one by one and
                // keep the first column open.
                dgvList.ReadOnly = false;

                dgvList.Columns["SNo"].Width = 30;
                dgvList.Columns["SNo"].HeaderText = "";
                dgvList.Columns["Item Name"].Width = 200;
                dgvList.Columns["Class"].Width = 50;
                dgvList.Columns["Pkg Size"].Width = 50;
                dgvList.Columns["UPC"].Width = 70;
                dgvList.Columns["QOH"].Width = 45;
                dgvList.Columns["QtyUsed"].Width = 45;
                dgvList.Columns["Price"].Width = 40;
            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }
        /// <summary>
        /// Function For Gride Width
        /// </summary>
        private void gridwidthROL()
        {
            try
            {
                // Called only from the tab change handler, since report binds dgvROL without
                // sizing it; OrderQty is the column report adds to the table.
                ClsGeneral.DgvSetting(dgvROL, false, "QOH,Pkg Size", "SNo");
                dgvROL.Columns["SNo"].Width = 30;
                dgvROL.Columns["SNo"].HeaderText = "";
                dgvROL.Columns["Item Name"].Width = 200;
                dgvROL.Columns["Class"].Width = 50;
                dgvROL.Columns["Pkg Size"].Width = 50;
                dgvROL.Columns["UPC"].Width = 70;
                dgvROL.Columns["QOH"].Width = 45;
                dgvROL.Columns["MinQty"].Width = 45;
                dgvROL.Columns["MaxQty"].Width = 45;
                dgvROL.Columns["Price"].Width = 40;
                dgvROL.Columns["OrderQty"].Width = 60;
            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", "gridwidth", err.Message, err);
            }
        }

        private void btnGenReport_Click(object sender, EventArgs e)
        {
            try
            {

                report(true);
            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Function to ChaeckBox unSelect All
        /// </summary>
        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dgvList.Rows)
                {
                    // chaeckbox
                    row.Cells[0].Value = false;
                }
            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }


        private void RecorderInventoryReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }



        /// <summary>
        /// Runs the report for the picker dates and DrugIdNDC and binds both grids; ShowMsg
        /// controls only whether an empty result is announced.
        /// </summary>
        private void report(bool ShowMsg)
        {
            try
            {
                DataSet ds = new DataSet();

                // Rejects a reversed range before any query; equal dates are allowed and give a
                // one-day report.
                if (DtpFromDate.Value > DtpToDate.Value)
                {
                    v.MsgBox("From Date should be less than To date.");
                    return;
                }

                // Dates go to the data layer as MM/dd/yyyy strings; the third argument is the
                // record ID list, empty for all items.
                if (DrugIdNDC == "")
                {
                    ds = objDrug.ReOrderInventoryReport(DtpFromDate.Value.ToString("MM/dd/yyyy"), DtpToDate.Value.ToString("MM/dd/yyyy"), "");
                }
                else
                {
                    ds = objDrug.ReOrderInventoryReport(DtpFromDate.Value.ToString("MM/dd/yyyy"), DtpToDate.Value.ToString("MM/dd/yyyy"), DrugIdNDC);
                }

                // With a null DataSet only dgvList is cleared, and dgvROL keeps whatever rows it
                // had.
                if (ds != null)
                {

                    // Table 0 feeds the Sale Data tab and table 1 the ROL Data tab; a DataSet with
                    // fewer than two tables throws here and is reported by the catch.
                    dt = ds.Tables[0];
                    dtROL = ds.Tables[1];
                    if (dt.Rows.Count > 0)
                    {                        
                        dgvList.Visible = true;
                        dgvList.DataSource = dt;
                        btnPrintReport.Focus();
                        btnPrintReport.Select();                        
                        // Widths and read-only settings come after binding, because the columns
                        // exist only once DataSource is set.
                        gridwidth();
                        onlyread();

                        
                    }
                    else
                    {
                        dgvList.DataSource = null;
                        // Only the Generate Report button passes true, so the empty-result message
                        // never appears on form load.
                        if (ShowMsg)
                            v.MsgBox("No Record found.");
                    }
                    if (dtROL.Rows.Count > 0)
                    {
                       
                       
                        // OrderQty starts as the text of each row's MaxQty, so a MaxQty of 24
                        // gives an OrderQty of "24".
                        dtROL.Columns.Add("OrderQty", typeof(string));
                        foreach (DataRow row in dtROL.Rows)
                        {
                            row["OrderQty"] = row["MaxQty"].ToString();
                        }


                        dgvROL.Visible = true;
                        dgvROL.DataSource = dtROL;
                        btnPrintReport.Focus();
                        btnPrintReport.Select();
                        onlyread();

                    }
                    else
                    {
                        dgvROL.DataSource = null;
                       
                    }
                }
                else
                {
                    dgvList.DataSource = null;
                    if (ShowMsg)
                        v.MsgBox("No Record found.");
                }


            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception err)
            {

                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }

        #region Print Report Grid
        /// <summary>
        /// Hides the grid's visible columns that the user did not choose and opens a print preview
        /// of what remains; EndPrint shows them again afterwards.
        /// </summary>
        private void PrintReport(string visiblecolumns, DataGridView dgvPrint)
        {

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Reset on each print so EndPrint restores only the columns hidden by this run.
                AllVisibleColumns = "";
                foreach (DataGridViewColumn col in dgvPrint.Columns)
                {
                    if (dgvPrint.Columns[col.Name].Visible)
                    {
                        // visiblecolumns is the popup's selection as one string, and the test is a
                        // substring match, so a column counts as chosen when its name appears
                        // anywhere in that string.
                        if (!visiblecolumns.Contains(col.Name))
                        {
                            dgvPrint.Columns[col.Name].Visible = false;
                            AllVisibleColumns = AllVisibleColumns + col.Name + ",";
                        }
                    }
                }

                // DgvPrinting receives the grid after hiding, so only the chosen columns are laid
                // out; the preview then drives printDocument1_PrintPage.
                ClsGeneral.DgvPrinting(dgvPrint, printDocument1, "Reorder Report Summary", "", "");
                PrintPreviewDialog printPreview = new PrintPreviewDialog();
                printPreview.Document = printDocument1;
                printPreview.Width = 850;
                printPreview.Height = 600;
                printPreview.PrintPreviewControl.Zoom = 1;
                ClsGeneral.BackGroundPopup(printPreview);
            }
            catch (Exception err)
            {

                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }
        }
        #endregion Print Report Grid

        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Either grid having rows is enough to open the column picker, even if the grid of
                // the selected tab is empty.
                if (dgvList.Rows.Count > 0 || dgvROL.Rows.Count>0)
                {
                    PrintSelectPopup obj = new PrintSelectPopup();

                    

                    // The tab name decides which grid is offered in the picker and the same test
                    // below decides which grid is printed, so the two choices match.
                    if (tabSaleData.SelectedTab.Name.ToLower() == "tabROL".ToLower())
                    {
                        obj.originalGRDView = dgvROL;
                    }
                    else
                    {
                        obj.originalGRDView = dgvList;
                    }
                    ClsGeneral.MDIFormSetting(obj);
                    obj.maxcolallowed = 8;
                    obj.txtSNo.Focus();
                    ClsGeneral.BackGroundPopup(obj);
                    // An empty selection, read after BackGroundPopup returns, ends the click
                    // without printing.
                    if (obj.selectedcolumns == "")
                        return;
                    try
                    {

                        if (tabSaleData.SelectedTab.Name.ToLower() == "tabROL".ToLower())
                        {
                            PrintReport(obj.selectedcolumns, dgvROL);
                        }
                        else
                        {
                            PrintReport(obj.selectedcolumns, dgvList);
                        }

                    }
                    catch (Exception ex)
                    {
                        v.MsgBox(ex.Message);
                        Errorlog.WriteError("RegularInvMgmt", "btnPrint1_Click", ex.Message, ex);
                    }
                }
                else
                {
                    v.MsgBox("Record Not Display..!!");
                }
            }
            catch (Exception err)
            {
                v.MsgBox(err.Message);
                Errorlog.WriteError("DrateFen.RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
            }

        }
     

        #region PrintDocument
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                try
                {
                    // Draws one page from ClsGeneral.MyDataGridViewPrinter; a true result sets
                    // HasMorePages so the print system calls this handler again for the next page.
                    bool more = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);

                    if (more == true)
                        e.HasMorePages = true;
                }
                catch (Exception err)
                {
                    v.MsgBox(err.Message);
                    Errorlog.WriteError("RecorderInventoryReport", System.Reflection.MethodInfo.GetCurrentMethod().Name, err.Message, err);
                }
            }
            finally
            {
            }
        }
        #endregion PrintDocument

        private void dgvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Keyboard focus reuses the hover styling, so tabbing to a button looks like pointing at
        /// it; Leave undoes it the same way.
        /// </summary>
        private void btnCancel_Enter(object sender, EventArgs e)
        {
            btnCancel_MouseEnter(sender, e);
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            btnPrintReport_MouseLeave(sender, e);
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            // sender is cast to Button, so these handlers suit only the buttons they are wired to.
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnPrintReport_MouseLeave(object sender, EventArgs e)
        {
            // Reapplies the button's own Enabled state, which restores normal styling after a
            // hover and keeps a disabled Print Summary looking disabled.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            // Picks the grid by the current tab, matching the choice made in btnPrintReport_Click
            // as long as the tab has not changed since printing began.
            DataGridView dgvPrinted = tabSaleData.SelectedTab != null && tabSaleData.SelectedTab.Name.ToLower() == "tabROL".ToLower() ? dgvROL : dgvList;
            foreach (DataGridViewColumn col in dgvPrinted.Columns)
            {
                if (!dgvPrinted.Columns[col.Name].Visible)
                {
                    // Only columns PrintReport hid are shown again; columns hidden for other
                    // reasons stay hidden.
                    if (AllVisibleColumns.Contains(col.Name))
                    {
                        dgvPrinted.Columns[col.Name].Visible = true;
                    }
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {

            try
            {
                 Cursor.Current = Cursors.WaitCursor;
            // Exports the grid of the selected tab; ExportReport's result decides whether the
            // success message appears, and progressBar1 is handed to it for progress.
            if (tabSaleData.SelectedTab.Name.ToLower() == "tabROL".ToLower())
            {
                if (dgvROL.Rows.Count > 0)
                {
                    if (ClsGeneral.ExportReport(dgvROL, "ReorderInventoryManagment", progressBar1))
                    {
                        v.MsgBox("Report Exported Successfully..!!");
                    }
                }
                else
                {
                    v.MsgBox("No Record Found..!!");
                }
            }
            else
            {
                

               
                    if (dgvList.Rows.Count > 0)
                    {
                        if (ClsGeneral.ExportReport(dgvList, "ReorderInventoryManagment", progressBar1))
                        {
                            v.MsgBox("Report Exported Successfully..!!");
                        }
                    }
                    else
                    {
                        v.MsgBox("No Record Found..!!");
                    }

              
            }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Reorder Inventory Managment", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                // Shows the full exception text, not only its message, after logging it.
                v.MsgBox(ex.ToString());
            }
            finally
            {
                // Restores the arrow cursor whether the export succeeded, found no rows or threw.
                Cursor.Current = Cursors.Arrow;
            }
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            // Hides the search grid first so it does not cover the refreshed results.
            showSearchControl(false);
            report(true);
        }

        private void DtpFromDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus from From Date to To Date and then to Generate Report, so the
            // report can be run from the keyboard.
            if (e.KeyChar == '\r')
            {
                DtpToDate.Focus();
            }
        }

        private void DtpToDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnGetData.Focus();
            }
        }

        private void txtDrug_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text hides the grid, but the query below still runs: strSearch is then
                // empty, both LIKE patterns become '%%', and every active item is listed.
                if (txtDrug.Text == "")
                {
                    showSearchControl(false);
                }
                    if (DGVSearch.DataSource != null)
                        DGVSearch.DataSource = null;
                    // Single quotes are doubled because the text is placed inside the quoted LIKE
                    // patterns of the SQL string.
                    string strSearch = txtDrug.Text.Trim().Replace("'", "''");
                    // Searches active items by name or UPC; each keystroke reruns the query and
                    // rebinds the grid.
                    DataTable res = DB.GetData("select recordid,isnull(ItemName,'') as 'ItemName',isnull(UPC,'') as 'UPC',isnull(Manufacturer,'') as 'Manufacturer',isnull(Price,0) as 'Price', isnull(Tax,0) AS 'Tax',isnull(Qty_In_Hand,0) AS 'QOH' from pos_oneclickitem where Is_Active = '1' and (ItemName like '%" + strSearch + "%' or UPC like '%" + strSearch + "%')");
                    if (res.Rows.Count > 0)
                    {
                        showSearchControl(true);
                        DGVSearch.DataSource = res;
                        // The query returns no Select column; the lines below rely on DgvSetting,
                        // called with true, having added it.
                        ClsGeneral.DgvSetting(DGVSearch, true, "", "");
                        DGVSearch.Columns["Recordid"].Visible = false;
                        DGVSearch.Columns["Select"].HeaderText = "";
                        DGVSearch.Columns["Select"].Width = 30;
                        DGVSearch.Columns["ItemName"].Width = 250;
                        DGVSearch.Columns["UPC"].Width = 70;
                        DGVSearch.Columns["Price"].Width = 80;
                        DGVSearch.Columns["Tax"].Width = 80;
                        DGVSearch.Columns["QOH"].Width = 80;
                        DGVSearch.Columns["Manufacturer"].Width = 150;
                    }
                    else
                        showSearchControl(false);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ReorderInventoryReports", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        private void showSearchControl(bool isShow)
        {
            DGVSearch.Visible = isShow;
        }

        private void txtDrug_MouseHover(object sender, EventArgs e)
        {
            // Rebuilds the list from DrugIdNDC on each hover; with no chosen IDs the list keeps
            // its last data source, and it stays hidden when it has no items.
            GetNDCList();
            if (lstDrug.Items.Count > 0)
            {
                lstDrug.Visible = true;
                lstDrug.BringToFront();
                lstDrug.AutoSize = true;
            }
        }

        /// <summary>
        /// Fills lstDrug with the names of the items whose record IDs are in DrugIdNDC, showing
        /// names and keeping record IDs as values.
        /// </summary>
        private void GetNDCList()
        {
            try
            {
                if (DrugIdNDC != "")
                {
                    // DISTINCT collapses repeated IDs, so an ID appended twice to DrugIdNDC still
                    // lists its item once.
                    DataTable res = DB.GetData("select distinct recordid as 'Recordid',isnull(ItemName,'') as 'drug_name' from pos_oneclickitem where recordid in (" + DrugIdNDC + ")");
                    lstDrug.DataSource = res;
                    lstDrug.DisplayMember = "drug_name";
                    lstDrug.ValueMember = "Recordid";
                    lstDrug.BringToFront();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("DrugDispenseReport", "GetListValue", ex.Message, ex);
                v.MsgBox(ex.Message);
            }

        }

        private void btnSelectAll_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Every row of the current search result is checked, so all their RecordID values
                // are collected below.
                foreach (DataGridViewRow row in DGVSearch.Rows)
                {
                    row.Cells["Select"].Value = true;
                }
                // New IDs are joined with a comma to earlier choices, so selections from several
                // searches add up; running Select All twice on the same results appends the same
                // IDs again.
                if (DrugIdNDC != "")
                    DrugIdNDC = DrugIdNDC + "," + ClsGeneral.GetCheckedDetail(DGVSearch, "Select", "RecordID");
                else
                    DrugIdNDC = ClsGeneral.GetCheckedDetail(DGVSearch, "Select", "RecordID");

                // Checked rows turn SkyBlue so the selection is visible in the search grid.
                ChangeRowColor();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("DrugDispenseReport", "btnSelectAll_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        private void btnUnselectAll_Click_1(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in DGVSearch.Rows)
                {
                    row.Cells["Select"].Value = false;
                }
                // Clears every chosen ID, including those picked in earlier searches, not only the
                // rows now shown.
                DrugIdNDC = "";
                ChangeRowColor();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("DrugDispenseReport", "btnUnselectAll_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        private void ChangeRowColor()
        {

            foreach (DataGridViewRow Row in DGVSearch.Rows)
            {
                // Convert.ToBoolean returns false for a null cell, so rows never checked get the
                // empty-row color.
                if (Convert.ToBoolean(Row.Cells["select"].Value))
                {
                    Row.DefaultCellStyle.BackColor = Color.SkyBlue;
                }
                else
                {
                    Row.DefaultCellStyle.BackColor = ClsGeneral.GridSNoEmptyColor;
                }
            }
        }

        private void txtDrug_MouseLeave(object sender, EventArgs e)
        {
            lstDrug.Visible = false;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Drops the item filter so the next report covers all items; checkboxes in the search
            // grid are left as they are.
            DrugIdNDC = "";
            lstDrug.DataSource = null;
        }

        private void tabSaleData_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both branches place the search grid at the same spot and raise it above the tab
                // pages.
                if (tabSaleData.SelectedTab.Name.ToLower() == "tabROL".ToLower())
                {

                    DGVSearch.BringToFront();
                    tabSaleData.SelectedTab = tabROL;
                    DGVSearch.Location = new System.Drawing.Point(16, 145);
                }
                else
                {
                    DGVSearch.BringToFront();
                    tabSaleData.SelectedTab = tabSale;
                    DGVSearch.Location = new System.Drawing.Point(16, 145);
                }

                if (tabSaleData.SelectedTab == null) return;
              


                if (tabSaleData.SelectedTab.Name.ToLower() == "tabROL".ToLower())
                {

                    // ROL column widths are applied here, when its tab is shown, because report
                    // binds dgvROL without sizing its columns.
                    if (dgvROL.Rows.Count > 0 && dgvROL != null)
                    {
                        gridwidthROL();
                    }
                }

            }
            catch (Exception err)
            {
                // Errors here are only logged; no message is shown.
                Errorlog.WriteError("MonthlyRxAnalysis", "tabDailyRxAnlysis_SelectedIndexChanged", err.Message, err);
            }

        }
    }
}
