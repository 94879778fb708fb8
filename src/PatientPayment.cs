/*
 * Takes a payment entered in a small form and records it through AccReceivable, running a card
 * charge first when needed. The caller sets the public fields before showing the form. The load
 * handler fills the labels from those fields and, for an edit, prefills amount, mode and date.
 * Save checks the amount and, for a new card payment, shows POS_Payment modally and takes the
 * amount and route it reports. It then calls one AccReceivable method chosen by type, sets IsSaved
 * and calls Saved only on a "Saved" result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;

namespace DrateFen
{
    /// <summary>
    /// Takes a payment on a charge account. type "groupPayment" records a payment received for the group
    /// BillingID (PatientID one member, or "" for the whole group), "groupeditPayment" edits the group payment
    /// recordid (PBalance then holds its amount, Paymode/PaymentDate its mode and date), and "patientPayment"
    /// (ChargeAccPayment) a payment on the account BillingID. A card payment goes through POS_Payment in its
    /// charge-account mode first, with the device fields set here. IsSaved tells the caller a payment was saved.
    /// </summary>
    public class PatientPayment : Form
    {
        public string PatientID = "";
        /// <summary>
        /// A "patientPayment" is refused while this is still "" or the default "0".
        /// </summary>
        public string BillingID = "0";
        public string PName = "";
        public string type = "";
        public string PBalance = "0";
        public bool IsFromGroupPayment = false;
        public string Paymode = "";
        public string RouteID = "";
        /// <summary>
        /// Read only when type is "groupeditPayment", as the record to update.
        /// </summary>
        public string recordid = "0";
        public string PaymentDate = "";
        public bool IsSaved = false;

        public string EsignDeviceID = "";
        public string EsignDeviceName = "";
        public string PinPadType = "";
        public string PcChargeVersion = "";
        public bool IsPinPadInit = false;
        public bool IsVerifoneSwiper = false;
        /// <summary>
        /// Handed unchanged to POS_Payment for a card payment.
        /// </summary>
        public SIM.Charge UPED_Payment;
        /// <summary>
        /// Passed on only when PinPadType is "OCXDevice"; otherwise POS_Payment keeps its own
        /// device field.
        /// </summary>
        public AxDevice.AxOCXDevice m_Device_Payment;

        protected Label lblName;
        protected Label lblBalance;
        protected TextBox txtAmount;
        protected ComboBox cmbPaymode;
        protected DateTimePicker dtpDate;
        protected TextBox txtRemark;
        protected Button btnSave;
        protected Button btnCancel;

        public PatientPayment()
        {
            Tag = true;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblName = new Label { Name = "lblName", Location = new Point(12, 12), Size = new Size(360, 20) };
            lblBalance = new Label { Name = "lblBalance", Location = new Point(12, 36), Size = new Size(360, 20) };
            Label lblAmount = new Label { Text = "Amount", Location = new Point(12, 66), Size = new Size(90, 20) };
            txtAmount = new TextBox { Name = "txtAmount", Location = new Point(110, 64), Size = new Size(150, 20) };
            Label lblMode = new Label { Text = "Pay Mode", Location = new Point(12, 96), Size = new Size(90, 20) };
            cmbPaymode = new ComboBox { Name = "cmbPaymode", Location = new Point(110, 94), Size = new Size(150, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            cmbPaymode.Items.AddRange(new object[] { "CASH", "CHEQUE", "CREDIT CARD" });
            Label lblDate = new Label { Text = "Date", Location = new Point(12, 126), Size = new Size(90, 20) };
            dtpDate = new DateTimePicker { Name = "dtpDate", Location = new Point(110, 124), Size = new Size(150, 20), Format = DateTimePickerFormat.Short };
            Label lblRemark = new Label { Text = "Remark", Location = new Point(12, 156), Size = new Size(90, 20) };
            txtRemark = new TextBox { Name = "txtRemark", Location = new Point(110, 154), Size = new Size(260, 20) };
            btnSave = new Button { Name = "btnSave", Text = "&Save", Location = new Point(190, 190), Size = new Size(85, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(285, 190), Size = new Size(85, 30) };
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblName, lblBalance, lblAmount, txtAmount, lblMode, cmbPaymode, lblDate, dtpDate, lblRemark, txtRemark, btnSave, btnCancel });
            Name = "PatientPayment";
            Text = "Charge Account Payment";
            ClientSize = new Size(384, 232);
            StartPosition = FormStartPosition.CenterScreen;
            CancelButton = btnCancel;
            Load += new EventHandler(PatientPayment_Load);
        }

        private void PatientPayment_Load(object sender, EventArgs e)
        {
            try
            {
                lblName.Text = PName;
                // Defaults to CASH, the first item, so the mode is never blank; an edit may
                // override it below.
                cmbPaymode.SelectedIndex = 0;
                if (type == "groupeditPayment")
                {
                    lblBalance.Text = "Payment of : " + PBalance;
                    txtAmount.Text = PBalance;
                    // The stored mode is trimmed and upper-cased to match the item text, e.g. "
                    // cheque" finds CHEQUE. With no match the index is -1 and CASH stays selected.
                    int i = cmbPaymode.FindStringExact(Paymode.Trim().ToUpper());
                    if (i >= 0) cmbPaymode.SelectedIndex = i;
                    // A card payment already charged keeps its mode; only its date, amount and remark change here.
                    cmbPaymode.Enabled = cmbPaymode.Text != "CREDIT CARD";
                    DateTime d;
                    // An unparseable PaymentDate leaves the picker at its default date.
                    if (DateTime.TryParse(PaymentDate, out d)) dtpDate.Value = d;
                }
                else
                {
                    lblBalance.Text = "Balance : " + PBalance;
                    txtAmount.Text = "";
                }
                txtAmount.Focus();
            }
            catch (Exception ex)
            {
                // Load errors are only logged; the form still opens with whatever was filled
                // before the failure.
                Errorlog.WriteError(this.Name, "PatientPayment_Load", ex.Message, ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                decimal amount;
                // Text such as "abc", "0" or "-5" is rejected here, while "12.50" passes.
                if (!decimal.TryParse(txtAmount.Text.Trim(), out amount) || amount <= 0)
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtAmount.Focus();
                    txtAmount.SelectAll();
                    return;
                }
                if (type == "patientPayment" && (BillingID == "" || BillingID == "0"))
                {
                    Validation.v.MsgBox("Invalid Charge Account patient..!!");
                    return;
                }
                string mode = cmbPaymode.Text;
                string route = RouteID;
                // An edit never charges a card. Only new group and patient payments go through the
                // card screen.
                if (mode == "CREDIT CARD" && type != "groupeditPayment")
                {
                    POS_Payment objPay = new POS_Payment();
                    objPay.IsChargeAccPayment = true;
                    // A group payment sends "0" as the billing ID to the card screen.
                    objPay.CurrentBillingID = type == "patientPayment" ? BillingID : "0";
                    objPay.ChargeAccPatName = PName;
                    objPay.txtCCAmt.Text = amount.ToString("0.00");
                    objPay.EsignDeviceID = EsignDeviceID;
                    objPay.EsignDeviceName = EsignDeviceName;
                    objPay.PinPadType = PinPadType;
                    objPay.PcChargeVersion = PcChargeVersion;
                    objPay.IsPinPadInit = IsPinPadInit;
                    objPay.IsVerifoneSwiper = IsVerifoneSwiper;
                    objPay.UPED_Payment = UPED_Payment;
                    if (PinPadType == "OCXDevice") objPay.m_Device_Payment = m_Device_Payment;
                    ClsGeneral.BackGroundPopup(objPay);
                    // A failed or cancelled card charge records nothing and leaves this form open.
                    if (!objPay.ChargeAccTransSuccess) return;
                    // The recorded amount and route come from the card screen, replacing the typed
                    // amount and RouteID.
                    amount = Convert.ToDecimal(objPay.ChargeAccPayAmount);
                    route = objPay.ChargeAccCCRouteID;
                }
                AccReceivable objAcc = new AccReceivable();
                string result;
                // Any type other than the two group types falls through to AddPatientPayment.
                if (type == "groupeditPayment")
                    result = objAcc.UpdateGroupPayment(recordid, "PAYMENT BY " + mode, dtpDate.Value, amount, txtRemark.Text.Trim());
                else if (type == "groupPayment")
                    result = objAcc.AddGroupPayment(BillingID, PatientID, "PAYMENT BY " + mode, dtpDate.Value, amount, txtRemark.Text.Trim(), route);
                else
                    result = objAcc.AddPatientPayment(BillingID, PatientID, "PAYMENT BY " + mode, dtpDate.Value, amount, txtRemark.Text.Trim(), route);
                // Success is the text of Utils.Result.Saved. Any other returned text is shown as
                // the error and the form stays open.
                if (result != Utils.Result.Saved.ToString())
                {
                    Validation.v.MsgBox(result);
                    return;
                }
                IsSaved = true;
                // Saved is virtual, so a subclass can change what happens after a save.
                Saved();
            }
            catch (Exception ex)
            {
                // An exception is logged and shown, and IsSaved is not set by this attempt.
                Errorlog.WriteError(this.Name, "btnSave_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>The popup closes once the payment is saved.</summary>
        protected virtual void Saved()
        {
            Validation.v.MsgBox("Payment Saved Successfully..!!");
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
