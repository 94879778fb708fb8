/*
 * Drives a point-of-sale screen. The Load handler reads configuration tables, may create an
 * ActiveX pin pad control, starts device loading, builds department buttons, zeroes the totals and
 * warns when a daily batch is still open from an earlier day. A scanned or typed entry goes to
 * BtnSearch_Click. When Pos_OtherSetting.UseFillwareDB is "1", it first looks the code up as an Rx
 * number in the database named by the "Connect" connection string; otherwise, or on no match, it
 * searches POS_OneClickItem. Rx hits pass through the two GetRxData overloads into the grid, and
 * the methods share form fields such as ds, Tax, dtEsignDevice and CurrentPatient.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using DrateFen.POS;
using DrateFen.BLL;
using System.Configuration;
using System.Globalization;
using GlobalData;

namespace DrateFen
{
    public partial class RxPOSForm : Form
    {
        /// <summary>
        /// Started on its own thread from RxPOSForm_Load, then runs on the UI thread. Reads the
        /// Esign, CardSwipe and PinPad rows from pos_devicesetting and passes each accepted row to
        /// SetDevice.
        /// </summary>
        public void LoadDevice()
        {
            try
            {
                // On the worker thread InvokeRequired is true, so the method posts itself to the
                // UI thread with BeginInvoke and the worker returns at once. The queued call runs
                // when the UI thread processes its messages, not inline with the Load handler.
                // Every step below, including the label change and each SetDevice call, then runs
                // on the UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(LoadDevice));
                    return;
                }
                // IsLoad is set in one section and never reset. Once it is true, the later
                // CardSwipe and PinPad rows also go to SetDevice, whatever their DeviceID.
                bool IsLoad = false;
                lblPinPadInitiaed.Visible = false;
                // The table is queried only when nothing is cached. PinPadOCXDevice, which the
                // Load handler calls before starting this thread, always assigns it, so on that
                // path the cached rows are reused.
                if (dtEsignDevice == null)
                    dtEsignDevice = DrateFen.BLL.DB.GetData("select * from pos_devicesetting ");
                // Only the first row of each type is used, and a type with no row is skipped.
                DataRow[] Esign = dtEsignDevice.Select("[type] = 'Esign'");
                if(Esign.Length > 0)
                {
                    EsignDeviceID = Esign[0]["DeviceID"].ToString();
                    // DeviceID "100" gets a fixed name and leaves IsLoad false, so that row is not
                    // passed to SetDevice.
                    if (EsignDeviceID == "100")
                    {
                      EsignDeviceName = "Topaz";
                    }
                    else
                    {
                        // Any ID outside this list is reset to "0" with an empty name but still
                        // sets IsLoad, so SetDevice receives the row anyway.
                        if (EsignDeviceID == "4" || EsignDeviceID == "5" || EsignDeviceID == "6" || EsignDeviceID == "8" || EsignDeviceID == "13" || EsignDeviceID == "15")
                        {
                            EsignDeviceName = "Verifone";

                        }
                        else
                        {
                            EsignDeviceName = "";
                            EsignDeviceID = "0";
                        }
                        IsLoad = true;
                    }
                    if (IsLoad) SetDevice(Esign[0]);
                }
                Esign = null;
                //IsVerifoneSwiper
                IsVerifoneSwiper = false;
                Esign = dtEsignDevice.Select("[type] = 'CardSwipe'");
                if (Esign.Length > 0)
                {
                    string tmpDeviceID = Esign[0]["DeviceID"].ToString();
                    
                    // ID "101" and any unlisted ID clear IsVerifoneSwiper. Only the listed IDs set
                    // it and IsLoad.
                    if (tmpDeviceID == "101")
                    {
                        IsVerifoneSwiper = false;
                    }
                    else if (tmpDeviceID == "4" || tmpDeviceID == "5" || tmpDeviceID == "6" || tmpDeviceID == "8" || tmpDeviceID == "13" || tmpDeviceID == "15")
                    {
                       
                        IsVerifoneSwiper = true;
                        IsLoad = true;
                    }
                    else
                    {
                        IsVerifoneSwiper = false;
                     
                    }
                    if (IsLoad) SetDevice(Esign[0]);
                }
                Esign = null;

                Esign = dtEsignDevice.Select("[type] = 'PinPad'");
                if (Esign.Length > 0)
                {
                    string tmpDeviceID = Esign[0]["DeviceID"].ToString();
                
                    // This list includes "0", "1" and "2", the same IDs PinPadOCXDevice checks
                    // before creating its control.
                    if (tmpDeviceID == "0" || tmpDeviceID == "4" || tmpDeviceID == "5" || tmpDeviceID == "1" || tmpDeviceID == "2" || tmpDeviceID == "6" || tmpDeviceID == "8" || tmpDeviceID == "13" || tmpDeviceID == "15")
                    {
                        IsLoad = true;
                    }
                    if (IsLoad) SetDevice(Esign[0]);
                }

                Esign = null;

            }
            catch (Exception ex)
            {
                // Errors are logged and then shown to the user.
                DrateFen.BLL.Errorlog.WriteError("POS Form", "LoadDevice", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Creates the device control in code only when the first PinPad row has DeviceID "0", "1"
        /// or "2" and PcChargeVersion is exactly "5.9". The Load handler reads PcChargeVersion just
        /// before calling this method.
        /// </summary>
        private void PinPadOCXDevice()
        {
            try
            {
                // Unlike LoadDevice, this method always re-queries the table and replaces the
                // shared dtEsignDevice.
                dtEsignDevice = DrateFen.BLL.DB.GetData("select * from pos_devicesetting ");
                DataRow[] PinPad = dtEsignDevice.Select("[type] = 'PinPad'");
                if (PinPad.Length > 0)
                {
                    string tmpDeviceID = PinPad[0]["DeviceID"].ToString();
                    
                    if (tmpDeviceID == "0" || tmpDeviceID == "1" || tmpDeviceID == "2")
                    {
                        if (PcChargeVersion == "5.9")
                        {
                            // The saved OcxState is read from the form's own resources under the
                            // key "m_Device.OcxState".
                            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RxPOSForm));
                            this.m_Device = new AxDevice.AxOCXDevice();
                            ((System.ComponentModel.ISupportInitialize)(this.m_Device)).BeginInit();
                            // This follows the designer pattern: properties, including OcxState,
                            // are set between BeginInit and EndInit, and the control is added to
                            // Controls before EndInit.
                            this.m_Device.Enabled = true;
                            this.m_Device.Location = new System.Drawing.Point(50, 15);
                            this.m_Device.Name = "m_Device";
                            this.m_Device.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_Device.OcxState")));
                            this.m_Device.Size = new System.Drawing.Size(142, 79);
                            this.m_Device.TabIndex = 60;
                            this.Controls.Add(this.m_Device);
                            ((System.ComponentModel.ISupportInitialize)(this.m_Device)).EndInit();
                        }
                    }


                }
            }
            catch (Exception ex1)
            {
                // Failures are only logged, with no message, so the form carries on without the
                // control.
                DrateFen.BLL.Errorlog.WriteError("POS Form", "PinPadOCXDevice", ex1.Message, ex1);
            }
        }
        /// <summary>
        /// Builds the txtItem search box in code and places it in grpEligibilty__Varification.
        /// RxPOSForm_Load reads txtItem.TextBox1, so txtItem must exist before the Load event
        /// fires.
        /// </summary>
        private void Controlsetting()
        {
            txtItem = new DrateFen.Controls.SearchCombo();
            txtItem.AllowThreading = 0;
            
            txtItem.BackColor = System.Drawing.Color.Transparent;
            txtItem.CtrlType = "barcode";
            txtItem.DatabaseName = "";
            txtItem.DisplayMember = "Itemname";
            txtItem.HidenMember = "RecordID";
            txtItem.LoadProfileData = false;
            txtItem.Location = new System.Drawing.Point(163, 12);
            txtItem.Name = "txtItem";
            txtItem.Password = "";
            txtItem.QueryName = "";
            txtItem.SearchingMember = "";
            txtItem.ServerName = "";
            txtItem.SetCtr = DGVsearchBarcode;
            txtItem.Size = new System.Drawing.Size(300, 20);
            txtItem.TabIndex = 1;
            txtItem.Tag = "";
            txtItem.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            txtItem.TotalRowAllowed = 10;
            txtItem.UserId = "";
            txtItem.ValueMember = "RecordID";
            txtItem.x = 0;
            txtItem.XMLFieldDisplay = "";
            txtItem.XmlFilePath = "";
            txtItem.y = 0;
            grpEligibilty__Varification.Controls.Add(txtItem);
		}
        /// <summary>
        /// Looks only at the newest POS_CashLedger row whose description is '3'. If there is no
        /// such row, nothing happens.
        /// </summary>
        private void CheckEodBatchOpen()
        {
            try
            {
                DataTable dtBatch = DrateFen.BLL.DB.GetData("Select top 1 * from POS_CashLedger where [description]='3' order by recordid desc ");
                if (dtBatch.Rows.Count > 0)
                {
                    // A value of "1" means the batch was closed, so no warning is shown.
                    if (ClsGeneral.GetDataField(dtBatch, "IsDailyBatchClosed", 0) == "1") //Manual Closed the Batch
                    {
                        return;
                    }
                    else
                    {
                        // Only the calendar dates are compared. A batch opened earlier today shows
                        // nothing, while one opened on any earlier day, even late the previous
                        // evening, brings up the modal popup.
                        if (Convert.ToDateTime(ClsGeneral.GetDataField(dtBatch, "DailyBatchOpenDate", 0)).Date < ClsGeneral.CurrentDateTime.Date)
                        {
                            BelmeRixBackupNotifyPopup objBackup = new BelmeRixBackupNotifyPopup();
                            ClsGeneral.MDIFormSetting(objBackup);
                            // The open date is passed as preformatted text with day name, date,
                            // 24-hour time and AM/PM designator.
                            objBackup.DailyBatchOpenDate = Convert.ToDateTime(ClsGeneral.GetDataField(dtBatch, "DailyBatchOpenDate", 0)).ToString(" ddd,   MM-dd-yyyy  HH:mm tt");
                            objBackup.StartPosition = FormStartPosition.CenterScreen;
                            objBackup.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A DailyBatchOpenDate that cannot be converted ends up here and is logged and
                // shown.
                DrateFen.BLL.Errorlog.WriteError("RxPOSForm", "CheckEodBatchOpen", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }

        }
        /// <summary>
        /// All steps run in order inside one try. An exception at any step logs and shows a
        /// message, then skips every later step, including the batch check.
        /// </summary>
        private void RxPOSForm_Load(object sender, EventArgs e)
        {
            try
            {
                ChangeControlEnter();
                DataTable dtDocuShare = DrateFen.BLL.DB.GetData("select * from PCChargeUser ");
                // Only the first PCChargeUser row is used. PcChargeVersion must be set here,
                // before PinPadOCXDevice tests it.
                PcChargeVersion = ClsGeneral.GetDataField(dtDocuShare, "PcChargeVersion", 0);
                PinPadOCXDevice();
                // LoadDevice immediately posts itself to the UI thread, so this thread makes only
                // that one call, and Highest priority affects only that brief hop.
                Thread_LoadDevice = new Thread(new ThreadStart(LoadDevice));
                Thread_LoadDevice.Priority = ThreadPriority.Highest;
                Thread_LoadDevice.Start();

                // Pressing Enter on the form triggers btn__Search.
                this.AcceptButton = btn__Search;
                txtItem.TextBox1.Width = txtItem.Width;
                txtItem.Visible = false;
                // Enter in the combo's inner text box also runs the search, through
                // txtItem_KeyPress. The combo starts hidden.
                txtItem.TextBox1.KeyPress += new KeyPressEventHandler(txtItem_KeyPress);
                SetItem("-1");
                lblDiscountEligible.Text = "0.00";
                lblCouponEligible.Text = "0.00";
                lblFoodStampEligible.Text = "0.00";
                lblFSAEligible.Text = "0.00";
                this.Icon = DrateFen.Properties.Resources.Pos;
                btn__Search.BackgroundImage = DrateFen.Properties.Resources.silver_small_button;
                button21.BackgroundImage = DrateFen.Properties.Resources.Right1;
                button15.BackgroundImage = DrateFen.Properties.Resources.left1;
                btn___Close.BackgroundImage = DrateFen.Properties.Resources.exit1;
                button16.BackgroundImage = DrateFen.Properties.Resources.selnora;
                button16.BackgroundImage = DrateFen.Properties.Resources.selnora;

                BtnLotto.BackgroundImage = btn__SelectAll.BackgroundImage =
                button5.BackgroundImage = btn__Unselect.BackgroundImage =
                 btn__Delete.BackgroundImage = button7.BackgroundImage =
                button10.BackgroundImage = button13.BackgroundImage = Properties.Resources.btnImgYellow;

                // The line display port is only constructed here, at 9600 baud, no parity, 8 data
                // bits and one stop bit, and only when a port name is configured. It is not opened
                // here; with an empty name, port keeps its earlier value.
                if (GlobalData.GlobalVariables.LineDisplayPort != "") 
                    port = new SerialPort(GlobalData.GlobalVariables.LineDisplayPort, 9600, Parity.None, 8, StopBits.One);
                this.WindowState = FormWindowState.Normal;
                MaximizeBox = false;

                txtItemSku.Tag = "";
                txtItemSku.Text = "";
                this.Text = "DrateFen - " + GlobalData.GlobalVariables.PharmacyName + "         Sales Rep : " + GlobalData.GlobalVariables.UserId;

                // GetDepartmentInfo fills the shared ds DataSet that GetTaxInDept and
                // addCategoryToForm later filter, so it must run before any department or tax
                // lookup.
                GetDepartmentInfo();         // For department_ Info
                CreateOTCTable();

                clearallcolumns();
                txtSubTotal.Text = "0.00";
                txtDiscount.Text = "0.00";
                txtSalesTax.Text = "0.00";
                txtAmountToCollect.Text = "0.00";
                txtDisUpdate.textBox1.Width = 47;

                // After the reset above, both labels read "$ 0.00".
                lblPayAmount.Text = "$ " + txtAmountToCollect.Text; ;
                lblRemaining.Text = lblPayAmount.Text;
                btn__QtyCount.Text = "0";

                // Users cannot add, delete, reorder or resize grid rows and columns; rows change
                // only through code.
                this.dgvRecords.CellClick += new DataGridViewCellEventHandler(dgvRecords_CellClick);
                dgvRecords.AllowUserToAddRows = false;
                dgvRecords.AllowUserToDeleteRows = false;
                dgvRecords.AllowUserToOrderColumns = false;
                dgvRecords.AllowUserToResizeColumns = false;
                dgvRecords.AllowUserToResizeRows = false;
                dgvRecords.DataError += new DataGridViewDataErrorEventHandler(dgvRecords_DataError);
                LineDisplay("    Welcome to    \r\n" + setdata(GlobalData.GlobalVariables.PollMessage, 20), true);

                // Only the newest RX_Miscellaneous row is used. A value above 0 sets
                // IsVerificationApply, and nothing here sets it back to false. A non-numeric value
                // throws and skips the remaining steps.
                DataTable VerificationQue = DrateFen.BLL.DB.GetData("select Apply_Verification_Queue from RX_Miscellaneous order by recordID desc");
                if (VerificationQue.Rows.Count > 0)
                {
                    if (Convert.ToInt32(VerificationQue.Rows[0]["Apply_Verification_Queue"].ToString()) > 0)
                    {
                        IsVerificationApply = true;
                    }
                }

              
                setcursor();
                // Runs last, so the modal batch popup appears only after the rest of the form is
                // set up.
                CheckEodBatchOpen();


            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "RxPOSForm_Load", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }

        }
        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, the Enter key. BtnSearch_Click does not use its
            // sender or event arguments, so nulls are passed.
            if (e.KeyChar == 13)
            {
                BtnSearch_Click(null,null);
  
            }       
        }
        /// <summary>
        /// Adds one Rx line to the grid from the database named by the "Connect" connection string.
        /// It first checks the grid for a duplicate, then hands the first result row to
        /// FillOTCDataForRx with row index -1.
        /// </summary>
        private void GetRxData(string rxrecordid, bool showMsg)
        {
            // Leading zeros are ignored on both sides: SQL takes the stored number from its first
            // non-zero character, and the input goes through TrimStart('0'). For example, input
            // "0001234" becomes "1234", and a stored "001234" also yields "1234", so they match.
            // The result is shaped like a grid line: Qty '1', Unit Price from CustPrice, RxStatus
            // 9 and FSAType 0.
            DataTable dt = DrateFen.BLL.DB.GetData("Select RxNumber SKU,'Rx# ' +convert(varchar(50), RxNumber) + ' ' + upper(pt.LastName) + ', ' + upper(pt.FirstName)  + ' - ' + upper(dr.BrandName) Description,'1' Qty,CustPrice as 'Unit Price',9 RxStatus, 0 FSAType  from rx left outer join Patient pt on pt.PatientID=rx.PatientID left outer join DrugRoot dr on dr.DIN=rx.DIN where substring(RxNumber, patindex('%[^0]%',RxNumber), 10)='" + rxrecordid.TrimStart('0').Replace("'", "''") + "'", ClsGeneral.DecodePassword(ConfigurationManager.ConnectionStrings["Connect"].ConnectionString));

            // The duplicate check compares the raw trimmed input, not the zero-stripped form, so
            // "01234" and "1234" count as different lines. The check runs after the query, so the
            // database is queried even for duplicates.
            foreach (DataGridViewRow r in dgvRecords.Rows)
            {
                if (r.Cells["Department"].Value.ToString().Trim() == "Rx" && r.Cells["RxRecordID"].Value.ToString().Trim() == rxrecordid.Trim())
                {
                    if (showMsg)
                        Validation.v.MsgBox("Rx# already exists..!!");
                    return;
                }
            }
            if (dt.Rows.Count != 0)
            {
                FillOTCDataForRx(dt.Rows[0], "", "", -1, rxrecordid);
            }
            else
            {
                // This message is shown even when showMsg is false, unlike the duplicate message.
                Validation.v.MsgBox("No Data found.");
            }
           
        }
        private void chkBarcode_checked(object sender, EventArgs e)
        {
            txtItem.TextBox1.Text = "";
            txtItemSku.Text = "";
        }

        /// <summary>
        /// Shows the trimmed name and remark in a modal PatientRemark window.
        /// </summary>
        private void ShowPatientRemark(string PName, string Remark)
        {
            PatientRemark f = new PatientRemark();
            f.PName = PName.Trim();
            f.PRemark = Remark.Trim();
            ClsGeneral.MDIFormSetting(f);
            f.ShowDialog();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty input that is visible ends the search: an empty SKU box only resets the
                // cursor, and an empty combo gets focus.
                if (txtItemSku.Text.Trim() == "" && txtItemSku.Visible)
                {
                    setcursor();
                    return;
                }
                else if (txtItem.TextBox1.Text.Trim() == "" && txtItem.Visible)
                {
                    txtItem.Focus();
                    txtItem.Select();
                    return;
                }
                string strquery = "";
                string strBarcode = "";

                // chkBarcode chooses the text for the Rx lookup: the combo text when checked, the
                // SKU box otherwise.
                if (chkBarcode.Checked)
                {
                    strBarcode = txtItem.TextBox1.Text;
                }
                else
                {
                    strBarcode = txtItemSku.Text;
                }

                #region Connect Fillware DB and Get Fillware Rx Number

                bool IsOtherDataSearch = false; //If it is False Then Search in Another DB 
                // The setting is re-read on every search. Rows[0] needs a row in Pos_OtherSetting;
                // if there is none, the outer catch reports Invalid Input.
                dtUseAnotherDb = DrateFen.BLL.DB.GetData("select isnull( UseFillwareDB,0) as UseFillwareDB from Pos_OtherSetting");
                UseAnotherDb = dtUseAnotherDb.Rows[0]["UseFillwareDB"].ToString();
                if (UseAnotherDb == "1")
                {
                    string RxNumber = "";
                    if (ClsGeneral.IsNumeric(strBarcode.Trim()))
                    {
                        // A numeric scan of 14 or more characters is read as a label. Its first
                        // nine characters, with leading zeros stripped, are the Rx number. For
                        // example, "00012345600001" gives "000123456" and then "123456". Shorter
                        // numeric text and any non-numeric text are used whole.
                        if (strBarcode.Length >= 14)
                        {
                            RxNumber = strBarcode.Substring(0, 9).Trim();
                            RxNumber = RxNumber.TrimStart('0');
                        }
                        else
                            RxNumber = strBarcode.Trim();
                    }
                    else
                        RxNumber = strBarcode.Trim();
                    // Leading zeros are ignored on the stored side, the same way as in the string
                    // GetRxData overload.
                    dttemp = DrateFen.BLL.DB.GetData("Select  * from rx where substring(RxNumber, patindex('%[^0]%',RxNumber), 10) ='" + RxNumber.Replace("'", "''") + "' ", ClsGeneral.DecodePassword(ConfigurationManager.ConnectionStrings["Connect"].ConnectionString));
                    if (dttemp.Rows.Count > 0)
                    {
                        // This inner try keeps an Rx failure from reaching the outer handler.
                        // Either way IsOtherDataSearch stays false, so the item search is skipped.
                        try
                        {
                            GetRxData(dttemp, 0, true);

                        }
                        catch (Exception ex1)
                        {
                            DrateFen.BLL.Errorlog.WriteError("POS Form", "BtnSearch_Click", ex1.Message, ex1);
                            Validation.v.MsgBox("Invalid Input..!!");
                            setcursor();
                        }
                    }
                    else
                    {
                        // When no Rx matches, control falls through to the item search below.
                        IsOtherDataSearch = true; //if option = 1
                    }
                }
                else
                    IsOtherDataSearch = true; //If Option = 0
                #endregion
                if (IsOtherDataSearch)
                {
                    #region Get Specific Item

                    // With chkBarcode checked, the item is found by its Recordid taken from
                    // txtItem.Tag, not from the typed text.
                    if (chkBarcode.Checked)
                    {
                        strquery = "and Recordid = '" + txtItem.Tag.ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        string barcode = txtItemSku.Text.Trim();
                        // SKU text of 12 or more characters is cut to its first 11 and matched as
                        // a prefix on Barcode or UPC, so anything after the 11th character is
                        // ignored. For example, "012345678905" searches for "01234567890%".
                        // Shorter text is used as a prefix exactly as typed.
                        barcode = (barcode.Length >= 12) ? barcode.Substring(0, 11) : barcode;
                        barcode = barcode.Replace("'", "''");
                        strquery = "and (Barcode like '" + barcode + "%' or UPC like '" + barcode + "%')";
                    }

                    // Only active items are searched. The query takes top 1 with no ORDER BY, so
                    // when several items match the prefix, which one is returned is not fixed. The
                    // isnull aliases give 0 defaults for the eligibility fields.
                    DataTable dt = DrateFen.BLL.DB.GetData("select top 1 isnull(Discount,'0.00') as 'DiscountEligibleAmt',isnull(DiscountableItem,0) as 'DiscountableItem',isnull(FoodStamp,0) as 'FoodStamp',isnull(Coupons,0) as 'Coupons',isnull(FSAType,0) as 'FSAType',* from POS_OneClickItem where is_active = 1 " + strquery);

                    if (dt.Rows.Count > 0)
                    {
                        if (GlobalData.GlobalVariables.IsManagePOSInventory)
                        {
                            // Only the exact text "0" blocks the item; any other quantity text
                            // passes.
                            if (dt.Rows[0]["Qty_In_Hand"].ToString() == "0")
                            {
                                Validation.v.MsgBox("This Item Has not Qty In Hand \r\n\r\nItem Name : " + dt.Rows[0]["ItemName"].ToString() + "\r\nQOH : " + dt.Rows[0]["Qty_In_Hand"].ToString());
                                setcursor();
                                return;
                            }
                        }
                        // A found item is added, and the method returns here, skipping the
                        // FillRxWithCost and add-item paths.
                        FillOneClickData(dt.Rows[0]["RecordId"].ToString(), dt.Rows[0]["ItemName"].ToString(), dt);
                        txtItemSku.Text = "";
                        setcursor();
                        return;
                    }
                    #endregion
                    // This fallback always tests the SKU box, even when chkBarcode is checked. A
                    // non-negative number goes to FillRxWithCost with row index -1, and a negative
                    // one only resets the cursor.
                    if (ClsGeneral.IsNumeric(txtItemSku.Text.Trim()))
                    {
                        if (Convert.ToDouble(txtItemSku.Text.Trim()) >= 0)
                        {
                            FillRxWithCost(-1, txtItemSku.Text.Trim());
                        }

                    }
                    else
                    {
                        // Non-numeric text that matches no item triggers an offer to create one.
                        // The new-item form gets the text with hyphens removed and is loaded
                        // through the parent form, which must be an MDIPOS for the cast to
                        // succeed.
                        if (Validation.v.MsgBoxWarningYesNo("This Item Does not Exist \r\n\r\nDo You want to Add Now ?") == DialogResult.Yes)
                        {
                            POSOneClickItem f = new POSOneClickItem();
                            f.txtBarCode.Text = txtItemSku.Text.Trim().Replace("-", "");
                            GlobalData.GlobalVariables.ControlRemoved = false;
                            f.IsFromPOS = "1";
                            txtItemSku.Text = "";
                            ((MDIPOS)ParentForm).LoadForm(f);
                            return;
                        }
                        else
                        {
                            setcursor();
                            return;
                        }
                    }
                }
                setcursor();
            }
            catch (Exception ex)
            {
                // Any unhandled failure, including a missing settings row, shows the generic
                // Invalid Input message.
                DrateFen.BLL.Errorlog.WriteError("POS Form", "BtnSearch_Click", ex.Message, ex);
                Validation.v.MsgBox("Invalid Input..!!");
                setcursor();
            }
            finally
            {
            }
        }
        /// <summary>
        /// Screens an Rx row before passing its number to the string overload. With showMsg, it
        /// warns about an Rx already in rx_process or a different patient and lets the user cancel;
        /// without showMsg, it adds the line silently. Errors are only logged.
        /// </summary>
        private void GetRxData(DataTable dttemp, int Index, bool showMsg)
        {
            try
            {
                if (showMsg)
                {
                    string FastComment = "";

                    // The already-paid check runs only when UseFillwareDB is "1".
                    dtUseAnotherDb = DrateFen.BLL.DB.GetData("select isnull( UseFillwareDB,0) as UseFillwareDB from Pos_OtherSetting");
                    UseAnotherDb = dtUseAnotherDb.Rows[0]["UseFillwareDB"].ToString();
                    if (UseAnotherDb == "1")
                    {
                        // The number is parsed and formatted with the invariant culture, allowing
                        // a sign and a decimal point, so the value placed in the SQL does not
                        // depend on the machine's culture. Any other characters make Parse throw;
                        // the exception is logged and the method ends.
                        decimal fillwareRxId = decimal.Parse(dttemp.Rows[Index]["RxNumber"].ToString().Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
                        DataTable dt = DrateFen.BLL.DB.GetData("select * from rx_process where FillwareRxID=" + fillwareRxId.ToString(CultureInfo.InvariantCulture));

                        // Any rx_process row for this number counts as paid, and a non-empty
                        // paymentDesc is added to the warning. Answering No stops the method
                        // before the patient is recorded.
                        if (dt.Rows.Count > 0)
                        {
                            FastComment = dt.Rows[0]["paymentDesc"].ToString().Trim();
                            if (FastComment.Trim() != "")
                            {
                                if (Validation.v.MsgBoxWarningYesNo("Invalid Rx# " + ClsGeneral.GetDataField(dttemp, "RxNumber", Index) + "\r\n\r\nSince Rx# is already 'Paid'\r\n\r\n " + FastComment + " \r\n\r\nDo You want to continue ?") == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (Validation.v.MsgBoxWarningYesNo("Invalid Rx# " + ClsGeneral.GetDataField(dttemp, "RxNumber", Index) + "\r\n\r\nSince Rx# is already 'Paid'.\r\n\r\nDo You want to continue ?") == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                // CurrentPatient "0" means the bill has no patient yet. The patient test reads
                // Rows[0], while the Rx number below reads Rows[Index].
                if (CurrentPatient != "0")
                {
                    if (!dttemp.Rows[0]["PatientID"].ToString().Equals(CurrentPatient))
                    {
                        if (showMsg)
                        {
                            // A different patient triggers a prompt only when showMsg is true and
                            // DifferentPatient is "1"; otherwise it is accepted without asking.
                            DataTable dtOtherSetting = DrateFen.BLL.DB.GetData("select DifferentPatient from Pos_OtherSetting");
                            if (dtOtherSetting.Rows[0]["DifferentPatient"].ToString() == "1")
                            {
                                if (Validation.v.MsgBoxWarningYesNo("This Rx# is Of Different Patient than already added in Bill\r\n\r\nDo You want to continue ?") == DialogResult.No)
                                {
                                    return;
                                }

                            }
                        }
                    }
                }
                // The first Rx sets both CurrentPatient and CurrentBillingID to its PatientID.
                // This happens before the string overload's duplicate and not-found checks, so
                // both stay set even if no line is added.
                if (CurrentPatient == "0")
                {
                    CurrentPatient = dttemp.Rows[0]["PatientID"].ToString();
                    CurrentBillingID = dttemp.Rows[0]["PatientID"].ToString();
                }
                if (showMsg)
                {
                    if (dttemp.Rows.Count > 0)
                    {
                        // The Rx number is stored in txtItemSku.Tag and passed on from there.
                        txtItemSku.Tag = dttemp.Rows[Index]["RxNumber"].ToString();
                        GetRxData(txtItemSku.Tag.ToString(), showMsg);
                    }
                    else
                    {
                        Validation.v.MsgBox("No record found..!!");
                        txtItemSku.Tag = "";
                        txtItemSku.Text = "";
                        setcursor();
                    }
                }
                if (!showMsg)
                {
                    txtItemSku.Tag = dttemp.Rows[Index]["RxNumber"].ToString();
                    GetRxData(txtItemSku.Tag.ToString(), showMsg);
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "GetRxData", ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the Tax of the last ds.Tables[0] row with this Department_ID and stores it in
        /// the shared Tax field. If no row matches, or the filter fails, the previous Tax value is
        /// returned unchanged.
        /// </summary>
        private decimal GetTaxInDept(string deptID)
        {
            try
            {
                // deptID goes into the filter expression without quotes; an empty value makes
                // Select throw, and the error is logged and shown.
                DataRow[] results = ds.Tables[0].Select("Department_ID = " + deptID);
                foreach (DataRow myRow in results)
                {
                    Tax = Convert.ToDecimal(myRow["Tax"].ToString());
                }
            }
            catch (Exception myException)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "GetTaxInDept", myException.Message, myException);
                Validation.v.MsgBox(myException.Message);
            }
            return Tax;
        }
        /// <summary>
        /// Builds a POS_Category popup with one button per ds.Tables[1] category of the department
        /// and records the department name in deptName. The first Select is outside the try, so a
        /// bad deptID throws to the caller.
        /// </summary>
        private POS_Category addCategoryToForm(string deptID, string selectedCategory)
        {
            POS_Category frm = new POS_Category();
            DataRow[] results = ds.Tables[1].Select("Department_ID = " + deptID);
            System.Windows.Forms.Button thisButton;
            int x = 12;
            int y = 15;
            try
            {
                foreach (DataRow myRow in results)
                {
                    thisButton = new Button();
                    thisButton.Cursor = Cursors.Hand;
                    
                    thisButton.Text = myRow["Category_Name"].ToString();
                    toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                    toolTip1.SetToolTip(thisButton, thisButton.Text);
                    thisButton.Name = myRow["Category_ID"].ToString();
                    thisButton.Tag = myRow["Description"].ToString();
                    // Each button's Name holds Category_ID and its Tag holds Description, for the
                    // popup's Category_Click handler.
                    thisButton.Click += new EventHandler(frm.Category_Click);
                    thisButton.Font = new System.Drawing.Font(thisButton.Font.FontFamily, 12, thisButton.Font.Style);
                    thisButton.UseVisualStyleBackColor = true;
                    // The button whose Category_ID equals selectedCategory is highlighted.
                    if (thisButton.Name == selectedCategory)
                    {
                        thisButton.BackColor = System.Drawing.Color.LightBlue;
                    }
                    thisButton.FlatStyle = FlatStyle.Flat;
                    thisButton.FlatAppearance.BorderSize = 0;
                    thisButton.BackgroundImageLayout = ImageLayout.Stretch;
                    thisButton.BackgroundImage = Properties.Resources.main_icon_background1;
                    thisButton.Width = 130;
                    thisButton.Height = 50;
                    // Buttons are laid out in two columns based on how many controls panel2
                    // already holds. With no other controls, count 0 goes to (12,15), 1 to
                    // (152,15), 2 to (12,75), 3 to (152,75) and 4 to (12,135). The first two are
                    // special-cased because x is advanced after placing them.
                    if (frm.panel2.Controls.Count < 2)
                    {
                        thisButton.Location = new System.Drawing.Point(x, y);
                        x += 140;
                    }
                    else
                    {
                        if ((frm.panel2.Controls.Count % 2) > 0)
                        {
                            x += 140;
                            thisButton.Location = new System.Drawing.Point(x, y);
                        }
                        else
                        {
                            x = 12;
                            y += 60;
                            thisButton.Location = new System.Drawing.Point(x, y);
                        }
                    }
                    frm.panel2.Controls.Add(thisButton);
                }

            // deptName is a form field, set here as a side effect for the caller.
            results = ds.Tables[0].Select("Department_ID = " + deptID);
            if (results != null && results.Length > 0)
            {
                deptName = results[0]["Dept_Name"].ToString();
            }

            }
            catch (Exception myException)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "addCategoryToForm", myException.Message, myException);
                Validation.v.MsgBox(myException.Message);
            }
            return frm;
        }
        private void NewButton_Click(object sender, EventArgs e)
        {
            // Get the item Name of the button just pressed

            try
            {
                // The clicked button's Name is the Department_ID set in GetDepartmentInfo, and its
                // Text is the department name passed to AddOTCRow.
                POS_Category CategoryFrm = addCategoryToForm(((Button)sender).Name, "");
                CategoryFrm.txtAmount.textBox1.BackColor = System.Drawing.Color.LightBlue;
                CategoryFrm.txtAmount.textBox1.Focus();
                CategoryFrm.txtAmount.textBox1.Select();

                // The popup is modal. Only OkPressed == 1 adds a line, with row index -1.
                ClsGeneral.BackGroundPopup(CategoryFrm);
                if (CategoryFrm.OkPressed == 1)
                {
                    AddOTCRow(CategoryFrm, ((Button)sender).Text, ((Button)sender).Name, -1);
                }
            }
            catch (Exception myException)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "NewButton_Click", myException.Message, myException);
                Validation.v.MsgBox(myException.Message);
            }
            finally
            {
                // The cursor is reset whether or not a line was added.
                setcursor();
            }
        }
        private void NewButton_MouseEnter(object sender, System.EventArgs e)
        {
        }
        private void NewButton_MouseLeave(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the department buttons from a fresh ds. Clearing __panel3 first lets the
        /// count-based layout start from the first cell on every call.
        /// </summary>
        public void GetDepartmentInfo()
        {
            try
            {
                txtClear();
                ds = objPOSParent.GetDeptInfo();

                int x = 12;
                int y = 15;
                __panel3.Controls.Clear();
                System.Windows.Forms.Button thisButton;
                // Uses the same two-column placement as addCategoryToForm, with 120-pixel columns
                // and 80-pixel rows: (12,15), (132,15), (12,95), (132,95).
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    thisButton = new Button();
                    thisButton.Cursor = Cursors.Hand;
                    
                    thisButton.MouseEnter += new EventHandler(NewButton_MouseEnter);
                    thisButton.MouseLeave += new EventHandler(NewButton_MouseLeave);
                    thisButton.Font = new System.Drawing.Font(new System.Drawing.FontFamily("arial"), 12, System.Drawing.FontStyle.Bold);
                    thisButton.Text = ds.Tables[0].Rows[i]["Dept_Name"].ToString();
                    toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                    toolTip1.SetToolTip(thisButton, thisButton.Text);
                    // Name holds the Department_ID, which NewButton_Click reads back.
                    thisButton.Name = ds.Tables[0].Rows[i]["Department_ID"].ToString();
                    thisButton.Click += new EventHandler(NewButton_Click);
                    // Replaces the font set above, keeping its family and bold style but at size
                    // 8.
                    thisButton.Font = new System.Drawing.Font(thisButton.Font.FontFamily, 8, thisButton.Font.Style);
                    thisButton.UseVisualStyleBackColor = true;
                    thisButton.FlatStyle = FlatStyle.Flat;
                    thisButton.FlatAppearance.BorderSize = 1;
                    thisButton.BackColor = System.Drawing.Color.PaleTurquoise;
                    thisButton.Width = 110;
                    thisButton.Height = 60;
                    if (__panel3.Controls.Count < 2)
                    {
                        thisButton.Location = new System.Drawing.Point(x, y);
                        x += 120;
                    }
                    else
                    {
                        if ((__panel3.Controls.Count % 2) > 0)
                        {
                            x += 120;
                            thisButton.Location = new System.Drawing.Point(x, y);
                        }
                        else
                        {
                            x = 12;
                            y += 80;
                            thisButton.Location = new System.Drawing.Point(x, y);
                        }
                    }
                    __panel3.Controls.Add(thisButton);
                }
            }
            catch (Exception myException)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "GetDepartmentInfo", myException.Message, myException);
                Validation.v.MsgBox(myException.Message);
            }
        }
        /// <summary>
        /// Rewrites an existing grid row as an Rx line with the given quantity, price, discount and
        /// description, then calls AddDatainTextBoxOTC and VisibleFalseControl.
        /// </summary>
        private void FillRxData(RxPOSOpeningBalence frm, int Qty, decimal UnitPrice, string DiscountType, decimal DiscountAmt, int rowindex, string Desc)
        {
            try
            {
                // Nothing changes when ResetBill returns false.
                if (!ResetBill()) return;
                decimal disamt = new decimal(0);
                decimal Amount = new decimal(0);
                // The amount is read back from the row's own Amount cell with "$" removed; it is
                // not recomputed from Qty and UnitPrice.
                Amount = Convert.ToDecimal(dgvRecords.Rows[rowindex].Cells["Amount"].Value.ToString().Replace("$", "").Trim());
                // Rx lines carry no tax, and this line also resets the shared Tax field.
                Tax = new decimal(0);

                // The DiscountType argument picks the method: "$" treats frm.DiscountAmount as a
                // flat amount, and anything else as a percent of Amount. For example, Amount 20.00
                // with 10 percent gives 2.00 off and a Total of 18.00.
                if (frm.DiscountAmount > 0)
                {
                    if (DiscountType == "$")
                        disamt = frm.DiscountAmount;
                    else
                        disamt = (Amount * frm.DiscountAmount) / 100;
                }

                dgvRecords.Rows[rowindex].Cells["Department"].Value = "Rx";
                dgvRecords.Rows[rowindex].Cells["Category"].Value = "Rx";
                dgvRecords.Rows[rowindex].Cells["Qty"].Value = Qty;
                dgvRecords.Rows[rowindex].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowindex].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Amount));
                dgvRecords.Rows[rowindex].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(disamt));
                dgvRecords.Rows[rowindex].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Tax)).ToString();
                // The DisType cell gets frm.DiscountType, and DisAmount gets the unformatted
                // frm.DiscountAmount, so a 10 percent discount shows as "$ 10".
                dgvRecords.Rows[rowindex].Cells["DisType"].Value = frm.DiscountType;
                dgvRecords.Rows[rowindex].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble((Amount - disamt))).ToString();
                dgvRecords.Rows[rowindex].Cells["DisAmount"].Value = "$ " + frm.DiscountAmount;
                dgvRecords.Rows[rowindex].Cells["Description"].Value = Desc;
                
                AddDatainTextBoxOTC();
                VisibleFalseControl();
                txtItemSku.Text = "";
            }
            catch (Exception myException)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "FillRxData", myException.Message, myException);
                Validation.v.MsgBox(myException.Message);
            }
            finally
            {
                setcursor();
            }
        }
    }
}
