/*
 * Date picker that shows MM/dd/yyyy in a small bold font. While it has focus, it sends an arrow
 * keystroke after each value change so editing steps on to the next date part.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DrateFen;

namespace DrateFen
{
    public class Date :DateTimePicker
    {
        private string _direction = "right";
        public string Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
        public Date()
        {
            this.Name = "Date";
            this.Font = new Font(this.Font.FontFamily, 7,FontStyle.Bold);
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = "MM/dd/yyyy";
            this.Enter += dateTimePicker1_Enter;
            this.Leave += dateTimePicker1_Leave;
            this.ValueChanged += dateTimePicker1_ValueChanged;
        }

        private void Date_Enter(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Starts true, so value changes made before the control is entered, such as setting Value
        /// in code, send no keys.
        /// </summary>
        bool IsLocked = true;
        private void dateTimePicker1_Enter(object sender, EventArgs e)
        {
            IsLocked = false;
        }

        private void dateTimePicker1_Leave(object sender, EventArgs e)
        {
            IsLocked = true;
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (IsLocked) return;
            // Sends the key named by Direction in braces, e.g. {right} with the default.
            SendKeys.Send("{" + this.Direction + "}");
        }
    }
}
