/*
 * Dialog for one sale line's price, quantity and discount, plus a category picked from buttons the
 * caller adds to panel2. The chosen category is marked by its LightBlue back colour:
 * Category_Click paints the clicked button and clears the rest, and Load adopts a button the
 * caller painted beforehand, so the buttons must be added before the form is shown. OK checks the
 * price and quantity, then copies quantity and discount into the public fields. No field receives
 * the price, so it stays in the public txtAmount.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GARLADORCustomControl;

namespace DrateFen
{
    /// <summary>
    /// Price, quantity and discount ($ or %) of a department or one-click line on the sale screen. The caller
    /// puts the department's category buttons in panel2 (each wired to Category_Click) and reads the
    /// values back when OkPressed is 1.
    /// </summary>
    public class POS_Category : Form
    {
        public NumCtrl txtAmount, txtQty, txtDiscount;
        public Button btnPlus, btnMinus;
        public Panel panel2;
        ComboBox cmbDisType;
        Button btnOk, btnCancel;
        Label lblAmount, lblQty, lblDiscount;

        public decimal CurrentAmount;
        public string FormMode = "";
        public decimal DiscountAmount;
        public string DiscountType = "$";
        public int Quentity = 1;
        public string CategoryID = "0";
        public string CategoryName;
        public int OkPressed;
        /// <summary>1: the discount type starts at the caller's DiscountType (an edited line).</summary>
        public int lockselectedindex;

        public POS_Category()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            txtAmount = new NumCtrl { Name = "txtAmount", Location = new Point(110, 12), Size = new Size(120, 20) };
            txtQty = new NumCtrl { Name = "txtQty", Location = new Point(110, 42), Size = new Size(60, 20) };
            txtDiscount = new NumCtrl { Name = "txtDiscount", Location = new Point(110, 72), Size = new Size(80, 20) };
            txtQty.SetDecimalPoint(0, 0);
            btnMinus = new Button { Name = "btnMinus", Text = "-", Location = new Point(175, 40), Size = new Size(26, 24) };
            btnPlus = new Button { Name = "btnPlus", Text = "+", Location = new Point(204, 40), Size = new Size(26, 24) };
            cmbDisType = new ComboBox { Name = "cmbDisType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(195, 71), Size = new Size(45, 21) };
            cmbDisType.Items.AddRange(new object[] { "$", "%" });
            lblAmount = new Label { Text = "Price :", Location = new Point(12, 15), AutoSize = true };
            lblQty = new Label { Text = "Qty :", Location = new Point(12, 45), AutoSize = true };
            lblDiscount = new Label { Text = "Discount :", Location = new Point(12, 75), AutoSize = true };
            panel2 = new Panel { Name = "panel2", Location = new Point(12, 105), Size = new Size(300, 200), AutoScroll = true };
            btnOk = new Button { Name = "btnOk", Text = "&OK", Location = new Point(150, 315), Size = new Size(75, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(235, 315), Size = new Size(75, 30), DialogResult = DialogResult.Cancel };
            btnPlus.Click += new EventHandler(btnPlus_Click);
            btnMinus.Click += new EventHandler(btnMinus_Click);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblAmount, txtAmount, lblQty, txtQty, btnMinus, btnPlus, lblDiscount, txtDiscount, cmbDisType, panel2, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(324, 357);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "POS_Category";
            Text = "Category";
            Load += new EventHandler(POS_Category_Load);
        }

        private void POS_Category_Load(object sender, EventArgs e)
        {
            try
            {
                // A blank quantity box starts at 1, and a value the caller set is kept.
                if (txtQty.textBox1.Text.Trim() == "") txtQty.textBox1.Text = "1";
                // Index 0 is "$" and 1 is "%", matching the Items order added in
                // InitializeComponent. A new line (lockselectedindex not 1) starts at "$" even if
                // DiscountType is "%".
                cmbDisType.SelectedIndex = (lockselectedindex == 1 && DiscountType == "%") ? 1 : 0;
                // An edited line's category is the button the caller marked.
                foreach (Control ctrl in panel2.Controls)
                {
                    // If several buttons are LightBlue, the last one in Controls order wins. If
                    // none is, CategoryID keeps its default "0" or the caller's value.
                    if (ctrl.BackColor == Color.LightBlue)
                    {
                        CategoryID = ctrl.Name;
                        CategoryName = ctrl.Text;
                    }
                }
                txtAmount.textBox1.Focus();
                txtAmount.textBox1.SelectAll();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS_Category", "POS_Category_Load", ex.Message, ex);
            }
        }

        /// <summary>A category button of panel2: it becomes the line's category.</summary>
        public void Category_Click(object sender, EventArgs e)
        {
            // Clearing every control keeps at most one LightBlue button, which is what Load's scan
            // relies on.
            foreach (Control ctrl in panel2.Controls)
                ctrl.BackColor = Color.Transparent;
            // The sender must be a Button; any other control wired here throws
            // InvalidCastException.
            Button btn = (Button)sender;
            btn.BackColor = Color.LightBlue;
            CategoryID = btn.Name;
            CategoryName = btn.Text;
            txtAmount.textBox1.Focus();
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            // QtyValue falls back to 1 for blank or non-numeric text, so "+" on an empty box gives
            // 2.
            txtQty.textBox1.Text = (QtyValue() + 1).ToString();
        }

        private void btnMinus_Click(object sender, EventArgs e)
        {
            // "-" never takes the box below 1: at 1 nothing changes.
            if (QtyValue() > 1)
                txtQty.textBox1.Text = (QtyValue() - 1).ToString();
        }

        int QtyValue()
        {
            return ClsGeneral.IsNumeric(txtQty.textBox1.Text.Trim()) ? Convert.ToInt32(txtQty.textBox1.Text.Trim()) : 1;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ClsGeneral.IsNumeric(txtAmount.textBox1.Text.Trim()))
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtAmount.textBox1.Focus();
                    return;
                }
                // Blank text counts as 1 here, so only a numeric 0 or a negative such as "-2"
                // reaches this message.
                if (QtyValue() <= 0)
                {
                    Validation.v.MsgBox("Invalid Qty..!!");
                    txtQty.textBox1.Focus();
                    return;
                }
                Quentity = QtyValue();
                // The discount is stored as entered, so "%" with 10 keeps 10 rather than a dollar
                // amount, unlike POSTax, which converts it.
                DiscountType = cmbDisType.Text;
                // A blank or non-numeric discount becomes 0 instead of raising an error.
                DiscountAmount = ClsGeneral.IsNumeric(txtDiscount.textBox1.Text.Trim()) ? Convert.ToDecimal(txtDiscount.textBox1.Text.Trim()) : 0;
                OkPressed = 1;
                Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS_Category", "btnOk_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult.Cancel also makes ShowDialog return Cancel, so callers may
            // test either that or OkPressed.
            OkPressed = 0;
            Close();
        }
    }
}
