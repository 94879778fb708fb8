namespace GARLADOR.Inventory
{
    partial class InventoryUpdate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DGVsearchDrug = new System.Windows.Forms.DataGridView();
            this.txtItem = new DrateFen.Controls.SearchCombo();
            this.cmbVendor = new System.Windows.Forms.ComboBox();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtAcqCost = new System.Windows.Forms.TextBox();
            this.cmbInventoryType = new System.Windows.Forms.ComboBox();
            this.txtParticular = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).BeginInit();
            this.SuspendLayout();
            string[] labels = { "Item Name", "Vendor", "Invoice No.", "Qty", "Acq Cost", "Inventory Type", "Particular" };
            for (int i = 0; i < labels.Length; i++)
                this.Controls.Add(new System.Windows.Forms.Label { Text = labels[i], Location = new System.Drawing.Point(20, 23 + i * 32), Size = new System.Drawing.Size(100, 20) });
            // 
            // DGVsearchDrug
            // 
            this.DGVsearchDrug.Location = new System.Drawing.Point(130, 42);
            this.DGVsearchDrug.Name = "DGVsearchDrug";
            this.DGVsearchDrug.Size = new System.Drawing.Size(600, 300);
            this.DGVsearchDrug.Visible = false;
            // 
            // txtItem
            // 
            this.txtItem.CtrlType = "oneclickitem";
            this.txtItem.DisplayMember = "ItemName";
            this.txtItem.HidenMember = "Recordid";
            this.txtItem.ValueMember = "RecordID";
            this.txtItem.SearchingMember = "ItemName,Barcode";
            this.txtItem.DirectSearch = true;
            this.txtItem.Query = "  ";
            this.txtItem.SetCtr = this.DGVsearchDrug;
            this.txtItem.Location = new System.Drawing.Point(130, 20);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(300, 22);
            this.txtItem.TabIndex = 0;
            // 
            // cmbVendor
            // 
            this.cmbVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendor.Location = new System.Drawing.Point(130, 52);
            this.cmbVendor.Name = "cmbVendor";
            this.cmbVendor.Size = new System.Drawing.Size(300, 22);
            this.cmbVendor.TabIndex = 1;
            // 
            // txtInvoiceNo, txtQty, txtAcqCost
            // 
            this.txtInvoiceNo.Location = new System.Drawing.Point(130, 84);
            this.txtInvoiceNo.MaxLength = 50;
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(300, 22);
            this.txtInvoiceNo.TabIndex = 2;
            this.txtQty.Location = new System.Drawing.Point(130, 116);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(120, 22);
            this.txtQty.TabIndex = 3;
            this.txtAcqCost.Location = new System.Drawing.Point(130, 148);
            this.txtAcqCost.Name = "txtAcqCost";
            this.txtAcqCost.Size = new System.Drawing.Size(120, 22);
            this.txtAcqCost.TabIndex = 4;
            // 
            // cmbInventoryType
            // 
            this.cmbInventoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInventoryType.Location = new System.Drawing.Point(130, 180);
            this.cmbInventoryType.Name = "cmbInventoryType";
            this.cmbInventoryType.Size = new System.Drawing.Size(200, 22);
            this.cmbInventoryType.TabIndex = 5;
            // 
            // txtParticular
            // 
            this.txtParticular.Location = new System.Drawing.Point(130, 212);
            this.txtParticular.MaxLength = 200;
            this.txtParticular.Name = "txtParticular";
            this.txtParticular.Size = new System.Drawing.Size(300, 22);
            this.txtParticular.TabIndex = 6;
            // 
            // btnSave, btnCancel
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 252);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(240, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // InventoryUpdate
            // 
            this.ClientSize = new System.Drawing.Size(760, 360);
            this.Controls.Add(this.DGVsearchDrug);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.cmbVendor);
            this.Controls.Add(this.txtInvoiceNo);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.txtAcqCost);
            this.Controls.Add(this.cmbInventoryType);
            this.Controls.Add(this.txtParticular);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.Name = "InventoryUpdate";
            this.Text = "Inventory Update";
            this.Load += new System.EventHandler(this.InventoryUpdate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InventoryUpdate_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DGVsearchDrug)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView DGVsearchDrug;
        private DrateFen.Controls.SearchCombo txtItem;
        private System.Windows.Forms.ComboBox cmbVendor;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.TextBox txtAcqCost;
        private System.Windows.Forms.ComboBox cmbInventoryType;
        private System.Windows.Forms.TextBox txtParticular;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
