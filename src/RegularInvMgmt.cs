/*
 * Shows the stock movements of OTC items in two views that take turns on the same form. The filter
 * view (grpfilter) fills dgvAllList with items, either one picked in the item search combo
 * (Display) or all items matching a QOH filter (Display All). Clicking an item, or typing its SNo
 * in Find, loads that item's movement ledger into dgvList and switches to the record view
 * (grpRecord). In the record view, Generate Report reloads the ledger for a date range and vendor,
 * and qtyremaining then works out a running balance for every row. drugSelectedRowIndex links the
 * ledger back to its row in dgvAllList for the Audit forms, and both Crystal print paths share the
 * remembered printer in PrinterName.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;

namespace DrateFen
{
    public partial class RegularInvMgmt : Form
    {
        #region Fields
        /// <summary>
        /// Container behind the tooltip; the Dispose override in the designer part disposes it.
        /// </summary>
        IContainer components = null;
        /// <summary>
        /// Source of the item lists for Display (OTCDrugNameList) and Display All (OTCDrugList).
        /// </summary>
        DrateFen.BLL.Drug objDrug = new DrateFen.BLL.Drug();
        /// <summary>
        /// Table bound to dgvAllList by Display All; it is cleared when the query comes back empty.
        /// </summary>
        DataTable dtRegular = new DataTable();
        /// <summary>
        /// Rights string set by CheckUserRights; Load disables Generate Report and summary Print
        /// when it is "ReadOnly".
        /// </summary>
        public string Flag = "";
        DataGridViewButtonColumn btnAuditedit = new DataGridViewButtonColumn();
        /// <summary>
        /// Scratch result of Controls.Find, shared by the Enter and Leave highlight handlers.
        /// </summary>
        Control[] Allctrls;
        /// <summary>
        /// Printer picked in the print dialog. Both Crystal print methods show the dialog only
        /// while this is empty, so one choice serves every later print until a print fails and
        /// clears it.
        /// </summary>
        String PrinterName = "";
        /// <summary>
        /// Ledger table built by getFilterData: the date-range rows plus the merged opening-balance
        /// row, bound to dgvList.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Crystal report document, rebuilt by each print call.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;
        public string openMode = "";
        Reportview objReportview;
        public string DrugId = "";
        public string DrugName = "";
        /// <summary>
        /// Index into dgvAllList.Rows of the item whose ledger is shown; OpenAudit and EditAudit
        /// read RecordId, Item Name and QOH from that row. As an int field it starts at 0, and
        /// getFilterData sets it to -1 when the list does not hold the item.
        /// </summary>
        public int drugSelectedRowIndex;
        /// <summary>
        /// Audit form opened by the last audit or edit-audit action.
        /// </summary>
        Audit objAudit;
        /// <summary>
        /// Row index of the last click in dgvList; it is -1 after a header click.
        /// </summary>
        int editRowIndex = -1;
        #endregion 
        #region Constructor
         
        /// <summary>
        /// Checks rights before building any controls. Tag holds the boxed result of the check, so
        /// after construction it tells whether access was granted. Errors are shown and logged
        /// rather than thrown.
        /// </summary>
        public RegularInvMgmt()
        {
            try
            {
                Tag = CheckUserRights();
                if (!(bool)Tag)
                {
                    // Returning here skips InitializeComponent, so every designer control field
                    // stays unset on a form that was refused.
                    this.Close();
                    return;
                }
                InitializeComponent();
            }
            catch (Exception ec)
            {

                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "RegularInvMgmt", ec.Message, ec);
            }
        }
        #endregion

        /// <summary>
        /// Reports only on an item whose record id sits in txtDrugName.Tag. getdrugrecord sets that
        /// Tag when a ledger is loaded. With text present but an empty Tag the click does nothing.
        /// </summary>
        private void btnGenReport_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (txtDrugName.TextBox1.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Please Enter Item Name");
                    txtDrugName.TextBox1.Focus();
                    return;
                }
                if (txtDrugName.Tag.ToString().Trim() != "")
                {                    
                    getFilterData(txtDrugName.Tag.ToString());
                    return;
                }

            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "btnGenReport_Click_1", ec.Message, ec);
            }

        }

        /// <summary>
        /// Reads the rights for code "170" through ClsGeneral. Only "FullAccess" and "ReadOnly"
        /// grant entry, and the value stays in Flag for Load. Any exception counts as a refusal.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                this.Flag = ClsGeneral.GetUserRights("170");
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
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "CheckUserRights", ec.Message, ec);
                return false;
            }
        }

        /// <summary>
        /// Highlights the control taking focus. It looks the control up by name through all nested
        /// children and takes the first match, so it relies on unique control names. The Leave
        /// handler below restores the colour in the same way.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {

            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);


        }

        /// <summary>
        /// Sets up the filter view. The QOH filter starts at index 0 ("All"), the detail fields
        /// become read-only, both grids are hidden, the dates default to one month back up to the
        /// current date, and Find stays hidden until a list is shown.
        /// </summary>
        private void RegularInvMgmt_Load(object sender, EventArgs e)
        {
            try
            {
                cmbQty.SelectedIndex = 0;
                // The designer hooks only Enter and Leave on the search combos, so Enter-key moves
                // on their inner TextBox1 are attached here.
                txtDrug.TextBox1.KeyPress +=new KeyPressEventHandler(txtDrug_KeyPress);
                txtDrugName.TextBox1.KeyPress += new KeyPressEventHandler(txtDrugName_KeyPress);
                // Both search combos are switched to the "oneclickitem" type here, after the
                // designer first gave txtDrug "drug".
                txtDrugName.CtrlType = "oneclickitem";
                txtDrug.CtrlType = "oneclickitem";
                txtNDCNo.ReadOnly = true;
                txtManufacture.ReadOnly = true;
                txtDrugName.TextBox1.Width = txtDrugName.Width;
                txtDrug.TextBox1.Width = txtDrug.Width;
                txtDrug.TextBox1.Focus();
                grpfilter.Visible = true;
                grpRecord.Visible = false;
                dgvAllList.Visible = false;
                dgvList.Visible = false;
                // txtDrug.TextBox1 now has two KeyPress handlers that run in the order they were
                // added: txtDrug_KeyPress moves focus to cmbQty, then this one moves it on to
                // Display unless the search grid is open.
                txtDrug.TextBox1.KeyPress += new KeyPressEventHandler(TextBox1_KeyPress);
                dtpTo.Value = GlobalData.GlobalVariables.CurrentDate;
                dtpFrom.Value = GlobalData.GlobalVariables.CurrentDate.AddMonths(-1);
                txtSNo.Visible = false;
                label2.Visible = false;                
                FillVendor();
            }
            catch (Exception ec)
            {

                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "RegularInvMgmt_Load", ec.Message, ec);
            }
            finally
            {
                // The rights rule runs in finally, so it holds even if loading failed part way.
                // ClsGeneral.EnabledButton also restyles the two buttons to match their Enabled
                // state.
                if (this.Flag == "ReadOnly")
                {
                    btnGenReport.Enabled = false;
                    btnPrint.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { btnGenReport, btnPrint }, false);
                }
                else
                {
                    btnGenReport.Enabled = true;
                    btnPrint.Enabled = true;
                    ClsGeneral.EnabledButton(new Button[] { btnGenReport, btnPrint }, true);
                }
            } 
        }
        /// <summary>
        /// Loads vendors whose status is not 2 and puts a placeholder row at index 0, with "0" in
        /// the first column and "Select" in the third. That placeholder's value is what
        /// getFilterData passes on as the vendor when none is chosen. When the query returns no
        /// rows, the combo stays unbound.
        /// </summary>
        private void FillVendor()
        {
            try
            {
                DataTable DT = DB.GetData("select * from rx_vendor where status != 2");
                if (DT.Rows.Count > 0)
                {
                    DataRow row = DT.NewRow();
                    DT.Rows.InsertAt(row, 0);
                    DT.Rows[0][0] = "0";

                    DT.Rows[0][2] = "Select";                                   
                    cmbVendor.DataSource = DT;
                    cmbVendor.DisplayMember = "VendorName";
                    cmbVendor.ValueMember = "Recordid";
                }
            }
            catch (Exception EC)
            {
                Validation.v.MsgBox(EC.Message);

            }
        }
        /// <summary>
        /// On Enter, focus jumps to Display. While the search grid is open, Enter is left to that
        /// grid for picking a match.
        /// </summary>
        private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (DGVsearchDrug.Visible == true)
                {
                    return;
                }
                btnSearch.Focus();
            }
        }

        private void DefaultSettings()
        {
        }


        /// <summary>
        /// Loads the whole ledger of one item through GetAllRecordOTC, with no date or vendor
        /// filter, and switches to the record view. The table is bound before SetRegularColumnWidth
        /// and qtyremaining run, because both work on the grid rows. getdrugrecord fills the detail
        /// fields and sets the Tag that Generate Report needs later. An empty result leaves the
        /// current view as it is.
        /// </summary>
        public void getAllData(string selectedvalue)
        {
            try
            {
                DataTable DTRecord = new DataTable();

                DataSet ds = new DataSet();
                txtSerialNo1.Focus();
                txtSerialNo1.SelectAll();
                InventoryUpdate objinventory = new InventoryUpdate();

                ds = objinventory.GetAllRecordOTC(selectedvalue);
                DTRecord = ds.Tables[0];
                if (DTRecord.Rows.Count > 0)
                {
                    grpRecord.Visible = true;
                    dgvAllList.Visible = false;
                    grpfilter.Visible = false;
                    dgvList.Visible = true;
                    dgvList.DataSource = DTRecord;
                   
                    SetRegularColumnWidth();

                    getdrugrecord(selectedvalue);
                    qtyremaining();
                }
                else
                {
                    Validation.v.MsgBox("Record not found..!!");
                    return;
                }


            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "getAllData", ec.Message, ec);
            }
        }

        /// <summary>
        /// Builds the dated ledger for one item: movements between the From and To dates for the
        /// chosen vendor, plus one opening-balance row that sums everything before From.
        /// qtyremaining then turns these into running balances.
        /// </summary>
        public void getFilterData(string selectedvalue)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dt = new DataTable();
                DataSet ds = new DataSet();
                DataSet ds2 = new DataSet();
                string fdate, tdate;

                // fdate holds the To date and tdate the From date. The calls below pass them in
                // that crossed order, so GetIDForOTC receives From and then To.
                fdate = dtpTo.Value.ToString("MM/dd/yyyy");
                tdate = dtpFrom.Value.ToString("MM/dd/yyyy");

                // From may equal To, but not come after it.
                if (Convert.ToDateTime(dtpFrom.Value) > Convert.ToDateTime(dtpTo.Value))
                {
                    Validation.v.MsgBox("Invaild from date");
                    dtpFrom.Focus();
                    dtpFrom.Select();
                    return;
                }
                // Left-pads the id with zeros to 11 characters, so "1234" becomes "00000001234".
                selectedvalue = ClsGeneral.AddStringToLeft(selectedvalue,11,"0");
                DrateFen.BLL.InventoryUpdate objinventory = new DrateFen.BLL.InventoryUpdate();

                // The opening balance covers everything from a fixed early date up to the day
                // before From. With From on the 15th, totals run up to the 14th.
                ds2 = objinventory.GetIDForOTCtotal(selectedvalue, "01/01/1900", Convert.ToDateTime(tdate).AddDays(-1).ToString("MM/dd/yyyy"));
                ds = objinventory.GetIDForOTC(selectedvalue, tdate, fdate,cmbVendor.SelectedValue.ToString());
                // A null result ends the method with no message.
                if (ds == null) return;
                dt = ds.Tables[0];
                if (ds2.Tables.Count > 0)
                {
                    if (ds2.Tables[0].Rows.Count > 0)
                    {
                        // A blank quantity becomes "0" so that Convert.ToDecimal in qtyremaining
                        // can parse the opening row.
                        if (ds2.Tables[0].Rows[0]["Qty Credited"].ToString().Trim() == "")
                        {
                            ds2.Tables[0].Rows[0]["Qty Credited"] = "0";
                        }
                        if (ds2.Tables[0].Rows[0]["Qty Debited"].ToString().Trim() == "")
                        {
                            ds2.Tables[0].Rows[0]["Qty Debited"] = "0";
                        }
                    }
                }
                // Merge appends the opening row after the dated rows, at the bottom of the grid,
                // which is where qtyremaining starts its balance.
                dt.Merge(ds2.Tables[0]);
                if (dt.Rows.Count > 0)
                {
                    grpRecord.Visible = true;
                    dgvAllList.Visible = false;
                    grpfilter.Visible = false;
                    dgvList.Visible = true;
                    dgvList.DataSource = dt;
                    SetRegularColumnWidth();

                    getdrugrecord(selectedvalue);
                    // Audit reads the item back from dgvAllList by this index, so it follows the
                    // item shown here; -1 (no audit) when the list does not hold it.
                    drugSelectedRowIndex = dgvAllList.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToInt64(r.Cells["RecordId"].Value) == Convert.ToInt64(selectedvalue)).Select(r => r.Index).DefaultIfEmpty(-1).First();

                    qtyremaining();

                    txtSerialNo1.Focus();
                    txtSerialNo1.Select();
                }
                else
                {
                    Validation.v.MsgBox("Record not found..!!");
                    // Unbinds and hides the ledger and sends the user back to the From date to try
                    // another range.
                    dgvList.DataSource = null;
                    dgvList.Visible = false;
                    dtpFrom.Focus();
                    dtpFrom.Select();
                    return;
                }

            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "getFilterData", ec.Message, ec);
            }
        }

        /// <summary>
        /// Prints the item-list report. It loads the OTCInvMgmtRPT Crystal report from its file,
        /// binds DT, and sets PharmacyName and Address from the first row of the pharmacy query,
        /// upper-cased. The print dialog appears only while PrinterName is empty. When a printer is
        /// remembered, a fresh PrintDocument supplies its default copy count and page range.
        /// Cancelling the dialog leaves PrinterName empty, so nothing prints.
        /// </summary>
        private void PrintRegularManagmentReport(DataTable DT)
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;
                DrateFen.Inventory.OTCInvMgmtRPT objrpt = new DrateFen.Inventory.OTCInvMgmtRPT();
                crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                objReportview = new Reportview();
                // The query builds three display strings: name with phone, a single address line,
                // and phone with fax. Only the first two are used. If no pharmacy row comes back,
                // Rows[0] throws and the outer catch reports it.
                DataTable pharma = DB.GetData("SELECT  r.Name + ' - ' +' Ph : '+dbo.FormatPhoneNumber(r.Phone) as 'Name',r.Address+', ' +r.City+', '+M.Code+' - '+r.Zip as 'Address','Ph #  '+dbo.FormatPhoneNumber(r.Phone)+'   Fax #  '+dbo.FormatPhoneNumber(r.Fax) as 'City' FROM RX_Master M INNER JOIN RX_Pharmacy r ON M.RecordID = r.State ");
                objReportview.Rpt.ReportSource = objrpt;
                objrpt.Refresh();
                crReportDocument.Load(objrpt.FileName);
                crReportDocument.SetDataSource(DT);
                crReportDocument.SetParameterValue("PharmacyName", pharma.Rows[0][0].ToString().ToUpper().Trim());
                crReportDocument.SetParameterValue("Address", pharma.Rows[0][1].ToString().ToUpper().Trim());
                objReportview.Rpt.ReportSource = crReportDocument;
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                 System.Windows.Forms.PrintDialog PD = new System.Windows.Forms.PrintDialog();
                 PD.Document = pd;
                 int No_of_copies = 0;
                 int res1 = 0;
                 int res2 = 0;

                 if (PrinterName == "")
                 {
                     DialogResult dr = PD.ShowDialog();
                     if (dr == System.Windows.Forms.DialogResult.OK)
                     {
                         PrinterName = pd.PrinterSettings.PrinterName;
                     }
                 }
                 try
                 {
                     if (PrinterName != "")
                     {
                         No_of_copies = pd.PrinterSettings.Copies;
                         res1 = pd.PrinterSettings.FromPage;
                         res2 = pd.PrinterSettings.ToPage;
                         crReportDocument.PrintOptions.PrinterName = PrinterName;
                         // The false argument asks Crystal not to collate the copies.
                         crReportDocument.PrintToPrinter(No_of_copies, false, res1, res2);
                     }
                 }
                 catch (Exception ex)
                 {
                     // A failed print is reported and forgets the printer, so the dialog
                     // comes back next time.
                     PrinterName = "";
                     Validation.v.MsgBox(ex.Message);
                 }
            }
            catch (Exception ec)
            {

                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("PrintRegularManagmentReport", "RegularInvMgmt", ec.Message, ec);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Lays out dgvAllList as the item list. RecordId is hidden, and every named column must be
        /// in the bound table, or the lookup throws and the outer catch shows the error. Fill mode
        /// at the end stretches the columns across the grid.
        /// </summary>
        private void SetNarcoticColumnWidth()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvAllList, false, "QOH", "SNo");
                dgvAllList.Columns["RecordId"].Visible = false;
                dgvAllList.Columns["SNo"].Width = 40;
                dgvAllList.Columns["SNo"].HeaderText = "";
                dgvAllList.Columns["Class"].Width = 60;
                dgvAllList.Columns["Item Name"].Width = 400;
                dgvAllList.Columns["Manufacturer"].Width = 400;
                dgvAllList.Columns["UPC"].Width=90;
                dgvAllList.Columns["QOH"].Width = 50;
                dgvAllList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "SetNarcoticColumnWidth", ec.Message, ec);
            }
        }

        /// <summary>
        /// Lays out dgvList as the ledger and hides the Action, vendor, Qty in Hand and RecordId
        /// columns. Rows whose Particular text contains "Audited" are shaded, and their Action cell
        /// is coloured even though that column is hidden.
        /// </summary>
        private void SetRegularColumnWidth()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvList, false, "Qty Credited,Qty Debited,Qty Rem", "SNo,Type,Action");
                dgvList.Columns["SNo"].Width = 30;
                dgvList.Columns["SNo"].HeaderText = "";
                dgvList.Columns["Dated"].Width = 70;
                dgvList.Columns["Particular"].Width = 220;
                dgvList.Columns["Type"].Width = 60;

                dgvList.Columns["InvType"].Width = 70;

                dgvList.Columns["Invoice No."].Width = 70;
                dgvList.Columns["Qty Credited"].Width = 70;
                dgvList.Columns["Qty Debited"].Width = 70;
                dgvList.Columns["Qty Rem"].Width = 70;
                dgvList.Columns["Action"].Visible = false;

                dgvList.Columns["vendor"].Visible = false;

                dgvList.Columns["Qty in Hand"].Visible = false;
                dgvList.Columns["RecordId"].Visible = false;

                foreach (DataGridViewRow dgvr in dgvList.Rows)
                {
                    var itemValue = dgvr.Cells["Particular"].Value.ToString();
                    var IsItemAvailable = itemValue.Contains("Audited");
                    if (IsItemAvailable)
                    {
                        dgvr.DefaultCellStyle.BackColor = Color.Thistle;
                        dgvr.Cells["Action"].Style.BackColor = Color.DeepPink;
                        dgvr.Cells["Action"].Style.ForeColor = Color.White;
                    }

                }
            }

            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "SetRegularColumnWidth", ec.Message, ec);
            }
        }

        /// <summary>
        /// Another ledger layout that also expects AuditQty and 222Form# columns. It keeps Action
        /// visible at width 90 and colours it red on audited rows.
        /// </summary>
        private void SetNarcoticQtyColumnWidth()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvList, false, "SNo,Qty Credited,Qty Debited,Qty Rem", "Type,Action");
                dgvList.Columns["SNo"].Width = 26;
                dgvList.Columns["SNo"].HeaderText = "";
                dgvList.Columns["Dated"].Width = 80;
                dgvList.Columns["Particular"].Width = 120;
                dgvList.Columns["Type"].Width = 70;
                dgvList.Columns["Invoice No."].Width = 60;
                dgvList.Columns["Qty Credited"].Width = 90;
                dgvList.Columns["Qty Debited"].Width = 90;
                dgvList.Columns["Qty Rem"].Width = 75;
                dgvList.Columns["AuditQty"].Visible = false;
                dgvList.Columns["Action"].Width = 90;

                dgvList.Columns["vendor"].Width = 75;
                dgvList.Columns["Qty in Hand"].Visible = false;
                dgvList.Columns["222Form#"].Visible = false;
                dgvList.Columns["RecordId"].Visible = false;
                foreach (DataGridViewRow dgvr in dgvList.Rows)
                {
                    var itemValue = dgvr.Cells["Particular"].Value.ToString();
                    var IsItemAvailable = itemValue.Contains("Audited");
                    if (IsItemAvailable)
                    {
                        dgvr.DefaultCellStyle.BackColor =Color.Thistle;
                        dgvr.Cells["Action"].Style.BackColor = Color.Red;
                        dgvr.Cells["Action"].Style.ForeColor = Color.White;
                    }
                }
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "SetNarcoticQtyColumnWidth", ec.Message, ec);
            }
        }

        /// <summary>
        /// Closes the whole form, not just the grid.
        /// </summary>
        private void btnCancelGrid_Click_1(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "btnCancelGrid_Click_1", ec.Message, ec);
            }
        }
        #region OTCInvMgmt

        /// <summary>
        /// Running balance example, top to bottom: row 0 debits 3, row 1 credits 10, row 2 is the
        /// opening row with a credit of 5. The loop gives row 2 a balance of 5, row 1 a balance of
        /// 15 and row 0 a balance of 12, and numbers the rows 1, 2, 3 from the top. A cell that
        /// does not parse as a decimal stops the loop, leaving earlier rows updated.
        /// </summary>
        private void qtyremaining()
        {
            try
            {
                decimal remainqty = 0;
                decimal qty1=0;
                decimal qty2=0;
                decimal qty3 = 0;

                // Qty Rem is the running balance, worked up from the oldest row at the bottom (the
                // opening balance, when merged in) to the newest at the top. SNo is renumbered 1..n
                // in grid order, overwriting what the query returned.
                for (int i = dgvList.Rows.Count - 1; i >= 0; i--)
                {
                    qty1 = Convert.ToDecimal(dgvList.Rows[i].Cells["Qty Credited"].Value.ToString());
                    qty2 = Convert.ToDecimal(dgvList.Rows[i].Cells["Qty Debited"].Value.ToString());
                    remainqty = remainqty + Convert.ToDecimal(qty1) - Convert.ToDecimal(qty2);
                    dgvList.Rows[i].Cells["Qty Rem"].Value = remainqty.ToString();
                    dgvList.Rows[i].Cells["Sno"].Value = (i + 1).ToString();
                }
             
                
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("GARLADOR.NarcoticInvMgmt", "qtyremaining", ec.Message, ec);

            }
        }


        /// <summary>
        /// Fills the record-view header from pos_oneclickitem for one record id. Single quotes in
        /// the id are doubled before it goes into the SQL. The id also goes into txtDrugName.Tag
        /// for Generate Report, and the UPC is formatted through ClsGeneral.FromatDrugNDC. When no
        /// row matches, Rows[0] throws and the catch reports it.
        /// </summary>
        private void getdrugrecord(string str)
        {
            try
            {
                DataTable DRUG = DrateFen.BLL.DB.GetData("select RecordID,UPC,ItemName,Manufacturer,Qty_In_Hand from pos_oneclickitem where Recordid='" + Convert.ToString(str).Replace("'", "''") + "' order by RecordID asc");
                txtDrugName.TextBox1.Text = DRUG.Rows[0]["ItemName"].ToString().Trim();
                txtDrugName.Tag = str.ToString();
                txtNDCNo.Text = ClsGeneral.FromatDrugNDC(DRUG.Rows[0]["UPC"].ToString().Trim());
                txtManufacture.Text = DRUG.Rows[0]["Manufacturer"].ToString().Trim();
                lblqty.Text = "Qty in Hand : " + DRUG.Rows[0]["Qty_In_Hand"].ToString().Trim();
                // A blank quantity on hand is shown as "Qty in Hand : 0".
                if (lblqty.Text.Trim().Replace("Qty in Hand : ", "") == "")
                {
                    lblqty.Text = "Qty in Hand : 0";
                }

            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "getdrugrecord", ec.Message, ec);

            }
        }



        /// <summary>
        /// Returns from the record view to the filter view. The item list reappears with whatever
        /// data it last held.
        /// </summary>
        private void Close_Click_1(object sender, EventArgs e)
        {
            try
            {
                grpRecord.Visible = false;
                dgvAllList.Visible = true;
                dgvList.Visible = false;
                grpfilter.Visible = true;
                txtDrug.TextBox1.Focus();

            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "Close_Click_1", ec.Message, ec);
            }
        }

        /// <summary>
        /// Display needs both typed text and a Tag. The Tag is the record id set when an item is
        /// picked in the search combo; text alone is rejected as invalid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDrug.TextBox1.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Please Enter Drug Name");
                    txtDrug.TextBox1.Focus();
                    return;
                }
                if (txtDrug.Tag.ToString().Trim() == "")
                {
                    Validation.v.MsgBox("Please Enter Valid Drug Name");
                    txtDrug.TextBox1.Focus();
                    return;
                }
                DataTable regulardt = objDrug.OTCDrugNameList(txtDrug.Tag.ToString().Trim());
                if (regulardt.Rows.Count > 0)
                {
                    txtSNo.Visible = true;
                    txtSNo.Text = "";
                    label2.Visible = true;
                    // Once a list is shown, Find opens so a row can be picked by its SNo.
                    dgvAllList.DataSource = regulardt;                    
                    SetNarcoticColumnWidth();
                    dgvAllList.Visible = true;
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
                else
                {
                    Validation.v.MsgBox("Record Not Found..!!");
                    regulardt.Clear();
                    txtSNo.Visible = false;
                    label2.Visible = false;
                    dgvAllList.Visible = false;
                    txtDrug.TextBox1.Focus();
                    txtDrug.TextBox1.SelectAll();
                  
                }

            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "btnSearch_Click", ec.Message, ec);
            }
        }



        /// <summary>
        /// Display All passes the QOH filter as the combo index in string form: "0" All, "1" more
        /// than zero, "2" less than zero, "3" equal to zero, in the item order set in the designer.
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string Qty = cmbQty.SelectedIndex.ToString();
                dtRegular = objDrug.OTCDrugList(Qty);
                if (dtRegular.Rows.Count > 0)
                {
                    txtSNo.Visible = true;
                    txtSNo.Text = "";
                    label2.Visible = true;
                    dgvAllList.DataSource = dtRegular;
                    SetNarcoticColumnWidth();
                    dgvAllList.Visible = true;
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
                else
                {
                    Validation.v.MsgBox("Record Not Found..!!");
                    dtRegular.Clear();
                    dgvAllList.Visible = false;
                    txtSNo.Visible = false;
                    label2.Visible = false;
                }

            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "btnShowAll_Click", ec.Message, ec);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. The row index is stored before
        /// getAllData runs, so the audit forms can read this item back. The vendor resets to the
        /// placeholder, and the public DrugId and DrugName keep the chosen item.
        /// </summary>
        private void dgvAllList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    drugSelectedRowIndex = e.RowIndex;
                    getAllData(dgvAllList.Rows[e.RowIndex].Cells["RecordID"].Value.ToString());
                    DrugId = dgvAllList.Rows[e.RowIndex].Cells["RecordId"].Value.ToString();
                    DrugName = dgvAllList.Rows[e.RowIndex].Cells["Item Name"].Value.ToString();
                    cmbVendor.SelectedIndex = 0;
                    DGVsearchDrug.Visible = false;
                    txtSerialNo1.Focus();
                    txtSerialNo1.SelectAll();
                }
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "dgvAllList_CellClick", ec.Message, ec);
            }
        }

       

        /// <summary>
        /// Print preview of dgvAllList through ClsGeneral.DgvPrinting, with the From and To dates
        /// in the header, shown at 100% zoom.
        /// </summary>
        private void PrintReport()
        {

            try
            {
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                ClsGeneral.DgvPrinting(dgvAllList, pd, "Regular Inventory Report", dtpFrom.Value.ToString("MM/dd/yyyy"), dtpTo.Value.ToString("MM/dd/yyyy"));
                System.Windows.Forms.PrintPreviewDialog dlg = new System.Windows.Forms.PrintPreviewDialog
                {
                    Document = pd,
                    Width = 850,
                    Height = 600,
                    PrintPreviewControl = { Zoom = 1 }
                };
                ClsGeneral.BackGroundPopup(dlg);

            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "PrintReport", ec.Message, ec);
            }
        }

        /// <summary>
        /// Needs at least one row in the item list.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {

                if (dgvAllList.Rows.Count > 0)
                {
                    // Prints the table the grid shows, from Display or Display All.
                    PrintRegularManagmentReport((DataTable)dgvAllList.DataSource);
                }
                else
                {
                    Validation.v.MsgBox("Record Not Display..!!");
                }
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "btnPrint_Click", ec.Message, ec);
            }
        }

        /// <summary>
        /// Prints one page for each call. While DrawDataGridView reports rows left, HasMorePages
        /// makes the PrintDocument raise PrintPage again.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                bool more = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (more == true) e.HasMorePages = true;
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("RegularInvMgmt", "printDocument1_PrintPage", ec.Message, ec);
            }
        }

        #endregion OTCInvMgmt

        private void PrintReport1()
        {
            try
            {
              
             
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "PrintReport1", ec.Message, ec);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Prints the ledger currently bound to dgvList. With no rows, nothing is printed.
        /// </summary>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable DR = new DataTable();
                DR = (DataTable)dgvList.DataSource;
                if (DR.Rows.Count > 0)
                {
                    PrintOTCDispanceReport(DR);

                }
            }
            catch (Exception ec)
            {
                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("DrateFen.RegularInvMgmt", "btnPrint1_Click", ec.Message, ec);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } 
        }
        /// <summary>
        /// Same print flow as PrintRegularManagmentReport, using the OTCDispanceReport layout and
        /// the same remembered printer. It adds an ItemName parameter of three lines.
        /// </summary>
        private void PrintOTCDispanceReport(DataTable DT)
        {
            try
            {
                // The item name, UPC and quantity come from the detail panel.
                string itemname = "Drug Name : " + txtDrugName.TextBox1.Text + Environment.NewLine + "UPC : " + txtNDCNo.Text + Environment.NewLine+lblqty.Text;
                DrateFen.Inventory.OTCDispanceReport objrpt = new DrateFen.Inventory.OTCDispanceReport();
                crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                objReportview = new Reportview();
                DataTable pharma = DB.GetData("SELECT  r.Name + ' - ' +' Ph : '+dbo.FormatPhoneNumber(r.Phone) as 'Name',r.Address+', ' +r.City+', '+M.Code+' - '+r.Zip as 'Address','Ph #  '+dbo.FormatPhoneNumber(r.Phone)+'   Fax #  '+dbo.FormatPhoneNumber(r.Fax) as 'City' FROM RX_Master M INNER JOIN RX_Pharmacy r ON M.RecordID = r.State ");
                objReportview.Rpt.ReportSource = objrpt;
                objrpt.Refresh();
                crReportDocument.Load(objrpt.FileName);
                crReportDocument.SetDataSource(DT);
                crReportDocument.SetParameterValue("ItemName", itemname);
                crReportDocument.SetParameterValue("PharmacyName", pharma.Rows[0][0].ToString().ToUpper().Trim());
                crReportDocument.SetParameterValue("Address", pharma.Rows[0][1].ToString().ToUpper().Trim());
                objReportview.Rpt.ReportSource = crReportDocument;
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                System.Windows.Forms.PrintDialog PD = new System.Windows.Forms.PrintDialog();
                PD.Document = pd;
                int No_of_copies = 0;
                int res1 = 0;
                int res2 = 0;

                if (PrinterName == "")
                {
                    DialogResult dr = PD.ShowDialog();
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        PrinterName = pd.PrinterSettings.PrinterName;
                    }
                }
                try
                {
                    if (PrinterName != "")
                    {
                        No_of_copies = pd.PrinterSettings.Copies;
                        res1 = pd.PrinterSettings.FromPage;
                        res2 = pd.PrinterSettings.ToPage;
                        crReportDocument.PrintOptions.PrinterName = PrinterName;
                        crReportDocument.PrintToPrinter(No_of_copies, false, res1, res2);
                    }
                }
                catch (Exception ex)
                {
                    // A failed print is reported and forgets the printer, so the dialog
                    // comes back next time.
                    PrinterName = "";
                    Validation.v.MsgBox(ex.Message);
                }
            }
            catch (Exception ec)
            {

                Validation.v.MsgBox(ec.Message);
                Errorlog.WriteError("PrintRegularManagmentReport", "RegularInvMgmt", ec.Message, ec);
            }
            finally
            {
                
            }
        }
        private void btnCancelGrid_Leave(object sender, EventArgs e)
        {

        }

        private void Close_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Find on the item list accepts digits and control keys only. On Enter,
        /// ClsGeneral.Search_SNo checks the number against MaxRowCount and puts the match key in
        /// SearchSNo. The loop opens the ledger for the row with that SNo and does not stop at the
        /// first match. Focus ends in the record view's Find box.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            if (e.KeyChar == '\r')
            {
                // The grid must be visible and have child controls, otherwise focus goes back to
                // the item search.
                if (dgvAllList.Controls.Count > 0 && dgvAllList.Visible == true)
                {
                    ClsGeneral.MaxRowCount = dgvAllList.Rows.Count;

                    if (ClsGeneral.Search_SNo(txtSNo) == true)
                    {
                        foreach (DataGridViewRow Drugserch in dgvAllList.Rows)
                        {
                            if (ClsGeneral.SearchSNo == Drugserch.Cells["SNo"].Value.ToString())
                            {
                                getAllData(Drugserch.Cells["Recordid"].Value.ToString());
                                drugSelectedRowIndex = Drugserch.Index;
                            }
                        }
                        txtSNo.Focus();
                        txtSNo.SelectAll();
                        txtSerialNo1.Focus();
                        txtSerialNo1.SelectAll();
                    }
                }
                else
                {
                    txtDrug.TextBox1.Focus();
                    txtDrug.TextBox1.SelectAll();
                }
            }
        }

        private void btnAudit_Click(object sender, EventArgs e)
        {
            OpenAudit();
        }
        /// <summary>
        /// Opens Audit for the item at drugSelectedRowIndex in dgvAllList, filling its id, name and
        /// current QOH. After ClsGeneral.BackGroundPopup returns, the ledger is reloaded for the
        /// same item.
        /// </summary>
        void OpenAudit()
        {
            if (drugSelectedRowIndex > -1)
            {
                objAudit = new Audit();
                objAudit.openMode = "Audit";
                objAudit.DrugId = dgvAllList.Rows[drugSelectedRowIndex].Cells["RecordId"].Value.ToString();
                objAudit.txtDrug.TextBox1.Text = dgvAllList.Rows[drugSelectedRowIndex].Cells["Item Name"].Value.ToString();
                objAudit.txtQtyInHand.Text = dgvAllList.Rows[drugSelectedRowIndex].Cells["QOH"].Value.ToString();
                objAudit.txtNewQtyinHand.textBox1.Focus();
                objAudit.txtNewQtyinHand.textBox1.Select();
                ClsGeneral.MDIFormSetting(objAudit);
                ClsGeneral.BackGroundPopup(objAudit);
                getAllData(dgvAllList.Rows[drugSelectedRowIndex].Cells["RecordId"].Value.ToString());

            }
        }

        /// <summary>
        /// Keyboard focus on a button gets the same hover styling as the mouse.
        /// </summary>
        private void btnPrint1_Enter(object sender, EventArgs e)
        {
            btnPrint1_MouseEnter(sender, e);

        }
        private void btnPrint1_Leave(object sender, EventArgs e)
        {
            btnPrint1_MouseLeave(sender, e);
        }

        private void btnPrint1_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Restores the button's normal style for its current Enabled state, so a disabled button
        /// keeps its disabled look.
        /// </summary>
        private void btnPrint1_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Moves the caret to the start and clears the selection in the inner text box.
        /// </summary>
        private void txtDrugName_Leave(object sender, EventArgs e)
        {
            ((DrateFen.Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }

        private void txtDrug_Leave(object sender, EventArgs e)
        {
            ((DrateFen.Controls.SearchCombo)sender).TextBox1.Select(0, 0);
        }
        /// <summary>
        /// Opens Audit in "Edit" mode for a ledger row. editRecordID and AuditQty come from dgvList
        /// at rowindex, while the item id, name and QOH come from the dgvAllList row at
        /// drugSelectedRowIndex. The ledger data must have an AuditQty column. The Audit form is
        /// created before the index check, even when no item is selected.
        /// </summary>
        void EditAudit(int rowindex)
        {
            objAudit = new Audit();
            objAudit.openMode = "Edit";
            if (drugSelectedRowIndex > -1)
            {
                objAudit.editRecordID = dgvList.Rows[rowindex].Cells["RecordId"].Value.ToString();
                objAudit.DrugId = dgvAllList.Rows[drugSelectedRowIndex].Cells["RecordId"].Value.ToString();
                objAudit.AuditQty = dgvList.Rows[rowindex].Cells["AuditQty"].Value.ToString();
                objAudit.txtDrug.TextBox1.Text = dgvAllList.Rows[drugSelectedRowIndex].Cells["Item Name"].Value.ToString();
                objAudit.txtQtyInHand.Text = dgvAllList.Rows[drugSelectedRowIndex].Cells["QOH"].Value.ToString();
                // The stored audited quantity is prefilled as the new quantity to edit.
                objAudit.txtNewQtyinHand.Text = objAudit.AuditQty;
                objAudit.txtNewQtyinHand.Focus();
                ClsGeneral.MDIFormSetting(objAudit);
                ClsGeneral.BackGroundPopup(objAudit);
                // After the popup call returns, the ledger is reloaded and focus goes back to its
                // Find box.
                getAllData(dgvAllList.Rows[drugSelectedRowIndex].Cells["RecordId"].Value.ToString());
                txtSerialNo1.Focus();
                txtSerialNo1.SelectAll();
            }
        }

        /// <summary>
        /// A click on any cell of a row whose Type is "Audited" opens that audit for editing. On
        /// other rows, only a column named "EDIT" reacts, by recolouring the select and SNo cells.
        /// </summary>
        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            editRowIndex = e.RowIndex;
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                if (dgvList.Rows[e.RowIndex].Cells["Type"].Value.ToString() == "Audited")
                {
                    EditAudit(e.RowIndex);
                }
                else if (dgvList.Rows[e.RowIndex].Cells["Type"].Value.ToString() != "Audited")
                {
                    if (dgvList.Columns[e.ColumnIndex].Name == "EDIT")
                    {
                        dgvList.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                        dgvList.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                }

            }
        }

        /// <summary>
        /// Find on the ledger accepts digits and control keys only. On Enter, it looks for the row
        /// with the typed SNo and opens the audit editor only if that row's Action is "EDIT".
        /// Otherwise focus stays in Find with the text selected.
        /// </summary>
        private void txtSerialNo1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            if (e.KeyChar == '\r')
            {
                // If the ledger grid is hidden, or has no child controls, focus goes back to the
                // item search instead.
                if (dgvList.Controls.Count > 0 && dgvList.Visible == true)
                {
                    ClsGeneral.MaxRowCount = dgvList.Rows.Count;

                    if (ClsGeneral.Search_SNo(txtSerialNo1) == true)
                    {
                        foreach (DataGridViewRow Drugserch in dgvList.Rows)
                        {
                            if (ClsGeneral.SearchSNo == Drugserch.Cells["SNo"].Value.ToString())
                            {
                                if (Drugserch.Cells["Action"].Value.ToString() == "EDIT")
                                {
                                    EditAudit(Drugserch.Index);
                                    return;


                                }
                            }
                        }
                        txtSerialNo1.Focus();
                        txtSerialNo1.SelectAll();
                    }
                }
                else
                {
                    txtSerialNo1.Focus();
                    txtDrug.TextBox1.Focus();
                    txtDrug.TextBox1.SelectAll();
                }
            }
        }

        /// <summary>
        /// Exports the item list through ClsGeneral.ExportReport, which drives the progress bar.
        /// The success message appears only when it returns true.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (dgvAllList.Rows.Count > 0)
                {
                    if (ClsGeneral.ExportReport(dgvAllList, "RegularInventoryReport", progressBar1))
                    {
                        Validation.v.MsgBox("Report Exported Successfully..!!");
                    }
                }
                else
                {
                    Validation.v.MsgBox("No Record Found..!!");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Regular Inventory Report", "btnExport_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Enter moves down the record-view fields: From, To, Item Name, UPC, Manuf, Vendor, then
        /// Generate Report.
        /// </summary>
        private void dtpFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dtpTo.Focus();
            }
        }

        private void dtpTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDrugName.TextBox1.Focus();
                txtDrugName.TextBox1.SelectAll();
            }
        }
        /// <summary>
        /// Hooked to the inner text box in Load, since the designer wires only the combo's Enter
        /// and Leave.
        /// </summary>
        private void txtDrugName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtNDCNo.Focus();
                txtNDCNo.SelectAll();
            }
        }
        private void txtNDCNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtManufacture.Focus();
                txtManufacture.SelectAll();
            }
        }
        private void txtManufacture_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbVendor.Focus();
                cmbVendor.SelectAll();
                
            }
        }
        private void cmbVendor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnGenReport.Focus();
            }
        }
        /// <summary>
        /// Runs before TextBox1_KeyPress on the same text box. That handler then moves focus from
        /// QOH on to Display unless the search grid is open.
        /// </summary>
        private void txtDrug_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbQty.Focus();
            }
        }
        /// <summary>
        /// In the filter view, Enter on the QOH filter goes to Display.
        /// </summary>
        private void cmbQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSearch.Focus();
            }
        }

        /// <summary>
        /// Escape closes the whole form from either view.
        /// </summary>
        private void RegularInvMgmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)Keys.Escape)
            {
                Close();
            }
        }


    }
}
