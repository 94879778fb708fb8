using static DrateFen.Validation;

namespace DrateFen
{
    partial class RecorderInventoryReport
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
            this.grpHeader = new System.Windows.Forms.Panel();
            this.tabSaleData = new System.Windows.Forms.TabControl();
            this.tabSale = new System.Windows.Forms.TabPage();
            this.DGVSearch = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.tabROL = new System.Windows.Forms.TabPage();
            this.dgvROL = new System.Windows.Forms.DataGridView();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnUnselectAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.lstDrug = new System.Windows.Forms.ListBox();
            this.txtDrug = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGetData = new System.Windows.Forms.Button();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnPrintReport = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DtpToDate = new Date();
            this.DtpFromDate = new Date();
            this.grpHeader.SuspendLayout();
            this.tabSaleData.SuspendLayout();
            this.tabSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.tabROL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvROL)).BeginInit();
            this.SuspendLayout();
            // 
            // grpHeader
            // 
            this.grpHeader.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader.Controls.Add(this.tabSaleData);
            this.grpHeader.Controls.Add(this.btnReset);
            this.grpHeader.Controls.Add(this.btnUnselectAll);
            this.grpHeader.Controls.Add(this.btnSelectAll);
            this.grpHeader.Controls.Add(this.lstDrug);
            this.grpHeader.Controls.Add(this.txtDrug);
            this.grpHeader.Controls.Add(this.label1);
            this.grpHeader.Controls.Add(this.btnGetData);
            this.grpHeader.Controls.Add(this.DtpToDate);
            this.grpHeader.Controls.Add(this.DtpFromDate);
            this.grpHeader.Controls.Add(this.lblToDate);
            this.grpHeader.Controls.Add(this.lblFromDate);
            this.grpHeader.Controls.Add(this.progressBar1);
            this.grpHeader.Controls.Add(this.btnExport);
            this.grpHeader.Controls.Add(this.btnPrintReport);
            this.grpHeader.Controls.Add(this.lblHeader);
            this.grpHeader.Controls.Add(this.btnCancel);
            this.grpHeader.Controls.Add(this.DGVSearch);
            this.grpHeader.Location = new System.Drawing.Point(12, 8);
            this.grpHeader.Name = "grpHeader__";
            this.grpHeader.Size = new System.Drawing.Size(1086, 591);
            this.grpHeader.TabIndex = 96;
            // 
            // tabSaleData
            // 
            this.tabSaleData.Controls.Add(this.tabSale);
            this.tabSaleData.Controls.Add(this.tabROL);
            this.tabSaleData.Location = new System.Drawing.Point(0, 88);
            this.tabSaleData.Name = "tabSaleData";
            this.tabSaleData.SelectedIndex = 0;
            this.tabSaleData.Size = new System.Drawing.Size(1083, 500);
            this.tabSaleData.TabIndex = 767564962;
            this.tabSaleData.SelectedIndexChanged += new System.EventHandler(this.tabSaleData_SelectedIndexChanged);
            // 
            // tabSale
            // 
            this.tabSale.Controls.Add(this.dgvList);
            this.tabSale.Location = new System.Drawing.Point(4, 22);
            this.tabSale.Name = "tabSale";
            this.tabSale.Padding = new System.Windows.Forms.Padding(3);
            this.tabSale.Size = new System.Drawing.Size(1075, 474);
            this.tabSale.TabIndex = 0;
            this.tabSale.Text = "Sale Data";
            this.tabSale.UseVisualStyleBackColor = true;
            // 
            // DGVSearch
            // 
            this.DGVSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVSearch.Location = new System.Drawing.Point(0, 33);
            this.DGVSearch.Name = "DGVSearch";
            this.DGVSearch.Size = new System.Drawing.Size(1069, 417);
            this.DGVSearch.TabIndex = 767564957;
            this.DGVSearch.TabStop = false;
            this.DGVSearch.Visible = false;
            // 
            // dgvList
            // 
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Location = new System.Drawing.Point(3, 5);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(1069, 466);
            this.dgvList.TabIndex = 564259;
            this.dgvList.TabStop = false;
            this.dgvList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellContentClick);
            // 
            // tabROL
            // 
            this.tabROL.Controls.Add(this.dgvROL);
            this.tabROL.Location = new System.Drawing.Point(4, 22);
            this.tabROL.Name = "tabROL";
            this.tabROL.Padding = new System.Windows.Forms.Padding(3);
            this.tabROL.Size = new System.Drawing.Size(1075, 474);
            this.tabROL.TabIndex = 1;
            this.tabROL.Text = "ROL Data";
            this.tabROL.UseVisualStyleBackColor = true;
            // 
            // dgvROL
            // 
            this.dgvROL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvROL.Location = new System.Drawing.Point(3, 5);
            this.dgvROL.Name = "dgvROL";
            this.dgvROL.Size = new System.Drawing.Size(1069, 465);
            this.dgvROL.TabIndex = 767564962;
            this.dgvROL.TabStop = false;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(348, 57);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(106, 24);
            this.btnReset.TabIndex = 767564960;
            this.btnReset.Text = "Reset &Drug";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnReset.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnReset.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnReset.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnReset.MouseLeave += new System.EventHandler(this.btnPrintReport_MouseLeave);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.Location = new System.Drawing.Point(188, 58);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new System.Drawing.Size(122, 24);
            this.btnUnselectAll.TabIndex = 767564959;
            this.btnUnselectAll.Text = "&Unselect All";
            this.btnUnselectAll.UseVisualStyleBackColor = true;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click_1);
            this.btnUnselectAll.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnUnselectAll.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnUnselectAll.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnUnselectAll.MouseLeave += new System.EventHandler(this.btnPrintReport_MouseLeave);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(44, 58);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(106, 24);
            this.btnSelectAll.TabIndex = 767564958;
            this.btnSelectAll.Text = "Select &All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click_1);
            this.btnSelectAll.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnSelectAll.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSelectAll.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnSelectAll.MouseLeave += new System.EventHandler(this.btnPrintReport_MouseLeave);
            // 
            // lstDrug
            // 
            this.lstDrug.BackColor = System.Drawing.Color.Silver;
            this.lstDrug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstDrug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDrug.ForeColor = System.Drawing.Color.Black;
            this.lstDrug.FormattingEnabled = true;
            this.lstDrug.HorizontalScrollbar = true;
            this.lstDrug.Location = new System.Drawing.Point(104, 53);
            this.lstDrug.Name = "lstDrug";
            this.lstDrug.Size = new System.Drawing.Size(361, 15);
            this.lstDrug.TabIndex = 767564956;
            this.lstDrug.Visible = false;
            // 
            // txtDrug
            // 
            this.txtDrug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDrug.Location = new System.Drawing.Point(105, 32);
            this.txtDrug.Name = "txtDrug";
            this.txtDrug.Size = new System.Drawing.Size(360, 20);
            this.txtDrug.TabIndex = 767564954;
            this.txtDrug.TextChanged += new System.EventHandler(this.txtDrug_TextChanged);
            this.txtDrug.MouseLeave += new System.EventHandler(this.txtDrug_MouseLeave);
            this.txtDrug.MouseHover += new System.EventHandler(this.txtDrug_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 35);
            this.label1.Name = "label1__";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 767564955;
            this.label1.Text = "Item Name / UPC";
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(492, 58);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(146, 23);
            this.btnGetData.TabIndex = 2;
            this.btnGetData.Text = "&Generate Report";
            this.toolTip1.SetToolTip(this.btnGetData, "Close \r\nAlt + C");
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            this.btnGetData.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnGetData.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnGetData.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnGetData.MouseLeave += new System.EventHandler(this.btnPrintReport_MouseLeave);
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Location = new System.Drawing.Point(789, 36);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(46, 13);
            this.lblToDate.TabIndex = 767564953;
            this.lblToDate.Text = "To Date";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Location = new System.Drawing.Point(550, 36);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(56, 13);
            this.lblFromDate.TabIndex = 767564952;
            this.lblFromDate.Text = "From Date";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(214, 9);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(808, 14);
            this.progressBar1.TabIndex = 767564951;
            this.progressBar1.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(836, 59);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(85, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "&Export";
            this.toolTip1.SetToolTip(this.btnExport, "Excel Export\r\nAlt + E");
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.MouseLeave += new System.EventHandler(this.btnPrintReport_MouseLeave);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnExport.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Location = new System.Drawing.Point(676, 59);
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.Size = new System.Drawing.Size(122, 23);
            this.btnPrintReport.TabIndex = 3;
            this.btnPrintReport.Text = "&Print Summary";
            this.toolTip1.SetToolTip(this.btnPrintReport, "Print Summary\r\nAlt + P");
            this.btnPrintReport.UseVisualStyleBackColor = true;
            this.btnPrintReport.MouseLeave += new System.EventHandler(this.btnPrintReport_MouseLeave);
            this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            this.btnPrintReport.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnPrintReport.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnPrintReport.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(6, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(189, 20);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Reorder Inventory Report";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(959, 59);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close \r\nAlt + C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnPrintReport_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // DtpToDate
            // 
            this.DtpToDate.CustomFormat = "MM/dd/yyyy";
            this.DtpToDate.Direction = "right";
            this.DtpToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.DtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpToDate.Location = new System.Drawing.Point(839, 32);
            this.DtpToDate.Name = "DtpToDate";
            this.DtpToDate.Size = new System.Drawing.Size(113, 20);
            this.DtpToDate.TabIndex = 1;
            this.DtpToDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DtpToDate_KeyPress);
            // 
            // DtpFromDate
            // 
            this.DtpFromDate.CustomFormat = "MM/dd/yyyy";
            this.DtpFromDate.Direction = "right";
            this.DtpFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.DtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFromDate.Location = new System.Drawing.Point(611, 32);
            this.DtpFromDate.Name = "DtpFromDate";
            this.DtpFromDate.Size = new System.Drawing.Size(127, 20);
            this.DtpFromDate.TabIndex = 0;
            this.DtpFromDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DtpFromDate_KeyPress);
            // 
            // RecorderInventoryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1108, 611);
            this.Controls.Add(this.grpHeader);
            this.Name = "RecorderInventoryReport";
            this.Text = "RecorderInventoryReport";
            this.Load += new System.EventHandler(this.RecorderInventoryReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecorderInventoryReport_KeyDown);
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.tabSaleData.ResumeLayout(false);
            this.tabSale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.tabROL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvROL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel grpHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrintReport;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnGetData;
        private Date DtpToDate;
        private Date DtpFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.ListBox lstDrug;
        private System.Windows.Forms.TextBox txtDrug;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView DGVSearch;
        private System.Windows.Forms.Button btnUnselectAll;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TabControl tabSaleData;
        private System.Windows.Forms.TabPage tabSale;
        private System.Windows.Forms.TabPage tabROL;
        private System.Windows.Forms.DataGridView dgvROL;
    }
}
