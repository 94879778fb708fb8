using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using DrateFen.SelnoRaWebservices;

namespace DrateFen
{
    /// <summary>
    /// The sale screen's state, its constructor and the pieces the other parts call: the bill gate, the
    /// grid's columns, the quick items, the card devices, the suggested tenders and the one-click cash tender.
    /// </summary>
    public partial class RxPOSForm : Form
    {
        DrateFen.Controls.SearchCombo txtItem;
        DataTable dtEsignDevice, dtUseAnotherDb, dttemp;
        DataSet ds;
        string UseAnotherDb = "0";
        string CurrentPatient = "0", CurrentBillingID = "0";
        string BillNumber = "0", PaymentMaidMode = "", PaidAmount = "";
        // The receipt printer as Login read it, or as Printer Settings last saved it while this screen is open.
        string thermalprinter { get { return GlobalData.GlobalVariables.POSPrinter; } }
        string LastBillNumber = "";
        string dept, Category, DisType, Description, deptName;
        bool IsVerificationApply, PatActiveStatus, deletealrec;
        decimal Tax, UnitPrice, DisAmount, Balance, CashPaid, OnDeliveryPaid;
        int Qty, rowindex;
        Thread Thread_LoadDevice;
        SerialPort port;
        char[] c;
        byte[] buffer;
        SelnoRaWebService SelnoRaServiceRef;
        POSParent objPOSParent = new POSParent();
        POSChild objPOSChild;
        POS_Payment objPay;
        CashPickUp objCashPickUp;

        // The till's card devices, found by LoadDevice; MDIPOS and Tender hand them on to the payment screens.
        public string EsignDeviceID = "", EsignDeviceName = "", PinPadType = "", PcChargeVersion = "";
        public bool IsPinPadInit, IsVerifoneSwiper;
        public SIM.Charge UPED;
        public AxDevice.AxOCXDevice m_Device;

        public RxPOSForm()
        {
            try
            {
                this.Tag = true;
                InitializeComponent();
                Controlsetting();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "RxPOSForm", ex.Message, ex);
            }
        }

        /// <summary>MDIPOS shows the screen again: departments and quick items are read anew, the bill stays.</summary>
        public void Reset()
        {
            try
            {
                GetDepartmentInfo();
                AddDatainTextBoxOTC();
                SetItem("-1");
                setcursor();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "Reset", ex.Message, ex);
            }
        }

        /// <summary>
        /// The bill may be changed only while no cash has been taken on it with the quick tender buttons;
        /// Clear Bill or the rest of the cash ends that state.
        /// </summary>
        private bool ResetBill()
        {
            if (CashPaid > 0)
            {
                Validation.v.MsgBox("Payment of this bill has been started..!!\r\n\r\nPlease complete the payment or clear the bill");
                return false;
            }
            return true;
        }

        /// <summary>The bill grid's columns: the tick, the shown line and the hidden bookkeeping cells the Fill* methods write.</summary>
        private void CreateOTCTable()
        {
            if (dgvRecords.Columns.Count > 0) return;
            dgvRecords.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Select", HeaderText = "" });
            foreach (string col in new[] { "Description", "Qty", "Unit Price", "Discount", "Tax", "Amount", "Total", "Department", "Category",
                "DisType", "DisAmount", "RxRecordID", "OTCRecordID", "RxStatus", "FSAType", "Coupons", "FoodStamp", "DiscountableItem", "DiscountEligibleAmt" })
                dgvRecords.Columns.Add(col, col);
        }

        /// <summary>Enter in the bill discount box runs Update, as Enter in the SKU box runs Search.</summary>
        private void ChangeControlEnter()
        {
            txtDisUpdate.textBox1.KeyPress += delegate (object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == 13)
                {
                    e.Handled = true;
                    btnDisAdd_Click(btnDisAdd, EventArgs.Empty);
                }
            };
        }

        private void RxPOSForm_Enter(object sender, EventArgs e)
        {
            setcursor();
        }

        /// <summary>
        /// Puts the items marked "Display on POS" on the six quick item buttons, six at a time from start
        /// ("-1": the first page); the arrow buttons keep the previous and next page's start in their Tag.
        /// </summary>
        private void SetItem(string start)
        {
            try
            {
                int first = Math.Max(0, Convert.ToInt32(start));
                DataTable dt = DB.GetData("select Recordid, ItemName from POS_OneClickItem where is_active = 1 and isnull(IsDispalyOnPOS, 0) = 1 order by ItemName");
                Button[] items = { btnItem1, btnItem2, btnItem3, btnItem4, btnitem5, btnItem6 };
                for (int i = 0; i < items.Length; i++)
                {
                    bool has = first + i < dt.Rows.Count;
                    items[i].Text = has ? dt.Rows[first + i]["ItemName"].ToString() : "";
                    items[i].Tag = has ? dt.Rows[first + i]["Recordid"].ToString() : "";
                    items[i].Enabled = has;
                    toolTip1.SetToolTip(items[i], items[i].Text);
                }
                button15.Tag = Math.Max(0, first - items.Length).ToString();
                button21.Tag = (first + items.Length < dt.Rows.Count ? first + items.Length : first).ToString();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "SetItem", ex.Message, ex);
            }
        }

        private void btnItem1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Tag != null && btn.Tag.ToString() != "")
                FillOneClickData(btn.Tag.ToString(), btn.Text);
            setcursor();
        }

        private void button15_Click(object sender, EventArgs e)
        {
            SetItem(button15.Tag.ToString());
        }

        private void button21_Click(object sender, EventArgs e)
        {
            SetItem(button21.Tag.ToString());
        }

        /// <summary>
        /// Opens the card device of a pos_devicesetting row that LoadDevice accepted: the OCX PIN pad (ids 0-2,
        /// created by PinPadOCXDevice) or the Verifone-style pad (SIM.Charge), over IP or a COM port.
        /// </summary>
        private void SetDevice(DataRow drDevice)
        {
            try
            {
                string DeviceId = drDevice["DeviceID"].ToString();
                if (DeviceId == "0" || DeviceId == "1" || DeviceId == "2")
                {
                    if (m_Device != null)
                    {
                        PinPadType = "OCXDevice";
                        IsPinPadInit = true;
                    }
                    return;
                }
                if (UPED == null && (DeviceId == "4" || DeviceId == "5" || DeviceId == "6" || DeviceId == "8" || DeviceId == "13" || DeviceId == "15"))
                {
                    if (drDevice["CommType"].ToString().Trim().ToUpper() == "IP")
                        UPED = new SIM.Charge(drDevice["IPAddress"].ToString(), drDevice["IPPort"].ToString(), drDevice["IPSSL"].ToString() == "1", drDevice["SSLCertificate"].ToString(), "15", (SIM.Charge.DeviceType)Convert.ToInt32(DeviceId), Convert.ToInt32(drDevice["LoggingLevel"]));
                    else
                        UPED = new SIM.Charge(drDevice["ComPort"].ToString(), drDevice["Baud"].ToString(), drDevice["Parity"].ToString(), drDevice["Databits"].ToString(), (SIM.Charge.DeviceType)Convert.ToInt32(DeviceId), Convert.ToInt32(drDevice["LoggingLevel"]));
                    UPED.SwipeTimeout = Convert.ToInt64(drDevice["SwipeTimeout"]);
                    PinPadType = "Verifone";
                    IsPinPadInit = UPED.IsInitialized;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "SetDevice", ex.Message, ex);
            }
        }

        /// <summary>After a paid (or on-delivery) bill: the next sale starts blank; the bill stays for Reprint.</summary>
        private void AfterPaymentSettings(string PaymentMode, string BillNo)
        {
            LastBillNumber = BillNo;
            BlankControl();
            button16.Text = "Last Bill # " + BillNo + "  " + PaymentMode.Trim();
        }

        #region "-----------One-click cash tender---------"
        /// <summary>A quick tender button ($ 1 … $ 100 and the three suggested amounts) takes that much cash.</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string amount = ((Button)sender).Text.Replace("&", "").Replace("$", "").Trim();
            if (ClsGeneral.IsNumeric(amount))
                CashTender(Convert.ToDecimal(amount));
        }

        /// <summary>Exact: the cash taken is what remains due.</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CashTender(Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()));
        }

        /// <summary>
        /// Adds cash to the bill; once the cash covers the amount due the bill is saved as a CASH sale with its
        /// cash (and change) payment rows, the receipt printed and the change shown.
        /// </summary>
        private void CashTender(decimal amount)
        {
            try
            {
                if (dgvRecords.Rows.Count <= 0)
                {
                    Validation.v.MsgBox("No record found..!!");
                    return;
                }
                if (CashPaid == 0 && CheckDiscountValidAmount())
                    return;
                decimal due = Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim());
                if (CashPaid + amount < due)
                {
                    CashPaid += amount;
                    lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((due - CashPaid).ToString());
                    LineDisplay(setdata("Paid : " + ClsGeneral.FormatDecimal(CashPaid.ToString()), 20), true);
                    return;
                }
                if (!GetPosData())
                    return;
                if (!objPOSParent.InsertPos(objPOSParent, ref BillNumber, "CASH", 0))
                {
                    Validation.v.MsgBox("Payment could not be saved..!!\r\nPlease try again");
                    return;
                }
                CashPaid += amount;
                Balance = due - CashPaid;
                AddPayment("CASH", CashPaid);
                PaymentMaidMode = " CASH: " + CashPaid;
                objPay = new POS_Payment();
                objPay.CashPaid = CashPaid;
                objPay.Balance = Balance;
                int copies = GlobalData.GlobalVariables.RegularRecPrintNo == "" ? 1 : Convert.ToInt32(GlobalData.GlobalVariables.RegularRecPrintNo);
                for (int i = 0; i < copies; i++)
                    objPay.GetBill(BillNumber, "SALES", thermalprinter, false);
                if (Balance < 0)
                {
                    AddPayment("CHANGE", Balance);
                    PaymentMaidMode += ", CNG: " + Balance;
                    ChangePopUp change = new ChangePopUp();
                    change.label1.Text = "Change Due = " + string.Format("{0:0.00}", -Balance);
                    change.ShowDialog();
                }
                CashPaid = 0;
                AfterPaymentSettings(PaymentMaidMode, BillNumber);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "CashTender", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        private void AddPayment(string paymentType, decimal amount)
        {
            DB.GetData("insert into pos_payment ([POSID], [PaymentType], [Amount], CreatedBy) values (@POSID, @Type, @Amount, @CreatedBy)",
                new[]
                {
                    new SqlParameter("@POSID", Convert.ToInt64(BillNumber)),
                    new SqlParameter("@Type", paymentType),
                    new SqlParameter("@Amount", amount),
                    new SqlParameter("@CreatedBy", Convert.ToInt64(GlobalData.GlobalVariables.UserRID))
                });
        }
        #endregion

        private void btnUnselect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvRecords.Rows)
                row.Cells["Select"].Value = false;
            DgvSNoChangeColor("");
            deletealrec = false;
            setcursor();
        }

        /// <summary>Return: the Return Bill screen, with this till's card devices for the refund.</summary>
        private void button7_Click(object sender, EventArgs e)
        {
            POSEdit frm = new POSEdit();
            frm.EsignDeviceID = EsignDeviceID;
            frm.EsignDeviceName = EsignDeviceName;
            frm.PinPadType = PinPadType;
            frm.PcChargeVersion = PcChargeVersion;
            frm.IsPinPadInit = IsPinPadInit;
            frm.IsVerifoneSwiper = IsVerifoneSwiper;
            frm.UPED_Payment = UPED;
            frm.m_Device_Payment = m_Device;
            LoadForm(frm);
            setcursor();
        }

        /// <summary>Reprint Receipt: the last bill paid on this screen.</summary>
        private void button10_Click(object sender, EventArgs e)
        {
            try
            {
                if (LastBillNumber == "")
                {
                    Validation.v.MsgBox("No record found..!!");
                    return;
                }
                new POS_Payment().GetBill(LastBillNumber, "SALES", thermalprinter, true);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "button10_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        /// <summary>Drawer / No Sale: opens the cash drawer on the receipt printer.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                new POS_Payment().openCashDrawer(thermalprinter);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "button1_Click", ex.Message, ex);
            }
            setcursor();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("calc.exe");
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSForm", "button11_Click", ex.Message, ex);
            }
        }

        /// <summary>Clear Bill: drops every line and any cash taken, for a new sale.</summary>
        private void button23_Click(object sender, EventArgs e)
        {
            CashPaid = 0;
            deletealrec = false;
            BlankControl();
        }

        private void btn___Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
