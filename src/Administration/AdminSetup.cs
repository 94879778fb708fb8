/*
 * Builds a column of five buttons. Each of the first four opens its own screen through ShowPopup,
 * which waits until that screen closes, so only one of them is open at a time. Close ends the
 * console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GARLADOR;

namespace DrateFen.Administration
{
    /// <summary>
    /// The ADMIN user's console (MDIPOS opens it for an ADMIN login): users, user rights, the
    /// pharmacy record and the admin password.
    /// </summary>
    public partial class AdminSetup : Form
    {
        private Button btnUserSettings;
        private Button btnUserRights;
        private Button btnPharmacySettings;
        private Button btnAdminPassword;
        private Button btnClose;

        public AdminSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnUserSettings = NewButton("btnUserSettings", "&User Settings", 0, this.btnUserSettings_Click);
            this.btnUserRights = NewButton("btnUserRights", "User &Rights", 1, this.btnUserRights_Click);
            this.btnPharmacySettings = NewButton("btnPharmacySettings", "&Pharmacy Settings", 2, this.btnPharmacySettings_Click);
            this.btnAdminPassword = NewButton("btnAdminPassword", "&Admin Password", 3, this.btnAdminPassword_Click);
            this.btnClose = NewButton("btnClose", "&Close", 4, this.btnClose_Click);
            this.ClientSize = new Size(224, 5 * 44 + 12);
            this.Controls.AddRange(new Control[] { btnUserSettings, btnUserRights, btnPharmacySettings, btnAdminPassword, btnClose });
            this.Name = "AdminSetup";
            this.Text = "Administration";
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private Button NewButton(string name, string text, int row, EventHandler click)
        {
            // Rows are 44 pixels apart and buttons 36 high, so row r starts at y = 12 + 44r. Row 4
            // (Close) starts at 188 and ends at 224, inside the client height of 5 * 44 + 12 =
            // 232. The tab order follows the rows.
            Button button = new Button { Name = name, Text = text, Location = new Point(12, 12 + row * 44), Size = new Size(200, 36), TabIndex = row };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Gives the screen the program's look and icon, then blocks in BackGroundPopup until it
        /// closes. A screen whose Tag is false is not shown at all.
        /// </summary>
        private void ShowPopup(Form frm)
        {
            ClsGeneral.MDIFormSetting(frm);
            frm.StartPosition = FormStartPosition.CenterScreen;
            ClsGeneral.BackGroundPopup(frm);
        }

        private void btnUserSettings_Click(object sender, EventArgs e)
        {
            ShowPopup(new AddNewUser());
        }

        private void btnUserRights_Click(object sender, EventArgs e)
        {
            ShowPopup(new UserRights());
        }

        private void btnPharmacySettings_Click(object sender, EventArgs e)
        {
            ShowPopup(new NewPharmacyInfo());
        }

        private void btnAdminPassword_Click(object sender, EventArgs e)
        {
            ChangePassword frm = new ChangePassword();
            frm.flag2 = 0;
            ShowPopup(frm);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
