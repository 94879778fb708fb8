using System.Windows.Forms;

namespace DrateFen
{
    /// <summary>A KeyPress filter for text boxes that take digits only.</summary>
    public class NumericTextBox
    {
        public void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
