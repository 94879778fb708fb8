namespace DrateFen.POS.POSReports
{
    partial class NursingHomeReport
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
            this.grpSearch__ = new System.Windows.Forms.Panel();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.labToDtp__ = new System.Windows.Forms.Label();
            this.labFromDtp__ = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cmbNursingList = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblSearch__ = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.grvDrugHistry = new System.Windows.Forms.DataGridView();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.grpSearch__.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvDrugHistry)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSearch__
            // 
            this.grpSearch__.Controls.Add(this.dtpTo);
            this.grpSearch__.Controls.Add(this.dtpFrom);
            this.grpSearch__.Controls.Add(this.labToDtp__);
            this.grpSearch__.Controls.Add(this.labFromDtp__);
            this.grpSearch__.Controls.Add(this.btnPrint);
            this.grpSearch__.Controls.Add(this.cmbNursingList);
            this.grpSearch__.Controls.Add(this.btnSearch);
            this.grpSearch__.Controls.Add(this.lblSearch__);
            this.grpSearch__.Controls.Add(this.btnCancel);
            this.grpSearch__.Location = new System.Drawing.Point(12, 32);
            this.grpSearch__.Name = "grpSearch__";
            this.grpSearch__.Size = new System.Drawing.Size(996, 43);
            this.grpSearch__.TabIndex = 564271;
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "MM/dd/yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(468, 10);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(104, 20);
            this.dtpTo.TabIndex = 564273;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "MM/dd/yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(328, 10);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(104, 20);
            this.dtpFrom.TabIndex = 564274;
            // 
            // labToDtp__
            // 
            this.labToDtp__.AutoSize = true;
            this.labToDtp__.Location = new System.Drawing.Point(439, 14);
            this.labToDtp__.Name = "labToDtp__";
            this.labToDtp__.Size = new System.Drawing.Size(20, 13);
            this.labToDtp__.TabIndex = 564276;
            this.labToDtp__.Text = "To";
            // 
            // labFromDtp__
            // 
            this.labFromDtp__.AutoSize = true;
            this.labFromDtp__.Location = new System.Drawing.Point(286, 14);
            this.labFromDtp__.Name = "labFromDtp__";
            this.labFromDtp__.Size = new System.Drawing.Size(30, 13);
            this.labFromDtp__.TabIndex = 564275;
            this.labFromDtp__.Text = "From";
            // 
            // btnPrint
            // 
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrint.Location = new System.Drawing.Point(667, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(120, 27);
            this.btnPrint.TabIndex = 80;
            this.btnPrint.Text = "&Print Report";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cmbNursingList
            // 
            this.cmbNursingList.FormattingEnabled = true;
            this.cmbNursingList.Location = new System.Drawing.Point(94, 9);
            this.cmbNursingList.Name = "cmbNursingList";
            this.cmbNursingList.Size = new System.Drawing.Size(159, 21);
            this.cmbNursingList.TabIndex = 79;
            // 
            // btnSearch
            // 
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSearch.Location = new System.Drawing.Point(586, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 27);
            this.btnSearch.TabIndex = 78;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSearch__
            // 
            this.lblSearch__.AutoSize = true;
            this.lblSearch__.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch__.Location = new System.Drawing.Point(11, 13);
            this.lblSearch__.Name = "lblSearch__";
            this.lblSearch__.Size = new System.Drawing.Size(74, 13);
            this.lblSearch__.TabIndex = 77;
            this.lblSearch__.Text = "Nursing Home";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(793, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(11, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(128, 13);
            this.lblHeader.TabIndex = 564276;
            this.lblHeader.Text = "Nursing Home Report";
            // 
            // grvDrugHistry
            // 
            this.grvDrugHistry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grvDrugHistry.Location = new System.Drawing.Point(14, 81);
            this.grvDrugHistry.Name = "grvDrugHistry";
            this.grvDrugHistry.Size = new System.Drawing.Size(994, 579);
            this.grvDrugHistry.TabIndex = 564275;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // NursingHomeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.grvDrugHistry);
            this.Controls.Add(this.grpSearch__);
            this.Name = "NursingHomeReport";
            this.Text = "NursingHomeReport";
            this.Load += new System.EventHandler(this.NursingHomeReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NursingHomeReport_KeyDown);
            this.grpSearch__.ResumeLayout(false);
            this.grpSearch__.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvDrugHistry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel grpSearch__;
        private System.Windows.Forms.Label lblSearch__;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbNursingList;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridView grvDrugHistry;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label labToDtp__;
        private System.Windows.Forms.Label labFromDtp__;
    }
}
