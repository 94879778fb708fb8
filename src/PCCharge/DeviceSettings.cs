/*
 * Edits the stored device setup for each kind of till device: e-sign pad, card swipe and PIN pad.
 * Choosing a kind resets every field to its default, then fills the fields from the stored row for
 * that kind if one exists. The connection type decides which group of fields is enabled. Save
 * writes all fields, including disabled ones, for the chosen kind. Remove deletes the kind's row
 * and reloads the defaults. objDevice is one business object shared by load, save and remove.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.BLL.POS;

namespace DrateFen.PCCharge
{
    /// <summary>
    /// The till's card devices (pos_devicesetting): for the signature pad, the card reader and the
    /// PIN pad, which device it is and how it is connected (COM port or IP). Save replaces the
    /// row of the chosen kind, Remove deletes it (no such device).
    /// </summary>
    public class DeviceSettings : Form
    {
        public string Flag = "";
        private DeviceSetting objDevice = new DeviceSetting();
        /// <summary>
        /// Filters key presses so the IP port, swipe timeout and logging level boxes accept digits
        /// only.
        /// </summary>
        private NumericTextBox objNumericTextBox = new NumericTextBox();

        private Label lblType, lblDevice, lblCommType, lblComPort, lblBaud, lblParity, lblDatabits;
        private Label lblIPAddress, lblIPPort, lblCertificate, lblSwipeTimeout, lblLoggingLevel;
        private ComboBox cboType, cboDevice, cboCommType;
        private TextBox txtComPort, txtBaud, txtParity, txtDatabits, txtIPAddress, txtIPPort, txtCertificate, txtSwipeTimeout, txtLoggingLevel;
        private CheckBox chkSSL;
        private Button btnSave, btnRemove, btnClose;

        public DeviceSettings()
        {
            this.Tag = CheckUserRights();
            if (Convert.ToBoolean(this.Tag) == false)
            {
                this.Close();
            }
            else
            {
                InitializeComponent();
            }
        }

        private bool CheckUserRights()
        {
            // "200" is the same rights key the settlement screen uses.
            Flag = ClsGeneral.GetUserRights("200");
            if (Flag != "FullAccess" && Flag != "ReadOnly")
            {
                Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            cboType = Combo("cboType", 0, new[] { "Esign", "CardSwipe", "PinPad" });
            lblType = Caption("lblType", "Device For :", 0);
            cboDevice = Combo("cboDevice", 1, new string[0]);
            lblDevice = Caption("lblDevice", "Device :", 1);
            cboCommType = Combo("cboCommType", 2, new[] { "COM", "IP" });
            lblCommType = Caption("lblCommType", "Connection :", 2);
            txtComPort = Box("txtComPort", 3);
            lblComPort = Caption("lblComPort", "COM Port :", 3);
            txtBaud = Box("txtBaud", 4);
            lblBaud = Caption("lblBaud", "Baud :", 4);
            txtParity = Box("txtParity", 5);
            lblParity = Caption("lblParity", "Parity :", 5);
            txtDatabits = Box("txtDatabits", 6);
            lblDatabits = Caption("lblDatabits", "Data Bits :", 6);
            txtIPAddress = Box("txtIPAddress", 7);
            lblIPAddress = Caption("lblIPAddress", "IP Address :", 7);
            txtIPPort = Box("txtIPPort", 8);
            lblIPPort = Caption("lblIPPort", "IP Port :", 8);
            chkSSL = new CheckBox { Name = "chkSSL", Text = "SSL", Location = new Point(300, 8 * 28 + 15), AutoSize = true, TabIndex = 9 };
            txtCertificate = Box("txtCertificate", 9);
            lblCertificate = Caption("lblCertificate", "SSL Certificate :", 9);
            txtSwipeTimeout = Box("txtSwipeTimeout", 10);
            lblSwipeTimeout = Caption("lblSwipeTimeout", "Swipe Timeout (s) :", 10);
            txtLoggingLevel = Box("txtLoggingLevel", 11);
            lblLoggingLevel = Caption("lblLoggingLevel", "Logging Level :", 11);
            btnSave = ActionButton("btnSave", "&Save", 20, 12);
            btnRemove = ActionButton("btnRemove", "&Remove", 125, 13);
            btnClose = ActionButton("btnClose", "&Close", 230, 14);

            cboCommType.SelectedIndex = 0;
            txtIPPort.KeyPress += objNumericTextBox.OnKeyPress;
            txtSwipeTimeout.KeyPress += objNumericTextBox.OnKeyPress;
            txtLoggingLevel.KeyPress += objNumericTextBox.OnKeyPress;
            cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
            cboCommType.SelectedIndexChanged += new EventHandler(cboCommType_SelectedIndexChanged);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.Add(chkSSL);
            CancelButton = btnClose;
            ClientSize = new Size(370, 13 * 28 + 50);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "DeviceSettings";
            Text = "Device Settings";
            Load += new EventHandler(DeviceSettings_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private Label Caption(string name, string text, int row)
        {
            Label label = new Label { Name = name, Text = text, AutoSize = true, Location = new Point(15, row * 28 + 18) };
            Controls.Add(label);
            return label;
        }

        private TextBox Box(string name, int row)
        {
            TextBox box = new TextBox { Name = name, BorderStyle = BorderStyle.FixedSingle, Location = new Point(135, row * 28 + 15), Size = new Size(150, 20), TabIndex = row };
            Controls.Add(box);
            return box;
        }

        private ComboBox Combo(string name, int row, string[] items)
        {
            ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(135, row * 28 + 15), Size = new Size(220, 21), TabIndex = row };
            combo.Items.AddRange(items);
            Controls.Add(combo);
            return combo;
        }

        private Button ActionButton(string name, string text, int x, int tabIndex)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(x, 12 * 28 + 15), Size = new Size(95, 28), TabIndex = tabIndex };
            Controls.Add(button);
            return button;
        }

        private void DeviceSettings_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = Properties.Resources.Pos;
                btnSave.Enabled = btnRemove.Enabled = Flag == "FullAccess";
                // Setting the index raises cboType_SelectedIndexChanged, which loads the first
                // kind, "Esign".
                cboType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("DeviceSettings", "DeviceSettings_Load", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>The devices each kind can be: the DeviceID values the sale screen and the e-sign form know.</summary>
        private static DataTable Devices(string type)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DeviceID", typeof(int));
            dt.Columns.Add("Name");
            if (type == "Esign")
                dt.Rows.Add(100, "Topaz signature pad");
            else if (type == "CardSwipe")
                dt.Rows.Add(101, "Keyboard card reader");
            else
                foreach (int id in new[] { 0, 1, 2 })
                    dt.Rows.Add(id, "OCX PIN pad (type " + id + ")");
            foreach (int id in new[] { 4, 5, 6, 8, 13, 15 })
                dt.Rows.Add(id, "SIM card pad (type " + id + ")");
            return dt;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string type = cboType.Text;
                cboDevice.DataSource = Devices(type);
                cboDevice.DisplayMember = "Name";
                cboDevice.ValueMember = "DeviceID";
                // Defaults are set before the lookup so that a kind with no stored row shows a
                // blank COM setup, a 60 second timeout and logging level 0, not the previous
                // kind's values.
                cboCommType.SelectedIndex = 0;
                foreach (TextBox box in new[] { txtComPort, txtBaud, txtParity, txtDatabits, txtIPAddress, txtIPPort, txtCertificate })
                    box.Text = "";
                chkSSL.Checked = false;
                txtSwipeTimeout.Text = "60";
                txtLoggingLevel.Text = "0";

                DataTable dt = objDevice.GetDevice(type);
                // Only the first stored row for the kind is used.
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    cboDevice.SelectedValue = Convert.ToInt32(row["DeviceID"]);
                    // The stored CommType is trimmed and compared without regard to case: "ip"
                    // selects IP, and any other value selects COM.
                    cboCommType.SelectedIndex = row["CommType"].ToString().Trim().ToUpper() == "IP" ? 1 : 0;
                    txtComPort.Text = row["ComPort"].ToString();
                    txtBaud.Text = row["Baud"].ToString();
                    txtParity.Text = row["Parity"].ToString();
                    txtDatabits.Text = row["Databits"].ToString();
                    txtIPAddress.Text = row["IPAddress"].ToString();
                    txtIPPort.Text = row["IPPort"].ToString();
                    chkSSL.Checked = row["IPSSL"].ToString() == "1";
                    txtCertificate.Text = row["SSLCertificate"].ToString();
                    txtSwipeTimeout.Text = row["SwipeTimeout"].ToString();
                    txtLoggingLevel.Text = row["LoggingLevel"].ToString();
                }
                // Called directly so that the enabled fields match the connection type just shown.
                cboCommType_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("DeviceSettings", "cboType_SelectedIndexChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void cboCommType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool ip = cboCommType.Text == "IP";
            // COM enables the port, baud, parity and data bits boxes; IP enables the address,
            // port, SSL and certificate fields. Disabled boxes keep their text.
            txtComPort.Enabled = txtBaud.Enabled = txtParity.Enabled = txtDatabits.Enabled = !ip;
            txtIPAddress.Enabled = txtIPPort.Enabled = chkSSL.Enabled = txtCertificate.Enabled = ip;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboDevice.SelectedValue == null)
                {
                    Validation.v.MsgBox("Please select the Device..!!");
                    return;
                }
                bool ip = cboCommType.Text == "IP";
                // Only an IP connection requires values here; a COM connection is saved without
                // checking any field.
                if (ip && (txtIPAddress.Text.Trim() == "" || txtIPPort.Text.Trim() == ""))
                {
                    Validation.v.MsgBox("Invalid IP Address or Port..!!");
                    txtIPAddress.Focus();
                    return;
                }
                int timeout, level;
                objDevice.Type = cboType.Text;
                objDevice.DeviceID = Convert.ToInt32(cboDevice.SelectedValue);
                objDevice.CommType = cboCommType.Text;
                objDevice.ComPort = txtComPort.Text.Trim();
                objDevice.Baud = txtBaud.Text.Trim();
                objDevice.Parity = txtParity.Text.Trim();
                objDevice.Databits = txtDatabits.Text.Trim();
                objDevice.IPAddress = txtIPAddress.Text.Trim();
                objDevice.IPPort = txtIPPort.Text.Trim();
                objDevice.IPSSL = chkSSL.Checked;
                objDevice.SSLCertificate = txtCertificate.Text.Trim();
                // Empty or non-numeric values fall back to the defaults, for example "" gives a 60
                // second timeout and logging level 0.
                objDevice.SwipeTimeout = int.TryParse(txtSwipeTimeout.Text.Trim(), out timeout) ? timeout : 60;
                objDevice.LoggingLevel = int.TryParse(txtLoggingLevel.Text.Trim(), out level) ? level : 0;
                objDevice.Save(objDevice);
                Validation.v.MsgBox("Saved Successfuly..!!\r\n\r\nThe POS screen takes the new device when it is opened again.");
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("DeviceSettings", "btnSave_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (Validation.v.MsgBoxWarningYesNo("Remove the " + cboType.Text + " device..?") == DialogResult.Yes)
                {
                    // Deletion is by kind alone. Rerunning the kind handler then refreshes the
                    // fields, which show the defaults once the row is gone.
                    objDevice.Delete(cboType.Text);
                    cboType_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("DeviceSettings", "btnRemove_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
