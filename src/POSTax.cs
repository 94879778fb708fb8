/*
 * Tax dialog for a one-click line: the caller sets Tax, Quentity, Amount, DiscountAmount and
 * DiscountType before showing it. Load preloads and selects the tax, OK validates it and rewrites
 * the line figures, and Cancel leaves them untouched with OkPressed 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GARLADORCustomControl;

namespace DrateFen
{
    /// <summary>
    /// The tax % of a one-click line (the caller stores it on the item). On OK the line's figures come back
    /// worked out: Amount = qty × price, DiscountAmount the discount in $ (DiscountType "$"), and
    /// CurrentAmount the amount after the discount, which the tax is charged on.
    /// </summary>
    public class POSTax : Form
    {
        NumCtrl txtTax;
        Button btnOk, btnCancel;
        Label lblTax;

        public string RecordID = "";
        public decimal CurrentAmount;
        public string FormMode = "";
        public string Quentity = "1";
        public string DiscountAmount = "0";
        public string Amount = "0";
        public string DiscountType = "$";
        public int lockselectedindex;
        public decimal Tax;
        public int OkPressed;

        public POSTax()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblTax = new Label { Text = "Tax % :", Location = new Point(12, 15), AutoSize = true };
            txtTax = new NumCtrl { Name = "txtTax", Location = new Point(80, 12), Size = new Size(90, 20) };
            btnOk = new Button { Name = "btnOk", Text = "&OK", Location = new Point(15, 45), Size = new Size(75, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(100, 45), Size = new Size(75, 30) };
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += delegate { OkPressed = 0; Close(); };
            Controls.AddRange(new Control[] { lblTax, txtTax, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(190, 87);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "POSTax";
            Text = "Tax";
            Load += delegate { txtTax.textBox1.Text = Tax.ToString(); txtTax.textBox1.Focus(); txtTax.textBox1.SelectAll(); };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ClsGeneral.IsNumeric(txtTax.textBox1.Text.Trim()))
                {
                    Validation.v.MsgBox("Invalid Tax..!!");
                    txtTax.textBox1.Focus();
                    return;
                }
                // Tax changes only after the check passes; an invalid entry leaves the caller's
                // value.
                Tax = Convert.ToDecimal(txtTax.textBox1.Text.Trim());
                // Quentity must be a whole-number string: "2.5" throws, and the catch below logs
                // it and keeps the dialog open. Example: "3" × "4.50" gives 13.50.
                decimal gross = Convert.ToInt32(Quentity) * Convert.ToDecimal(Amount);
                decimal discount = Convert.ToDecimal(DiscountAmount);
                // A percent discount becomes dollars of the gross: 10 on 13.50 gives 1.35, so
                // CurrentAmount is 12.15.
                if (DiscountType != "$")
                    discount = gross * discount / 100;
                Amount = gross.ToString("0.00");
                DiscountAmount = discount.ToString("0.00");
                // DiscountAmount now holds dollars, so the type is set to "$" to stop it being
                // read as a percent again.
                DiscountType = "$";
                CurrentAmount = gross - discount;
                OkPressed = 1;
                Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSTax", "btnOk_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
