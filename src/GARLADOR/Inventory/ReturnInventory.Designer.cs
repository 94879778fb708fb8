namespace GARLADOR.Inventory
{
    partial class ReturnInventory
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGVsearchDrug = new System.Windows.Forms.DataGridView();
            this.grpQtyReturn = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQtyAlreadyReturned = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.__txtQoh = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.cmbReason = new System.Windows.Forms.ComboBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.lblReturbQty = new System.Windows.Forms.Label();
            this.txtNDC = new System.Windows.Forms.TextBox();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.txtVendor = new System.Windows.Forms.TextBox();
            this.lblUPC = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.txtDrugName = new System.Windows.Forms.TextBox();
            this.lblDrugName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dgvDisplayPrint = new System.Windows.Forms.DataGridView();
            this.grpHeader = new System.Windows.Forms.Panel();
            this.lblHeaderInventory = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.btnCancelDisplay = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblDrug = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.grpDisplayResult = new System.Windows.Forms.Panel();
            this.btnEditReturned = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.txtDrugSearch = new DrateFen.Controls.SearchCombo();
            this.txtReturnQty = new DrateFen.Controls.NumGARLADORCtrl();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbInventoryType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).BeginInit();
            this.grpQtyReturn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayPrint)).BeginInit();
            this.grpHeader.SuspendLayout();
            this.grpDisplayResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGVsearchDrug
            // 
            this.DGVsearchDrug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVsearchDrug.Location = new System.Drawing.Point(12, 90);
            this.DGVsearchDrug.Name = "DGVsearchDrug";
            this.DGVsearchDrug.Size = new System.Drawing.Size(1000, 555);
            this.DGVsearchDrug.TabIndex = 564262;
            this.DGVsearchDrug.Visible = false;
            // 
            // grpQtyReturn
            // 
            this.grpQtyReturn.Controls.Add(this.btnDelete);
            this.grpQtyReturn.Controls.Add(this.label3);
            this.grpQtyReturn.Controls.Add(this.txtQtyAlreadyReturned);
            this.grpQtyReturn.Controls.Add(this.textBox1);
            this.grpQtyReturn.Controls.Add(this.txtCost);
            this.grpQtyReturn.Controls.Add(this.__txtQoh);
            this.grpQtyReturn.Controls.Add(this.label1);
            this.grpQtyReturn.Controls.Add(this.txtReturnQty);
            this.grpQtyReturn.Controls.Add(this.btnCancel);
            this.grpQtyReturn.Controls.Add(this.btnReturn);
            this.grpQtyReturn.Controls.Add(this.cmbReason);
            this.grpQtyReturn.Controls.Add(this.lblCost);
            this.grpQtyReturn.Controls.Add(this.txtQty);
            this.grpQtyReturn.Controls.Add(this.lblInvoiceNo);
            this.grpQtyReturn.Controls.Add(this.lblReason);
            this.grpQtyReturn.Controls.Add(this.lblReturbQty);
            this.grpQtyReturn.Controls.Add(this.txtNDC);
            this.grpQtyReturn.Controls.Add(this.txtInvoiceNo);
            this.grpQtyReturn.Controls.Add(this.txtVendor);
            this.grpQtyReturn.Controls.Add(this.lblUPC);
            this.grpQtyReturn.Controls.Add(this.lblQty);
            this.grpQtyReturn.Controls.Add(this.lblVendor);
            this.grpQtyReturn.Controls.Add(this.txtDrugName);
            this.grpQtyReturn.Controls.Add(this.lblDrugName);
            this.grpQtyReturn.Controls.Add(this.label4);
            this.grpQtyReturn.Controls.Add(this.cmbInventoryType);
            this.grpQtyReturn.Location = new System.Drawing.Point(13, 43);
            this.grpQtyReturn.Name = "grpQtyReturn__";
            this.grpQtyReturn.Size = new System.Drawing.Size(1000, 256);
            this.grpQtyReturn.TabIndex = 564260;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(442, 203);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(79, 27);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            this.toolTip1.SetToolTip(this.btnDelete, "Exit");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnDelete.Click += new System.EventHandler(this.button1_Click);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(375, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Already Returned";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(655, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 564278;
            this.label4.Text = "Inv Type";
            // 
            // cmbInventoryType
            // 
            this.cmbInventoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInventoryType.FormattingEnabled = true;
            this.cmbInventoryType.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.cmbInventoryType.Location = new System.Drawing.Point(710, 110);
            this.cmbInventoryType.Name = "cmbInventoryType";
            this.cmbInventoryType.Size = new System.Drawing.Size(121, 21);
            this.cmbInventoryType.TabIndex = 19;
            // 
            // txtQtyAlreadyReturned
            // 
            this.txtQtyAlreadyReturned.BackColor = System.Drawing.Color.White;
            this.txtQtyAlreadyReturned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQtyAlreadyReturned.Location = new System.Drawing.Point(475, 110);
            this.txtQtyAlreadyReturned.Name = "txtQtyAlreadyReturned";
            this.txtQtyAlreadyReturned.ReadOnly = true;
            this.txtQtyAlreadyReturned.Size = new System.Drawing.Size(172, 20);
            this.txtQtyAlreadyReturned.TabIndex = 17;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(714, 68);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.Visible = false;
            // 
            // txtCost
            // 
            this.txtCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCost.Location = new System.Drawing.Point(133, 149);
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(213, 20);
            this.txtCost.TabIndex = 16;
            // 
            // __txtQoh
            // 
            this.__txtQoh.BackColor = System.Drawing.SystemColors.ControlLight;
            this.__txtQoh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.__txtQoh.ForeColor = System.Drawing.Color.Black;
            this.__txtQoh.Location = new System.Drawing.Point(714, 32);
            this.__txtQoh.Name = "__txtQoh";
            this.__txtQoh.Size = new System.Drawing.Size(122, 20);
            this.__txtQoh.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(677, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "QOH";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(527, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Exit");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(320, 203);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(116, 27);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.Text = "&Return Inv";
            this.toolTip1.SetToolTip(this.btnReturn, "Return Qty");
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            this.btnReturn.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnReturn.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnReturn.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // cmbReason
            // 
            this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReason.FormattingEnabled = true;
            this.cmbReason.Items.AddRange(new object[] {
            "Select",
            "Expired",
            "Extra Qty Received",
            "Qty Not Required",
            "Return"});
            this.cmbReason.Location = new System.Drawing.Point(714, 148);
            this.cmbReason.Name = "cmbReason";
            this.cmbReason.Size = new System.Drawing.Size(122, 21);
            this.cmbReason.TabIndex = 1;
            this.cmbReason.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.cmbReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbReason_KeyPress);
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(76, 151);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(50, 13);
            this.lblCost.TabIndex = 13;
            this.lblCost.Text = "Acq.Cost";
            // 
            // txtQty
            // 
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQty.Location = new System.Drawing.Point(475, 71);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(172, 20);
            this.txtQty.TabIndex = 9;
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.Location = new System.Drawing.Point(64, 75);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(62, 13);
            this.lblInvoiceNo.TabIndex = 11;
            this.lblInvoiceNo.Text = "Invoice No.";
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(666, 151);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(44, 13);
            this.lblReason.TabIndex = 10;
            this.lblReason.Text = "Reason";
            // 
            // lblReturbQty
            // 
            this.lblReturbQty.AutoSize = true;
            this.lblReturbQty.Location = new System.Drawing.Point(406, 151);
            this.lblReturbQty.Name = "lblReturbQty";
            this.lblReturbQty.Size = new System.Drawing.Size(58, 13);
            this.lblReturbQty.TabIndex = 8;
            this.lblReturbQty.Text = "Return Qty";
            // 
            // txtNDC
            // 
            this.txtNDC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNDC.Location = new System.Drawing.Point(475, 32);
            this.txtNDC.Name = "txtNDC";
            this.txtNDC.Size = new System.Drawing.Size(172, 20);
            this.txtNDC.TabIndex = 6;
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvoiceNo.Location = new System.Drawing.Point(133, 71);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(213, 20);
            this.txtInvoiceNo.TabIndex = 8;
            // 
            // txtVendor
            // 
            this.txtVendor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVendor.Location = new System.Drawing.Point(133, 110);
            this.txtVendor.Name = "txtVendor";
            this.txtVendor.Size = new System.Drawing.Size(213, 20);
            this.txtVendor.TabIndex = 7;
            // 
            // lblUPC
            // 
            this.lblUPC.AutoSize = true;
            this.lblUPC.Location = new System.Drawing.Point(408, 35);
            this.lblUPC.Name = "lblUPC";
            this.lblUPC.Size = new System.Drawing.Size(56, 13);
            this.lblUPC.TabIndex = 4;
            this.lblUPC.Text = "Item UPC";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(387, 74);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(77, 13);
            this.lblQty.TabIndex = 3;
            this.lblQty.Text = "Qty Purchased";
            // 
            // lblVendor
            // 
            this.lblVendor.AutoSize = true;
            this.lblVendor.Location = new System.Drawing.Point(85, 113);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(41, 13);
            this.lblVendor.TabIndex = 2;
            this.lblVendor.Text = "Vendor";
            // 
            // txtDrugName
            // 
            this.txtDrugName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDrugName.Location = new System.Drawing.Point(133, 32);
            this.txtDrugName.Name = "txtDrugName";
            this.txtDrugName.Size = new System.Drawing.Size(213, 20);
            this.txtDrugName.TabIndex = 5;
            // 
            // lblDrugName
            // 
            this.lblDrugName.AutoSize = true;
            this.lblDrugName.Location = new System.Drawing.Point(65, 35);
            this.lblDrugName.Name = "lblDrugName";
            this.lblDrugName.Size = new System.Drawing.Size(61, 13);
            this.lblDrugName.TabIndex = 0;
            this.lblDrugName.Text = "Drug Name";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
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
            this.dgvDisplayPrint.Location = new System.Drawing.Point(13, 90);
            this.dgvDisplayPrint.Name = "dgvDisplayPrint";
            this.dgvDisplayPrint.Size = new System.Drawing.Size(1000, 570);
            this.dgvDisplayPrint.TabIndex = 564261;
            this.dgvDisplayPrint.TabStop = false;
            this.dgvDisplayPrint.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDisplayPrint_CellDoubleClick);
            // 
            // grpHeader
            // 
            this.grpHeader.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader.Controls.Add(this.lblHeaderInventory);
            this.grpHeader.Location = new System.Drawing.Point(13, 4);
            this.grpHeader.Name = "grpHeader__";
            this.grpHeader.Size = new System.Drawing.Size(1000, 35);
            this.grpHeader.TabIndex = 564263;
            // 
            // lblHeaderInventory
            // 
            this.lblHeaderInventory.AutoSize = true;
            this.lblHeaderInventory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderInventory.Location = new System.Drawing.Point(6, 7);
            this.lblHeaderInventory.Name = "lblHeaderInventory__";
            this.lblHeaderInventory.Size = new System.Drawing.Size(127, 20);
            this.lblHeaderInventory.TabIndex = 0;
            this.lblHeaderInventory.Text = "Inventory Return";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // btnCancelDisplay
            // 
            this.btnCancelDisplay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelDisplay.Location = new System.Drawing.Point(555, 7);
            this.btnCancelDisplay.Name = "btnCancelDisplay";
            this.btnCancelDisplay.Size = new System.Drawing.Size(88, 27);
            this.btnCancelDisplay.TabIndex = 3;
            this.btnCancelDisplay.Text = "Ca&ncel";
            this.btnCancelDisplay.UseVisualStyleBackColor = true;
            this.btnCancelDisplay.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancelDisplay.Click += new System.EventHandler(this.btnCancelDisplay_Click);
            this.btnCancelDisplay.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnCancelDisplay.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancelDisplay.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(348, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(88, 27);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "&Display";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnSearch.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSearch.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // lblDrug
            // 
            this.lblDrug.AutoSize = true;
            this.lblDrug.Location = new System.Drawing.Point(5, 14);
            this.lblDrug.Name = "lblDrug__";
            this.lblDrug.Size = new System.Drawing.Size(95, 13);
            this.lblDrug.TabIndex = 564246;
            this.lblDrug.Text = "Item Name / UPC";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(442, 7);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(107, 27);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "&Print Summary";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnPrint.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // grpDisplayResult
            // 
            this.grpDisplayResult.Controls.Add(this.btnEditReturned);
            this.grpDisplayResult.Controls.Add(this.lblDrug);
            this.grpDisplayResult.Controls.Add(this.label2);
            this.grpDisplayResult.Controls.Add(this.txtSNo);
            this.grpDisplayResult.Controls.Add(this.btnPrint);
            this.grpDisplayResult.Controls.Add(this.txtDrugSearch);
            this.grpDisplayResult.Controls.Add(this.btnSearch);
            this.grpDisplayResult.Controls.Add(this.btnCancelDisplay);
            this.grpDisplayResult.Location = new System.Drawing.Point(13, 44);
            this.grpDisplayResult.Name = "grpDisplayResult__";
            this.grpDisplayResult.Size = new System.Drawing.Size(1000, 40);
            this.grpDisplayResult.TabIndex = 564244;
            // 
            // btnEditReturned
            // 
            this.btnEditReturned.Location = new System.Drawing.Point(649, 7);
            this.btnEditReturned.Name = "btnEditReturned";
            this.btnEditReturned.Size = new System.Drawing.Size(142, 27);
            this.btnEditReturned.TabIndex = 4;
            this.btnEditReturned.Text = "Edit &Returned Inv";
            this.btnEditReturned.UseVisualStyleBackColor = true;
            this.btnEditReturned.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnEditReturned.Click += new System.EventHandler(this.btnEditReturned_Click);
            this.btnEditReturned.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnEditReturned.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnEditReturned.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(807, 14);
            this.label2.Name = "label2__";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Find";
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSNo.Location = new System.Drawing.Point(837, 11);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(52, 20);
            this.txtSNo.TabIndex = 767564948;
            this.txtSNo.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNo_KeyPress);
            this.txtSNo.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // txtDrugSearch
            // 
            this.txtDrugSearch.AllowThreading = 0;
            this.txtDrugSearch.BackColor = System.Drawing.Color.Transparent;
            this.txtDrugSearch.CtrlType = "Oneclickitem";
            this.txtDrugSearch.DatabaseName = "";
            this.txtDrugSearch.DirectSearch = true;
            this.txtDrugSearch.DisplayMember = "ItemName";
            this.txtDrugSearch.Filter = "";
            this.txtDrugSearch.HidenMember = "Recordid";
            this.txtDrugSearch.LoadProfileData = false;
            this.txtDrugSearch.Location = new System.Drawing.Point(108, 9);
            this.txtDrugSearch.Name = "txtDrugSearch";
            this.txtDrugSearch.Password = "";
            this.txtDrugSearch.Query = "  ";
            this.txtDrugSearch.QueryName = "";
            this.txtDrugSearch.SearchingMember = "ItemName,Barcode";
            this.txtDrugSearch.ServerName = "";
            this.txtDrugSearch.SetCtr = this.DGVsearchDrug;
            this.txtDrugSearch.Size = new System.Drawing.Size(235, 22);
            this.txtDrugSearch.TabIndex = 0;
            this.txtDrugSearch.Tag = "";
            this.txtDrugSearch.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            this.txtDrugSearch.TotalRowAllowed = 10;
            this.txtDrugSearch.UserId = "";
            this.txtDrugSearch.ValueMember = "RecordID";
            this.txtDrugSearch.x = 0;
            this.txtDrugSearch.XMLFieldDisplay = "";
            this.txtDrugSearch.XmlFilePath = "";
            this.txtDrugSearch.y = 0;
            // 
            // txtReturnQty
            // 
            this.txtReturnQty.BackColor = System.Drawing.Color.Transparent;
            this.txtReturnQty.IsValidateFired = true;
            this.txtReturnQty.Location = new System.Drawing.Point(475, 148);
            this.txtReturnQty.MinValue = ((long)(0));
            this.txtReturnQty.Name = "txtReturnQty";
            this.txtReturnQty.Size = new System.Drawing.Size(172, 22);
            this.txtReturnQty.TabIndex = 0;
            // 
            // ReturnInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 671);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.DGVsearchDrug);
            this.Controls.Add(this.grpDisplayResult);
            this.Controls.Add(this.dgvDisplayPrint);
            this.Controls.Add(this.grpQtyReturn);
            this.Name = "ReturnInventory";
            this.Text = "ReturnInventory";
            this.Load += new System.EventHandler(this.ReturnInventory_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReturnInventory_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).EndInit();
            this.grpQtyReturn.ResumeLayout(false);
            this.grpQtyReturn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayPrint)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpDisplayResult.ResumeLayout(false);
            this.grpDisplayResult.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel grpQtyReturn;
        private System.Windows.Forms.TextBox txtNDC;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.TextBox txtVendor;
        private System.Windows.Forms.Label lblUPC;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.TextBox txtDrugName;
        private System.Windows.Forms.Label lblDrugName;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Label lblReturbQty;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.ComboBox cmbReason;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.TextBox txtQty;
        private DrateFen.Controls.NumGARLADORCtrl txtReturnQty;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView dgvDisplayPrint;
        private System.Windows.Forms.DataGridView DGVsearchDrug;
        private System.Windows.Forms.Panel grpHeader;
        private System.Windows.Forms.Label lblHeaderInventory;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox __txtQoh;
        private System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.Button btnCancelDisplay;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblDrug;
        private DrateFen.Controls.SearchCombo txtDrugSearch;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Panel grpDisplayResult;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtQtyAlreadyReturned;
        private System.Windows.Forms.Button btnEditReturned;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbInventoryType;
    }
}
