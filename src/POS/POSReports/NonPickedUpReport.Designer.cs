namespace DrateFen.POS.POSReports
{
    partial class NonPickedUpReport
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
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.DgvsearchGrid = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGetList = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.txtSearch2 = new DrateFen.Controls.SearchCombo();
            this.txtSearch1 = new DrateFen.Controls.SearchCombo();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvsearchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(736, 30);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(79, 27);
            this.btnPrint.TabIndex = 123;
            this.btnPrint.Text = "Previe&w";
            this.toolTip1.SetToolTip(this.btnPrint, "Print Report\r\nAlt + W\r\n");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnGetList_MouseLeave);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Leave += new System.EventHandler(this.btnGetList_Leave);
            this.btnPrint.Enter += new System.EventHandler(this.btnGetList_Enter);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnGetList_MouseEnter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbSearch);
            this.groupBox1.Controls.Add(this.dtpTo);
            this.groupBox1.Controls.Add(this.txtSearch2);
            this.groupBox1.Controls.Add(this.txtSearch1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnPrint1);
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnGetList);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.lblFrom);
            this.groupBox1.Location = new System.Drawing.Point(13, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(987, 63);
            this.groupBox1.TabIndex = 753576773;
            // 
            // DgvsearchGrid
            // 
            this.DgvsearchGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvsearchGrid.Location = new System.Drawing.Point(13, 75);
            this.DgvsearchGrid.Name = "DgvsearchGrid";
            this.DgvsearchGrid.Size = new System.Drawing.Size(987, 45);
            this.DgvsearchGrid.TabIndex = 753576778;
            this.DgvsearchGrid.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(187, 20);
            this.label3.TabIndex = 753576780;
            this.label3.Text = "Non Picked Up Report";
            // 
            // btnPrint1
            // 
            this.btnPrint1.Location = new System.Drawing.Point(818, 30);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(79, 27);
            this.btnPrint1.TabIndex = 753576780;
            this.btnPrint1.Text = "&Print";
            this.toolTip1.SetToolTip(this.btnPrint1, "Print Report\r\nAlt + P");
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.MouseLeave += new System.EventHandler(this.btnGetList_MouseLeave);
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            this.btnPrint1.Leave += new System.EventHandler(this.btnGetList_Leave);
            this.btnPrint1.Enter += new System.EventHandler(this.btnGetList_Enter);
            this.btnPrint1.MouseEnter += new System.EventHandler(this.btnGetList_MouseEnter);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(900, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 27);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close Report\r\nAlt + C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnGetList_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnGetList_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnGetList_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnGetList_MouseEnter);
            // 
            // btnGetList
            // 
            this.btnGetList.Location = new System.Drawing.Point(654, 30);
            this.btnGetList.Name = "btnGetList";
            this.btnGetList.Size = new System.Drawing.Size(79, 27);
            this.btnGetList.TabIndex = 6;
            this.btnGetList.Text = "&Search";
            this.toolTip1.SetToolTip(this.btnGetList, "Search Report\r\nAlt + S");
            this.btnGetList.UseVisualStyleBackColor = true;
            this.btnGetList.MouseLeave += new System.EventHandler(this.btnGetList_MouseLeave);
            this.btnGetList.Click += new System.EventHandler(this.btnGetList_Click);
            this.btnGetList.Leave += new System.EventHandler(this.btnGetList_Leave);
            this.btnGetList.Enter += new System.EventHandler(this.btnGetList_Enter);
            this.btnGetList.MouseEnter += new System.EventHandler(this.btnGetList_MouseEnter);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(401, 36);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 13);
            this.lblName.TabIndex = 119;
            this.lblName.Text = "Patient";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(134, 38);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 118;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(5, 38);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 117;
            this.lblFrom.Text = "From";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            // 
            // dgvSearch
            // 
            this.dgvSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearch.Location = new System.Drawing.Point(13, 74);
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.RowTemplate.Height = 50;
            this.dgvSearch.Size = new System.Drawing.Size(987, 584);
            this.dgvSearch.TabIndex = 753576774;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(257, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 753576782;
            this.label4.Text = "Search By";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "All",
            "Patient",
            "Plan"});
            this.cmbSearch.Location = new System.Drawing.Point(319, 34);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(74, 21);
            this.cmbSearch.TabIndex = 753576781;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "MM/dd/yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(154, 35);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(93, 20);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.Value = new System.DateTime(2012, 4, 11, 11, 38, 29, 473);
            // 
            // txtSearch2
            // 
            this.txtSearch2.AllowThreading = 0;
            this.txtSearch2.BackColor = System.Drawing.Color.Transparent;
            this.txtSearch2.CtrlType = "";
            this.txtSearch2.DatabaseName = "";
            this.txtSearch2.DirectSearch = true;
            this.txtSearch2.DisplayMember = "PName";
            this.txtSearch2.Filter = "";
            this.txtSearch2.HidenMember = "RecordID,ChargeAccount";
            this.txtSearch2.LoadProfileData = false;
            this.txtSearch2.Location = new System.Drawing.Point(447, 31);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Password = "";
            this.txtSearch2.Query = "";
            this.txtSearch2.QueryName = "";
            this.txtSearch2.SearchingMember = "";
            this.txtSearch2.ServerName = "";
            this.txtSearch2.SetCtr = this.DgvsearchGrid;
            this.txtSearch2.Size = new System.Drawing.Size(201, 23);
            this.txtSearch2.TabIndex = 4;
            this.txtSearch2.Tag = "";
            this.txtSearch2.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            this.txtSearch2.TotalRowAllowed = 10;
            this.txtSearch2.UserId = "";
            this.txtSearch2.ValueMember = "RecordId";
            this.txtSearch2.x = 50;
            this.txtSearch2.XMLFieldDisplay = "";
            this.txtSearch2.XmlFilePath = "";
            this.txtSearch2.y = 40;
            // 
            // txtSearch1
            // 
            this.txtSearch1.AllowThreading = 0;
            this.txtSearch1.BackColor = System.Drawing.Color.Transparent;
            this.txtSearch1.CtrlType = "";
            this.txtSearch1.DatabaseName = "";
            this.txtSearch1.DirectSearch = true;
            this.txtSearch1.DisplayMember = "PlanCode";
            this.txtSearch1.Filter = "";
            this.txtSearch1.HidenMember = "RecordID,Plan_Bin";
            this.txtSearch1.LoadProfileData = false;
            this.txtSearch1.Location = new System.Drawing.Point(447, 33);
            this.txtSearch1.Name = "txtSearch1";
            this.txtSearch1.Password = "";
            this.txtSearch1.Query = "";
            this.txtSearch1.QueryName = "";
            this.txtSearch1.SearchingMember = "";
            this.txtSearch1.ServerName = "";
            this.txtSearch1.SetCtr = this.DgvsearchGrid;
            this.txtSearch1.Size = new System.Drawing.Size(201, 23);
            this.txtSearch1.TabIndex = 753576776;
            this.txtSearch1.Tag = "";
            this.txtSearch1.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            this.txtSearch1.TotalRowAllowed = 10;
            this.txtSearch1.UserId = "";
            this.txtSearch1.ValueMember = "RecordId";
            this.txtSearch1.x = 50;
            this.txtSearch1.XMLFieldDisplay = "";
            this.txtSearch1.XmlFilePath = "";
            this.txtSearch1.y = 40;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "MM/dd/yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(37, 36);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(91, 20);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.Value = new System.DateTime(2012, 4, 11, 11, 38, 29, 473);
            // 
            // NonPickedUpReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1030, 683);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.DgvsearchGrid);
            this.Controls.Add(this.dgvSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NonPickedUpReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.NonPickedUpReport_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvsearchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel groupBox1;
        private DrateFen.Controls.SearchCombo txtSearch2;
        private System.Windows.Forms.DataGridView DgvsearchGrid;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGetList;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private DrateFen.Controls.SearchCombo txtSearch1;
        private System.Windows.Forms.DataGridView dgvSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnPrint1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSearch;
    }
}
