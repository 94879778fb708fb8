/*
 * A caller sets openMode, and for a discount DiscountType, before showing the form, because the
 * Load handler reads them once to pick the labels, show either the $/% list or the remark box, and
 * preselect the type. OK checks the typed amount. In Rx mode it then hands the values back through
 * the public fields; otherwise it saves through the BLL object and shows MDIPOS. Cancel only sets
 * OkPressed to 0 and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GARLADORCustomControl;
using GlobalData;

namespace DrateFen
{
    /// <summary>
    /// One amount box in two modes. "OpeningBalance" (after login, when no batch is open): the day's opening
    /// cash opens the batch in POS_CashLedger, then the sale window opens. "Rx" (an Rx line of the sale
    /// screen): the line's discount, $ or %, read back as DiscountAmount / DiscountType when OkPressed is 1.
    /// </summary>
    public class RxPOSOpeningBalence : Form
    {
        public NumCtrl txtAmount;
        public string openMode = "";
        public decimal CurrentAmount;
        public decimal unitPrice;
        public string DiscountType = "$";
        public decimal DiscountAmount;
        public int OkPressed;
        ComboBox cmbDisType;
        TextBox txtRemark;
        Label lblHeader, lblAmount, lblRemark;
        Button btnOk, btnCancel;

        public RxPOSOpeningBalence()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblHeader = new Label { Name = "lblHeader", Location = new Point(12, 10), AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };
            lblAmount = new Label { Name = "lblAmount", Location = new Point(12, 45), AutoSize = true };
            txtAmount = new NumCtrl { Name = "txtAmount", Location = new Point(130, 42), Size = new Size(110, 20) };
            cmbDisType = new ComboBox { Name = "cmbDisType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(245, 41), Size = new Size(45, 21) };
            cmbDisType.Items.AddRange(new object[] { "$", "%" });
            lblRemark = new Label { Text = "Remark :", Location = new Point(12, 75), AutoSize = true };
            txtRemark = new TextBox { Name = "txtRemark", Location = new Point(130, 72), Size = new Size(160, 20), MaxLength = 500 };
            btnOk = new Button { Name = "btnOk", Text = "&OK", Location = new Point(130, 105), Size = new Size(75, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(215, 105), Size = new Size(75, 30) };
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += delegate { OkPressed = 0; Close(); };
            Controls.AddRange(new Control[] { lblHeader, lblAmount, txtAmount, cmbDisType, lblRemark, txtRemark, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(304, 147);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "RxPOSOpeningBalence";
            Load += new EventHandler(RxPOSOpeningBalence_Load);
        }

        private void RxPOSOpeningBalence_Load(object sender, EventArgs e)
        {
            bool rx = openMode == "Rx";
            Text = lblHeader.Text = rx ? "Rx Discount" : "Opening Balance";
            lblAmount.Text = rx ? "Discount :" : "Opening Balance :";
            cmbDisType.Visible = rx;
            // Any DiscountType other than "%" selects "$". This runs in both modes, though the
            // list is hidden outside Rx.
            cmbDisType.SelectedIndex = DiscountType == "%" ? 1 : 0;
            lblRemark.Visible = txtRemark.Visible = !rx;
            txtAmount.textBox1.Focus();
            txtAmount.textBox1.SelectAll();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank box counts as 0, so OK with nothing typed gives a zero discount or a
                // zero opening cash. Text that IsNumeric rejects, or a value below 0, stops here
                // and the box is refocused.
                string amount = txtAmount.textBox1.Text.Trim() == "" ? "0" : txtAmount.textBox1.Text.Trim();
                if (!ClsGeneral.IsNumeric(amount) || Convert.ToDecimal(amount) < 0)
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtAmount.textBox1.Focus();
                    return;
                }
                if (openMode == "Rx")
                {
                    // Nothing is saved in Rx mode. The caller must check OkPressed before reading
                    // these fields, since Cancel leaves them at their earlier values.
                    DiscountType = cmbDisType.Text;
                    DiscountAmount = Convert.ToDecimal(amount);
                    OkPressed = 1;
                    Close();
                    return;
                }
                DrateFen.BLL.POS.RxPOSOpeningBalence obj = new DrateFen.BLL.POS.RxPOSOpeningBalence();
                obj.CreatedBy = GlobalVariables.UserRID;
                obj.PickUpBalance = amount;
                obj.Remark = txtRemark.Text.Trim();
                // When the save returns false, the form stays open with OkPressed still 0 so the
                // user can retry, and MDIPOS is not shown.
                if (!obj.ProcessOpeningBalance(obj, GlobalVariables.RPH_RecordID))
                {
                    Validation.v.MsgBox("Opening Balance could not be saved..!!");
                    return;
                }
                OkPressed = 1;
                new MDIPOS(0).Show();
                Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("RxPOSOpeningBalence", "btnOk_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
