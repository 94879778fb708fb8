/*
 * Builds a copay tracker report for nursing homes: it loads prescription rows whose Total or copay
 * reaches the home's HighCopayTrackLimit within a fill-date range, regroups them under one header
 * row per home, shows them in a grid and prints them through a Crystal Reports document. The
 * constructor checks user rights before building any controls. Load fills the home list and runs
 * the all-homes query, and Search reruns it for one home. getGridData and getOneDayReport both
 * pass their query results through getFinalTable, which replaces FinalTable; btnPrint_Click prints
 * whatever table was stored last, and the printer the user picks is kept in PrinterName for later
 * prints.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrateFen.BLL;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace DrateFen.POS.POSReports
{
    public partial class NursingHomeReport : Form
    {
        /// <summary>
        /// Access level read by CheckUserRights; only "FullAccess" or "ReadOnly" lets the form
        /// build its controls.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Grouped rows built by getFinalTable; null until the first query runs, then read by both
        /// the grid and the print path.
        /// </summary>
        private System.Data.DataTable FinalTable = null;
        private Reportview objReportview = new Reportview();

        /// <summary>
        /// Stays empty until a print dialog is confirmed; after that, later prints skip the dialog
        /// and go straight to this printer.
        /// </summary>
        private string PrinterName = "";

        public NursingHomeReport()
        {
            try
            {
                // Tag holds the boxed rights result, so the next line can read it back as a bool.
                Tag = CheckUserRights();
                if (!(bool)Tag)
                {
                    // InitializeComponent is skipped in this branch, so none of the designer
                    // controls are created for a user who is denied.
                    Close();
                }
                else
                {
                    InitializeComponent();
                }
            }
            catch (Exception ex)
            {
                // Errors during construction are shown and logged instead of being thrown to the
                // caller.
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("NursingHomeReport", "NursingHomeReport", ex.Message, ex);
            }
        }

        // this will give the user rights from database
        private bool CheckUserRights()
        {
            try
            {
                // Any value other than the two accepted access levels denies access.
                this.Flag = ClsGeneral.GetUserRights("239");
                if (this.Flag != "FullAccess" && this.Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GetStatus", "CheckUserRights", ex.Message, ex);
                // A failure while reading rights counts as a denial.
                return false;
            }
        }

        private void NursingHomeReport_Load(object sender, EventArgs e)
        {
            // The combo is bound before the first query so that Search has a home to read.
            BindCombo();
            // Covers every home with a positive HighCopayTrackLimit and keeps only rows whose
            // Total or copay is at least that limit, filled between the two pickers' current
            // values in MM/dd/yyyy form. PayAmt is Total when there is no InsurancePlanID and
            // copay otherwise. SNO is selected as NULL so that getFinalTable can number the rows
            // itself.
            this.getGridData("SELECT NULL as 'SNO',  NH.Nursing_HomeName, NH.Phone,  rxP.PatientName, rxP.RxPrintID, rxP.NursingID, rxP.Drug_Name,rxP.Fill_Date  ,rxP.[Plan], CASE WHEN (isnull(rxP.InsurancePlanID, 0) = 0)  THEN rxP.Total ELSE rxP.copay END AS 'PayAmt', CASE WHEN (isnull(rxP.PlanId, 0) = 0) THEN '0' ELSE rxP.ApprovedByIns END AS 'InsPaid',  CASE WHEN (isnull(rxP.InsurancePlanID, 0) = 0) THEN rxP.Total ELSE rxP.rxTotal END AS 'Total',isnull(NH.HighCopayTrackLimit,'0') as 'CopayAmt'  FROM         dbo.rxv_Process AS rxP INNER JOIN  dbo.RX_NursingHome AS NH ON rxP.NursingID = NH.RecordID  where rxP.RxStatus in (1,3,5,8,9,10) and rxp.status=1 and nh.recordID in (select recordID from RX_NursingHome  where  convert(money,isnull(HighCopayTrackLimit,0))>0 )  and (rxP.Total>=(select convert(money,isnull(HighCopayTrackLimit,'0')) from RX_NursingHome where Recordid= NH.RecordID) or rxP.copay >=(select convert(money,isnull(HighCopayTrackLimit,'0')) from RX_NursingHome where Recordid= NH.RecordID)) and (cast( fill_Date as datetime) between '" + dtpFrom.Value.ToString("MM/dd/yyyy").Trim() + "' and '" + dtpTo.Value.ToString("MM/dd/yyyy").Trim() + "' ) order by rxP.fill_date Desc  ");
        }

        private void BindCombo()
        {
            // ValueMember is recordID, which btnSearch_Click reads back as the home id for its
            // query.
            cmbNursingList.DataSource = DB.GetData("getNursingHomeByPrice");
            cmbNursingList.ValueMember = "recordID";
            cmbNursingList.DisplayMember = "Nursing_HomeName";
        }

        /// <summary>
        /// Collapses runs of commas and trims one leading and one trailing comma. For example,
        /// ",a,,,b," becomes ",a,b," after the ",,," pass, then "a,b," once the leading comma is
        /// cut, then "a,b".
        /// </summary>
        private string RemoveComma(string val)
        {
            val = val.Replace(",,,,,", ",");
            val = val.Replace(",,,,", ",");
            val = val.Replace(",,,", ",");
            val = val.Replace(",,", ",");
            val = val.Replace(",,", ",");
            val = val.Replace(",,", ",");
            // A lone comma becomes empty, which the length check below then skips.
            if (val == ",") val = "";
            if (val.Length > 0)
            {
                if (val.Substring(0, 1) == ",")
                {
                    val = val.Substring(1);
                }
                if (val.Substring(val.Length - 1, 1) == ",")
                {
                    val = val.Substring(0, val.Length - 1);
                }
            }
            return val;
        }

        private void getGridData(string query)
        {
            // The grid is cleared first, so a query with no rows leaves it empty instead of
            // showing the previous result.
            grvDrugHistry.DataSource = null;
            getFinalTable((DB.GetData(query)));
            // gridSetting runs only when rows exist, because it looks up columns by name.
            if (FinalTable.Rows.Count > 0)
            {
                grvDrugHistry.DataSource = FinalTable;
                gridSetting();
            }
        }

        /// <summary>
        /// The output keeps dt's columns. For each distinct NursingID, taken in home-name order, it
        /// adds a header row and then that home's rows, numbered in SNO. Example: home 4 (one row)
        /// sorts before home 7 (two rows), giving header 4, row 1, header 7, rows 1 and 2.
        /// </summary>
        private void getFinalTable(System.Data.DataTable dt)
        {
            this.FinalTable = dt.Clone();
            System.Data.DataRow dr;
            string strNursingList = "";
            System.Data.DataRow[] drFiltered;

            int i = 1;
            // The sorted copy only sets the order of homes; rows inside a home come from dt.Select
            // in the query's fill-date-descending order.
            DataView dv = new DataView(dt);
            dv.Sort = "Nursing_HomeName";
            System.Data.DataTable dt2 = dv.ToTable();
            foreach (System.Data.DataRow dr2 in dt2.Rows)
            {
                // strNursingList is a comma-terminated list of the ids already grouped. The
                // leading comma makes the match exact, so id 1 is not found inside "11,".
                if (("," + strNursingList).Contains("," + dr2["NursingID"].ToString() + ",") == false)
                {
                    strNursingList = strNursingList + dr2["NursingID"].ToString() + ",";
                    // NursingID is compared as text inside a quoted filter literal.
                    drFiltered = dt.Select("NursingID='" + dr2["NursingID"].ToString() + "'");
                    if (drFiltered.Length > 0)
                    {
                        dr = this.FinalTable.NewRow();
                        // The header row fills only PatientName and Drug_Name. Every other column,
                        // SNO included, stays null, which is how setColorToGrid tells header rows
                        // apart.
                        dr["PatientName"] = "LTC : " +drFiltered[0]["Nursing_HomeName"].ToString();
                        // CopayAmt and Phone are taken from the home's first row.
                        dr["Drug_Name"] = "Copay Limit : " +drFiltered[0]["CopayAmt"].ToString() +", Ph : " + drFiltered[0]["Phone"].ToString();
                        this.FinalTable.Rows.Add(dr);
                        // Numbering restarts at 1 for each home.
                        i = 1;
                        foreach (System.Data.DataRow dr3 in drFiltered)
                        {
                            dr = this.FinalTable.NewRow();
                            foreach (System.Data.DataColumn dc in this.FinalTable.Columns)
                            {
                                if (dc.ColumnName == "SNO")
                                {
                                    dr[dc.ColumnName] = i.ToString();
                                }
                                else
                                {
                                    // Values are copied as they are, so a database null stays null
                                    // in a money or date column.
                                    dr[dc.ColumnName] = dr3[dc.ColumnName];
                                }
                            }
                            this.FinalTable.Rows.Add(dr);
                            i++;
                        }


                    }
                }
            }
        }

        private void gridSetting()
        {
            try
            {
                // The settings below come after the shared helper, so they are applied last.
                ClsGeneral.DgvSetting(grvDrugHistry, false, "", "SNo ");
                grvDrugHistry.DefaultCellStyle.Font = new System.Drawing.Font(grvDrugHistry.DefaultCellStyle.Font.FontFamily, 6.75f, System.Drawing.FontStyle.Regular);
                // Columns are looked up by name; a missing column throws, and the catch reports it
                // and skips the remaining settings and the row coloring.
                grvDrugHistry.Columns["NursingID"].Visible = false;
                grvDrugHistry.Columns["CopayAmt"].Visible = false;
                grvDrugHistry.Columns["Nursing_HomeName"].Visible = false;
                grvDrugHistry.Columns["Phone"].Visible = false;
                grvDrugHistry.Columns["SNO"].Width = 21;
                grvDrugHistry.Columns["SNO"].HeaderText = "";
                grvDrugHistry.Columns["Total"].Width = 66;
                grvDrugHistry.Columns["Fill_Date"].HeaderText = "FillDate";
                grvDrugHistry.Columns["InsPaid"].Width = 66;
                grvDrugHistry.Columns["RxPrintID"].Width = 80;
                grvDrugHistry.Columns["PayAmt"].Width = 66;
                grvDrugHistry.Columns["Drug_Name"].Width = 210;
                grvDrugHistry.Columns["Drug_Name"].HeaderText = "Drug";
                grvDrugHistry.Columns["PatientName"].Width = 200;
                setColorToGrid();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// A header row, found by its empty SNO, gets a light-green background, the same color when
        /// selected so selection doesn't change its look, and bold text.
        /// </summary>
        public void setColorToGrid()
        {
            foreach (DataGridViewRow row in grvDrugHistry.Rows) //--- we are going to each row of the Grid.
            {
                // A DBNull cell turns into an empty string here, which matches the header rows
                // built by getFinalTable.
                if (grvDrugHistry.Rows[row.Index].Cells["SNO"].Value.ToString() == "") //--- Nursing home header row has no serial number.
                {
                    grvDrugHistry.Rows[row.Index].DefaultCellStyle.BackColor = Color.LightGreen; //--- The complete Row set the color as LightGreen.
                    grvDrugHistry.Rows[row.Index].DefaultCellStyle.SelectionBackColor = Color.LightGreen; //--- while selecting Row it selects with LightGreen color.
                    grvDrugHistry.Rows[row.Index].DefaultCellStyle.Font = new System.Drawing.Font(grvDrugHistry.DefaultCellStyle.Font.FontFamily, 6.75f, System.Drawing.FontStyle.Bold);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            long nursingId;
            // TryParse leaves 0 when nothing is selected or the value isn't numeric, so the query
            // then looks for home id 0.
            long.TryParse(Convert.ToString(cmbNursingList.SelectedValue), out nursingId);
            // This query first reads the selected home's limit into @amt, then keeps only that
            // home's rows whose Total or copay reaches it, within the same date range as the load
            // query.
            this.getGridData("Declare @amt decimal; Select top 1 @amt = convert(money,isnull(HighCopayTrackLimit,'0')) from RX_NursingHome where Recordid =" + nursingId + "; SELECT NULL as 'SNO',  NH.Nursing_HomeName,NH.Phone,   rxP.PatientName, rxP.RxPrintID, rxP.NursingID, rxP.Drug_Name,rxP.Fill_Date,  rxP.[Plan], CASE WHEN (isnull(rxP.InsurancePlanID, 0) = 0)  THEN rxP.Total ELSE rxP.copay END AS 'PayAmt', CASE WHEN (isnull(rxP.PlanId, 0) = 0) THEN '0' ELSE rxP.ApprovedByIns END AS 'InsPaid',  CASE WHEN (isnull(rxP.InsurancePlanID, 0) = 0) THEN rxP.Total ELSE rxP.rxTotal END AS 'Total',@amt AS 'CopayAmt' FROM         dbo.rxv_Process AS rxP INNER JOIN dbo.RX_NursingHome AS NH ON rxP.NursingID = NH.RecordID where rxP.RxStatus in (1,3,5,8,9,10) and rxp.status=1 and (rxP.Total>=@amt or rxP.copay >=@amt) and rxP.NursingId =" + nursingId + " and (cast( fill_Date as datetime) between '" + dtpFrom.Value.ToString("MM/dd/yyyy").Trim() + "' and '" + dtpTo.Value.ToString("MM/dd/yyyy").Trim() + "' ) order by rxP.fill_date Desc ");

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A fresh dataset is built on each print, so no rows carry over from an earlier
                // print.
                ds = new NurshingPatientCopayxsd();
                string strNursingList = "";
                // The check reads the last stored FinalTable, which may hold the one-day report
                // rather than what the grid shows.
                if (FinalTable.Rows.Count > 0)
                {
                    // MissingSchemaAction.Ignore copies only the columns that the dataset's first
                    // table already defines; any other columns are dropped.
                    ds.Tables[0].Merge(FinalTable, true, System.Data.MissingSchemaAction.Ignore);


                    // objRpt is bound and shown in the viewer first. Its file is then loaded into
                    // this second document, which gets the same data plus four parameters and is
                    // the one sent to the printer.
                    crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    objRpt = new rptNursingHomePatientByCopay();

                    objRpt.SetDataSource(ds);

                    objReportview.Rpt.ReportSource = objRpt;
                    objRpt.Refresh();

                    crReportDocument.Load(objRpt.FileName);
                    crReportDocument.SetDataSource(ds);
                    // Both dates use the same MM/dd/yyyy form as the queries.
                    crReportDocument.SetParameterValue("ReportDateRange", "Report Date : " + dtpFrom.Value.ToString("MM/dd/yyyy") + " To " + dtpTo.Value.ToString("MM/dd/yyyy"));
                    crReportDocument.SetParameterValue("PHName", GlobalData.GlobalVariables.PharmacyName);
                    crReportDocument.SetParameterValue("PHAddress", POSGlobal.PharmacyInfo);
                    crReportDocument.SetParameterValue("ReportTitle", "Copay Tracker Report");

                    objReportview.Rpt.ReportSource = crReportDocument;
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    // The dialog is shown only while no printer is remembered.
                    if (PrinterName == "")
                    {
                        printDialog1.Document = this.printDocument1;
                        DialogResult result = printDialog1.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The copies and page range from the dialog are passed to
                            // PrintToPrinter, with collation off.
                            int no = printDocument1.PrinterSettings.Copies;
                            int frompage = printDocument1.PrinterSettings.FromPage;
                            int topage = printDocument1.PrinterSettings.ToPage;
                            PrinterName = printDocument1.PrinterSettings.PrinterName;
                            try
                            {
                                crReportDocument.PrintOptions.PrinterName = PrinterName;
                                crReportDocument.PrintToPrinter(no, false, frompage, topage);
                            }
                            catch (Exception ex)
                            {
                                // A failed first print is reported and forgets the printer, so the
                                // dialog comes back next time.
                                PrinterName = "";
                                Validation.v.MsgBox(ex.Message);
                            }
                        }
                    }
                    else
                    {

                        // Later prints reuse printDocument1's settings from the last confirmed
                        // dialog without showing the dialog again.
                        printDialog1.Document = this.printDocument1;
                        int no = printDocument1.PrinterSettings.Copies;
                        int fromPage = printDocument1.PrinterSettings.FromPage;
                        int toPage = printDocument1.PrinterSettings.ToPage;
                        crReportDocument.PrintOptions.PrinterName = PrinterName;
                        crReportDocument.PrintToPrinter(no, false, fromPage, toPage);
                    }
                }
                else
                {
                    // Also reached when the last query returned no rows.
                    Validation.v.MsgBox("No Record Found..!!");
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }

        }

        /// <summary>
        /// Loads prescriptions filled on the day before the server's date, across all homes, groups
        /// them and prints them through btnPrint_Click, so the printer dialog appears on first use.
        /// Each row is compared with its own home's limit by subquery, and this query has no
        /// positive-limit filter on homes, unlike the load query.
        /// </summary>
        public void getOneDayReport(Object sender, EventArgs e) 
        {
            string str = "SELECT NULL as 'SNO',  NH.Nursing_HomeName, NH.Phone,  rxP.PatientName, rxP.RxPrintID, rxP.NursingID, rxP.Drug_Name,rxP.Fill_Date  ,rxP.[Plan], CASE WHEN (isnull(rxP.InsurancePlanID, 0) = 0)  THEN rxP.Total ELSE rxP.copay END AS 'PayAmt', CASE WHEN (isnull(rxP.PlanId, 0) = 0) THEN '0' ELSE rxP.ApprovedByIns END AS 'InsPaid',  CASE WHEN (isnull(rxP.InsurancePlanID, 0) = 0) THEN rxP.Total ELSE rxP.rxTotal END AS 'Total',(select convert(money,isnull(HighCopayTrackLimit,'0')) from RX_NursingHome where Recordid = NH.RecordID) as 'CopayAmt'  FROM         dbo.rxv_Process AS rxP INNER JOIN  dbo.RX_NursingHome AS NH ON rxP.NursingID = NH.RecordID  where rxP.RxStatus in (1,3,5,8,9,10) and (cast( fill_Date as datetime)='";
            DateTime asOnDate;
            // The date comes from the server clock, not the local one.
            asOnDate = ClsDate.ServerDateTime();
            asOnDate = asOnDate.AddDays(-1);
            // Only FinalTable changes here; the grid keeps its earlier contents.
            this.getFinalTable(DB.GetData(str + asOnDate.ToString("MM/dd/yyyy").Trim() + "') and rxp.status=1  and (rxP.Total>=(select convert(money,isnull(HighCopayTrackLimit,'0')) from RX_NursingHome where Recordid = NH.RecordID)  or rxP.copay >=(select convert(money,isnull(HighCopayTrackLimit,'0')) from RX_NursingHome where Recordid = NH.RecordID)) order by rxP.fill_date Desc  "));
            btnPrint_Click(sender, e);

        }

        /// <summary>
        /// Escape closes the form and marks the key as handled.
        /// </summary>
        private void NursingHomeReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // this will close the form
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("NursingHomeReport", "NursingHomeReport_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Report objects are replaced on every print and kept as fields between prints.
        /// </summary>
        private NurshingPatientCopayxsd ds;
        private ReportDocument crReportDocument;
        private rptNursingHomePatientByCopay objRpt;
    }
}
