/*
 * Records the amount received for one on-delivery bill and passes it, with a remark, to
 * RxPOSOpeningBalence.ProcessOnDeliveryPayment. The bill number is read from lblBillNo, which the
 * caller fills in. The IsEditPayment flag goes along unchanged, so the same popup records a new
 * payment or changes one already taken.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;

namespace DrateFen.POS
{
    /// <summary>
    /// The payment of an on-delivery bill (lblBillNo, lblBillAmount, set by Delivery Payment): the amount
    /// received and a remark; IsEditPayment changes a payment already taken.
    /// </summary>
    public class OnDeliveryPaymentPopup : Form
    {
        public bool IsEditPayment;
        public Label lblHeader, lblReceivedAmt, lblBillNo, lblBillAmount;
        public TextBox txtAmountPaid;
        TextBox txtRemark;
        Label lblBill, lblAmount, lblPaid, lblRemark;
        Button btnSave, btnCancel;

        public OnDeliveryPaymentPopup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblHeader = new Label { Name = "lblHeader", Text = "Delivery Payment", Location = new Point(12, 10), AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };
            lblBill = new Label { Text = "Bill # :", Location = new Point(12, 45), AutoSize = true };
            lblBillNo = new Label { Name = "lblBillNo", Location = new Point(110, 45), AutoSize = true };
            lblAmount = new Label { Text = "Bill Amount :", Location = new Point(12, 70), AutoSize = true };
            lblBillAmount = new Label { Name = "lblBillAmount", Location = new Point(110, 70), AutoSize = true };
            lblReceivedAmt = new Label { Name = "lblReceivedAmt", Location = new Point(200, 70), AutoSize = true };
            lblPaid = new Label { Text = "Amount Paid :", Location = new Point(12, 98), AutoSize = true };
            txtAmountPaid = new TextBox { Name = "txtAmountPaid", Location = new Point(110, 95), Size = new Size(100, 20) };
            lblRemark = new Label { Text = "Remark :", Location = new Point(12, 128), AutoSize = true };
            txtRemark = new TextBox { Name = "txtRemark", Location = new Point(110, 125), Size = new Size(220, 20), MaxLength = 500 };
            btnSave = new Button { Name = "btnSave", Text = "&Save", Location = new Point(170, 158), Size = new Size(75, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(255, 158), Size = new Size(75, 30) };
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblHeader, lblBill, lblBillNo, lblAmount, lblBillAmount, lblReceivedAmt, lblPaid, txtAmountPaid, lblRemark, txtRemark, btnSave, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(344, 200);
            Name = "OnDeliveryPaymentPopup";
            Text = "Delivery Payment";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects text that ClsGeneral.IsNumeric refuses and negative amounts. Zero
                // passes.
                if (!ClsGeneral.IsNumeric(txtAmountPaid.Text.Trim()) || Convert.ToDecimal(txtAmountPaid.Text.Trim()) < 0)
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtAmountPaid.Focus();
                    txtAmountPaid.SelectAll();
                    return;
                }
                // The bill key is the trimmed text of lblBillNo. The form closes only when the
                // save returns true; on false it stays open with its entries so the user can
                // retry.
                if (new DrateFen.BLL.POS.RxPOSOpeningBalence().ProcessOnDeliveryPayment(lblBillNo.Text.Trim(), Convert.ToDecimal(txtAmountPaid.Text.Trim()), txtRemark.Text.Trim(), IsEditPayment, GlobalVariables.UserRID))
                {
                    Validation.v.MsgBox("Transaction Saved Successfully");
                    Close();
                }
                else
                {
                    Validation.v.MsgBox("Payment could not be saved..!!\r\nPlease try again");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("OnDeliveryPaymentPopup", "btnSave_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
