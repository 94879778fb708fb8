namespace DrateFen
{
    partial class MDIPOS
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIPOS));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PrinterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OneClickToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SigisItemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.returnedRxReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReprintReceiptReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CCReceiptReprintReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChgAccReceiptReprintReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tlstripMenuGroupAccountBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.tlstripMenuChargeAccountBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.SalesReport = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderReport = new System.Windows.Forms.ToolStripMenuItem();
            this.NursingPatienReport = new System.Windows.Forms.ToolStripMenuItem();
            this.TestReport = new System.Windows.Forms.ToolStripMenuItem();
            this.PickedUpReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NonPickedUpReceiptReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InventoryVendorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InventoryUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReturnInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RegularInventoryMgmtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReorderInventoryMgmtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DrugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashPickUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pCChargeSetttingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PharmacySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.reportsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionInquiryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settlementEndOfDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EODClosed = new System.Windows.Forms.ToolStripMenuItem();
            this.ChargeAccPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.Cashpickup = new System.Windows.Forms.ToolStripMenuItem();
            this.ReturnBill = new System.Windows.Forms.ToolStripMenuItem();
            this.OnDelivery = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.Support = new System.Windows.Forms.ToolStripMenuItem();
            this.changesPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.BackgroundImage = global::DrateFen.Properties.Resources.silver_menubg;
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.departmentToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.cashPickUpToolStripMenuItem,
            this.Cashpickup,
            this.exitToolStripMenuItem,
            this.EODClosed,
            this.Support,
            this.Exit});
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.BackgroundImage = global::DrateFen.Properties.Resources.silver_menubg;
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.departmentToolStripMenuItem,
            this.cashPickUpToolStripMenuItem,
            this.Cashpickup,
            this.ReturnBill,
            this.exitToolStripMenuItem,
            this.EODClosed,
            this.ChargeAccPayment,
            this.OnDelivery,
            this.InventoryToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.Support,
            this.Exit});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(956, 23);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.toolStripMenuItem1.Size = new System.Drawing.Size(55, 18);
            this.toolStripMenuItem1.Text = "Home";
            this.toolStripMenuItem1.MouseLeave += new System.EventHandler(this.toolStripMenuItem1_MouseLeave);
            this.toolStripMenuItem1.MouseEnter += new System.EventHandler(this.toolStripMenuItem1_MouseEnter);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MdiParent_FormClosing);
            // 
            // departmentToolStripMenuItem
            // 
            this.departmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.departmentToolStripMenuItem1,
            this.SigisItemToolStripMenuItem1,
            this.PrinterToolStripMenuItem1,
            this.SettingToolStripMenuItem1,
            this.changesPasswordToolStripMenuItem,
            this.DeviceSettingToolStripMenuItem,
            this.pCChargeSetttingToolStripMenuItem,
            this.userSettingsToolStripMenuItem,
            this.changesPasswordToolStripMenuItem,
            this.PharmacySettingsToolStripMenuItem});
            this.departmentToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.departmentToolStripMenuItem.Name = "departmentToolStripMenuItem";
            this.departmentToolStripMenuItem.Size = new System.Drawing.Size(64, 18);
            this.departmentToolStripMenuItem.Text = "Settings";
            this.departmentToolStripMenuItem.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.departmentToolStripMenuItem.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            // 
            // departmentToolStripMenuItem1
            // 
            this.departmentToolStripMenuItem1.Name = "departmentToolStripMenuItem1";
            this.departmentToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.departmentToolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            this.departmentToolStripMenuItem1.Text = "Department Settings";
            this.departmentToolStripMenuItem1.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.departmentToolStripMenuItem1.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            this.departmentToolStripMenuItem1.Click += new System.EventHandler(this.departmentToolStripMenuItem1_Click);
            // 
            // OneClickToolStripMenuItem1
            // 
            this.OneClickToolStripMenuItem1.Name = "OneClickToolStripMenuItem1";
            this.OneClickToolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            this.OneClickToolStripMenuItem1.Text = "OTC Item Master";
            this.OneClickToolStripMenuItem1.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.OneClickToolStripMenuItem1.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            this.OneClickToolStripMenuItem1.Click += new System.EventHandler(this.OneClickToolStripMenuItem1_Click);
            // 
            // SigisItemToolStripMenuItem1
            // 
            this.SigisItemToolStripMenuItem1.Name = "SigisItemToolStripMenuItem1";
            this.SigisItemToolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            this.SigisItemToolStripMenuItem1.Text = "Sigis Verified Item Import";
            this.SigisItemToolStripMenuItem1.Visible = false;
            this.SigisItemToolStripMenuItem1.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.SigisItemToolStripMenuItem1.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            this.SigisItemToolStripMenuItem1.Click += new System.EventHandler(this.SigisItemToolStripMenuItem1_Click);
            // 
            // PrinterToolStripMenuItem1
            // 
            this.PrinterToolStripMenuItem1.Name = "PrinterToolStripMenuItem1";
            this.PrinterToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.PrinterToolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            this.PrinterToolStripMenuItem1.Text = "Printer Settings";
            this.PrinterToolStripMenuItem1.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.PrinterToolStripMenuItem1.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            this.PrinterToolStripMenuItem1.Click += new System.EventHandler(this.PrinterToolStripMenuItem1_Click);
            // 
            // SettingToolStripMenuItem1
            // 
            this.SettingToolStripMenuItem1.Name = "SettingToolStripMenuItem1";
            this.SettingToolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            this.SettingToolStripMenuItem1.Text = "Misc Settings";
            this.SettingToolStripMenuItem1.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.SettingToolStripMenuItem1.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            this.SettingToolStripMenuItem1.Click += new System.EventHandler(this.SettingToolStripMenuItem1_Click);
            // 
            // DeviceSettingToolStripMenuItem
            // 
            this.DeviceSettingToolStripMenuItem.Name = "DeviceSettingToolStripMenuItem";
            this.DeviceSettingToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.DeviceSettingToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.DeviceSettingToolStripMenuItem.Text = "Device Settings";
            this.DeviceSettingToolStripMenuItem.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.DeviceSettingToolStripMenuItem.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            this.DeviceSettingToolStripMenuItem.Click += new System.EventHandler(this.DeviceSettingToolStripMenuItem_Click);
            this.DeviceSettingToolStripMenuItem.Visible = false;
            // 
            // InventoryToolStripMenuItem
            // 
            this.InventoryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InventoryVendorToolStripMenuItem,
            this.OneClickToolStripMenuItem1,
            this.InventoryUpdateToolStripMenuItem,
            this.ReturnInventoryToolStripMenuItem,
            this.RegularInventoryMgmtToolStripMenuItem,
            this.ReorderInventoryMgmtToolStripMenuItem,
            this.DrugToolStripMenuItem});
            this.InventoryToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.InventoryToolStripMenuItem.Name = "InventoryToolStripMenuItem";
            this.InventoryToolStripMenuItem.Size = new System.Drawing.Size(68, 18);
            this.InventoryToolStripMenuItem.Text = "Inventory Management";
            this.InventoryToolStripMenuItem.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.InventoryToolStripMenuItem.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            // 
            // InventoryVendorToolStripMenuItem
            // 
            this.InventoryVendorToolStripMenuItem.Name = "InventoryVendorToolStripMenuItem";
            this.InventoryVendorToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.InventoryVendorToolStripMenuItem.Text = "Vendor Master";
            this.InventoryVendorToolStripMenuItem.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.InventoryVendorToolStripMenuItem.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            this.InventoryVendorToolStripMenuItem.Click += new System.EventHandler(this.InventoryVendorToolStripMenuItem_Click);
            // 
            // InventoryUpdateToolStripMenuItem
            // 
            this.InventoryUpdateToolStripMenuItem.Name = "InventoryUpdateToolStripMenuItem";
            this.InventoryUpdateToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.InventoryUpdateToolStripMenuItem.Text = "Inventory Update";
            this.InventoryUpdateToolStripMenuItem.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.InventoryUpdateToolStripMenuItem.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            this.InventoryUpdateToolStripMenuItem.Click += new System.EventHandler(this.InventoryUpdateToolStripMenuItem_Click);
            // 
            // ReturnInventoryToolStripMenuItem
            // 
            this.ReturnInventoryToolStripMenuItem.Name = "ReturnInventoryToolStripMenuItem";
            this.ReturnInventoryToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.ReturnInventoryToolStripMenuItem.Text = "Return Inventory";
            this.ReturnInventoryToolStripMenuItem.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.ReturnInventoryToolStripMenuItem.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            this.ReturnInventoryToolStripMenuItem.Click += new System.EventHandler(this.ReturnInventoryToolStripMenuItem_Click);
            // 
            // ReorderInventoryMgmtToolStripMenuItem
            // 
            this.ReorderInventoryMgmtToolStripMenuItem.Name = "ReorderInventoryMgmtToolStripMenuItem";
            this.ReorderInventoryMgmtToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.ReorderInventoryMgmtToolStripMenuItem.Text = "Reorder Inventory Managment";
            this.ReorderInventoryMgmtToolStripMenuItem.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.ReorderInventoryMgmtToolStripMenuItem.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            this.ReorderInventoryMgmtToolStripMenuItem.Click += new System.EventHandler(this.ReorderInventoryMgmtToolStripMenuItem_Click);
            // 
            // DrugToolStripMenuItem
            // 
            this.DrugToolStripMenuItem.Name = "DrugToolStripMenuItem";
            this.DrugToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.DrugToolStripMenuItem.Text = "Drug";
            this.DrugToolStripMenuItem.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.DrugToolStripMenuItem.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            this.DrugToolStripMenuItem.Click += new System.EventHandler(this.DrugtToolStripMenuItem_Click);
            // 
            // RegularInventoryMgmtToolStripMenuItem
            // 
            this.RegularInventoryMgmtToolStripMenuItem.Name = "RegularInventoryMgmtToolStripMenuItem";
            this.RegularInventoryMgmtToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.RegularInventoryMgmtToolStripMenuItem.Text = "OTC Inventory Managment";
            this.RegularInventoryMgmtToolStripMenuItem.MouseLeave += new System.EventHandler(this.InventoryToolStripMenuItem_MouseLeave);
            this.RegularInventoryMgmtToolStripMenuItem.MouseEnter += new System.EventHandler(this.InventoryToolStripMenuItem_MouseEnter);
            this.RegularInventoryMgmtToolStripMenuItem.Click += new System.EventHandler(this.RegularInventoryMgmtToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.returnedRxReportToolStripMenuItem,
            this.ReprintReceiptReportToolStripMenuItem,
            this.CCReceiptReprintReportToolStripMenuItem,
            this.ChgAccReceiptReprintReportToolStripMenuItem,
            this.PickedUpReportToolStripMenuItem,
            this.NonPickedUpReceiptReportToolStripMenuItem,
            this.TestReport,
            this.OrderReport,
            this.SalesReport,
            this.NursingPatienReport,
            this.toolStripSeparator1,
            this.reportsToolStripMenuItem1,
            this.transactionInquiryToolStripMenuItem,
            this.settlementEndOfDayToolStripMenuItem});
            this.reportsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(68, 18);
            this.reportsToolStripMenuItem.Text = "Reports";
            this.reportsToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.reportsToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            // 
            // changesPasswordToolStripMenuItem
            // 
            this.changesPasswordToolStripMenuItem.Name = "changesPasswordToolStripMenuItem";
            this.changesPasswordToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.changesPasswordToolStripMenuItem.Text = "Changes Password";
            this.changesPasswordToolStripMenuItem.Click += new System.EventHandler(this.changesPasswordToolStripMenuItem_Click);
            this.changesPasswordToolStripMenuItem.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.changesPasswordToolStripMenuItem.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            // 
            // returnedRxReportToolStripMenuItem
            // 
            this.returnedRxReportToolStripMenuItem.Name = "returnedRxReportToolStripMenuItem";
            this.returnedRxReportToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.returnedRxReportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.returnedRxReportToolStripMenuItem.Text = "Return Summary";
            this.returnedRxReportToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.returnedRxReportToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.returnedRxReportToolStripMenuItem.Click += new System.EventHandler(this.returnedRxReportToolStripMenuItem_Click);
            // 
            // ReprintReceiptReportToolStripMenuItem
            // 
            this.ReprintReceiptReportToolStripMenuItem.Name = "ReprintReceiptReportToolStripMenuItem";
            this.ReprintReceiptReportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.ReprintReceiptReportToolStripMenuItem.Text = "Receipt Reprint";
            this.ReprintReceiptReportToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.ReprintReceiptReportToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.ReprintReceiptReportToolStripMenuItem.Click += new System.EventHandler(this.ReprintReceiptReportToolStripMenuItem_Click);
            // 
            // ChgAccReceiptReprintReportToolStripMenuItem
            // 
            this.ChgAccReceiptReprintReportToolStripMenuItem.Name = "ChgAccReceiptReprintReportToolStripMenuItem";
            this.ChgAccReceiptReprintReportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.ChgAccReceiptReprintReportToolStripMenuItem.Text = "Charge Acc Receipt Reprint";
            this.ChgAccReceiptReprintReportToolStripMenuItem.Visible = false;
            this.ChgAccReceiptReprintReportToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.ChgAccReceiptReprintReportToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.ChgAccReceiptReprintReportToolStripMenuItem.Click += new System.EventHandler(this.ChgAccReceiptReprintReportToolStripMenuItem_Click);
            // 
            // CCReceiptReprintReportToolStripMenuItem
            // 
            this.CCReceiptReprintReportToolStripMenuItem.Name = "CCReceiptReprintReportToolStripMenuItem";
            this.CCReceiptReprintReportToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.CCReceiptReprintReportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.CCReceiptReprintReportToolStripMenuItem.Text = "Credit Card Receipt Reprint";
            this.CCReceiptReprintReportToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.CCReceiptReprintReportToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.CCReceiptReprintReportToolStripMenuItem.Click += new System.EventHandler(this.CCReceiptReprintReportToolStripMenuItem_Click);
            // 
            // PickedUpReportToolStripMenuItem
            // 
            this.PickedUpReportToolStripMenuItem.Name = "PickedUpReportToolStripMenuItem";
            this.PickedUpReportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.PickedUpReportToolStripMenuItem.Text = "Picked Up Report";
            this.PickedUpReportToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.PickedUpReportToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.PickedUpReportToolStripMenuItem.Click += new System.EventHandler(this.PickedUpReportToolStripMenuItem_Click);
            // 
            // SalesReport
            // 
            this.SalesReport.Name = "SalesReport";
            this.SalesReport.Size = new System.Drawing.Size(221, 22);
            this.SalesReport.Text = "Sale Tax Report";
            this.SalesReport.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.SalesReport.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.SalesReport.Click += new System.EventHandler(this.SalesReport_Click);
            // 
            // OrderReport
            // 
            this.OrderReport.Name = "OrderReport";
            this.OrderReport.Size = new System.Drawing.Size(221, 22);
            this.OrderReport.Text = "Order Summary Report";
            this.OrderReport.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.OrderReport.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.OrderReport.Click += new System.EventHandler(this.OrderReport_Click);
            // 
            // TestReport
            // 
            this.TestReport.Name = "TestReport";
            this.TestReport.Size = new System.Drawing.Size(221, 22);
            this.TestReport.Text = "Test Report";
            this.TestReport.Visible = false;
            this.TestReport.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.TestReport.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.TestReport.Click += new System.EventHandler(this.TestReport_Click);
            // 
            // NursingPatienReport
            // 
            this.NursingPatienReport.Name = "NursingHomeReport";
            this.NursingPatienReport.Size = new System.Drawing.Size(221, 22);
            this.NursingPatienReport.Text = "Nursing Home Report";
            this.NursingPatienReport.Visible = false;
            this.NursingPatienReport.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.NursingPatienReport.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.NursingPatienReport.Click += new System.EventHandler(this.NursingPatienReport_Click);
            this.NursingPatienReport.Visible = false;
            // 
            // NonPickedUpReceiptReportToolStripMenuItem
            // 
            this.NonPickedUpReceiptReportToolStripMenuItem.Name = "NonPickedUpReceiptReportToolStripMenuItem";
            this.NonPickedUpReceiptReportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.NonPickedUpReceiptReportToolStripMenuItem.Text = "Non-Picked Report";
            this.NonPickedUpReceiptReportToolStripMenuItem.Visible = false;
            this.NonPickedUpReceiptReportToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.NonPickedUpReceiptReportToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.NonPickedUpReceiptReportToolStripMenuItem.Click += new System.EventHandler(this.NonPickedUpReceiptReportToolStripMenuItem_Click);
            // 
            // pCChargeSetttingToolStripMenuItem
            // 
            this.pCChargeSetttingToolStripMenuItem.Name = "pCChargeSetttingToolStripMenuItem";
            this.pCChargeSetttingToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.pCChargeSetttingToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.pCChargeSetttingToolStripMenuItem.Text = "PC Charge Setttings";
            this.pCChargeSetttingToolStripMenuItem.Visible = false;
            this.pCChargeSetttingToolStripMenuItem.Click += new System.EventHandler(this.pCChargeSetttingToolStripMenuItem_Click);
            this.pCChargeSetttingToolStripMenuItem.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.pCChargeSetttingToolStripMenuItem.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            // 
            // userSettingsToolStripMenuItem
            // 
            this.userSettingsToolStripMenuItem.Name = "userSettingsToolStripMenuItem";
            this.userSettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.userSettingsToolStripMenuItem.Text = "User Setttings";
            this.userSettingsToolStripMenuItem.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.userSettingsToolStripMenuItem.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            this.userSettingsToolStripMenuItem.Click += new System.EventHandler(this.userSettingsToolStripMenuItem_Click);
            // 
            // PharmacySettingsToolStripMenuItem
            // 
            this.PharmacySettingsToolStripMenuItem.Name = "PharmacySettingsToolStripMenuItem";
            this.PharmacySettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.PharmacySettingsToolStripMenuItem.Text = "Pharmacy Setttings";
            this.PharmacySettingsToolStripMenuItem.Click += new System.EventHandler(this.PharmacySettingsToolStripMenuItem_Click);
            this.PharmacySettingsToolStripMenuItem.MouseLeave += new System.EventHandler(this.departmentToolStripMenuItem_MouseLeave);
            this.PharmacySettingsToolStripMenuItem.MouseEnter += new System.EventHandler(this.departmentToolStripMenuItem_MouseEnter);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(241, 6);
            // 
            // reportsToolStripMenuItem1
            // 
            this.reportsToolStripMenuItem1.Name = "reportsToolStripMenuItem1";
            this.reportsToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.reportsToolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.reportsToolStripMenuItem1.Text = "PC Charge Trans Report";
            this.reportsToolStripMenuItem1.Visible = false;
            this.reportsToolStripMenuItem1.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.reportsToolStripMenuItem1.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.reportsToolStripMenuItem1.Click += new System.EventHandler(this.reportsToolStripMenuItem1_Click);
            // 
            // transactionInquiryToolStripMenuItem
            // 
            this.transactionInquiryToolStripMenuItem.Name = "transactionInquiryToolStripMenuItem";
            this.transactionInquiryToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.transactionInquiryToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.transactionInquiryToolStripMenuItem.Text = "PC Charge Trans Inquiry";
            this.transactionInquiryToolStripMenuItem.Visible = false;
            this.transactionInquiryToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.transactionInquiryToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.transactionInquiryToolStripMenuItem.Click += new System.EventHandler(this.transactionInquiryToolStripMenuItem_Click);
            // 
            // settlementEndOfDayToolStripMenuItem
            // 
            this.settlementEndOfDayToolStripMenuItem.Name = "settlementEndOfDayToolStripMenuItem";
            this.settlementEndOfDayToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.settlementEndOfDayToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.settlementEndOfDayToolStripMenuItem.Text = "PC Charge Settlement EOD";
            this.settlementEndOfDayToolStripMenuItem.Visible = false;
            this.settlementEndOfDayToolStripMenuItem.MouseLeave += new System.EventHandler(this.reportsToolStripMenuItem_MouseLeave);
            this.settlementEndOfDayToolStripMenuItem.MouseEnter += new System.EventHandler(this.reportsToolStripMenuItem_MouseEnter);
            this.settlementEndOfDayToolStripMenuItem.Click += new System.EventHandler(this.settlementEndOfDayToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(42, 18);
            this.exitToolStripMenuItem.Text = "Daily Batch";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // EODClosed
            // 
            this.EODClosed.ForeColor = System.Drawing.Color.White;
            this.EODClosed.Name = "EODClosed";
            this.EODClosed.Size = new System.Drawing.Size(42, 18);
            this.EODClosed.Text = "End of Day";
            this.EODClosed.Click += new System.EventHandler(this.exitToolStripMenuItemEOD_Click);
            // 
            // ChargeAccPayment
            // 
            this.ChargeAccPayment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlstripMenuChargeAccountBalance,
            this.tlstripMenuGroupAccountBalance});
            this.ChargeAccPayment.ForeColor = System.Drawing.Color.White;
            this.ChargeAccPayment.Name = "ChargeAccPayment";
            this.ChargeAccPayment.Size = new System.Drawing.Size(50, 18);
            this.ChargeAccPayment.Text = "Charge Acc";
            this.ChargeAccPayment.Visible = false;
            // 
            // tlstripMenuGroupAccountBalance
            // 
            this.tlstripMenuGroupAccountBalance.Name = "tlstripMenuGroupAccountBalance";
            this.tlstripMenuGroupAccountBalance.Size = new System.Drawing.Size(317, 22);
            this.tlstripMenuGroupAccountBalance.Text = "Charge Account Group Payment";
            this.tlstripMenuGroupAccountBalance.Click += new System.EventHandler(this.tlstripMenuGroupAccountBalance_Click);
            // 
            // tlstripMenuChargeAccountBalance
            // 
            this.tlstripMenuChargeAccountBalance.Name = "ChargeAccPayment";
            this.tlstripMenuChargeAccountBalance.Size = new System.Drawing.Size(317, 22);
            this.tlstripMenuChargeAccountBalance.Text = "Charge Acc Payment";
            this.tlstripMenuChargeAccountBalance.Click += new System.EventHandler(this.patientPaymentToolStripMenuItem_Click);
            // 
            // Cashpickup
            // 
            this.Cashpickup.ForeColor = System.Drawing.Color.White;
            this.Cashpickup.Name = "Cashpickup";
            this.Cashpickup.Size = new System.Drawing.Size(42, 18);
            this.Cashpickup.Text = "Cash PickUP";
            this.Cashpickup.Visible = false;
            this.Cashpickup.Click += new System.EventHandler(this.Cashpickup_Click);
            // 
            // ReturnBill
            // 
            this.ReturnBill.ForeColor = System.Drawing.Color.White;
            this.ReturnBill.Name = "ReturnBill";
            this.ReturnBill.Size = new System.Drawing.Size(42, 18);
            this.ReturnBill.Text = "Return";
            this.ReturnBill.Visible = false;
            this.ReturnBill.Click += new System.EventHandler(this.ReturnBill_Click);
            // 
            // OnDelivery
            // 
            this.OnDelivery.ForeColor = System.Drawing.Color.White;
            this.OnDelivery.Name = "OnDelivery";
            this.OnDelivery.Size = new System.Drawing.Size(42, 18);
            this.OnDelivery.Text = "Delivery Payment";
            this.OnDelivery.Click += new System.EventHandler(this.OnDelivery_Click);
            // 
            // Exit
            // 
            this.Exit.ForeColor = System.Drawing.Color.White;
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(42, 18);
            this.Exit.Text = "Exit";
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // Support
            // 
            this.Support.ForeColor = System.Drawing.Color.White;
            this.Support.Name = "Support";
            this.Support.Size = new System.Drawing.Size(42, 18);
            this.Support.Text = "Support";
            this.Support.Click += new System.EventHandler(this.Support_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.GhostWhite;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(956, 633);
            this.panel1.TabIndex = 215;
            this.panel1.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.panel1_ControlRemoved);
            // 
            // MDIPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 656);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MDIPOS";
            this.Text = "DrateFen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDIPOS_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem returnedRxReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReprintReceiptReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CCReceiptReprintReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tlstripMenuGroupAccountBalance;
        private System.Windows.Forms.ToolStripMenuItem tlstripMenuChargeAccountBalance;
        private System.Windows.Forms.ToolStripMenuItem ChgAccReceiptReprintReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PickedUpReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NonPickedUpReceiptReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InventoryVendorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InventoryUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReturnInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RegularInventoryMgmtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReorderInventoryMgmtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DrugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem departmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashPickUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem transactionInquiryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settlementEndOfDayToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem departmentToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem PrinterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SettingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem DeviceSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OneClickToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SigisItemToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pCChargeSetttingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EODClosed;
        private System.Windows.Forms.ToolStripMenuItem ChargeAccPayment;
        private System.Windows.Forms.ToolStripMenuItem Cashpickup;
        private System.Windows.Forms.ToolStripMenuItem NursingPatienReport;
        private System.Windows.Forms.ToolStripMenuItem SalesReport;
        private System.Windows.Forms.ToolStripMenuItem OrderReport;
        private System.Windows.Forms.ToolStripMenuItem TestReport;
        private System.Windows.Forms.ToolStripMenuItem ReturnBill;
        private System.Windows.Forms.ToolStripMenuItem OnDelivery;
        private System.Windows.Forms.ToolStripMenuItem Exit;
        private System.Windows.Forms.ToolStripMenuItem userSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PharmacySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Support;
        private System.Windows.Forms.ToolStripMenuItem changesPasswordToolStripMenuItem;
    }
}
