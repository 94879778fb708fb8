namespace DrateFen.PCCharge
{
    partial class TransInquiry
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
            this.Label1 = new System.Windows.Forms.Label();
            this.fraTrans = new System.Windows.Forms.Panel();
            this.btnReceiptReprint = new System.Windows.Forms.Button();
            this.lblType = new System.Windows.Forms.Label();
            this.txtTroutD = new System.Windows.Forms.TextBox();
            this.cboCardType = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnProcess = new System.Windows.Forms.Button();
            this.txtCardNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.dgvResponse = new System.Windows.Forms.DataGridView();
            this.rtbResponse = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.fraTrans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResponse)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Label1.Location = new System.Drawing.Point(5, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(207, 24);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "Transaction Inquiry";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fraTrans
            // 
            this.fraTrans.Controls.Add(this.btnReceiptReprint);
            this.fraTrans.Controls.Add(this.lblType);
            this.fraTrans.Controls.Add(this.txtTroutD);
            this.fraTrans.Controls.Add(this.cboCardType);
            this.fraTrans.Controls.Add(this.btnClear);
            this.fraTrans.Controls.Add(this.btnProcess);
            this.fraTrans.Controls.Add(this.txtCardNumber);
            this.fraTrans.Controls.Add(this.label3);
            this.fraTrans.Controls.Add(this.Label2);
            this.fraTrans.Controls.Add(this.dgvResponse);
            this.fraTrans.Controls.Add(this.rtbResponse);
            this.fraTrans.Controls.Add(this.Label1);
            this.fraTrans.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fraTrans.ForeColor = System.Drawing.Color.Black;
            this.fraTrans.Location = new System.Drawing.Point(3, 3);
            this.fraTrans.Name = "fraTrans";
            this.fraTrans.Size = new System.Drawing.Size(1007, 657);
            this.fraTrans.TabIndex = 11;
            this.fraTrans.Text = "Enter either a TroutD or Card Number to Displayed Transaction Inquiry";
            // 
            // btnReceiptReprint
            // 
            this.btnReceiptReprint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
            this.btnReceiptReprint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReceiptReprint.ForeColor = System.Drawing.Color.White;
            this.btnReceiptReprint.Location = new System.Drawing.Point(797, 11);
            this.btnReceiptReprint.Name = "btnReceiptReprint";
            this.btnReceiptReprint.Size = new System.Drawing.Size(125, 24);
            this.btnReceiptReprint.TabIndex = 14;
            this.btnReceiptReprint.Text = "Receipt &Reprint";
            this.toolTip1.SetToolTip(this.btnReceiptReprint, "ReceiptReprint\r\nAlt + R");
            this.btnReceiptReprint.UseVisualStyleBackColor = false;
            this.btnReceiptReprint.MouseLeave += new System.EventHandler(this.btnProcess_MouseLeave);
            this.btnReceiptReprint.Click += new System.EventHandler(this.btnReceiptReprint_Click);
            this.btnReceiptReprint.Leave += new System.EventHandler(this.btnProcess_Leave);
            this.btnReceiptReprint.Enter += new System.EventHandler(this.btnProcess_Enter);
            this.btnReceiptReprint.MouseEnter += new System.EventHandler(this.btnProcess_MouseEnter);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.ForeColor = System.Drawing.Color.Red;
            this.lblType.Location = new System.Drawing.Point(590, 16);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 13);
            this.lblType.TabIndex = 20;
            this.lblType.Text = "Type";
            // 
            // txtTroutD
            // 
            this.txtTroutD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTroutD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTroutD.Location = new System.Drawing.Point(294, 13);
            this.txtTroutD.MaxLength = 10;
            this.txtTroutD.Name = "txtTroutD";
            this.txtTroutD.Size = new System.Drawing.Size(72, 21);
            this.txtTroutD.TabIndex = 1;
            // 
            // cboCardType
            // 
            this.cboCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCardType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCardType.Items.AddRange(new object[] {
            "CreditCard",
            "DebitCard"});
            this.cboCardType.Location = new System.Drawing.Point(626, 12);
            this.cboCardType.Name = "cboCardType";
            this.cboCardType.Size = new System.Drawing.Size(83, 21);
            this.cboCardType.TabIndex = 19;
            this.cboCardType.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.cboCardType.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(925, 11);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 24);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "&Close";
            this.toolTip1.SetToolTip(this.btnClear, "Close \r\nAlt + C");
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.MouseLeave += new System.EventHandler(this.btnProcess_MouseLeave);
            this.btnClear.Click += new System.EventHandler(this.cmdClear_Click);
            this.btnClear.Leave += new System.EventHandler(this.btnProcess_Leave);
            this.btnClear.Enter += new System.EventHandler(this.btnProcess_Enter);
            this.btnClear.MouseEnter += new System.EventHandler(this.btnProcess_MouseEnter);
            // 
            // btnProcess
            // 
            this.btnProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(196)))));
            this.btnProcess.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcess.ForeColor = System.Drawing.Color.White;
            this.btnProcess.Location = new System.Drawing.Point(713, 11);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(80, 24);
            this.btnProcess.TabIndex = 12;
            this.btnProcess.Text = "&Process";
            this.toolTip1.SetToolTip(this.btnProcess, "Proceed\r\nAlt + P");
            this.btnProcess.UseVisualStyleBackColor = false;
            this.btnProcess.MouseLeave += new System.EventHandler(this.btnProcess_MouseLeave);
            this.btnProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            this.btnProcess.Leave += new System.EventHandler(this.btnProcess_Leave);
            this.btnProcess.Enter += new System.EventHandler(this.btnProcess_Enter);
            this.btnProcess.MouseEnter += new System.EventHandler(this.btnProcess_MouseEnter);
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardNumber.Location = new System.Drawing.Point(425, 13);
            this.txtCardNumber.MaxLength = 50;
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.PasswordChar = '#';
            this.txtCardNumber.Size = new System.Drawing.Size(152, 21);
            this.txtCardNumber.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(376, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Card No";
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = System.Drawing.Color.Red;
            this.Label2.Location = new System.Drawing.Point(249, 17);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(47, 16);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "TroutD";
            // 
            // dgvResponse
            // 
            this.dgvResponse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResponse.Location = new System.Drawing.Point(7, 45);
            this.dgvResponse.Name = "dgvResponse";
            this.dgvResponse.Size = new System.Drawing.Size(992, 600);
            this.dgvResponse.TabIndex = 6;
            this.dgvResponse.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResponse_CellClick);
            // 
            // rtbResponse
            // 
            this.rtbResponse.BackColor = System.Drawing.Color.White;
            this.rtbResponse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbResponse.Location = new System.Drawing.Point(7, 45);
            this.rtbResponse.Multiline = true;
            this.rtbResponse.Name = "rtbResponse";
            this.rtbResponse.ReadOnly = true;
            this.rtbResponse.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.rtbResponse.Size = new System.Drawing.Size(946, 600);
            this.rtbResponse.TabIndex = 5;
            this.rtbResponse.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fraTrans);
            this.panel1.Location = new System.Drawing.Point(3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1013, 663);
            this.panel1.TabIndex = 12;
            // 
            // TransInquiry
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClear;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.panel1);
            this.Name = "TransInquiry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TransInquiry";
            this.Load += new System.EventHandler(this.TransInquiry_Load);
            this.fraTrans.ResumeLayout(false);
            this.fraTrans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResponse)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Panel fraTrans;
        internal System.Windows.Forms.TextBox txtTroutD;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCardNumber;
        private System.Windows.Forms.DataGridView dgvResponse;
        private System.Windows.Forms.TextBox rtbResponse;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblType;
        internal System.Windows.Forms.ComboBox cboCardType;
        internal System.Windows.Forms.Button btnReceiptReprint;
        private System.Windows.Forms.Panel panel1;
    }
}
