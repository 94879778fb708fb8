/*
 * A Windows Forms payment screen for a point-of-sale sale, or for a charge-account card payment
 * when IsChargeAccPayment is set. On load it reads card processor settings for the current user,
 * picks either the cash panel or the credit card panel, and fills the amount labels from the
 * parent sale or from a billing record. Card data comes in two ways: through UPED_Payment device
 * events, or as stripe text typed into txtCard. In the typed case, txtCard_KeyPress counts
 * sentinel characters, GetParseData splits the text into number, name and expiry, and ProcessCard
 * sends the card to a credit, FSA or debit sale or return routine. Reset clears one payment type's
 * inputs and refills every amount box from Balance or the remaining label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using System.Threading;
using System.Drawing.Printing;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using DrateFen.Controls;
using TemplateParser;
using SIM;


namespace DrateFen
{
    public partial class POS_Payment : Form
    {
        /// <summary>
        /// Supplies AmountToCollect on the non-charge-account path of POS_Payment_Load, so it must
        /// be set before the form loads in that case.
        /// </summary>
        public  BLL.POS.POSParent obj_Parent;

        /// <summary>
        /// Swipe counters for typed card data. Tracks becomes 2 once a '%' is typed into txtCard,
        /// and QuestCount counts '?' characters. The finally block of GetParseData sets both back
        /// to 0.
        /// </summary>
        private int Tracks;
        private int QuestCount;
        /// <summary>
        /// Reset clears these six values. GetParseData stores the text found after ';' in
        /// TrackData.
        /// </summary>
        private string TrackData ;
        private string Street ;
        private string Zip ;
        private string CVV2 ;
        private string Tax ;
        private string CustCode ;

        /// <summary>
        /// GetBillInfo sets both to "0" before every lookup, so they hold real IDs only after an
        /// active billing record is found.
        /// </summary>
        public string CurrentPatientID = "0";
        public string CurrentBillingID = "0";
        int paidcashcounter = 0;
        decimal gridtotal = 0;

        
        public string glbCAmount;
        public string ReturnedBillNumber;
        public string BillNumber = "0";
        //***************************************************************
        //*                *Payment Details*                            *
        //***************************************************************
        public bool IsFoodStamp = false;
        public bool IsCoupon = false;
        public bool IsFSA = false;
        public string FSAAmount = "0";
        public string FSAPrescriptionAmount = "0";
        public bool IsChargeAccPayment = false;
        public string CCNo = "";
        public string CVVNo = "";
        public string EXPDate = "";

        /// <summary>
        /// Taken from the patient's ChargeAccount column, converted to bit, when GetBillInfo finds
        /// a record.
        /// </summary>
        bool ChargeAccount = false;
        /// <summary>
        /// True only while POS_Payment_Load runs; its finally block clears it even if loading
        /// fails.
        /// </summary>
        bool FromLoad = false;
        //**********************
        public string BillingID = "0";
        public string PatientID = "0"; 
        //**********************
        string objissuer = "";

        /// <summary>
        /// Created in POS_Payment_Load, and again in txtCard_KeyPress if still null. issuer is
        /// built from it by FactoryProcessCard on the first key press and then reused.
        /// </summary>
        private DrateFen.CardProcess.Config config;
        private DrateFen.CardProcess.ICardProcessor issuer = null;

        /// <summary>
        /// Its swipe, cancel and error events are attached in LoadDevice only when IsVerifoneSwiper
        /// and IsPinPadInit are both true and the object is non-null.
        /// </summary>
        public SIM.Charge UPED_Payment;
        public string EsignDeviceID = "";
        public string EsignDeviceName = "";
        public string PinPadType = "";
        public string PcChargeVersion = "";
        public bool IsPinPadInit = false;
        public AxDevice.AxOCXDevice m_Device_Payment;
        public bool IsVerifoneSwiper = false;
        /// <summary>
        /// Set while UPED_CardSwipe runs, so a second swipe event arriving during that work returns
        /// at once. The finally block releases it.
        /// </summary>
        private bool iscardswipelocked = false;
        private int isterminal = 0;
        string amtpaid = "0";
        public int top;

        /// <summary>
        /// ProcessCard compares this to "credit", "fsa" and "debit" to choose a routine. UPED_Err
        /// passes it to SetCardAgain when the user retries.
        /// </summary>
        private string CardType = "credit";
        /// <summary>
        /// When positive, Reset copies it into every amount box. Otherwise Reset reloads it from
        /// lblRemaining.
        /// </summary>
        public decimal Balance = 0;
        public decimal CashPaid = 0;
        public decimal OnDeliveryPaid = 0;
        public decimal CreditCardPaid = 0;
        public decimal ChequePaid = 0;
        public decimal ChargeAccPaid = 0;
        public decimal DebitCardPaid = 0;
        public decimal FoodStamp = 0;
        public decimal Coupon = 0;
        public decimal FSA = 0;
        public decimal Terminal2Paid = 0;

        public string thermalprinter = "";
        //**********************
        public int IspaymentMaid = 0;
        public string PaymentMaidMode = "";
        public string PrinterName = "";
        string StrPrint = "";
        double total = 0;
        double AmountToCollect = 0;
        string strQty = "";

        double TotalDiscount = 0;
        double TotalTax = 0;
        int totalQty = 0;
        public string RxPatientEmailID="";


        public bool iscashamt = false;
        /// <summary>
        /// While true, UPED_CardSwipe ignores device swipes.
        /// </summary>
        bool locktransaction = false;
        string CardNo = "";
        bool isSuccess = true;

        //--  ChargeAcc  --
        public string ChargeAccCCRouteID = "";
        public string ChargeAccPatName = "";
        public string ChargeAccPayAmount = "";
        public string ChargeAccTransInfo = "";
        public string ChargeAccCardNo = "";
        public bool ChargeAccTransSuccess = false;
        public bool IsReturnedTransaction = false;
        //---------------
        public string BatchDesc = "";
        string MailPatientID = "0";
        string terminalcardtype="";
        public ListView ReturnLV;
        public DataGridView ReturnDGV;
        private System.Threading.Thread RMEThread;
        /// <summary>
        /// The search combo is built after InitializeComponent because it is added to panel2, which
        /// must already exist.
        /// </summary>
        public POS_Payment()
        {
            InitializeComponent();
            setsearchcombo();

        }
        private void setsearchcombo()
        {
            // Builds the charge-account patient search box in code. Its matches show in
            // DGVPatient, its value is the RecordID column, and its Tag later holds the billing ID
            // set by GetBillInfo.
            this.txtPatient = new Controls.SearchCombo();
            this.panel2.Controls.Add(this.txtPatient);
            this.txtPatient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPatient.Location = new System.Drawing.Point(125, 75);
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Size = new System.Drawing.Size(265, 20);
            this.txtPatient.TabIndex = 2;
            this.txtPatient.SetCtr = DGVPatient;
            this.txtPatient.AllowThreading = System.Byte.Parse("0");
            this.txtPatient.BackColor = System.Drawing.Color.Transparent;
            this.txtPatient.CtrlType = "patient";
            this.txtPatient.DatabaseName = "";
            this.txtPatient.DisplayMember = "PName";
            this.txtPatient.HidenMember = "RecordID,ChargeAccount";
            this.txtPatient.Password = "";
            this.txtPatient.QueryName = "";
            this.txtPatient.SearchingMember = "";
            this.txtPatient.ServerName = "";
            this.txtPatient.TabIndex = 0;
            this.txtPatient.Tag = "";
            this.txtPatient.UserId = "";
            this.txtPatient.ValueMember = "RecordID";
            this.txtPatient.x = 0;
            this.txtPatient.XMLFieldDisplay = "";
            this.txtPatient.XmlFilePath = "";
        }
        private void GridSettings()
        {
            // Makes the print grid read-only with no header row or user edits. Cell clicks and
            // data errors are routed to the dgvRecords handlers.
            dgvDisplayPrint1.ColumnHeadersVisible = false;
            dgvDisplayPrint1.AllowUserToAddRows = false;
            dgvDisplayPrint1.AllowUserToDeleteRows = false;
            dgvDisplayPrint1.AllowUserToOrderColumns = false;
            dgvDisplayPrint1.AllowUserToResizeColumns = false;
            dgvDisplayPrint1.AllowUserToResizeRows = false;
            dgvDisplayPrint1.ScrollBars = ScrollBars.Both;
            dgvDisplayPrint1.ReadOnly = true;
            dgvDisplayPrint1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvDisplayPrint1.CellClick += new DataGridViewCellEventHandler(dgvRecords_CellClick);
            dgvDisplayPrint1.DataError += new DataGridViewDataErrorEventHandler(dgvRecords_DataError);

        }

        private void CtrlSettings()
        {
            // Used only on the non-charge-account path of POS_Payment_Load. It prepares the cash
            // and terminal amount boxes, the grid, and the cheque, card and food stamp text boxes.
            CashAmountProperty();
            TerminalAmountProperty();
            GridSettings();
            #region Textbox settings
            TxtGeneralSettings(txtCheckAmount, 2, true, 265, 20);
            TxtGeneralSettings(txtCCAmt, 2, true, 100, 20);
            TxtGeneralSettings(txtFSAmt, 2, true, 265, 20);
            TxtGeneralSettings(txtCheckAmount, 2, true, 265, 20);


            TxtGeneralSettings2(txtCheckNo, 20, 0, false, 265, 20);
            TxtGeneralSettings2(txtChkPh, 20, 0, false, 265, 20);
            TxtGeneralSettings2(txtCard, 500, 0, false, 150, 20);
            TxtGeneralSettings2(txtCVV, 10, 0, false, 80, 20);
            TxtGeneralSettings2(txtCCZip, 10, 0, false, 265, 20);
            TxtGeneralSettings2(txtExpDate, 8, 0, false, 50, 20);
            TxtGeneralSettings2(txtFSNo, 20, 0, false, 265, 20);
            TxtGeneralSettings2(txtFSExpMonth, 8, 0, false, 30, 20);
            TxtGeneralSettings2(txtFSExpYear, 8, 0, false, 30, 20);
            #endregion

        }

        private void POS_Payment_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs first so the txtCard key handler and any pin pad events are attached before
                // the amounts are filled in.
                LoadDevice();
                // An empty ID becomes "0", which GetBillInfo treats as no bill and returns early.
                if (CurrentBillingID == "") CurrentBillingID = "0";

                FromLoad = true;
                #region Set Search Text box for Charge Account
                txtPatient.CtrlType = "ChargeAccount";
                GetBillInfo(CurrentBillingID.Trim());
                DGVPatient.Visible = false;
                txtPatient.Leave +=new EventHandler(txtPatient_Leave);
                #endregion
                Icon = DrateFen.Properties.Resources.Pos;

                paidcashcounter = 0;
                BillNumber = "0";
                IspaymentMaid = 0;
                PaymentMaidMode = "";
                #region PC Charge Configuration
                // Card settings are read per user. If they are invalid, the form closes before any
                // panel or amount is set up.
                config = new DrateFen.CardProcess.Config("", GlobalData.GlobalVariables.UserRID.ToString());
                if (!config.IsValidSeting)
                {
                    Validation.v.MsgBox("PC Charge Setting for User '" + GlobalData.GlobalVariables.UserId.ToString() + "' found invalid..!!");
                    this.Close();
                    return;
                }
                #endregion
                // Card number and CVV are masked with '#'. The charge-account path below unmasks
                // the card number again.
                txtCard.PasswordChar = Convert.ToChar("#");
                txtCVV.PasswordChar = txtCard.PasswordChar;
                this.Size = new System.Drawing.Size(783, 540);
                grpPayment.Size = new Size(769, 523);
                this.Location = new System.Drawing.Point(130, 110);
                toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                GetPaymentOptions(IsChargeAccPayment);



                
                // Charge-account payment path: only the credit card panel is used, and the amount
                // comes from whatever txtCCAmt already holds when the form opens.
                if (IsChargeAccPayment)
                {
                    GridSettings();
                    // The ChargeAcc result fields are cleared so that nothing from an earlier use
                    // of the form is reported.
                    ChargeAccPayAmount = "";
                    ChargeAccTransInfo = "";
                    ChargeAccCardNo = "";
                    ChargeAccTransSuccess = false;
                    
                    #region Credit Card Textbox Settings
                    TxtGeneralSettings(txtCCAmt, 2, true, 100, 20);
                    TxtGeneralSettings2(txtCard, 500, 0, false, 150, 20);
                    TxtGeneralSettings2(txtCVV, 10, 0, false, 80, 20);
                    TxtGeneralSettings2(txtCCZip, 10, 0, false, 265, 20);
                    TxtGeneralSettings2(txtExpDate, 8, 0, false, 50, 20);
                    TxtGeneralSettings2(txtFSNo, 20, 0, false, 265, 20);
                    TxtGeneralSettings2(txtFSExpMonth, 8, 0, false, 30, 20);
                    TxtGeneralSettings2(txtFSExpYear, 8, 0, false, 30, 20);
                    #endregion
                    lblPayAmount.Text = txtCCAmt.Text;
                    lblRemaining.Text = txtCCAmt.Text;
                    label3.Text = "Total Amount To Collect";
                    if (IsReturnedTransaction)
                    {
                        // For a return the card amount cannot be edited, and the panel title says
                        // Credit Card Return.
                        txtCCAmt.ReadOnly = true;
                        SetPanel(pnlCC, "Credit Card Return", txtCCAmt);
                    }
                    else
                    {
                        SetPanel(pnlCC, "Credit Card", txtCCAmt);
                    }
                    if (Convert.ToDecimal(txtCCAmt.Text) < 0)
                    {
                        txtCCAmt.Text = "0";
                    }

                    // Card fields start from the caller's CCNo, CVVNo and EXPDate. The GetBillInfo
                    // call just below replaces them when the billing record holds both a card and
                    // a CVV.
                    txtCard.Text = CCNo;
                    txtCVV.Text = CVVNo;
                    txtExpDate.Text = EXPDate;

                    txtCard.PasswordChar = Convert.ToChar("\0");

                    chkForced.Checked = false;

                    txtCard.Focus();
                    txtCard.Select();
                    // The first GetBillInfo call stored the billing ID in txtPatient.Tag when a
                    // record was found. This second call re-reads that record after the credit
                    // card controls are set up. If the Tag is still empty, the call returns early.
                    GetBillInfo(txtPatient.Tag.ToString());
                    
                    txtCCAmt.Text = lblPayAmount.Text;

                }
                else
                {
                    // Normal sale or return path: the cash panel is selected and the amount comes
                    // from the parent.
                    CtrlSettings();
                    lblPayAmount.Text = "$ " + obj_Parent.AmountToCollect.ToString();
                    lbltype.Text = "-";
                    SetPanel(pnlCash, "CASH", txtCashAmount);

                    lblRemaining.Text = lblPayAmount.Text;
                    // The cash box gets the remaining amount as "0.00" text, after it passes
                    // through AmtRoundoff.
                    txtCashAmount.Text = string.Format("{0:0.00}", decimal.Parse(AmtRoundoff(lblRemaining.Text.Replace("$", "").Trim())));
                   
                    lblPayAmount.Text="$ "+ string.Format("{0:0.00}", decimal.Parse(AmtRoundoff(obj_Parent.AmountToCollect.ToString())));
                    // Remaining is the pay amount minus gridtotal. gridtotal is still 0 at load,
                    // so a $25.00 pay amount gives "$ 25.00" remaining.
                    lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(AmtRoundoff(lblPayAmount.Text.Replace("$","").Trim())) - gridtotal).ToString());

                    txtCashAmount.Focus();
                    txtCashAmount.Select();

                    if (IsReturnedTransaction)
                    {
                        // On a return the patient search is hidden, because a charge-account
                        // patient is not chosen here.
                        label3.Text = "Total Amount To Return";
                        txtPatient.Visible = false;
                        lblPatName.Visible = false;
                    }
                    else
                    {
                        label3.Text = "Total Amount To Collect";
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS_Payment", "POS_Payment_Load", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Runs on both paths and after an error, so focus always ends in the cash box with
                // its text selected.
                FromLoad=false;
                txtCashAmount.Focus();
                txtCashAmount.SelectAll();
            }
        }

        private void txtPatient_Leave(object sender, EventArgs e)
        {
            try
            {
                // The card fields are cleared before the lookup, so a patient without a usable
                // billing record leaves the card panel empty.
                Reset("cc");
                GetBillInfo(txtPatient.Tag.ToString());
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Payment", "txtPatient_Leave", ex.Message, ex);  
            }
        }

        /// <summary>
        /// Looks up an active billing row for an active patient by billing ID. It sets the current
        /// billing and patient IDs and the charge-account flag, then fills the card panel from the
        /// card saved on the bill. Errors are shown and logged.
        /// </summary>
        void GetBillInfo(string BillingID)
        {
            try
            {
                // Cleared first, so an empty, "0" or unmatched ID leaves both at "0".
                CurrentBillingID = "0";
                CurrentPatientID = "0";
                
                if (BillingID == "0" || BillingID == "") return;

                ClsGeneral.DgvSetting(DGVPatient);

                // Single quotes in the ID are doubled before the ID is placed in the query text.
                System.Data.DataTable dt = DrateFen.BLL.DB.GetData("select b.patientid, p.PName,convert(bit,isnull(P.ChargeAccount,0)) as ChargeAccount,b.* from rx_billing b left join  rx_patient P on P.recordid = b.patientid where p.status=1 AND b.[Status]='1' and b.RecordId = '" + BillingID.Trim().Replace("'", "''") + "'");
                if (dt.Rows.Count > 0)
                {
                    // The Tag keeps the billing ID for later txtPatient_Leave and load calls.
                    txtPatient.Tag = BillingID;
                    txtPatient.TextBox1.Text = dt.Rows[0]["PName"].ToString();
                    CurrentBillingID = BillingID;
                    CurrentPatientID = dt.Rows[0]["PatientID"].ToString();
                    ChargeAccount = Convert.ToBoolean(dt.Rows[0]["ChargeAccount"].ToString());
                    
                    // Without a saved card number and CVV, the card panel is not filled. Patient
                    // and billing IDs are still set.
                    if (dt.Rows[0]["CreditCard"].ToString() == "") return;

                    if (dt.Rows[0]["CvvNo"].ToString() == "") return;
                    lblCard.Visible = true;

                    #region Set Credit Card Info
                    //Name and Address
                    if (dt.Rows[0]["Name"].ToString() != "")
                    {
                        txtCCName.Text = dt.Rows[0]["Name"].ToString().Replace("/", ""); ;
                    }
                    else
                    {
                        txtCCName.Text = txtPatient.TextBox1.Text.Replace("/", "");
                    }


                    txtCCStreet.Text = dt.Rows[0]["Address"].ToString();
                    txtCCZip.Text = dt.Rows[0]["Zip"].ToString();

                    //Set CVV Code
                    if (ClsGeneral.IsNumeric(dt.Rows[0]["CvvNo"].ToString()))
                    {
                        txtCVV.Text = dt.Rows[0]["CvvNo"].ToString();
                    }
                    else
                    {
                        txtCVV.Text = ClsGeneral.DecodePassword(dt.Rows[0]["CvvNo"].ToString());
                    }

                    //Set Card Number
                    if (ClsGeneral.IsNumeric(dt.Rows[0]["CreditCard"].ToString()))
                    {
                        txtCard.Text = dt.Rows[0]["CreditCard"].ToString();
                    }
                    else
                    {
                        txtCard.Text = ClsGeneral.DecodePassword(dt.Rows[0]["CreditCard"].ToString());
                    }

                    // lblCard shows the last four characters of the card; for example, a number
                    // ending in 4321 shows "4321".
                    if (txtCard.Text != "")
                        lblCard.Text = txtCard.Text.Substring(txtCard.Text.ToString().Length - 4);

                    // A saved expiry later than the current time fills txtExpDate as MMyy. An
                    // earlier one leaves the box unchanged and moves focus there for entry.
                    if (dt.Rows[0]["Exp_Date"].ToString() != "")
                    {
                        System.Windows.Forms.DateTimePicker dtpFrom = new System.Windows.Forms.DateTimePicker();
                        dtpFrom.Value = Convert.ToDateTime(dt.Rows[0]["Exp_Date"].ToString());
                        if (dtpFrom.Value > ClsGeneral.CurrentDateTime)
                        {
                           txtExpDate.Text = dtpFrom.Value.ToString("MMyy");
                        }
                        else
                        {
                            txtExpDate.Focus();
                        }

                    }

                    if (txtCard.Text == "")
                    {
                        txtCard.Focus();
                        lblCard.Visible = false;
                    }
                    #endregion
                }
                else
                {
                    // No matching record: the card label and card inputs are cleared.
                    lblCard.Text = "";
                    Reset("cc");
                }
            }
            catch(Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Payment", "GetBillInfo", ex.Message, ex);  
            }
        }

        /// <summary>
        /// Clears the stored swipe data and the manual-entry check, then empties the inputs of one
        /// payment type. Every payment type's amount box is then refilled with the same figure.
        /// Exceptions are logged only.
        /// </summary>
        void Reset(string type)
        {
            try
            {
                //----------------------------------------
                TrackData   =  "";
                Street     =  "";
                Zip        =  "";
                CVV2       =  "";
                Tax        =  "";
                CustCode   =  "";
                //----------------------------------------

                chkMannual.Checked = false;

                // "Terminal2" clears the same cash amount box as "Cash". Unknown types clear only
                // the stored swipe data.
                switch (type)
                {
                    case "cc":
                        txtCVV.Text = "";
                        txtCard.Text = "";
                        chkForced.Checked = false;
                        txtCCName.Text = "";
                        txtCCAmt.Text = "0.00"; 

                        txtCCStreet.Text = "";
                        txtCCZip.Text = "";
                        txtCCStreet.Text = "";
                        txtExpDate.Text = "";

                        lblCard.Text = "";
                        lblCard.Visible = false;
                        txtissuer.Text = "";


                        txtCard.Focus();
                        txtCard.Select();

                        break;
                    case "Cheque":
                        txtCheckAmount.Text = "0";
                        txtCheckNo.Text = "";
                        txtBank.Text = "";
                        txtChkCustomerName.Text = "";
                        txtLicense.Text = "";
                        txtChkPh.Text = "";
                        txtRouting.Text = "";
                        txtChkAccount.Text = "";
                        break;
                    case "ChargeAccount":
                        txtChargeAccAmt.Text = "";
                        break;
                    case "Cash":
                        txtCashAmount.Text = "0";
                        break;
                    case "Terminal2":
                        txtCashAmount.Text = "0";
                        break;
                    default:
                        break;
                }
                // Example: with Balance 12.5, the card, cash, cheque and charge boxes all show
                // "12.50". With Balance 0, the figure is parsed from lblRemaining, such as "$
                // 12.50", and also stored back into Balance.
                if (Balance > 0)
                {
                    txtCCAmt.Text = string.Format("{0:0.00}", Balance);
                    txtCashAmount.Text = string.Format("{0:0.00}", Balance);
                    txtCheckAmount.Text = string.Format("{0:0.00}", Balance);
                    txtChargeAccAmt.Text = string.Format("{0:0.00}", Balance);
                }
                else
                {
                    Balance = Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim());
                    txtCCAmt.Text = string.Format("{0:0.00}", Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()));
                    txtCashAmount.Text = string.Format("{0:0.00}", Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()));
                    txtCheckAmount.Text = string.Format("{0:0.00}", Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()));
                    txtChargeAccAmt.Text = string.Format("{0:0.00}", Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()));
                }
            }
            catch(Exception ex)
            {
                Errorlog.WriteError("POS_Payment", "reset", ex.Message, ex);
            }
        }

        /// <summary>
        /// Attaches the pin pad events only when a device is flagged and initialised. The txtCard
        /// key handler is attached on every call.
        /// </summary>
        bool LoadDevice()
        {
           if (IsVerifoneSwiper && IsPinPadInit && UPED_Payment != null)
            {

                UPED_Payment.CardSwipe += new SIM.Charge.CardSwipeEventHandler(UPED_CardSwipe);
                UPED_Payment.Cancel += new SIM.Charge.CancelEventHandler(UPED_Cancel);
                UPED_Payment.Err += new SIM.Charge.ErrEventHandler(UPED_Err);
            }
           txtCard.KeyPress += new KeyPressEventHandler(txtCard_KeyPress);
           return true;
        }

        void UPED_CardSwipe()
        {
           // Swipes are ignored while a transaction is locked, when no device object exists, or
           // while an earlier swipe is still being handled.
           if (locktransaction) return;
           

           
           if (UPED_Payment == null) return;

            if (iscardswipelocked) return;
			iscardswipelocked = true;
           try
           {
                this.Cursor = Cursors.WaitCursor;
                txtCard.Focus();
                txtCard.Select();
                // Card number, expiry and name come straight from the device. Slashes in the name
                // are removed, as in GetParseData.
                txtCard.Text = UPED_Payment.GetCard;
                txtExpDate.Text = UPED_Payment.GetExpDate;

                txtCCName.Text = UPED_Payment.GetMember.Replace("/", ""); ;

                // Passing true stops ProcessCard from cancelling the device transaction that
                // produced this swipe.
                ProcessCard(true);
           }
           catch
           {
           }
           finally
           {
                    iscardswipelocked = false;
            }
        }

        private void UPED_Cancel()
        {
        }

        private void UPED_Err()
        {
            // The nested if applies only when a device exists. Yes retries with the current card
            // type; No switches to cash.
            if (UPED_Payment != null)
            if (Validation.v.MsgBoxWarningYesNo(UPED_Payment.ErrorCode + " - " + UPED_Payment.ErrorDescription + "\r\n\r\nDo you want to retry ?") == DialogResult.Yes)
            {
                SetCardAgain(this.CardType);
            }
            else
            {
                SetCardAgain("cash");
            }
        }

        /// <summary>
        /// Runs on each key typed into txtCard. When the characters seen show that the stripe text
        /// is complete, it looks up the card issuer and hands the text to GetParseData.
        /// </summary>
        private void txtCard_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (config == null) config = new DrateFen.CardProcess.Config("", GlobalData.GlobalVariables.UserRID.ToString());

            if (issuer == null) issuer = DrateFen.CardProcess.FactoryProcessCard.getProcessor(config);

            objissuer  = "";
            try
            {
            // '%' marks the start of a longer swipe, so two '?' are then expected. Without it, one
            // '?' is enough.
            if (e.KeyChar == '%')
            {
                Tracks = 2;
            }
            if (e.KeyChar == '?')
            {
                QuestCount++;
            }

            // e.Handled stops the final '?' from being added to the box before the text is parsed.
            if ((Tracks == 2) & (QuestCount == 2))
            {
                e.Handled = true;
                txtissuer.Text = issuer.GetCardIssuer(txtCard.Text);
                GetParseData(txtissuer.Text);
            }

            if (( ! (Tracks == 2)) & (QuestCount == 1))
            {
                e.Handled = true;
                txtissuer.Text = issuer.GetCardIssuer(txtCard.Text);
                GetParseData(txtissuer.Text);
            }

            // The issuer is looked up again after every key, so txtissuer follows the text as it
            // is typed.
            txtissuer.Text = issuer.GetCardIssuer(txtCard.Text);
        }
            catch
        {
            // Any exception from the issuer lookup or parsing ends up here and asks for another
            // card.
            Validation.v.MsgBox("Bad Swipe or Bad Card\r\nPlease Try to Swipe another card");
            return;
        }
        finally
        {
            // objissuer keeps the issuer text even when the catch block returns.
            objissuer = txtissuer.Text;
        }
}

        /// <summary>
        /// Splits the swiped text in txtCard into name, card number and expiry. It fills the card
        /// inputs and stores the text after ';' in TrackData. Its finally block always resets the
        /// swipe counters and calls ProcessCard(false) when txtCard is not empty.
        /// </summary>
        public void GetParseData (string issuer)
        {
            
            if (txtCard.Text != "")
            {
                string BarSwipeData , CardNum, Name, ExpDate,  remDate, month, yr, I_Position;
                int start,  stop, S_Position, III_Position, IV_Position, V_Position, YY_Position;
                BarSwipeData="";
                remDate="";
                CardNum="";
                Name="";
                ExpDate="";
                month="" ;
                yr = "";
                start=0;
                stop=0;
                I_Position="";
                // These 48 defaults matter when Tracks is not 2. V_Position stays 48, so
                // I_Position becomes the first 48 characters, or stays empty when the text is
                // shorter and the inner catch is hit.
                S_Position=48;
                III_Position=48;
                IV_Position=48;
                V_Position=48;
                YY_Position =48;

                
                    try
                    {
                        BarSwipeData = txtCard.Text.Trim();
                        if (Tracks == 2)
                        {
                            S_Position = BarSwipeData.IndexOf("%");
                            V_Position = BarSwipeData.IndexOf("?");
                        }
                        III_Position = BarSwipeData.IndexOf(";");
                        IV_Position = BarSwipeData.Length; ;


                        try
                        {
                            I_Position = BarSwipeData.Substring(0, V_Position);
                        }
                        catch
                        {
                        }
                        // Everything after the first ';' becomes remDate. If there is no ';',
                        // IndexOf gives -1 and remDate is the whole string.
                        remDate = BarSwipeData.Substring(III_Position + 1, IV_Position - III_Position - 1);

                        // The name is read from between the first two '^' of the leading part, and
                        // only when ';' is not the first character.
                        if (III_Position > 0)
                        {
                            try
                            {
                                start = I_Position.IndexOf("^") + 1;
                                stop = I_Position.IndexOf("^", start);
                                Name = I_Position.Substring(start, stop - start);
                                txtCCName.Text = Name.Replace("/", "");;
                            }
                            catch
                            {
                            }
                        }
                        if (remDate.Length > 0)
                        {
                            remDate.Replace(";", "");
                            remDate.Replace("?", "");
                            // Text that begins with '=' is stored as the card number with an empty
                            // expiry. ProcessCard then does nothing, because it needs a
                            // four-character expiry.
                            if (remDate.IndexOf("=") == 0)
                            {
                                CardNum = remDate;
                                TrackData = remDate;
                                txtCard.Text = CardNum;
                                txtExpDate.Text = ExpDate;
                                return;
                            }

                            // The number is the part before '='. The next four characters are read
                            // as year then month and swapped; for example, "5550=3412…" gives card
                            // "5550" and expiry "1234".
                            YY_Position = remDate.IndexOf("=");
                            CardNum = remDate.Substring(0, YY_Position);
                            ExpDate = remDate.Substring(YY_Position + 1, 4);
                            yr = ExpDate.Substring(0, 2);
                            month = ExpDate.Substring(2, 2);
                            ExpDate = month + yr;

                            txtCard.Text = "";
                            chkForced.Checked = false;
                            txtCard.Text = CardNum;

                            txtExpDate.Text = ExpDate;
                            lblPayAmount.Focus();
                            txtissuer.Text = issuer;
                            TrackData = remDate;
                            // The swipe counters are cleared here and again in the finally block,
                            // so a swipe that returns early or throws does not carry them over.
                            Tracks = 0;
                            I_Position = "";
                            remDate = "";
                            QuestCount = 0;
                        }
                    }
                    finally
                    {
                        Tracks = 0;
                        QuestCount = 0;

                        // This runs after every parse, including the early return above and any
                        // exception.
                        ProcessCard(false);
                    }

            }



        }


        /// <summary>
        /// Event that will fire while processing swiped cards
        /// </summary>
        /// <param name="Isverifoneswiped">true when the source is from verifone, false when from keyboard</param>
        private void ProcessCard(bool Isverifoneswiped)
        {

            // Nothing is processed until the expiry has exactly four characters, the MMyy form
            // that the swipe parsers and GetBillInfo produce.
            if (txtExpDate.Text.Length == 4)
            {

                // A keyboard swipe cancels and clears a pending device transaction when the device
                // State is empty, so the same sale is not taken through both routes.
                if (!Isverifoneswiped && IsPinPadInit && UPED_Payment != null && UPED_Payment.State == "")
                {
                    UPED_Payment.CancelTransaction();
                    UPED_Payment.ClearProps();
                }

                // Manual entry blocks automatic processing. Each card type goes to its own sale
                // routine, or to its return routine when IsReturnedTransaction is set. Any other
                // CardType is ignored.
                if (CardType == "credit" && !chkMannual.Checked)
                {
                    if (!IsReturnedTransaction)
                    {
                        ProcessCC();
                    }
                    else if (IsReturnedTransaction)
                    {
                        ProcessReturnCC();
                    }

                }
                else if (CardType == "fsa" && !chkMannual.Checked)
                {
                    if (!IsReturnedTransaction)
                    {
                        ProcessFSA();
                    }
                    else if (IsReturnedTransaction)
                    {
                        ProcessReturnFSA();
                    }
                }
                else if (CardType == "debit" && !chkMannual.Checked)
                {
                    if (!IsReturnedTransaction)
                    {
                        ProcessDebitCard();
                    }
                    else if (IsReturnedTransaction)
                    {
                        ProcessReturnDebitCard();
                    }
                }
            }


        }  

    }
}
