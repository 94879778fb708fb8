using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GARLADORCustomControl
{
    /// <summary>
    /// A box for numbers: textBox1 takes digits, one decimal point with at most the set number
    /// of decimals, and values up to the set maximum; control keys pass.
    /// </summary>
    public class NumCtrl : UserControl
    {
        public TextBox textBox1;
        int decimalPoint = 2;
        decimal maxValue;

        /// <summary>When true, a value below MinValue is raised to MinValue as the box is left.</summary>
        public bool IsValidateFired { get; set; }
        public long MinValue { get; set; }

        public NumCtrl()
        {
            textBox1 = new TextBox();
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Location = new Point(0, 0);
            textBox1.Name = "textBox1";
            textBox1.KeyPress += new KeyPressEventHandler(textBox1_KeyPress);
            textBox1.Leave += new EventHandler(textBox1_Leave);
            Controls.Add(textBox1);
            Size = new Size(83, 20);
            textBox1.Width = Width;
            Resize += delegate { textBox1.Width = Width; };
        }

        /// <summary>At most decimalPoint decimals and values up to maxValue (0: no maximum).</summary>
        public void SetDecimalPoint(int decimalPoint, decimal maxValue)
        {
            this.decimalPoint = decimalPoint;
            this.maxValue = maxValue;
        }

        protected void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            string text = textBox1.Text;
            int start = Math.Min(textBox1.SelectionStart, text.Length);
            int length = Math.Min(textBox1.SelectionLength, text.Length - start);
            e.Handled = !IsAllowed(text.Substring(0, start) + e.KeyChar + text.Substring(start + length));
        }

        bool IsAllowed(string text)
        {
            int point = text.IndexOf('.');
            for (int i = 0; i < text.Length; i++)
            {
                if (!char.IsDigit(text[i]) && i != point) return false;
            }
            if (point >= 0 && (decimalPoint <= 0 || text.Length - point - 1 > decimalPoint)) return false;
            decimal value;
            if (maxValue > 0 && decimal.TryParse(text == "." ? "0" : text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value) && value > maxValue)
                return false;
            return true;
        }

        void textBox1_Leave(object sender, EventArgs e)
        {
            decimal value;
            if (IsValidateFired && decimal.TryParse(textBox1.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value) && value < MinValue)
                textBox1.Text = MinValue.ToString();
        }
    }
}
