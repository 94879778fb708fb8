using System;
using System.Windows.Forms;

namespace DrateFen
{
    /// <summary>Shows a report on screen: the viewer Rpt lists the report's rows under its title and parameters.</summary>
    public partial class Reportview : Form
    {
        public Reportview()
        {
            InitializeComponent();
        }

        private void Reportview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
