/*
 * Borderless read-only dialog showing one patient's name and remark. The caller sets PName and
 * PRemark and then shows the form. Load copies them into the controls, and Escape or the cancel
 * button closes the form.
 */
using System;
using System.Windows.Forms;
using DrateFen;
namespace DrateFen
{
    internal class PatientRemark : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Label lblName;
        private Label label3;
        private TextBox lblRemark;
        public Label lblPName;
        public Label lblHeader;
        /// <summary>
        /// Read only in Load, so changes made after the form has loaded are not shown.
        /// </summary>
        public string PName = "";
        public string PRemark = "";
        private Button btnCancel;

        public PatientRemark()
        {
            this.Tag = true;
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 256 and 260 are the Win32 key-down and system-key-down messages. keyData reads
            // exactly "Escape" only when no modifier is held, so Shift+Escape passes to the base
            // handler.
            if (msg.Msg == 256 || msg.Msg == 260)
            {
                switch (keyData.ToString().Trim())
                {
                    case "Escape":
                        this.Close();
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblHeader = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            btnCancel = new System.Windows.Forms.Button();
            lblRemark = new System.Windows.Forms.TextBox();
            lblName = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblPName = new System.Windows.Forms.Label();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHeader.Location = new System.Drawing.Point(7, 8);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(119, 17);
            lblHeader.TabIndex = 0;
            lblHeader.Text = "Patient Remark";
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.SystemColors.MenuBar;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(lblRemark);
            panel2.Controls.Add(lblHeader);
            panel2.Controls.Add(lblName);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(lblPName);
            panel2.Location = new System.Drawing.Point(2, 2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(382, 195);
            panel2.TabIndex = 1;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(440, 12);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(10, 10);
            btnCancel.TabIndex = 767564920;
            btnCancel.Text = "Ca&ncel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // lblRemark
            // 
            lblRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblRemark.Location = new System.Drawing.Point(87, 58);
            lblRemark.Multiline = true;
            lblRemark.Name = "lblRemark";
            lblRemark.ReadOnly = true;
            lblRemark.Size = new System.Drawing.Size(286, 128);
            lblRemark.TabIndex = 767564919;
            // 
            // lblName
            // 
            lblName.Location = new System.Drawing.Point(87, 38);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(284, 13);
            lblName.TabIndex = 5;
            lblName.Text = "Name";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(31, 62);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(50, 13);
            label3.TabIndex = 2;
            label3.Text = "Remark :";
            // 
            // lblPName
            // 
            lblPName.AutoSize = true;
            lblPName.Location = new System.Drawing.Point(35, 37);
            lblPName.Name = "lblPName";
            lblPName.Size = new System.Drawing.Size(46, 13);
            lblPName.TabIndex = 1;
            lblPName.Text = "Patient :";
            // 
            // PatientRemark
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.SteelBlue;
            ClientSize = new System.Drawing.Size(386, 199);
            Controls.Add(btnCancel);
            Controls.Add(panel2);
            ForeColor = System.Drawing.SystemColors.ControlText;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientRemark";
            Padding = new System.Windows.Forms.Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "PatientRemark";
            Load += new System.EventHandler(PatientRemark_Load);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PatientRemark_Load(object sender, EventArgs e)
        {
            lblName.Text = PName;
            lblRemark.Text = PRemark.ToUpper().Trim();

        }
       

    }
}
