namespace DrateFen
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grrpPharmacyDetails = new System.Windows.Forms.Panel();
            this.lblusefillware = new System.Windows.Forms.Label();
            this.cmbUseFillware = new System.Windows.Forms.ComboBox();
            this.lblDifferentPatient = new System.Windows.Forms.Label();
            this.cmbDifferentPatient = new System.Windows.Forms.ComboBox();
            this.cmbDisplayChargeAccOnBill = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLockAfterMin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEODMessageNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labPriceUpdate = new System.Windows.Forms.Label();
            this.chkOtcPriceUpdate = new System.Windows.Forms.CheckBox();
            this.chkIsmanageInv = new System.Windows.Forms.CheckBox();
            this.chkIsConsiderDisc = new System.Windows.Forms.CheckBox();
            this.txtDiscAllowed = new GARLADORCustomControl.NumCtrl();
            this.txtRec = new System.Windows.Forms.TextBox();
            this.lblPOSPrinter = new System.Windows.Forms.Label();
            this.btnPhmySave = new System.Windows.Forms.Button();
            this.btnPhmySaveExit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1__ = new System.Windows.Forms.Panel();
            this.grpHeader__ = new System.Windows.Forms.Panel();
            this.lblHeader__ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.grrpPharmacyDetails.SuspendLayout();
            this.groupBox1__.SuspendLayout();
            this.grpHeader__.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grrpPharmacyDetails
            // 
            this.grrpPharmacyDetails.Controls.Add(this.label6);
            this.grrpPharmacyDetails.Controls.Add(this.lblusefillware);
            this.grrpPharmacyDetails.Controls.Add(this.cmbUseFillware);
            this.grrpPharmacyDetails.Controls.Add(this.lblDifferentPatient);
            this.grrpPharmacyDetails.Controls.Add(this.cmbDifferentPatient);
            this.grrpPharmacyDetails.Controls.Add(this.cmbDisplayChargeAccOnBill);
            this.grrpPharmacyDetails.Controls.Add(this.label5);
            this.grrpPharmacyDetails.Controls.Add(this.label4);
            this.grrpPharmacyDetails.Controls.Add(this.txtLockAfterMin);
            this.grrpPharmacyDetails.Controls.Add(this.label3);
            this.grrpPharmacyDetails.Controls.Add(this.label2);
            this.grrpPharmacyDetails.Controls.Add(this.txtEODMessageNo);
            this.grrpPharmacyDetails.Controls.Add(this.label1);
            this.grrpPharmacyDetails.Controls.Add(this.labPriceUpdate);
            this.grrpPharmacyDetails.Controls.Add(this.chkOtcPriceUpdate);
            this.grrpPharmacyDetails.Controls.Add(this.chkIsmanageInv);
            this.grrpPharmacyDetails.Controls.Add(this.chkIsConsiderDisc);
            this.grrpPharmacyDetails.Controls.Add(this.txtDiscAllowed);
            this.grrpPharmacyDetails.Controls.Add(this.txtRec);
            this.grrpPharmacyDetails.Controls.Add(this.lblPOSPrinter);
            this.grrpPharmacyDetails.Location = new System.Drawing.Point(4, 48);
            this.grrpPharmacyDetails.Name = "grrpPharmacyDetails";
            this.grrpPharmacyDetails.Size = new System.Drawing.Size(1001, 254);
            this.grrpPharmacyDetails.TabIndex = 1;
            this.grrpPharmacyDetails.Text = "Printing";
            this.grrpPharmacyDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.grrpPharmacyDetails_Paint);
            // 
            // lblusefillware
            // 
            this.lblusefillware.AutoSize = true;
            this.lblusefillware.BackColor = System.Drawing.Color.Transparent;
            this.lblusefillware.Location = new System.Drawing.Point(306, 229);
            this.lblusefillware.Name = "lblusefillware";
            this.lblusefillware.Size = new System.Drawing.Size(64, 13);
            this.lblusefillware.TabIndex = 27;
            this.lblusefillware.Tag = "";
            this.lblusefillware.Text = "Use Fillware";
            // 
            // cmbUseFillware
            // 
            this.cmbUseFillware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUseFillware.FormattingEnabled = true;
            this.cmbUseFillware.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbUseFillware.Location = new System.Drawing.Point(394, 226);
            this.cmbUseFillware.Name = "cmbUseFillware";
            this.cmbUseFillware.Size = new System.Drawing.Size(55, 21);
            this.cmbUseFillware.TabIndex = 26;
            // 
            // lblDifferentPatient
            // 
            this.lblDifferentPatient.AutoSize = true;
            this.lblDifferentPatient.BackColor = System.Drawing.Color.Transparent;
            this.lblDifferentPatient.Location = new System.Drawing.Point(237, 200);
            this.lblDifferentPatient.Name = "lblDifferentPatient";
            this.lblDifferentPatient.Size = new System.Drawing.Size(133, 13);
            this.lblDifferentPatient.TabIndex = 25;
            this.lblDifferentPatient.Tag = "";
            this.lblDifferentPatient.Text = "Rx Different Patient Popup";
            // 
            // cmbDifferentPatient
            // 
            this.cmbDifferentPatient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDifferentPatient.FormattingEnabled = true;
            this.cmbDifferentPatient.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbDifferentPatient.Location = new System.Drawing.Point(394, 198);
            this.cmbDifferentPatient.Name = "cmbDifferentPatient";
            this.cmbDifferentPatient.Size = new System.Drawing.Size(55, 21);
            this.cmbDifferentPatient.TabIndex = 24;
            // 
            // cmbDisplayChargeAccOnBill
            // 
            this.cmbDisplayChargeAccOnBill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayChargeAccOnBill.FormattingEnabled = true;
            this.cmbDisplayChargeAccOnBill.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cmbDisplayChargeAccOnBill.Location = new System.Drawing.Point(394, 167);
            this.cmbDisplayChargeAccOnBill.Name = "cmbDisplayChargeAccOnBill";
            this.cmbDisplayChargeAccOnBill.Size = new System.Drawing.Size(55, 21);
            this.cmbDisplayChargeAccOnBill.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(306, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 22;
            this.label5.Tag = "";
            this.label5.Text = "Print PopUp\r\n";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(459, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 21;
            this.label4.Tag = "";
            this.label4.Text = "in Minutes";
            // 
            // txtLockAfterMin
            // 
            this.txtLockAfterMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLockAfterMin.Location = new System.Drawing.Point(394, 132);
            this.txtLockAfterMin.MaxLength = 110;
            this.txtLockAfterMin.Name = "txtLockAfterMin";
            this.txtLockAfterMin.Size = new System.Drawing.Size(55, 20);
            this.txtLockAfterMin.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(311, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 19;
            this.label3.Tag = "";
            this.label3.Text = "Auto Lock ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(592, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 18;
            this.label2.Tag = "";
            this.label2.Text = "Enter Comma Separated.";
            // 
            // txtEODMessageNo
            // 
            this.txtEODMessageNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEODMessageNo.Location = new System.Drawing.Point(394, 99);
            this.txtEODMessageNo.MaxLength = 110;
            this.txtEODMessageNo.Name = "txtEODMessageNo";
            this.txtEODMessageNo.Size = new System.Drawing.Size(188, 20);
            this.txtEODMessageNo.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(294, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 15;
            this.label1.Tag = "";
            this.label1.Text = "EOD SMS No ";
            // 
            // labPriceUpdate
            // 
            this.labPriceUpdate.AutoSize = true;
            this.labPriceUpdate.BackColor = System.Drawing.Color.Transparent;
            this.labPriceUpdate.Location = new System.Drawing.Point(238, 73);
            this.labPriceUpdate.Name = "labPriceUpdate";
            this.labPriceUpdate.Size = new System.Drawing.Size(132, 13);
            this.labPriceUpdate.TabIndex = 14;
            this.labPriceUpdate.Tag = "";
            this.labPriceUpdate.Text = "Manual OTC Price Update";
            // 
            // chkOtcPriceUpdate
            // 
            this.chkOtcPriceUpdate.AutoSize = true;
            this.chkOtcPriceUpdate.Location = new System.Drawing.Point(394, 75);
            this.chkOtcPriceUpdate.Name = "chkOtcPriceUpdate";
            this.chkOtcPriceUpdate.Size = new System.Drawing.Size(15, 14);
            this.chkOtcPriceUpdate.TabIndex = 13;
            this.chkOtcPriceUpdate.UseVisualStyleBackColor = true;
            // 
            // chkIsmanageInv
            // 
            this.chkIsmanageInv.AutoSize = true;
            this.chkIsmanageInv.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsmanageInv.Location = new System.Drawing.Point(394, 50);
            this.chkIsmanageInv.Name = "chkIsmanageInv";
            this.chkIsmanageInv.Size = new System.Drawing.Size(15, 14);
            this.chkIsmanageInv.TabIndex = 12;
            this.chkIsmanageInv.UseVisualStyleBackColor = true;
            // 
            // chkIsConsiderDisc
            // 
            this.chkIsConsiderDisc.AutoSize = true;
            this.chkIsConsiderDisc.Location = new System.Drawing.Point(394, 20);
            this.chkIsConsiderDisc.Name = "chkIsConsiderDisc";
            this.chkIsConsiderDisc.Size = new System.Drawing.Size(15, 14);
            this.chkIsConsiderDisc.TabIndex = 11;
            this.chkIsConsiderDisc.UseVisualStyleBackColor = true;
            this.chkIsConsiderDisc.CheckedChanged += new System.EventHandler(this.chkIsConsiderDisc_CheckedChanged);
            // 
            // txtDiscAllowed
            // 
            this.txtDiscAllowed.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscAllowed.IsValidateFired = true;
            this.txtDiscAllowed.Location = new System.Drawing.Point(419, 20);
            this.txtDiscAllowed.MinValue = ((long)(0));
            this.txtDiscAllowed.Name = "txtDiscAllowed";
            this.txtDiscAllowed.Size = new System.Drawing.Size(83, 18);
            this.txtDiscAllowed.TabIndex = 10;
            // 
            // txtRec
            // 
            this.txtRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRec.Location = new System.Drawing.Point(19, 63);
            this.txtRec.MaxLength = 50;
            this.txtRec.Name = "txtRec";
            this.txtRec.Size = new System.Drawing.Size(33, 20);
            this.txtRec.TabIndex = 9;
            this.txtRec.Visible = false;
            // 
            // lblPOSPrinter
            // 
            this.lblPOSPrinter.AutoSize = true;
            this.lblPOSPrinter.BackColor = System.Drawing.Color.Transparent;
            this.lblPOSPrinter.Location = new System.Drawing.Point(188, 20);
            this.lblPOSPrinter.Name = "lblPOSPrinter";
            this.lblPOSPrinter.Size = new System.Drawing.Size(182, 13);
            this.lblPOSPrinter.TabIndex = 8;
            this.lblPOSPrinter.Tag = "";
            this.lblPOSPrinter.Text = "Max. Discount Allowed / Transaction";
            // 
            // btnPhmySave
            // 
            this.btnPhmySave.Location = new System.Drawing.Point(245, 6);
            this.btnPhmySave.Name = "btnPhmySave";
            this.btnPhmySave.Size = new System.Drawing.Size(80, 27);
            this.btnPhmySave.TabIndex = 7;
            this.btnPhmySave.Text = "&Save";
            this.toolTip1.SetToolTip(this.btnPhmySave, " Save  Data\r\nAlt + S");
            this.btnPhmySave.UseVisualStyleBackColor = true;
            this.btnPhmySave.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnPhmySave.Click += new System.EventHandler(this.btnPhmySave_Click);
            this.btnPhmySave.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnPhmySave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnPhmySave.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // btnPhmySaveExit
            // 
            this.btnPhmySaveExit.Location = new System.Drawing.Point(346, 6);
            this.btnPhmySaveExit.Name = "btnPhmySaveExit";
            this.btnPhmySaveExit.Size = new System.Drawing.Size(88, 27);
            this.btnPhmySaveExit.TabIndex = 8;
            this.btnPhmySaveExit.Text = "Save && &Exit";
            this.toolTip1.SetToolTip(this.btnPhmySaveExit, "Enter Save and Exit\r\nAlt + E");
            this.btnPhmySaveExit.UseVisualStyleBackColor = true;
            this.btnPhmySaveExit.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnPhmySaveExit.Click += new System.EventHandler(this.btnPhmySaveExit_Click);
            this.btnPhmySaveExit.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnPhmySaveExit.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnPhmySaveExit.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(455, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close Form\r\nAlt + C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // groupBox1__
            // 
            this.groupBox1__.Controls.Add(this.btnPhmySave);
            this.groupBox1__.Controls.Add(this.btnCancel);
            this.groupBox1__.Controls.Add(this.btnPhmySaveExit);
            this.groupBox1__.Location = new System.Drawing.Point(4, 306);
            this.groupBox1__.Name = "groupBox1__";
            this.groupBox1__.Size = new System.Drawing.Size(1001, 38);
            this.groupBox1__.TabIndex = 135;
            // 
            // grpHeader__
            // 
            this.grpHeader__.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader__.Controls.Add(this.lblHeader__);
            this.grpHeader__.Location = new System.Drawing.Point(4, 3);
            this.grpHeader__.Name = "grpHeader__";
            this.grpHeader__.Size = new System.Drawing.Size(1001, 42);
            this.grpHeader__.TabIndex = 767564882;
            // 
            // lblHeader__
            // 
            this.lblHeader__.AutoSize = true;
            this.lblHeader__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader__.Location = new System.Drawing.Point(15, 12);
            this.lblHeader__.Name = "lblHeader__";
            this.lblHeader__.Size = new System.Drawing.Size(68, 20);
            this.lblHeader__.TabIndex = 0;
            this.lblHeader__.Text = "Settings";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.grpHeader__);
            this.panel1.Controls.Add(this.grrpPharmacyDetails);
            this.panel1.Controls.Add(this.groupBox1__);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1009, 662);
            this.panel1.TabIndex = 767564883;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(277, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "Manage Inventory";
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.panel1);
            this.Name = "Settings";
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.Printing_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Printing_KeyDown);
            this.grrpPharmacyDetails.ResumeLayout(false);
            this.grrpPharmacyDetails.PerformLayout();
            this.groupBox1__.ResumeLayout(false);
            this.grpHeader__.ResumeLayout(false);
            this.grpHeader__.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel grrpPharmacyDetails;
        private System.Windows.Forms.Label lblPOSPrinter;
        private System.Windows.Forms.Button btnPhmySave;
        private System.Windows.Forms.Button btnPhmySaveExit;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel groupBox1__;
        private System.Windows.Forms.Panel grpHeader__;
        private System.Windows.Forms.Label lblHeader__;
        private System.Windows.Forms.TextBox txtRec;
        public GARLADORCustomControl.NumCtrl txtDiscAllowed;
        private System.Windows.Forms.CheckBox chkIsConsiderDisc;
        private System.Windows.Forms.CheckBox chkIsmanageInv;
        private System.Windows.Forms.CheckBox chkOtcPriceUpdate;
        private System.Windows.Forms.Label labPriceUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEODMessageNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLockAfterMin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDisplayChargeAccOnBill;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDifferentPatient;
        private System.Windows.Forms.ComboBox cmbDifferentPatient;
        private System.Windows.Forms.Label lblusefillware;
        private System.Windows.Forms.ComboBox cmbUseFillware;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
    }
}
