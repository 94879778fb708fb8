using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrateFen.Administration
{
    /// <summary>
    /// Shown at login when the pharmacy has no licence key (validate = 1) or its licence has run
    /// out (validate = 0). A key can only be confirmed by the licence service, which cannot be
    /// reached from this machine, so the licence is always refused and the program ends.
    /// </summary>
    public partial class LicencePopUp : Form
    {
        public string LicenseKey = "";
        public int validate;

        private Label lblReason;
        private TextBox txtLicenseKey;
        private Button btnActivate;
        private Button btnExit;

        public LicencePopUp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblReason = new Label();
            this.txtLicenseKey = new TextBox();
            this.btnActivate = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblReason.Location = new Point(12, 12);
            this.lblReason.Size = new Size(360, 40);
            this.txtLicenseKey.Location = new Point(12, 60);
            this.txtLicenseKey.Size = new Size(360, 20);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.btnActivate.Location = new Point(216, 92);
            this.btnActivate.Size = new Size(75, 28);
            this.btnActivate.Text = "&Activate";
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.btnExit.Location = new Point(297, 92);
            this.btnExit.Size = new Size(75, 28);
            this.btnExit.Text = "E&xit";
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(384, 132);
            this.Controls.AddRange(new Control[] { this.lblReason, this.txtLicenseKey, this.btnActivate, this.btnExit });
            this.Name = "LicencePopUp";
            this.Text = "Licence";
            this.Load += new EventHandler(this.LicencePopUp_Load);
            this.FormClosed += new FormClosedEventHandler(this.LicencePopUp_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void LicencePopUp_Load(object sender, EventArgs e)
        {
            lblReason.Text = validate == 1 ? "This pharmacy has no licence key. Enter the key you were given." : "The licence of this pharmacy has expired. Enter a renewed key.";
            txtLicenseKey.Text = LicenseKey;
        }

        /// <summary>The key is checked by the licence service, which is out of reach here: it is refused.</summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            Validation.v.MsgBox("The licence service cannot be reached, so the licence key cannot be confirmed. The program will close.");
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Without a confirmed licence the program does not go on.</summary>
        private void LicencePopUp_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
