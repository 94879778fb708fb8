namespace DrateFen
{
    partial class ChargeAccGroupPayment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChargeAccGroupPayment));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGVsearchDrug = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrintSummary = new System.Windows.Forms.Button();
            this.btnGenStatement = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEditPayment = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnPayment = new System.Windows.Forms.Button();
            this.lblGroupName__ = new System.Windows.Forms.Label();
            this.lblRecord = new System.Windows.Forms.Label();
            this.dgvDisplayPrint = new System.Windows.Forms.DataGridView();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.label3__ = new System.Windows.Forms.Label();
            this.label2__ = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.grpDetails = new System.Windows.Forms.Panel();
            this.btnDeletepayment = new System.Windows.Forms.Button();
            this.lblTotalDue = new System.Windows.Forms.Label();
            this.lblTotalBalance = new System.Windows.Forms.Label();
            this.lblTotalPayment = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayPrint)).BeginInit();
            this.grpDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGVsearchDrug
            // 
            this.DGVsearchDrug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVsearchDrug.Location = new System.Drawing.Point(110, 71);
            this.DGVsearchDrug.Name = "DGVsearchDrug";
            this.DGVsearchDrug.Size = new System.Drawing.Size(703, 507);
            this.DGVsearchDrug.TabIndex = 564267;
            this.DGVsearchDrug.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            this.printPreviewDialog1.Load += new System.EventHandler(this.printPreviewDialog1_Load);
            // 
            // btnPrintSummary
            // 
            this.btnPrintSummary.Location = new System.Drawing.Point(375, 37);
            this.btnPrintSummary.Name = "btnPrintSummary";
            this.btnPrintSummary.Size = new System.Drawing.Size(81, 26);
            this.btnPrintSummary.TabIndex = 3;
            this.btnPrintSummary.Text = "Print";
            this.toolTip1.SetToolTip(this.btnPrintSummary, "Print Screen\r\nAlt + P");
            this.btnPrintSummary.UseCompatibleTextRendering = true;
            this.btnPrintSummary.UseVisualStyleBackColor = true;
            this.btnPrintSummary.MouseLeave += new System.EventHandler(this.btnPrintSummary_MouseLeave);
            this.btnPrintSummary.Click += new System.EventHandler(this.btnPrintSummary_Click);
            this.btnPrintSummary.Leave += new System.EventHandler(this.btnPrintSummary_Leave_1);
            this.btnPrintSummary.Enter += new System.EventHandler(this.btnPrintSummary_Enter);
            this.btnPrintSummary.MouseEnter += new System.EventHandler(this.btnPrintSummary_MouseEnter);
            // 
            // btnGenStatement
            // 
            this.btnGenStatement.Location = new System.Drawing.Point(289, 37);
            this.btnGenStatement.Name = "btnGenStatement";
            this.btnGenStatement.Size = new System.Drawing.Size(81, 26);
            this.btnGenStatement.TabIndex = 2;
            this.btnGenStatement.Text = "&Generate";
            this.toolTip1.SetToolTip(this.btnGenStatement, "Generate Statement\r\nAlt + G");
            this.btnGenStatement.UseCompatibleTextRendering = true;
            this.btnGenStatement.UseVisualStyleBackColor = true;
            this.btnGenStatement.MouseLeave += new System.EventHandler(this.btnPrintSummary_MouseLeave);
            this.btnGenStatement.Click += new System.EventHandler(this.btnGenStatement_Click_1);
            this.btnGenStatement.Leave += new System.EventHandler(this.btnPrintSummary_Leave_1);
            this.btnGenStatement.Enter += new System.EventHandler(this.btnPrintSummary_Enter);
            this.btnGenStatement.MouseEnter += new System.EventHandler(this.btnPrintSummary_MouseEnter);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(826, 37);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close Form\r\nAlt +C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnPrintSummary_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            this.btnCancel.Leave += new System.EventHandler(this.btnPrintSummary_Leave_1);
            this.btnCancel.Enter += new System.EventHandler(this.btnPrintSummary_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnPrintSummary_MouseEnter);
            // 
            // btnEditPayment
            // 
            this.btnEditPayment.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEditPayment.Location = new System.Drawing.Point(633, 37);
            this.btnEditPayment.Name = "btnEditPayment";
            this.btnEditPayment.Size = new System.Drawing.Size(102, 26);
            this.btnEditPayment.TabIndex = 5;
            this.btnEditPayment.Text = "&Edit Payment";
            this.toolTip1.SetToolTip(this.btnEditPayment, "Edit Payment\r\nAlt +E");
            this.btnEditPayment.UseVisualStyleBackColor = true;
            this.btnEditPayment.MouseLeave += new System.EventHandler(this.btnPrintSummary_MouseLeave);
            this.btnEditPayment.Click += new System.EventHandler(this.button1_Click);
            this.btnEditPayment.Leave += new System.EventHandler(this.btnPrintSummary_Leave_1);
            this.btnEditPayment.Enter += new System.EventHandler(this.btnPrintSummary_Enter);
            this.btnEditPayment.MouseEnter += new System.EventHandler(this.btnPrintSummary_MouseEnter);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(461, 37);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(81, 26);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "&Export";
            this.toolTip1.SetToolTip(this.btnExport, "Excel Export\r\nAlt + E");
            this.btnExport.UseCompatibleTextRendering = true;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.MouseLeave += new System.EventHandler(this.btnPrintSummary_MouseLeave);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.Leave += new System.EventHandler(this.btnPrintSummary_Leave);
            this.btnExport.Enter += new System.EventHandler(this.btnPrintSummary_Enter);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnPrintSummary_MouseEnter);
            // 
            // btnPayment
            // 
            this.btnPayment.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPayment.Location = new System.Drawing.Point(547, 37);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(81, 26);
            this.btnPayment.TabIndex = 767564946;
            this.btnPayment.Text = "&Payment";
            this.toolTip1.SetToolTip(this.btnPayment, "Payment\r\nAlt +E");
            this.btnPayment.UseVisualStyleBackColor = true;
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // lblGroupName__
            // 
            this.lblGroupName__.AutoSize = true;
            this.lblGroupName__.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName__.Location = new System.Drawing.Point(10, 42);
            this.lblGroupName__.Name = "lblGroupName__";
            this.lblGroupName__.Size = new System.Drawing.Size(78, 15);
            this.lblGroupName__.TabIndex = 1;
            this.lblGroupName__.Text = "Group Name";
            // 
            // lblRecord
            // 
            this.lblRecord.AutoSize = true;
            this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecord.ForeColor = System.Drawing.Color.Blue;
            this.lblRecord.Location = new System.Drawing.Point(897, 11);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(53, 15);
            this.lblRecord.TabIndex = 564268;
            this.lblRecord.Text = "Record";
            // 
            // dgvDisplayPrint
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDisplayPrint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDisplayPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDisplayPrint.Location = new System.Drawing.Point(6, 82);
            this.dgvDisplayPrint.Name = "dgvDisplayPrint";
            this.dgvDisplayPrint.Size = new System.Drawing.Size(1002, 553);
            this.dgvDisplayPrint.TabIndex = 564269;
            this.dgvDisplayPrint.TabStop = false;
            this.dgvDisplayPrint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDisplayPrint_CellClick_1);
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSNo.Location = new System.Drawing.Point(945, 40);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(56, 20);
            this.txtSNo.TabIndex = 7;
            this.txtSNo.Visible = false;
            this.txtSNo.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNo_KeyPress);
            this.txtSNo.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label3__
            // 
            this.label3__.AutoSize = true;
            this.label3__.Location = new System.Drawing.Point(914, 43);
            this.label3__.Name = "label3__";
            this.label3__.Size = new System.Drawing.Size(27, 13);
            this.label3__.TabIndex = 767564939;
            this.label3__.Text = "Find";
            this.label3__.Visible = false;
            // 
            // label2__
            // 
            this.label2__.AutoSize = true;
            this.label2__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2__.Location = new System.Drawing.Point(6, 8);
            this.label2__.Name = "label2__";
            this.label2__.Size = new System.Drawing.Size(239, 20);
            this.label2__.TabIndex = 767564940;
            this.label2__.Text = "Charge Account Group Payment";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 66);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1002, 12);
            this.progressBar1.TabIndex = 767564943;
            this.progressBar1.Visible = false;
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.DropDownWidth = 215;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(94, 40);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(191, 21);
            this.cmbGroup.TabIndex = 767564947;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.btnDeletepayment);
            this.grpDetails.Controls.Add(this.cmbGroup);
            this.grpDetails.Controls.Add(this.btnPayment);
            this.grpDetails.Controls.Add(this.progressBar1);
            this.grpDetails.Controls.Add(this.btnExport);
            this.grpDetails.Controls.Add(this.btnEditPayment);
            this.grpDetails.Controls.Add(this.label2__);
            this.grpDetails.Controls.Add(this.label3__);
            this.grpDetails.Controls.Add(this.txtSNo);
            this.grpDetails.Controls.Add(this.dgvDisplayPrint);
            this.grpDetails.Controls.Add(this.lblRecord);
            this.grpDetails.Controls.Add(this.btnCancel);
            this.grpDetails.Controls.Add(this.btnGenStatement);
            this.grpDetails.Controls.Add(this.btnPrintSummary);
            this.grpDetails.Controls.Add(this.lblGroupName__);
            this.grpDetails.Location = new System.Drawing.Point(13, 8);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(1008, 638);
            this.grpDetails.TabIndex = 29;
            this.grpDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.grpDetails_Paint);
            // 
            // btnDeletepayment
            // 
            this.btnDeletepayment.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDeletepayment.Location = new System.Drawing.Point(740, 37);
            this.btnDeletepayment.Name = "btnDeletepayment";
            this.btnDeletepayment.Size = new System.Drawing.Size(81, 26);
            this.btnDeletepayment.TabIndex = 767564952;
            this.btnDeletepayment.Text = "Delete";
            this.btnDeletepayment.UseVisualStyleBackColor = true;
            this.btnDeletepayment.Click += new System.EventHandler(this.btnDeletepayment_Click);
            // 
            // lblTotalDue
            // 
            this.lblTotalDue.AutoSize = true;
            this.lblTotalDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDue.Location = new System.Drawing.Point(713, 655);
            this.lblTotalDue.Name = "lblTotalDue";
            this.lblTotalDue.Size = new System.Drawing.Size(63, 13);
            this.lblTotalDue.TabIndex = 767564951;
            this.lblTotalDue.Text = "Total Due";
            // 
            // lblTotalBalance
            // 
            this.lblTotalBalance.AutoSize = true;
            this.lblTotalBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalBalance.Location = new System.Drawing.Point(444, 655);
            this.lblTotalBalance.Name = "lblTotalBalance";
            this.lblTotalBalance.Size = new System.Drawing.Size(86, 13);
            this.lblTotalBalance.TabIndex = 767564949;
            this.lblTotalBalance.Text = "Total Balance";
            // 
            // lblTotalPayment
            // 
            this.lblTotalPayment.AutoSize = true;
            this.lblTotalPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPayment.Location = new System.Drawing.Point(169, 655);
            this.lblTotalPayment.Name = "lblTotalPayment";
            this.lblTotalPayment.Size = new System.Drawing.Size(55, 13);
            this.lblTotalPayment.TabIndex = 767564950;
            this.lblTotalPayment.Text = "Payment";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(239, 20);
            this.label2.TabIndex = 767564940;
            this.label2.Text = "Charge Account Group Payment";
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new System.Drawing.Point(10, 42);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(78, 15);
            this.lblGroupName.TabIndex = 1;
            this.lblGroupName.Text = "Group Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(916, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 767564939;
            this.label3.Text = "Find";
            this.label3.Visible = false;
            // 
            // ChargeAccGroupPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1023, 672);
            this.Controls.Add(this.lblTotalDue);
            this.Controls.Add(this.lblTotalBalance);
            this.Controls.Add(this.lblTotalPayment);
            this.Controls.Add(this.DGVsearchDrug);
            this.Controls.Add(this.grpDetails);
            this.Name = "ChargeAccGroupPayment";
            this.Text = "Charge Account Group Payment";
            this.Load += new System.EventHandler(this.ChargeAccPayment_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChargeAccPayment_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayPrint)).EndInit();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
                #endregion
        private System.Windows.Forms.DataGridView DGVsearchDrug;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblGroupName__;
        private System.Windows.Forms.Button btnPrintSummary;
        private System.Windows.Forms.Button btnGenStatement;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblRecord;
        private System.Windows.Forms.DataGridView dgvDisplayPrint;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.Label label3__;
        private System.Windows.Forms.Label label2__;
        private System.Windows.Forms.Button btnEditPayment;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnPayment;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Panel grpDetails;
        private System.Windows.Forms.Label lblTotalDue;
        private System.Windows.Forms.Label lblTotalBalance;
        private System.Windows.Forms.Label lblTotalPayment;
        private System.Windows.Forms.Control[] Allctrls;
        private System.Windows.Forms.Button btnDeletepayment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Label label3;

        private string[] CtrlNames;
    }
}
