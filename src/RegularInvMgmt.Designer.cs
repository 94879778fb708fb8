namespace DrateFen
{
    partial class RegularInvMgmt
    {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpRecord = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSerialNo1 = new System.Windows.Forms.TextBox();
            this.cmbVendor = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAudit = new System.Windows.Forms.Button();
            this.dtpTo = new DrateFen.Date();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.lblqty = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnGenReport = new System.Windows.Forms.Button();
            this.txtDrugName = new DrateFen.Controls.SearchCombo();
            this.DGVsearchDrug = new System.Windows.Forms.DataGridView();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtManufacture = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNDCNo = new System.Windows.Forms.TextBox();
            this.lblNDCNo = new System.Windows.Forms.Label();
            this.lblDrugName = new System.Windows.Forms.Label();
            this.dtpFrom = new DrateFen.Date();
            this.dgvAllList = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.btnCancelGrid = new System.Windows.Forms.Button();
            this.grpfilter = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbQty = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtDrug = new DrateFen.Controls.SearchCombo();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.grpfilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // grp_Record
            // 
            this.grpRecord.Controls.Add(this.label5);
            this.grpRecord.Controls.Add(this.txtSerialNo1);
            this.grpRecord.Controls.Add(this.cmbVendor);
            this.grpRecord.Controls.Add(this.label3);
            this.grpRecord.Controls.Add(this.btnAudit);
            this.grpRecord.Controls.Add(this.dtpTo);
            this.grpRecord.Controls.Add(this.btnPrint1);
            this.grpRecord.Controls.Add(this.lblqty);
            this.grpRecord.Controls.Add(this.btnClose);
            this.grpRecord.Controls.Add(this.btnGenReport);
            this.grpRecord.Controls.Add(this.txtDrugName);
            this.grpRecord.Controls.Add(this.lblTo);
            this.grpRecord.Controls.Add(this.lblFrom);
            this.grpRecord.Controls.Add(this.txtManufacture);
            this.grpRecord.Controls.Add(this.label4);
            this.grpRecord.Controls.Add(this.txtNDCNo);
            this.grpRecord.Controls.Add(this.lblNDCNo);
            this.grpRecord.Controls.Add(this.lblDrugName);
            this.grpRecord.Controls.Add(this.dtpFrom);
            this.grpRecord.Location = new System.Drawing.Point(17, 2);
            this.grpRecord.Name = "grp__Record";
            this.grpRecord.Size = new System.Drawing.Size(1000, 74);
            this.grpRecord.TabIndex = 98;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(870, 50);
            this.label5.Name = "label5__";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 767564949;
            this.label5.Text = "Find";
            // 
            // txtSerialNo1
            // 
            this.txtSerialNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSerialNo1.Location = new System.Drawing.Point(900, 47);
            this.txtSerialNo1.Name = "txtSerialNo1";
            this.txtSerialNo1.Size = new System.Drawing.Size(90, 20);
            this.txtSerialNo1.TabIndex = 10;
            this.txtSerialNo1.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtSerialNo1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerialNo1_KeyPress);
            this.txtSerialNo1.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // cmbVendor
            // 
            this.cmbVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendor.FormattingEnabled = true;
            this.cmbVendor.Location = new System.Drawing.Point(350, 46);
            this.cmbVendor.Name = "cmbVendor";
            this.cmbVendor.Size = new System.Drawing.Size(171, 21);
            this.cmbVendor.TabIndex = 5;
            this.cmbVendor.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.cmbVendor.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.cmbVendor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbVendor_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(320, 51);
            this.label3.Name = "label3__";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 106;
            this.label3.Text = "Vendor";
            // 
            // btnAudit
            // 
            this.btnAudit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAudit.Location = new System.Drawing.Point(858, 42);
            this.btnAudit.Name = "btnAudit";
            this.btnAudit.Size = new System.Drawing.Size(78, 27);
            this.btnAudit.TabIndex = 9;
            this.btnAudit.Text = "&Audit";
            this.toolTip1.SetToolTip(this.btnAudit, "Audit Alt + A");
            this.btnAudit.UseVisualStyleBackColor = true;
            this.btnAudit.Visible = false;
            this.btnAudit.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnAudit.Click += new System.EventHandler(this.btnAudit_Click);
            this.btnAudit.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnAudit.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnAudit.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "MM/dd/yyyy";
            this.dtpTo.Direction = "right";
            this.dtpTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(163, 12);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(91, 20);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpTo_KeyPress);
            // 
            // btnPrint1
            // 
            this.btnPrint1.Location = new System.Drawing.Point(675, 42);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(95, 27);
            this.btnPrint1.TabIndex = 7;
            this.btnPrint1.Text = "&Print";
            this.toolTip1.SetToolTip(this.btnPrint1, "Print Report\r\nAlt + P");
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            this.btnPrint1.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnPrint1.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnPrint1.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // lblqty
            // 
            this.lblqty.AutoSize = true;
            this.lblqty.ForeColor = System.Drawing.Color.Blue;
            this.lblqty.Location = new System.Drawing.Point(850, 14);
            this.lblqty.Name = "lblqty__";
            this.lblqty.Size = new System.Drawing.Size(23, 13);
            this.lblqty.TabIndex = 102;
            this.lblqty.Text = "Qty";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(776, 42);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 27);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.toolTip1.SetToolTip(this.btnClose, "Close Form\r\nAlt + C");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.Close_Click_1);
            this.btnClose.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnClose.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // btnGenReport
            // 
            this.btnGenReport.Location = new System.Drawing.Point(540, 42);
            this.btnGenReport.Name = "btnGenReport";
            this.btnGenReport.Size = new System.Drawing.Size(130, 27);
            this.btnGenReport.TabIndex = 6;
            this.btnGenReport.Text = "&Generate Report";
            this.toolTip1.SetToolTip(this.btnGenReport, "Generate The Report\r\nAlt + G\r\n");
            this.btnGenReport.UseVisualStyleBackColor = true;
            this.btnGenReport.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnGenReport.Click += new System.EventHandler(this.btnGenReport_Click_1);
            this.btnGenReport.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnGenReport.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnGenReport.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // txtDrugName
            // 
            this.txtDrugName.AllowThreading = 0;
            this.txtDrugName.BackColor = System.Drawing.Color.Transparent;
            this.txtDrugName.CtrlType = "";
            this.txtDrugName.DatabaseName = "";
            this.txtDrugName.DirectSearch = true;
            this.txtDrugName.DisplayMember = "ItemName";
            this.txtDrugName.Filter = "";
            this.txtDrugName.HidenMember = "Recordid";
            this.txtDrugName.LoadProfileData = false;
            this.txtDrugName.Location = new System.Drawing.Point(333, 12);
            this.txtDrugName.Name = "txtDrugName";
            this.txtDrugName.Password = "";
            this.txtDrugName.Query = "";
            this.txtDrugName.QueryName = "";
            this.txtDrugName.SearchingMember = "ItemName, UPC";
            this.txtDrugName.ServerName = "";
            this.txtDrugName.SetCtr = this.DGVsearchDrug;
            this.txtDrugName.Size = new System.Drawing.Size(250, 21);
            this.txtDrugName.TabIndex = 2;
            this.txtDrugName.Tag = "";
            this.txtDrugName.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            this.txtDrugName.TotalRowAllowed = 10;
            this.txtDrugName.UserId = "";
            this.txtDrugName.ValueMember = "Recordid";
            this.txtDrugName.x = 0;
            this.txtDrugName.XMLFieldDisplay = "";
            this.txtDrugName.XmlFilePath = "";
            this.txtDrugName.y = 0;
            this.txtDrugName.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtDrugName.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // DGVsearchDrug
            // 
            this.DGVsearchDrug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVsearchDrug.Location = new System.Drawing.Point(17, 66);
            this.DGVsearchDrug.Name = "DGVsearchDrug";
            this.DGVsearchDrug.Size = new System.Drawing.Size(800, 565);
            this.DGVsearchDrug.TabIndex = 564249;
            this.DGVsearchDrug.Visible = false;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(138, 16);
            this.lblTo.Name = "lblTo__";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 10;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(6, 15);
            this.lblFrom.Name = "lblFrom__";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 8;
            this.lblFrom.Text = "From";
            // 
            // txtManufacture
            // 
            this.txtManufacture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtManufacture.Location = new System.Drawing.Point(54, 47);
            this.txtManufacture.Name = "txtManufacture";
            this.txtManufacture.Size = new System.Drawing.Size(240, 20);
            this.txtManufacture.TabIndex = 4;
            this.txtManufacture.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtManufacture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtManufacture_KeyPress);
            this.txtManufacture.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 49);
            this.label4.Name = "label4__";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Manuf";
            // 
            // txtNDCNo
            // 
            this.txtNDCNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNDCNo.Location = new System.Drawing.Point(660, 9);
            this.txtNDCNo.Name = "txtNDCNo";
            this.txtNDCNo.Size = new System.Drawing.Size(165, 20);
            this.txtNDCNo.TabIndex = 3;
            this.txtNDCNo.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtNDCNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNDCNo_KeyPress);
            this.txtNDCNo.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // lblNDCNo
            // 
            this.lblNDCNo.AutoSize = true;
            this.lblNDCNo.Location = new System.Drawing.Point(630, 12);
            this.lblNDCNo.Name = "lblNDCNo";
            this.lblNDCNo.Size = new System.Drawing.Size(30, 13);
            this.lblNDCNo.TabIndex = 3;
            this.lblNDCNo.Text = "UPC";
            // 
            // lblDrugName
            // 
            this.lblDrugName.AutoSize = true;
            this.lblDrugName.Location = new System.Drawing.Point(263, 15);
            this.lblDrugName.Name = "lblDrugName";
            this.lblDrugName.Size = new System.Drawing.Size(61, 13);
            this.lblDrugName.TabIndex = 1;
            this.lblDrugName.Text = "Item Name";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "MM/dd/yyyy";
            this.dtpFrom.Direction = "right";
            this.dtpFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(39, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(92, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpFrom_KeyPress);
            // 
            // dgvAllList
            // 
            this.dgvAllList.ColumnHeadersHeight = 35;
            this.dgvAllList.Location = new System.Drawing.Point(18, 78);
            this.dgvAllList.Name = "dgvAllList";
            this.dgvAllList.Size = new System.Drawing.Size(1000, 570);
            this.dgvAllList.TabIndex = 107;
            this.dgvAllList.TabStop = false;
            this.dgvAllList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAllList_CellClick);
            // 
            // dgvList
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Location = new System.Drawing.Point(17, 83);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(1000, 570);
            this.dgvList.TabIndex = 108;
            this.dgvList.TabStop = false;
            this.dgvList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellClick);
            // 
            // btnCancelGrid
            // 
            this.btnCancelGrid.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelGrid.Location = new System.Drawing.Point(888, 28);
            this.btnCancelGrid.Name = "btnCancelGrid";
            this.btnCancelGrid.Size = new System.Drawing.Size(81, 27);
            this.btnCancelGrid.TabIndex = 5;
            this.btnCancelGrid.Text = "Ca&ncel";
            this.toolTip1.SetToolTip(this.btnCancelGrid, "Close Form\r\nAlt + N");
            this.btnCancelGrid.UseVisualStyleBackColor = true;
            this.btnCancelGrid.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnCancelGrid.Click += new System.EventHandler(this.btnCancelGrid_Click_1);
            this.btnCancelGrid.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnCancelGrid.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnCancelGrid.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // grp_filter
            // 
            this.grpfilter.Controls.Add(this.label6);
            this.grpfilter.Controls.Add(this.cmbQty);
            this.grpfilter.Controls.Add(this.progressBar1);
            this.grpfilter.Controls.Add(this.btnExport);
            this.grpfilter.Controls.Add(this.label1);
            this.grpfilter.Controls.Add(this.lblHeader);
            this.grpfilter.Controls.Add(this.label2);
            this.grpfilter.Controls.Add(this.txtSNo);
            this.grpfilter.Controls.Add(this.btnPrint);
            this.grpfilter.Controls.Add(this.btnCancelGrid);
            this.grpfilter.Controls.Add(this.btnShowAll);
            this.grpfilter.Controls.Add(this.btnSearch);
            this.grpfilter.Controls.Add(this.txtDrug);
            this.grpfilter.Location = new System.Drawing.Point(17, 6);
            this.grpfilter.Name = "grp__filter";
            this.grpfilter.Size = new System.Drawing.Size(1000, 59);
            this.grpfilter.TabIndex = 564250;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(274, 37);
            this.label6.Name = "label6__";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 767564954;
            this.label6.Text = "QOH";
            // 
            // cmbQty
            // 
            this.cmbQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQty.FormattingEnabled = true;
            this.cmbQty.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.cmbQty.Items.AddRange(new object[] {
            "All",
            "More than Zero",
            "Less than Zero",
            "Equal to Zero"});
            this.cmbQty.Location = new System.Drawing.Point(310, 33);
            this.cmbQty.Name = "cmbQty";
            this.cmbQty.Size = new System.Drawing.Size(138, 21);
            this.cmbQty.TabIndex = 1;
            this.cmbQty.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.cmbQty.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.cmbQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbQty_KeyPress);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(259, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(678, 20);
            this.progressBar1.TabIndex = 767564949;
            this.progressBar1.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(780, 28);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(105, 27);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "&Export";
            this.toolTip1.SetToolTip(this.btnExport, "Excel Export\r\nAlt + E");
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnExport.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 36);
            this.label1.Name = "label1__";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 108;
            this.label1.Text = "Item/UPC";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(5, 3);
            this.lblHeader.Name = "lblHeader__";
            this.lblHeader.Size = new System.Drawing.Size(232, 20);
            this.lblHeader.TabIndex = 564251;
            this.lblHeader.Text = "OTC Inventory Management";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(820, 5);
            this.label2.Name = "label2__";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Find";
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSNo.Location = new System.Drawing.Point(890, 5);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(60, 20);
            this.txtSNo.TabIndex = 6;
            this.txtSNo.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNo_KeyPress);
            this.txtSNo.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(658, 28);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 27);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "&Print";
            this.toolTip1.SetToolTip(this.btnPrint, "Print Summary\r\nAlt + P");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnPrint.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Location = new System.Drawing.Point(554, 28);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(101, 27);
            this.btnShowAll.TabIndex = 3;
            this.btnShowAll.Text = "Displa&y All";
            this.toolTip1.SetToolTip(this.btnShowAll, "Display All Drugs\r\nAlt + Y");
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            this.btnShowAll.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnShowAll.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnShowAll.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(453, 28);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(96, 27);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Disp&lay";
            this.toolTip1.SetToolTip(this.btnSearch, "Display Drug\r\nAlt + L");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.MouseLeave += new System.EventHandler(this.btnPrint1_MouseLeave);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Leave += new System.EventHandler(this.btnPrint1_Leave);
            this.btnSearch.Enter += new System.EventHandler(this.btnPrint1_Enter);
            this.btnSearch.MouseEnter += new System.EventHandler(this.btnPrint1_MouseEnter);
            // 
            // txtDrug
            // 
            this.txtDrug.AllowThreading = 0;
            this.txtDrug.BackColor = System.Drawing.Color.Transparent;
            this.txtDrug.CtrlType = "drug";
            this.txtDrug.DatabaseName = "";
            this.txtDrug.DirectSearch = true;
            this.txtDrug.DisplayMember = "ItemName";
            this.txtDrug.Filter = "";
            this.txtDrug.HidenMember = "Recordid";
            this.txtDrug.LoadProfileData = false;
            this.txtDrug.Location = new System.Drawing.Point(73, 34);
            this.txtDrug.Name = "txtDrug";
            this.txtDrug.Password = "";
            this.txtDrug.Query = "  ";
            this.txtDrug.QueryName = "";
            this.txtDrug.SearchingMember = "ItemName,UPC";
            this.txtDrug.ServerName = "";
            this.txtDrug.SetCtr = this.DGVsearchDrug;
            this.txtDrug.Size = new System.Drawing.Size(200, 23);
            this.txtDrug.TabIndex = 0;
            this.txtDrug.Tag = "";
            this.txtDrug.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            this.txtDrug.TotalRowAllowed = 10;
            this.txtDrug.UserId = "";
            this.txtDrug.ValueMember = "Recordid";
            this.txtDrug.x = 0;
            this.txtDrug.XMLFieldDisplay = "";
            this.txtDrug.XmlFilePath = "";
            this.txtDrug.y = 0;
            this.txtDrug.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtDrug.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // RegularInvMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1110, 662);
            this.Controls.Add(this.DGVsearchDrug);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.dgvAllList);
            this.Controls.Add(this.grpRecord);
            this.Controls.Add(this.grpfilter);
            this.Name = "RegularInvMgmt";
            this.Text = "RegularInvMgmt";
            this.Load += new System.EventHandler(this.RegularInvMgmt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RegularInvMgmt_KeyDown);
            this.grpRecord.ResumeLayout(false);
            this.grpRecord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.grpfilter.ResumeLayout(false);
            this.grpfilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel grpRecord;
        private System.Windows.Forms.Label lblqty;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnGenReport;
        private Controls.SearchCombo txtDrugName;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox txtManufacture;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNDCNo;
        private System.Windows.Forms.Label lblNDCNo;
        private System.Windows.Forms.Label lblDrugName;
        private System.Windows.Forms.DataGridView dgvAllList;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridView DGVsearchDrug;
        private System.Windows.Forms.Button btnCancelGrid;
        private System.Windows.Forms.Panel grpfilter;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnSearch;
        private Controls.SearchCombo txtDrug;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrint1;
        private Date dtpTo;
        private Date dtpFrom;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnAudit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbVendor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSerialNo1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbQty;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
