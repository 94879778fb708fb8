namespace DrateFen.POS.POSReports
{
    partial class SalesTaxReports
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
            this.panel1__ = new System.Windows.Forms.Panel();
            this.btnPrintSaleTaxReport = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnPrintSummary = new System.Windows.Forms.Button();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.labToDtp__ = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labFromDtp__ = new System.Windows.Forms.Label();
            this.labSaleTaxReport__ = new System.Windows.Forms.Label();
            this.tabSalesTax = new System.Windows.Forms.TabControl();
            this.Taxable = new System.Windows.Forms.TabPage();
            this.dgvTaxable = new System.Windows.Forms.DataGridView();
            this.NonTaxable = new System.Windows.Forms.TabPage();
            this.dgvNonTaxable = new System.Windows.Forms.DataGridView();
            this.lab_TotalQty = new System.Windows.Forms.Label();
            this.labQtyTotal = new System.Windows.Forms.Label();
            this.lab_TotalPrice = new System.Windows.Forms.Label();
            this.labPriceTotal = new System.Windows.Forms.Label();
            this.labTaxTotal = new System.Windows.Forms.Label();
            this.lab_TotalTax = new System.Windows.Forms.Label();
            this.pnlTotal = new System.Windows.Forms.Panel();
            this.lab_TotalDiscount = new System.Windows.Forms.Label();
            this.labTotalDiscount = new System.Windows.Forms.Label();
            this.labBilltotal = new System.Windows.Forms.Label();
            this.lab_Bill = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.panel1__.SuspendLayout();
            this.tabSalesTax.SuspendLayout();
            this.Taxable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxable)).BeginInit();
            this.NonTaxable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNonTaxable)).BeginInit();
            this.pnlTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1__
            // 
            this.panel1__.Controls.Add(this.btnPrintSaleTaxReport);
            this.panel1__.Controls.Add(this.btnGenerate);
            this.panel1__.Controls.Add(this.dtpTo);
            this.panel1__.Controls.Add(this.btnPrintSummary);
            this.panel1__.Controls.Add(this.dtpFrom);
            this.panel1__.Controls.Add(this.labToDtp__);
            this.panel1__.Controls.Add(this.btnCancel);
            this.panel1__.Controls.Add(this.labFromDtp__);
            this.panel1__.Controls.Add(this.labSaleTaxReport__);
            this.panel1__.Location = new System.Drawing.Point(12, 12);
            this.panel1__.Name = "panel1__";
            this.panel1__.Size = new System.Drawing.Size(1002, 46);
            this.panel1__.TabIndex = 2;
            // 
            // btnPrintSaleTaxReport
            // 
            this.btnPrintSaleTaxReport.Location = new System.Drawing.Point(726, 8);
            this.btnPrintSaleTaxReport.Name = "btnPrintSaleTaxReport";
            this.btnPrintSaleTaxReport.Size = new System.Drawing.Size(153, 29);
            this.btnPrintSaleTaxReport.TabIndex = 564276;
            this.btnPrintSaleTaxReport.Text = "Print Sale Tax Report";
            this.btnPrintSaleTaxReport.UseVisualStyleBackColor = true;
            this.btnPrintSaleTaxReport.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrintSaleTaxReport.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrintSaleTaxReport.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnPrintSaleTaxReport.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnPrintSaleTaxReport.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Location = new System.Drawing.Point(464, 8);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(145, 29);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.TabStop = false;
            this.btnGenerate.Text = "&Generate Report";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.btnGenerate.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnGenerate.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnGenerate.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "MM/dd/yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(351, 13);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(104, 20);
            this.dtpTo.TabIndex = 1;
            // 
            // btnPrintSummary
            // 
            this.btnPrintSummary.Location = new System.Drawing.Point(612, 8);
            this.btnPrintSummary.Name = "btnPrintSummary";
            this.btnPrintSummary.Size = new System.Drawing.Size(111, 29);
            this.btnPrintSummary.TabIndex = 3;
            this.btnPrintSummary.Text = "&Print";
            this.btnPrintSummary.UseVisualStyleBackColor = true;
            this.btnPrintSummary.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrintSummary.Click += new System.EventHandler(this.btnPrintSummary_Click);
            this.btnPrintSummary.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnPrintSummary.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnPrintSummary.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "MM/dd/yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(211, 13);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(104, 20);
            this.dtpFrom.TabIndex = 2;
            // 
            // labToDtp__
            // 
            this.labToDtp__.AutoSize = true;
            this.labToDtp__.Location = new System.Drawing.Point(324, 17);
            this.labToDtp__.Name = "labToDtp__";
            this.labToDtp__.Size = new System.Drawing.Size(20, 13);
            this.labToDtp__.TabIndex = 564272;
            this.labToDtp__.Text = "To";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(882, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(109, 29);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // labFromDtp__
            // 
            this.labFromDtp__.AutoSize = true;
            this.labFromDtp__.Location = new System.Drawing.Point(175, 17);
            this.labFromDtp__.Name = "labFromDtp__";
            this.labFromDtp__.Size = new System.Drawing.Size(30, 13);
            this.labFromDtp__.TabIndex = 564271;
            this.labFromDtp__.Text = "From";
            // 
            // labSaleTaxReport__
            // 
            this.labSaleTaxReport__.AutoSize = true;
            this.labSaleTaxReport__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSaleTaxReport__.Location = new System.Drawing.Point(3, 11);
            this.labSaleTaxReport__.Name = "labSaleTaxReport__";
            this.labSaleTaxReport__.Size = new System.Drawing.Size(102, 20);
            this.labSaleTaxReport__.TabIndex = 0;
            this.labSaleTaxReport__.Text = "Sales Report";
            // 
            // tabSalesTax
            // 
            this.tabSalesTax.Controls.Add(this.Taxable);
            this.tabSalesTax.Controls.Add(this.NonTaxable);
            this.tabSalesTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSalesTax.ItemSize = new System.Drawing.Size(250, 25);
            this.tabSalesTax.Location = new System.Drawing.Point(11, 61);
            this.tabSalesTax.Name = "tabSalesTax";
            this.tabSalesTax.SelectedIndex = 0;
            this.tabSalesTax.Size = new System.Drawing.Size(1003, 568);
            this.tabSalesTax.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabSalesTax.TabIndex = 5;
            this.tabSalesTax.TabStop = false;
            this.tabSalesTax.SelectedIndexChanged += new System.EventHandler(this.tabSalesTax_SelectedIndexChanged);
            // 
            // Taxable
            // 
            this.Taxable.Controls.Add(this.dgvTaxable);
            this.Taxable.Location = new System.Drawing.Point(4, 29);
            this.Taxable.Name = "Taxable";
            this.Taxable.Padding = new System.Windows.Forms.Padding(3);
            this.Taxable.Size = new System.Drawing.Size(995, 535);
            this.Taxable.TabIndex = 6;
            this.Taxable.Text = "Taxable Items (0)";
            this.Taxable.UseVisualStyleBackColor = true;
            // 
            // dgvTaxable
            // 
            this.dgvTaxable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTaxable.Location = new System.Drawing.Point(3, 2);
            this.dgvTaxable.Name = "dgvTaxable";
            this.dgvTaxable.ReadOnly = true;
            this.dgvTaxable.Size = new System.Drawing.Size(992, 527);
            this.dgvTaxable.TabIndex = 9;
            this.dgvTaxable.TabStop = false;
            // 
            // NonTaxable
            // 
            this.NonTaxable.Controls.Add(this.dgvNonTaxable);
            this.NonTaxable.Location = new System.Drawing.Point(4, 29);
            this.NonTaxable.Name = "NonTaxable";
            this.NonTaxable.Size = new System.Drawing.Size(995, 535);
            this.NonTaxable.TabIndex = 7;
            this.NonTaxable.Text = "Non-Taxable Items (0)";
            this.NonTaxable.UseVisualStyleBackColor = true;
            // 
            // dgvNonTaxable
            // 
            this.dgvNonTaxable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNonTaxable.Location = new System.Drawing.Point(3, 2);
            this.dgvNonTaxable.Name = "dgvNonTaxable";
            this.dgvNonTaxable.ReadOnly = true;
            this.dgvNonTaxable.Size = new System.Drawing.Size(992, 530);
            this.dgvNonTaxable.TabIndex = 10;
            this.dgvNonTaxable.TabStop = false;
            // 
            // lab_TotalQty
            // 
            this.lab_TotalQty.AutoSize = true;
            this.lab_TotalQty.ForeColor = System.Drawing.Color.Navy;
            this.lab_TotalQty.Location = new System.Drawing.Point(317, 9);
            this.lab_TotalQty.Name = "lab_TotalQty";
            this.lab_TotalQty.Size = new System.Drawing.Size(29, 13);
            this.lab_TotalQty.TabIndex = 82;
            this.lab_TotalQty.Text = "Qty :";
            // 
            // labQtyTotal
            // 
            this.labQtyTotal.AutoSize = true;
            this.labQtyTotal.ForeColor = System.Drawing.Color.Navy;
            this.labQtyTotal.Location = new System.Drawing.Point(350, 9);
            this.labQtyTotal.Name = "labQtyTotal";
            this.labQtyTotal.Size = new System.Drawing.Size(23, 13);
            this.labQtyTotal.TabIndex = 83;
            this.labQtyTotal.Text = "Qty";
            // 
            // lab_TotalPrice
            // 
            this.lab_TotalPrice.AutoSize = true;
            this.lab_TotalPrice.ForeColor = System.Drawing.Color.Navy;
            this.lab_TotalPrice.Location = new System.Drawing.Point(440, 9);
            this.lab_TotalPrice.Name = "lab_TotalPrice";
            this.lab_TotalPrice.Size = new System.Drawing.Size(49, 13);
            this.lab_TotalPrice.TabIndex = 84;
            this.lab_TotalPrice.Text = "Amount :";
            // 
            // labPriceTotal
            // 
            this.labPriceTotal.AutoSize = true;
            this.labPriceTotal.ForeColor = System.Drawing.Color.Navy;
            this.labPriceTotal.Location = new System.Drawing.Point(491, 9);
            this.labPriceTotal.Name = "labPriceTotal";
            this.labPriceTotal.Size = new System.Drawing.Size(31, 13);
            this.labPriceTotal.TabIndex = 85;
            this.labPriceTotal.Text = "Price";
            // 
            // labTaxTotal
            // 
            this.labTaxTotal.AutoSize = true;
            this.labTaxTotal.ForeColor = System.Drawing.Color.Navy;
            this.labTaxTotal.Location = new System.Drawing.Point(642, 9);
            this.labTaxTotal.Name = "labTaxTotal";
            this.labTaxTotal.Size = new System.Drawing.Size(25, 13);
            this.labTaxTotal.TabIndex = 86;
            this.labTaxTotal.Text = "Tax";
            // 
            // lab_TotalTax
            // 
            this.lab_TotalTax.AutoSize = true;
            this.lab_TotalTax.ForeColor = System.Drawing.Color.Navy;
            this.lab_TotalTax.Location = new System.Drawing.Point(608, 8);
            this.lab_TotalTax.Name = "lab_TotalTax";
            this.lab_TotalTax.Size = new System.Drawing.Size(31, 13);
            this.lab_TotalTax.TabIndex = 87;
            this.lab_TotalTax.Text = "Tax :";
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.lab_TotalDiscount);
            this.pnlTotal.Controls.Add(this.labTotalDiscount);
            this.pnlTotal.Controls.Add(this.labBilltotal);
            this.pnlTotal.Controls.Add(this.lab_Bill);
            this.pnlTotal.Controls.Add(this.label18);
            this.pnlTotal.Controls.Add(this.lab_TotalTax);
            this.pnlTotal.Controls.Add(this.lab_TotalQty);
            this.pnlTotal.Controls.Add(this.labTaxTotal);
            this.pnlTotal.Controls.Add(this.labQtyTotal);
            this.pnlTotal.Controls.Add(this.labPriceTotal);
            this.pnlTotal.Controls.Add(this.lab_TotalPrice);
            this.pnlTotal.Location = new System.Drawing.Point(11, 635);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(999, 31);
            this.pnlTotal.TabIndex = 753576773;
            // 
            // lab_TotalDiscount
            // 
            this.lab_TotalDiscount.AutoSize = true;
            this.lab_TotalDiscount.ForeColor = System.Drawing.Color.Navy;
            this.lab_TotalDiscount.Location = new System.Drawing.Point(774, 8);
            this.lab_TotalDiscount.Name = "lab_TotalDiscount";
            this.lab_TotalDiscount.Size = new System.Drawing.Size(55, 13);
            this.lab_TotalDiscount.TabIndex = 564270;
            this.lab_TotalDiscount.Text = "Discount :";
            // 
            // labTotalDiscount
            // 
            this.labTotalDiscount.AutoSize = true;
            this.labTotalDiscount.ForeColor = System.Drawing.Color.Navy;
            this.labTotalDiscount.Location = new System.Drawing.Point(834, 9);
            this.labTotalDiscount.Name = "labTotalDiscount";
            this.labTotalDiscount.Size = new System.Drawing.Size(49, 13);
            this.labTotalDiscount.TabIndex = 564269;
            this.labTotalDiscount.Text = "Discount";
            // 
            // labBilltotal
            // 
            this.labBilltotal.AutoSize = true;
            this.labBilltotal.ForeColor = System.Drawing.Color.Navy;
            this.labBilltotal.Location = new System.Drawing.Point(109, 9);
            this.labBilltotal.Name = "labBilltotal";
            this.labBilltotal.Size = new System.Drawing.Size(20, 13);
            this.labBilltotal.TabIndex = 564268;
            this.labBilltotal.Text = "Bill";
            this.labBilltotal.Visible = false;
            // 
            // lab_Bill
            // 
            this.lab_Bill.AutoSize = true;
            this.lab_Bill.ForeColor = System.Drawing.Color.Navy;
            this.lab_Bill.Location = new System.Drawing.Point(79, 9);
            this.lab_Bill.Name = "lab_Bill";
            this.lab_Bill.Size = new System.Drawing.Size(26, 13);
            this.lab_Bill.TabIndex = 564267;
            this.lab_Bill.Text = "Bill :";
            this.lab_Bill.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(25, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 13);
            this.label18.TabIndex = 564266;
            this.label18.Text = "Totals :";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // SalesTaxReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.pnlTotal);
            this.Controls.Add(this.tabSalesTax);
            this.Controls.Add(this.panel1__);
            this.Name = "SalesTaxReports";
            this.Text = "SalesTaxReports";
            this.Load += new System.EventHandler(this.SalesTaxReports_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SalesTaxReports_KeyDown);
            this.panel1__.ResumeLayout(false);
            this.panel1__.PerformLayout();
            this.tabSalesTax.ResumeLayout(false);
            this.Taxable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxable)).EndInit();
            this.NonTaxable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNonTaxable)).EndInit();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1__;
        private System.Windows.Forms.Button btnPrintSaleTaxReport;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnPrintSummary;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label labToDtp__;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labFromDtp__;
        private System.Windows.Forms.Label labSaleTaxReport__;
        private System.Windows.Forms.TabControl tabSalesTax;
        private System.Windows.Forms.TabPage Taxable;
        private System.Windows.Forms.DataGridView dgvTaxable;
        private System.Windows.Forms.TabPage NonTaxable;
        private System.Windows.Forms.DataGridView dgvNonTaxable;
        private System.Windows.Forms.Label lab_TotalQty;
        private System.Windows.Forms.Label labQtyTotal;
        private System.Windows.Forms.Label lab_TotalPrice;
        private System.Windows.Forms.Label labPriceTotal;
        private System.Windows.Forms.Label labTaxTotal;
        private System.Windows.Forms.Label lab_TotalTax;
        private System.Windows.Forms.Panel pnlTotal;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label labBilltotal;
        private System.Windows.Forms.Label lab_Bill;
        System.Drawing.Printing.PrintDocument printDocument1;
        System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Label lab_TotalDiscount;
        private System.Windows.Forms.Label labTotalDiscount;
    }
}
