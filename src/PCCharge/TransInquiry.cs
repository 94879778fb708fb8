/*
 * Looks up card transactions by transaction number or card number, shows the reply in a grid or as
 * raw text, and lets the user void a listed transaction or reprint its receipt. The constructor
 * checks user rights before building the controls. ProcessInquiry gets a card processor from the
 * factory and passes the reply XML to ReadResponse. ReadResponse binds one of two tables to
 * dgvResponse, and dgvsetting then formats it. The cell-click and reprint handlers work on that
 * bound grid, using its Select column to mark the chosen row. A successful void reruns
 * ProcessInquiry so the grid reflects the new state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GlobalData;
using System.IO;
using DrateFen.CardProcess;
using System.Drawing.Printing;
using DrateFen.BLL;
using DrateFen.Properties;
namespace DrateFen.PCCharge
{
    public partial class TransInquiry : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Rebuilt from the current user's record id on every inquiry, so settings changes take
        /// effect on the next Process click.
        /// </summary>
        Config config;
        /// <summary>
        /// Holds the rights string returned by CheckUserRights; any value other than "FullAccess"
        /// or "ReadOnly" blocks the form.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Copy of the reply with carriage returns, line feeds and tabs removed; it is what all
        /// three DataSets read.
        /// </summary>
        string xml = "";
        /// <summary>
        /// Cached printer name, filled on the first reprint; while it stays empty, each reprint
        /// queries the printing table again.
        /// </summary>
        string thermalprinter = "";
        DataSet myDS;
        DataTable TRANS_INQUIRY;
        DataSet myDS1;
        DataTable myTable;
        StringReader xmlSR;
        DataSet Ds2;
        DataTable dt2;
        /// <summary>
        /// Scratch array shared by the Enter and Leave colour handlers; it only holds the latest
        /// Controls.Find result.
        /// </summary>
        System.Windows.Forms.Control[] Allctrls;
        #endregion
        #region Constructor
        public TransInquiry()
        {
            // The rights check result is kept in Tag, so callers can read it after construction to
            // see whether the form is usable.
            this.Tag = CheckUserRights();
            if (Convert.ToBoolean(this.Tag) == false)
            {
                // On a failed check InitializeComponent is never called, so the form has no child
                // controls at all.
                this.Close();
            }
            else
            {
                InitializeComponent();
            }
        }

        private bool CheckUserRights()
        {
            // The rights code passed here is used as is; only the two strings tested below let the
            // form open.
            Flag = ClsGeneral.GetUserRights("202");
            if (Flag != "FullAccess" && Flag != "ReadOnly")
            {
                Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            return true;
        }
        #endregion

        #region Method

        #region Process Data

        private void cmdProcess_Click(object sender, EventArgs e)
        {
            ProcessInquiry();
        }
        private void ProcessInquiry()
        {
            // At least one of the two search fields must be non-blank; both blank stops here
            // without touching the processor.
            if (txtTroutD.Text.Trim() == "" && txtCardNumber.Text.Trim() == "")
            {
                Validation.v.MsgBox("Invalid TroutD or Card Number");
                txtTroutD.Focus();
                txtTroutD.Select();
            }
            else
            {
                config = new Config("", GlobalVariables.UserRID.ToString());
                // An invalid per-user setting stops the inquiry before any processor is created.
                if (config.IsValidSeting == false)
                {
                    Validation.v.MsgBox("PC Charge Setting for User '" + GlobalVariables.UserId.ToString() + "' found invalid..!!");
                    txtTroutD.Focus();
                    txtTroutD.Select();
                }
                else
                {
                    // Resets to grid mode and clears old output, so a failed or empty reply never
                    // leaves the previous result on screen.
                    rtbResponse.Visible = false;
                    dgvResponse.Visible = true;
                    dgvResponse.DataSource = null;
                    rtbResponse.Text = "";

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        ICardProcessor cardProcessor = FactoryProcessCard.getProcessor(config);
                        // The card number, transaction number and combo text are passed as typed;
                        // the combo always has text because Load selects its first item.
                        ProcessResult result = cardProcessor.TransactionEnquiry(txtCardNumber.Text, txtTroutD.Text, cboCardType.Text);

                        // A null result means no reply at all; the finally block still restores
                        // the cursor after this return.
                        if (result == null)
                        {
                            Validation.v.MsgBox("No Response Generated..!!");
                            btnProcess.Focus();
                            btnProcess.Select();
                            return;
                        }
                        // When Isvalidation is true, Result carries a message to show instead of
                        // XML, and nothing is parsed.
                        if (result.Isvalidation == true)
                        {
                            Validation.v.MsgBox(result.Result);
                            btnProcess.Focus();
                            btnProcess.Select();
                            return;
                        }
                        ReadResponse(result.XMLResponse);
                    }
                    catch (Exception ex)
                    {
                        Validation.v.MsgBox(ex.Message);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
        }
        #endregion

        #region XML
        /// <summary>
        /// The same cleaned XML is read three times into three DataSets, each with one table
        /// defined in advance. With XmlReadMode.IgnoreSchema, ReadXml keeps only elements that
        /// match an existing table and column and drops the rest. So each DataSet picks out its own
        /// part of the reply: the record count, the request echo, or the transaction records.
        /// </summary>
        private void ReadResponse(string NewXml)
        {
            try
            {
                dgvResponse.DataSource = null;
                xml = "";
                // Whitespace characters are stripped before parsing so formatting inside the reply
                // does not end up in the cell values.
                xml = NewXml.Replace("\r", "").Replace("\n", "").Replace("\t", "");


                myDS = new DataSet();
                // Only RECORD_COUNT is defined here, so this DataSet captures just the count that
                // decides which view is shown.
                TRANS_INQUIRY = new DataTable("TRANS_INQUIRY");
                TRANS_INQUIRY.Columns.Add("RECORD_COUNT", typeof(string));
                myDS.Tables.Add(TRANS_INQUIRY);

                xmlSR = new StringReader(xml);
                myDS.ReadXml(xmlSR, XmlReadMode.IgnoreSchema);

                Ds2 = new DataSet();
                // Used when the reply has no record count, for example a reply that only echoes
                // the request with its result and auth fields.
                dt2 = new DataTable("XML_REQUEST");
                dt2.Columns.Add("USER_ID", typeof(string));
                dt2.Columns.Add("TROUTD", typeof(string));
                dt2.Columns.Add("RESULT", typeof(string));
                dt2.Columns.Add("AUTH_CODE", typeof(string));
                dt2.Columns.Add("REFERENCE", typeof(string));
                dt2.Columns.Add("INTRN_SEQ_NUM", typeof(string));
                Ds2.Tables.Add(dt2);

                // A fresh StringReader is needed for each read because ReadXml consumes the
                // previous reader to its end.
                xmlSR = new StringReader(xml);
                Ds2.ReadXml(xmlSR, XmlReadMode.IgnoreSchema);


                myDS1 = new DataSet();
                // Each column matches a transaction-record element name, and only elements named
                // here survive the read. ActionType does not come from the XML; it is filled in
                // below to give each row a clickable void cell.
                myTable = new DataTable("TRANS_RECORD");
                myTable.Columns.Add("ActionType", typeof(string));
                myTable.Columns.Add("TABLE", typeof(string));
                myTable.Columns.Add("Number", typeof(string));
                myTable.Columns.Add("Ticket", typeof(string));
                myTable.Columns.Add("Date", typeof(string));
                myTable.Columns.Add("Time", typeof(string));
                myTable.Columns.Add("Station", typeof(string));
                myTable.Columns.Add("Processor", typeof(string));
                myTable.Columns.Add("MERCH_NUM", typeof(string));
                myTable.Columns.Add("Issuer", typeof(string));
                myTable.Columns.Add("Member", typeof(string));
                myTable.Columns.Add("ExpDate", typeof(string));
                myTable.Columns.Add("Action", typeof(string));
                myTable.Columns.Add("Manual", typeof(string));
                myTable.Columns.Add("Amount", typeof(string));
                myTable.Columns.Add("Ref", typeof(string));
                myTable.Columns.Add("Result", typeof(string));
                myTable.Columns.Add("Auth", typeof(string));
                myTable.Columns.Add("Result_Ref", typeof(string));
                myTable.Columns.Add("Result_Add", typeof(string));
                myTable.Columns.Add("Response", typeof(string));
                myTable.Columns.Add("Tax_Amount", typeof(string));
                myTable.Columns.Add("Total_Auth", typeof(string));
                myTable.Columns.Add("TranID", typeof(string));
                myTable.Columns.Add("ValCode", typeof(string));
                myTable.Columns.Add("MSI", typeof(string));
                myTable.Columns.Add("PEM", typeof(string));
                myTable.Columns.Add("Trans_Indicator", typeof(string));
                myTable.Columns.Add("ReqACI", typeof(string));
                myTable.Columns.Add("RetACI", typeof(string));
                myTable.Columns.Add("RespCode", typeof(string));
                myTable.Columns.Add("DownGrade", typeof(string));
                myTable.Columns.Add("TransDate", typeof(string));
                myTable.Columns.Add("TransTime", typeof(string));
                myTable.Columns.Add("Card", typeof(string));
                myTable.Columns.Add("PeriodicPayment", typeof(string));
                myTable.Columns.Add("BatchNumber", typeof(string));
                myTable.Columns.Add("BType", typeof(string));
                myTable.Columns.Add("AuthSource", typeof(string));
                myTable.Columns.Add("Selected", typeof(string));
                myTable.Columns.Add("Commercial_Card", typeof(string));
                myTable.Columns.Add("Offline", typeof(string));
                myTable.Columns.Add("Status", typeof(string));
                myTable.Columns.Add("TroutD", typeof(string));
                myTable.Columns.Add("CardPresent", typeof(string));
                myTable.Columns.Add("CardholderID", typeof(string));
                myTable.Columns.Add("AccountDataSrc", typeof(string));
                myTable.Columns.Add("Business_Type", typeof(string));
                myTable.Columns.Add("BillPay", typeof(string));
                myTable.Columns.Add("POSData", typeof(string));
                myTable.Columns.Add("CardLevelResults", typeof(string));
                myTable.Columns.Add("DataElement22", typeof(string));
                myTable.Columns.Add("FSA_Flag", typeof(string));
                myDS1.Tables.Add(myTable);

                xmlSR = new StringReader(xml);
                myDS1.ReadXml(xmlSR, XmlReadMode.IgnoreSchema);

                // Decision order: a positive count shows the record grid; a count of zero or less
                // shows a message; no count row tries the request table; if nothing is bound, the
                // raw reply is shown as text.
                if (myDS.Tables.Count > 0)
                {
                    if (myDS.Tables[0].Rows.Count > 0)
                    {

                        // Example: RECORD_COUNT "2" lists both TRANS_RECORD rows, each marked
                        // Void. A missing or non-numeric count makes Convert.ToInt64 throw, and
                        // the catch then shows the raw reply.
                        if (Convert.ToInt64(myDS.Tables[0].Rows[0][0]) > 0)
                        {
                            if (myDS1.Tables.Count > 0)
                            {
                                foreach (DataRow dr in myDS1.Tables[0].Rows)
                                {
                                    // Every row gets the same label; dgvResponse_CellClick treats
                                    // a click in this column as a void request.
                                    dr["ActionType"] = "Void";
                                }
                                dgvResponse.DataSource = myDS1.Tables[0];
                                dgvsetting();
                                return;
                            }
                        }
                        else
                        {
                            Validation.v.MsgBox("No Transaction found..!!");
                            return;
                        }
                    }
                }
                if (Ds2.Tables.Count > 0)
                {
                    if (Ds2.Tables[0].Rows.Count > 0)
                    {
                        dgvResponse.DataSource = Ds2.Tables[0];
                        dgvsetting();
                        return;
                    }
                }
                // Reached when neither table had rows; the reply is still shown, as read-only text
                // in place of the grid.
                if (dgvResponse.DataSource == null)
                {
                    rtbResponse.Visible = true;
                    dgvResponse.Visible = false;
                    dgvResponse.DataSource = null;
                    rtbResponse.Text = NewXml;
                }
            }
            catch
            {
                rtbResponse.Visible = true;
                dgvResponse.Visible = false;
                dgvResponse.DataSource = null;
                rtbResponse.Text = NewXml;
            }
        }
        #endregion

        #region Dgv Setting
        /// <summary>
        /// Formatting code that runs after each binding. The shared helper must leave a column
        /// named Select, because the lines after it index Select directly and a missing column
        /// throws. That throw is logged and shown.
        /// </summary>
        private void dgvsetting()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvResponse, true, "", "Select");
                dgvResponse.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgvResponse.Columns["Select"].HeaderText = "";
                dgvResponse.Columns["Select"].Width = 30;
                // ActionType exists only when the transaction-record table is bound, so the
                // request-echo grid skips the red void styling.
                if (dgvResponse.Columns["ActionType"] != null)
                {
                    dgvResponse.Columns["ActionType"].Width = 150;
                    dgvResponse.Columns["ActionType"].HeaderText = "Action";
                    dgvResponse.Columns["ActionType"].DefaultCellStyle.BackColor = Color.Red;
                    dgvResponse.Columns["ActionType"].DefaultCellStyle.ForeColor = Color.White;
                }
            }
            catch (Exception x)
            {
                Errorlog.WriteError("TransInquiry", "dgvsetting", x.Message, x);
                Validation.v.MsgBox(x.Message);
            }
        }

        #endregion

        #region Setting BackColor

        /// <summary>
        /// Looks the sender up by name across all nested controls and highlights the first match as
        /// the focused control.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((System.Windows.Forms.Control)(sender)).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// Same lookup as the Enter handler, but restores the normal colour when focus moves away.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((System.Windows.Forms.Control)(sender)).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }


        #endregion

        /// <summary>
        /// A click on any data row makes that row the only selected one, which the reprint button
        /// later uses. A click in the Action column also asks twice before voiding that
        /// transaction.
        /// </summary>
        private void dgvResponse_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            #region Settle a TransactionToSelect
            try
            {
                // Header clicks give RowIndex -1 and are ignored.
                if (e.RowIndex > -1)
                {
                    foreach (DataGridViewRow dr in dgvResponse.Rows)
                    {
                        dgvResponse.Rows[dr.Index].Cells["Select"].Value = false;
                        // Each row is cleared first so that exactly one row carries a true Select
                        // value after the click.
                        dgvResponse.Rows[dr.Index].Cells["Select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                    dgvResponse.Rows[e.RowIndex].Cells["Select"].Value = true;
                    dgvResponse.Rows[e.RowIndex].Cells["Select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;

                    if (dgvResponse.Columns[e.ColumnIndex].Name.ToString().Trim().ToLower() == "actiontype")
                    {
                        if (Validation.v.MsgBoxWarningYesNo("Do you want to void the transaction with Trouid ='" + dgvResponse.Rows[e.RowIndex].Cells["TroutD"].Value.ToString() + "' .. ?\r\n\r\nDo yow want to continue..?") == DialogResult.Yes)
                        {
                            if (Validation.v.MsgBoxWarningYesNo("Warning..!!\r\n\r\nThis would void the transaction only in PCCharge s/w.\r\nNothing will be voided in drateFen\r\n\r\n Do you want to continue..?") == DialogResult.Yes)
                            {
                                this.Cursor = Cursors.WaitCursor;

                                POS_Payment VoidOrder = new POS_Payment();
                                string VoidStatus = "";
                                // Index 0 is "CreditCard", the first combo item, and uses the
                                // credit void; any other selection uses the debit void.
                                if (cboCardType.SelectedIndex == 0)
                                {
                                    VoidStatus = VoidOrder.VoidTransaction("0", dgvResponse.Rows[e.RowIndex].Cells["TroutD"].Value.ToString());
                                }
                                else
                                {
                                    VoidStatus = VoidOrder.VoidDebitCardTransaction("0", dgvResponse.Rows[e.RowIndex].Cells["TroutD"].Value.ToString());
                                }
                                this.Cursor = Cursors.Arrow;
                                // A "Nill" status shows no message; any other status is shown, and
                                // only "VOIDED" reruns the inquiry to refresh the grid.
                                if (VoidStatus != "Nill")
                                {
                                    Validation.v.MsgBox(VoidStatus);
                                    if (VoidStatus == "VOIDED")
                                    {
                                        ProcessInquiry();
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("TransInquiry", "dgvSearch_CellClick", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Restores the cursor even when the void call throws after setting the wait
                // cursor.
                this.Cursor = Cursors.Arrow;
            }
            #endregion
        }

        /// <summary>
        /// Also runs on Escape, because this button is the form's CancelButton.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Makes the grid read-only with no add or delete rows, so Rows holds only bound data
        /// during the selection loops. Also selects the credit card type by default.
        /// </summary>
        private void TransInquiry_Load(object sender, EventArgs e)
        {
            this.Icon = DrateFen.Properties.Resources.Pos;
            dgvResponse.AllowUserToAddRows = false;
            dgvResponse.AllowUserToDeleteRows = false;
            dgvResponse.ReadOnly = true;
            dgvResponse.RowHeadersVisible = false;
            cboCardType.SelectedIndex = 0;
        }


        #region Controls events
        // To set the color of control when it is entering
        private void btnProcess_Enter(object sender, EventArgs e)
        {
            // Focus by keyboard reuses the mouse-hover look, so tabbing and hovering look the same
            // on all three buttons.
            btnProcess_MouseEnter(sender, e);
        }
        // to set the color of control when leaving
        private void btnProcess_Leave(object sender, EventArgs e)
        {
            btnProcess_MouseLeave(sender, e);
        }
        // to set the color of control when mouse entering
        private void btnProcess_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((System.Windows.Forms.Button)sender);
        }
        // to set the color of control when mouse exit
        private void btnProcess_MouseLeave(object sender, EventArgs e)
        {
            // Restores the button's normal look according to its current Enabled state.
            ClsGeneral.EnabledButton(new Button[] { (System.Windows.Forms.Button)sender }, ((Button)sender).Enabled);
        }
        #endregion

        /// <summary>
        /// Prints a receipt for each grid row whose Select cell is checked, using the values in
        /// that row.
        /// </summary>
        private void btnReceiptReprint_Click(object sender, EventArgs e)
        {
            #region Settle a TransactionToSelect
            DataTable dtPrinter;
            if (thermalprinter == "")
            {
                // Only the first row of the printing table is read; if the table is empty the name
                // stays blank and PrintCCReceipt prints nothing.
                dtPrinter = DB.GetData("SELECT * from rx_printing");
                if (dtPrinter.Rows.Count > 0)
                {
                    thermalprinter = dtPrinter.Rows[0]["POSPrinter"].ToString();
                }
            }
            // Only the transaction-record grid has a Card column, so this returns early for the
            // request-echo grid or an empty grid.
            if (!dgvResponse.Columns.Contains("Card")) return;
            foreach (DataGridViewRow dr in dgvResponse.Rows)
            {
                if (Convert.ToBoolean(dgvResponse.Rows[dr.Index].Cells["Select"].FormattedValue) == true)
                {
                    string card = dgvResponse.Rows[dr.Index].Cells["Card"].Value.ToString().Trim();
                    string troutdid = dgvResponse.Rows[dr.Index].Cells["TroutD"].Value.ToString().Trim();
                    string type = dgvResponse.Rows[dr.Index].Cells["Action"].Value.ToString().Trim();
                    string cardholderName = dgvResponse.Rows[dr.Index].Cells["CardholderID"].Value.ToString().Trim();
                    // The dollar sign is removed so GetBillCC can parse the amount as a decimal.
                    string amount = dgvResponse.Rows[dr.Index].Cells["Amount"].Value.ToString().Replace("$", "").Trim();
                    string Date = dgvResponse.Rows[dr.Index].Cells["Date"].Value.ToString().Trim();
                    string Time = dgvResponse.Rows[dr.Index].Cells["Time"].Value.ToString().Trim();

                    string BillCC = GetBillCC(Date, Time, card, troutdid, type, cardholderName, amount);

                    // The global copy count sets how many times the receipt prints: "2" prints it
                    // twice, "0" skips printing, and an empty value prints once.
                    if (GlobalData.GlobalVariables.CCRecPrintNo != "")
                    {
                        for (int j = 0; j < Convert.ToInt32(GlobalData.GlobalVariables.CCRecPrintNo); j++)
                        {
                            if (BillCC != "") { PrintCCReceipt(BillCC, thermalprinter); }
                        }
                    }
                    else
                    {
                        if (BillCC != "") { PrintCCReceipt(BillCC, thermalprinter); }
                    }
                }
            }
            #endregion
        }

        #region BillPrint

        /// <summary>
        /// Only 10-character input is formatted; other lengths are returned unchanged. Example:
        /// "1234567890" becomes "123-4567890" after the first insert and "123-456-7890" after the
        /// second.
        /// </summary>
        public string PhoneString(string phoneNo)
        {
            if (phoneNo.Length == 10)
            {
                // Format NNN-NNN-NNNN
                phoneNo = phoneNo.Insert(3, "-");
                phoneNo = phoneNo.Insert(7, "-");
            }

            return phoneNo;
        }
        /// <summary>
        /// Builds a fixed-width text receipt from the first pharmacy row and the transaction
        /// values. It returns an empty string when there is no pharmacy row or when any step
        /// throws, and callers then skip printing.
        /// </summary>
        public string GetBillCC(String Date, string Time, string cc, string TroutID, string Type, string CardHolderName, string Amount)
        {
            try
            {
                DrateFen.BLL.POS.POSParent p = new DrateFen.BLL.POS.POSParent();
                // The left join with isnull gives an empty state code when the pharmacy has no
                // matching master record, instead of dropping the pharmacy row.
                DataTable RxPharmacy = DB.GetData("select RX_Pharmacy.Name, RX_Pharmacy.Address,RX_Pharmacy.City,isnull(m1.Code,'') State, RX_Pharmacy.Zip,RX_Pharmacy.Phone from   RX_Pharmacy left join rx_master m1 on m1.recordid = RX_Pharmacy.State");
                if (cc.Length > 4)
                {
                    // Only the last four digits are kept, behind eight X characters. Example:
                    // "123456789012" becomes "XXXXXXXX9012". Values of four characters or fewer
                    // are printed as given.
                    cc = "XXXXXXXX" + cc.Substring(cc.Length - 4);
                }
                // A type value of "1" is shown as "Credit Card"; any other value is printed
                // unchanged.
                if (Type.Trim() == "1") Type = "Credit Card";


                if (RxPharmacy.Rows.Count != 0)
                {
                    // Formats to two decimals, so "12.5" becomes "12.50". A non-numeric amount
                    // throws, and the catch shows the message and returns an empty string.
                    string StrRxnoAmount = string.Format("{0:0.00}", decimal.Parse(Amount.ToString().Trim()));

                    String blankline = "\r\n";

                    String PharmacyAddress = blankline;


                    #region Pharmacy Name
                    // PadLeft(30) right-aligns each header line in a 30-character field; the city
                    // is padded to 23 so city, state and zip together line up near that width.
                    PharmacyAddress += RxPharmacy.Rows[0]["Name"].ToString().PadLeft(30);
                    #endregion
                    String PharmacyAddress1 = RxPharmacy.Rows[0]["Address"].ToString().PadLeft(30);
                    String PharmacyAddress2 = RxPharmacy.Rows[0]["City"].ToString().PadLeft(23) + " " + RxPharmacy.Rows[0]["State"].ToString() + " " + RxPharmacy.Rows[0]["Zip"].ToString();
                    String PharmacyPhone = PhoneString(RxPharmacy.Rows[0]["Phone"].ToString()).PadLeft(30);
                    String BillCC = PharmacyAddress + "\r\n" +
                                            PharmacyAddress1 + "\r\n" +
                                            PharmacyAddress2 + "\r\n" +
                                            PharmacyPhone + "\r\n\r\n\r\n" +

                                            "    Date    : " + Date + "   Time : " + Time + "\r\n" +
                                            "   TroutID : " + TroutID + "\r\n" +
                                            "  .................................................................\r\n\r\n" +
                                            
                                            "\t         " + Type + "\r\n" +
                                            "  .................................................................\r\n\r\n" +
                                            "   Card No : " + cc + "\r\n\r\n" +

                                            "   Amount\t\t $ " + StrRxnoAmount + "\r\n" +
                                            "  .................................................................\r\n" +
                                            "   Total\t\t $ " + StrRxnoAmount + "\r\n" +
                                            "  .................................................................\r\n\r\n\r\n" +

                                            "         Sign : .........................................";
                    return BillCC;
                }
                else
                {
                    return "";
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Draws the whole receipt string in one call inside the page's printable area, so it is
        /// printed as a single page. A blank printer name or blank text prints nothing.
        /// </summary>
        public void PrintCCReceipt(string str, string PrinterName)
        {
            if (PrinterName.Trim() == "") return;
            if (str.Trim() == "") return;

            string fontname = "Times New Roman";
            int size = 10;
            PrintDocument p;
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            p = new System.Drawing.Printing.PrintDocument();
            p.PrintPage += delegate(Object sender1, PrintPageEventArgs e1)
            {
                e1.Graphics.DrawString(str, new Font(fontname, size, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(0, 0, p.DefaultPageSettings.PrintableArea.Width, p.DefaultPageSettings.PrintableArea.Height));
            };


            // The special printer name "printpreview" opens an on-screen preview instead of
            // sending the receipt to a printer.
            if (PrinterName.Trim() == "printpreview")
            {
                try
                {
                    PrintPreviewDialog pp = new PrintPreviewDialog();
                    pp.Height = 650;
                    pp.Width = 50;
                    pp.Document = p;
                    pp.PrintPreviewControl.Zoom = 1;
                    pp.ShowDialog();
                    p.Dispose();
                    return;
                }
                catch { }
            }

            // Sets the target printer just before printing; print errors are shown to the user and
            // not rethrown.
            p.PrinterSettings.PrinterName = PrinterName;
            try
            {
                p.Print();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion

    }
}
