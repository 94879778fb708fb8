/*
 * Builds a small pickup dialog in code and, on Save, checks that the amount is a positive number
 * before passing it, with the remark and the current user, to
 * RxPOSOpeningBalence.ProcessPickUpBalance for the current RPH_RecordID. The dialog closes only
 * when that call reports success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;

namespace DrateFen
{
    /// <summary>Cash taken out of the till: the amount and a remark go to POS_CashLedger as Cash Picked Up.</summary>
    public class CashPickUp : Form
    {
        TextBox txtAmount, txtRemark;
        Button btnSave, btnCancel;
        Label lblAmount, lblRemark;

        public CashPickUp()
        {
            Tag = true;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblAmount = new Label { Text = "Amount :", Location = new Point(12, 15), AutoSize = true };
            txtAmount = new TextBox { Name = "txtAmount", Location = new Point(90, 12), Size = new Size(120, 20) };
            lblRemark = new Label { Text = "Remark :", Location = new Point(12, 45), AutoSize = true };
            txtRemark = new TextBox { Name = "txtRemark", Location = new Point(90, 42), Size = new Size(220, 20), MaxLength = 500 };
            btnSave = new Button { Name = "btnSave", Text = "&Save", Location = new Point(150, 75), Size = new Size(75, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(235, 75), Size = new Size(75, 30) };
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblAmount, txtAmount, lblRemark, txtRemark, btnSave, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(324, 117);
            Name = "CashPickUp";
            Text = "Cash Pickup";
            Load += delegate { txtAmount.Focus(); };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The IsNumeric check comes first so that Convert.ToDecimal runs only on text that
                // passed it. Zero and negative amounts are refused too, so "0" or "-5" shows the
                // message and focus goes back to the amount.
                if (!ClsGeneral.IsNumeric(txtAmount.Text.Trim()) || Convert.ToDecimal(txtAmount.Text.Trim()) <= 0)
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtAmount.Focus();
                    return;
                }
                DrateFen.BLL.POS.RxPOSOpeningBalence obj = new DrateFen.BLL.POS.RxPOSOpeningBalence();
                obj.CreatedBy = GlobalVariables.UserRID;
                obj.PickUpBalance = txtAmount.Text.Trim();
                obj.Remark = txtRemark.Text.Trim();
                // On a false return the dialog stays open with its values, so the user can save
                // again.
                if (obj.ProcessPickUpBalance(obj, GlobalVariables.RPH_RecordID))
                {
                    Validation.v.MsgBox("Transaction Saved Successfully");
                    Close();
                }
                else
                {
                    Validation.v.MsgBox("Transaction could not be saved..!!");
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown, and the dialog stays open.
                Errorlog.WriteError("CashPickUp", "btnSave_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
