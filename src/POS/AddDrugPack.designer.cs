using System.ComponentModel;
using System.Windows.Forms;

namespace DrateFen.POS
{
  public partial class AddDrugPack : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Panel ___panel1;
    public System.Windows.Forms.Button btnOk;
    public System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.DataGridView dgvSearch;
    public DrateFen.Controls.SearchCombo txtSearch;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label lblODBCost;
    private System.Windows.Forms.Label lblODBPack;
    private System.Windows.Forms.Label lblUnitCost;
    private System.Windows.Forms.Label lblVolume;
    private System.Windows.Forms.TextBox txtODBCost;
    private System.Windows.Forms.TextBox txtODBPack;
    private System.Windows.Forms.TextBox txtUnitCost;
    private System.Windows.Forms.TextBox txtVolume;
    private Label lblPacksize;
    private TextBox txtPack;
    private Panel panel1;
    private ComboBox cmbVendor;
    private TextBox txtSellingAcq;
    private TextBox txtSellingUnit;
    private Label label4;
    private Label label2;
    private Label lblSellingprice;
    public Button btnChooseUpdateable;
    private CheckBox chkInactiveThisPack;
    private Label lblInactiveThisPack;
    private Label lblSellingprice1;
    private CheckBox chkMainPharma;
    private Label lblMaintainedbySelnoRa;
    private Label lblInventory;
    private CheckBox chkOdbMonitored;
    private Label lblOdbMonitored;
    private Label lblAcqCost;
    private TextBox txtAcqCost;
    private TextBox txtMaxQty;
    private Label lblMaxQty;
    private TextBox txtMinQty;
    private Label lblMinQty;
    private TextBox txtOnHand;
    private Label lblOnHandQty;
    private DateTimePicker dtpexpiry;
    private TextBox txtMckesson;
    private Label lblSupplier;
    private Label lblExpiry;
    private TextBox txtLOT;
    private Label lblSKU;
    private Label lblUPC;
    private Label lblLOT;
    private TextBox txtSKU;
    private TextBox txtUPC;
    private ComboBox cmbShrink;
    private Label lblShrink;
    private TextBox txtSplitlabel;
    private ComboBox cmbSpliLabel;
    private Label lblSplitlabel;
    private DateTimePicker dtplastModified;
    private DateTimePicker dtplastUpdate;
    private Label label6;
    private Label lblLastUpdate;
    private Label lblDefault;
    private TextBox txtDefaultDays;
    private GroupBox groupBox2;
    private Label lblDefaultqty;
    private TextBox txtDefaultQty;
    private DataGridView dgvPlan;
    private Button btnEditPack;
    private Button btnRemovePack;
    private Button btnAddNewPack;
    private TextBox txtKF;
    private TextBox txtABBC;
    private Label lblMckesson;
    private Label lblABBC;
    private Label lblKF;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDrugPack));
            this.___panel1 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnEditPack = new System.Windows.Forms.Button();
            this.btnRemovePack = new System.Windows.Forms.Button();
            this.btnAddNewPack = new System.Windows.Forms.Button();
            this.dgvPlan = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cmbVendor = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblKF = new System.Windows.Forms.Label();
            this.lblABBC = new System.Windows.Forms.Label();
            this.lblMckesson = new System.Windows.Forms.Label();
            this.txtKF = new System.Windows.Forms.TextBox();
            this.txtABBC = new System.Windows.Forms.TextBox();
            this.lblDefaultqty = new System.Windows.Forms.Label();
            this.txtDefaultQty = new System.Windows.Forms.TextBox();
            this.lblDefault = new System.Windows.Forms.Label();
            this.txtDefaultDays = new System.Windows.Forms.TextBox();
            this.dtplastModified = new System.Windows.Forms.DateTimePicker();
            this.dtplastUpdate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.lblLastUpdate = new System.Windows.Forms.Label();
            this.cmbShrink = new System.Windows.Forms.ComboBox();
            this.lblShrink = new System.Windows.Forms.Label();
            this.txtSplitlabel = new System.Windows.Forms.TextBox();
            this.cmbSpliLabel = new System.Windows.Forms.ComboBox();
            this.lblSplitlabel = new System.Windows.Forms.Label();
            this.lblSKU = new System.Windows.Forms.Label();
            this.lblUPC = new System.Windows.Forms.Label();
            this.lblLOT = new System.Windows.Forms.Label();
            this.txtSKU = new System.Windows.Forms.TextBox();
            this.txtUPC = new System.Windows.Forms.TextBox();
            this.txtLOT = new System.Windows.Forms.TextBox();
            this.txtMckesson = new System.Windows.Forms.TextBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.dtpexpiry = new System.Windows.Forms.DateTimePicker();
            this.txtMaxQty = new System.Windows.Forms.TextBox();
            this.lblMaxQty = new System.Windows.Forms.Label();
            this.txtMinQty = new System.Windows.Forms.TextBox();
            this.lblMinQty = new System.Windows.Forms.Label();
            this.txtOnHand = new System.Windows.Forms.TextBox();
            this.lblOnHandQty = new System.Windows.Forms.Label();
            this.lblAcqCost = new System.Windows.Forms.Label();
            this.txtAcqCost = new System.Windows.Forms.TextBox();
            this.lblInventory = new System.Windows.Forms.Label();
            this.chkOdbMonitored = new System.Windows.Forms.CheckBox();
            this.lblPacksize = new System.Windows.Forms.Label();
            this.lblOdbMonitored = new System.Windows.Forms.Label();
            this.txtPack = new System.Windows.Forms.TextBox();
            this.chkMainPharma = new System.Windows.Forms.CheckBox();
            this.lblODBCost = new System.Windows.Forms.Label();
            this.lblMaintainedbySelnoRa = new System.Windows.Forms.Label();
            this.lblODBPack = new System.Windows.Forms.Label();
            this.btnChooseUpdateable = new System.Windows.Forms.Button();
            this.lblUnitCost = new System.Windows.Forms.Label();
            this.chkInactiveThisPack = new System.Windows.Forms.CheckBox();
            this.lblVolume = new System.Windows.Forms.Label();
            this.txtODBCost = new System.Windows.Forms.TextBox();
            this.lblInactiveThisPack = new System.Windows.Forms.Label();
            this.txtODBPack = new System.Windows.Forms.TextBox();
            this.lblSellingprice1 = new System.Windows.Forms.Label();
            this.txtUnitCost = new System.Windows.Forms.TextBox();
            this.lblSellingprice = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.txtSellingAcq = new System.Windows.Forms.TextBox();
            this.txtSellingUnit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new DrateFen.Controls.SearchCombo();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.___panel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlan)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // ___panel1
            // 
            this.___panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(84)))), ((int)(((byte)(25)))));
            this.___panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.___panel1.Controls.Add(this.panel1);
            this.___panel1.Controls.Add(this.dgvSearch);
            this.___panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.___panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.___panel1.Location = new System.Drawing.Point(0, 0);
            this.___panel1.Name = "___panel1";
            this.___panel1.Size = new System.Drawing.Size(845, 528);
            this.___panel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.cmbVendor);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(837, 522);
            this.panel1.TabIndex = 485;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.btnEditPack);
            this.groupBox2.Controls.Add(this.btnRemovePack);
            this.groupBox2.Controls.Add(this.btnAddNewPack);
            this.groupBox2.Controls.Add(this.dgvPlan);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(3, 312);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(826, 207);
            this.groupBox2.TabIndex = 767564998;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Plan Which Accept Quantity By Numbers Of Packs";
            // 
            // btnEditPack
            // 
            this.btnEditPack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditPack.Location = new System.Drawing.Point(683, 115);
            this.btnEditPack.Name = "btnEditPack";
            this.btnEditPack.Size = new System.Drawing.Size(117, 33);
            this.btnEditPack.TabIndex = 767564923;
            this.btnEditPack.Text = "Edit Plan";
            this.btnEditPack.UseVisualStyleBackColor = true;
            this.btnEditPack.Click += new System.EventHandler(this.btnEditPack_Click);
            // 
            // btnRemovePack
            // 
            this.btnRemovePack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemovePack.Location = new System.Drawing.Point(683, 67);
            this.btnRemovePack.Name = "btnRemovePack";
            this.btnRemovePack.Size = new System.Drawing.Size(117, 33);
            this.btnRemovePack.TabIndex = 767564922;
            this.btnRemovePack.Text = "Remove Plan";
            this.btnRemovePack.UseVisualStyleBackColor = true;
            this.btnRemovePack.Click += new System.EventHandler(this.btnRemovePack_Click);
            // 
            // btnAddNewPack
            // 
            this.btnAddNewPack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNewPack.Location = new System.Drawing.Point(683, 19);
            this.btnAddNewPack.Name = "btnAddNewPack";
            this.btnAddNewPack.Size = new System.Drawing.Size(117, 33);
            this.btnAddNewPack.TabIndex = 767564921;
            this.btnAddNewPack.Text = "Add New Plan";
            this.btnAddNewPack.UseVisualStyleBackColor = true;
            this.btnAddNewPack.Click += new System.EventHandler(this.btnAddNewPack_Click);
            // 
            // dgvPlan
            // 
            this.dgvPlan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlan.Location = new System.Drawing.Point(15, 19);
            this.dgvPlan.Name = "dgvPlan";
            this.dgvPlan.Size = new System.Drawing.Size(663, 130);
            this.dgvPlan.TabIndex = 4;
            this.dgvPlan.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPlan_CellClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Orange;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(361, 166);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 31);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Ca&ncel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnSearch_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnSearch_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnSearch_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnSearch_MouseEnter);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Orange;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(249, 166);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(91, 31);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "O&k";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.MouseLeave += new System.EventHandler(this.btnSearch_MouseLeave);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.Leave += new System.EventHandler(this.btnSearch_Leave);
            this.btnOk.Enter += new System.EventHandler(this.btnSearch_Enter);
            this.btnOk.MouseEnter += new System.EventHandler(this.btnSearch_MouseEnter);
            // 
            // cmbVendor
            // 
            this.cmbVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendor.FormattingEnabled = true;
            this.cmbVendor.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.cmbVendor.Location = new System.Drawing.Point(88, 484);
            this.cmbVendor.Name = "cmbVendor";
            this.cmbVendor.Size = new System.Drawing.Size(123, 21);
            this.cmbVendor.TabIndex = 767564961;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lblKF);
            this.groupBox1.Controls.Add(this.lblABBC);
            this.groupBox1.Controls.Add(this.lblMckesson);
            this.groupBox1.Controls.Add(this.txtKF);
            this.groupBox1.Controls.Add(this.txtABBC);
            this.groupBox1.Controls.Add(this.lblDefaultqty);
            this.groupBox1.Controls.Add(this.txtDefaultQty);
            this.groupBox1.Controls.Add(this.lblDefault);
            this.groupBox1.Controls.Add(this.txtDefaultDays);
            this.groupBox1.Controls.Add(this.dtplastModified);
            this.groupBox1.Controls.Add(this.dtplastUpdate);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblLastUpdate);
            this.groupBox1.Controls.Add(this.cmbShrink);
            this.groupBox1.Controls.Add(this.lblShrink);
            this.groupBox1.Controls.Add(this.txtSplitlabel);
            this.groupBox1.Controls.Add(this.cmbSpliLabel);
            this.groupBox1.Controls.Add(this.lblSplitlabel);
            this.groupBox1.Controls.Add(this.lblSKU);
            this.groupBox1.Controls.Add(this.lblUPC);
            this.groupBox1.Controls.Add(this.lblLOT);
            this.groupBox1.Controls.Add(this.txtSKU);
            this.groupBox1.Controls.Add(this.txtUPC);
            this.groupBox1.Controls.Add(this.txtLOT);
            this.groupBox1.Controls.Add(this.txtMckesson);
            this.groupBox1.Controls.Add(this.lblSupplier);
            this.groupBox1.Controls.Add(this.lblExpiry);
            this.groupBox1.Controls.Add(this.dtpexpiry);
            this.groupBox1.Controls.Add(this.txtMaxQty);
            this.groupBox1.Controls.Add(this.lblMaxQty);
            this.groupBox1.Controls.Add(this.txtMinQty);
            this.groupBox1.Controls.Add(this.lblMinQty);
            this.groupBox1.Controls.Add(this.txtOnHand);
            this.groupBox1.Controls.Add(this.lblOnHandQty);
            this.groupBox1.Controls.Add(this.lblAcqCost);
            this.groupBox1.Controls.Add(this.txtAcqCost);
            this.groupBox1.Controls.Add(this.lblInventory);
            this.groupBox1.Controls.Add(this.chkOdbMonitored);
            this.groupBox1.Controls.Add(this.lblPacksize);
            this.groupBox1.Controls.Add(this.lblOdbMonitored);
            this.groupBox1.Controls.Add(this.txtPack);
            this.groupBox1.Controls.Add(this.chkMainPharma);
            this.groupBox1.Controls.Add(this.lblODBCost);
            this.groupBox1.Controls.Add(this.lblMaintainedbySelnoRa);
            this.groupBox1.Controls.Add(this.lblODBPack);
            this.groupBox1.Controls.Add(this.btnChooseUpdateable);
            this.groupBox1.Controls.Add(this.lblUnitCost);
            this.groupBox1.Controls.Add(this.chkInactiveThisPack);
            this.groupBox1.Controls.Add(this.lblVolume);
            this.groupBox1.Controls.Add(this.txtODBCost);
            this.groupBox1.Controls.Add(this.lblInactiveThisPack);
            this.groupBox1.Controls.Add(this.txtODBPack);
            this.groupBox1.Controls.Add(this.lblSellingprice1);
            this.groupBox1.Controls.Add(this.txtUnitCost);
            this.groupBox1.Controls.Add(this.lblSellingprice);
            this.groupBox1.Controls.Add(this.txtVolume);
            this.groupBox1.Controls.Add(this.txtSellingAcq);
            this.groupBox1.Controls.Add(this.txtSellingUnit);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(3, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(826, 295);
            this.groupBox1.TabIndex = 483;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add/Edit New Pack";
            // 
            // lblKF
            // 
            this.lblKF.AutoSize = true;
            this.lblKF.Location = new System.Drawing.Point(305, 179);
            this.lblKF.Name = "lblKF";
            this.lblKF.Size = new System.Drawing.Size(32, 13);
            this.lblKF.TabIndex = 767565002;
            this.lblKF.Text = "K && F";
            // 
            // lblABBC
            // 
            this.lblABBC.AutoSize = true;
            this.lblABBC.Location = new System.Drawing.Point(203, 179);
            this.lblABBC.Name = "lblABBC";
            this.lblABBC.Size = new System.Drawing.Size(35, 13);
            this.lblABBC.TabIndex = 767565001;
            this.lblABBC.Text = "ABBC";
            // 
            // lblMckesson
            // 
            this.lblMckesson.AutoSize = true;
            this.lblMckesson.Location = new System.Drawing.Point(102, 179);
            this.lblMckesson.Name = "lblMckesson";
            this.lblMckesson.Size = new System.Drawing.Size(56, 13);
            this.lblMckesson.TabIndex = 767565000;
            this.lblMckesson.Text = "Mckesson";
            // 
            // txtKF
            // 
            this.txtKF.Location = new System.Drawing.Point(293, 197);
            this.txtKF.Name = "txtKF";
            this.txtKF.Size = new System.Drawing.Size(81, 20);
            this.txtKF.TabIndex = 13;
            // 
            // txtABBC
            // 
            this.txtABBC.Location = new System.Drawing.Point(195, 197);
            this.txtABBC.Name = "txtABBC";
            this.txtABBC.Size = new System.Drawing.Size(81, 20);
            this.txtABBC.TabIndex = 12;
            // 
            // lblDefaultqty
            // 
            this.lblDefaultqty.AutoSize = true;
            this.lblDefaultqty.Location = new System.Drawing.Point(350, 263);
            this.lblDefaultqty.Name = "lblDefaultqty";
            this.lblDefaultqty.Size = new System.Drawing.Size(63, 13);
            this.lblDefaultqty.TabIndex = 767564997;
            this.lblDefaultqty.Text = "Default Qty:";
            // 
            // txtDefaultQty
            // 
            this.txtDefaultQty.Location = new System.Drawing.Point(422, 260);
            this.txtDefaultQty.Name = "txtDefaultQty";
            this.txtDefaultQty.Size = new System.Drawing.Size(81, 20);
            this.txtDefaultQty.TabIndex = 22;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = true;
            this.lblDefault.Location = new System.Drawing.Point(188, 263);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(71, 13);
            this.lblDefault.TabIndex = 767564995;
            this.lblDefault.Text = "Default Days:";
            // 
            // txtDefaultDays
            // 
            this.txtDefaultDays.Location = new System.Drawing.Point(268, 260);
            this.txtDefaultDays.Name = "txtDefaultDays";
            this.txtDefaultDays.Size = new System.Drawing.Size(56, 20);
            this.txtDefaultDays.TabIndex = 21;
            // 
            // dtplastModified
            // 
            this.dtplastModified.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtplastModified.Location = new System.Drawing.Point(691, 260);
            this.dtplastModified.Name = "dtplastModified";
            this.dtplastModified.Size = new System.Drawing.Size(109, 20);
            this.dtplastModified.TabIndex = 23;
            // 
            // dtplastUpdate
            // 
            this.dtplastUpdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtplastUpdate.Location = new System.Drawing.Point(691, 230);
            this.dtplastUpdate.Name = "dtplastUpdate";
            this.dtplastUpdate.Size = new System.Drawing.Size(109, 20);
            this.dtplastUpdate.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(608, 262);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 767564991;
            this.label6.Text = "Last Modified";
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.AutoSize = true;
            this.lblLastUpdate.Location = new System.Drawing.Point(580, 232);
            this.lblLastUpdate.Name = "lblLastUpdate";
            this.lblLastUpdate.Size = new System.Drawing.Size(98, 13);
            this.lblLastUpdate.TabIndex = 767564989;
            this.lblLastUpdate.Text = "Last Online Update";
            // 
            // cmbShrink
            // 
            this.cmbShrink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShrink.FormattingEnabled = true;
            this.cmbShrink.Items.AddRange(new object[] {
            "Do Not Shrink",
            "Shrink Max",
            "Shrink 66%",
            "Shrink 33%"});
            this.cmbShrink.Location = new System.Drawing.Point(422, 230);
            this.cmbShrink.Name = "cmbShrink";
            this.cmbShrink.Size = new System.Drawing.Size(121, 21);
            this.cmbShrink.TabIndex = 19;
            // 
            // lblShrink
            // 
            this.lblShrink.AutoSize = true;
            this.lblShrink.Location = new System.Drawing.Point(370, 233);
            this.lblShrink.Name = "lblShrink";
            this.lblShrink.Size = new System.Drawing.Size(43, 13);
            this.lblShrink.TabIndex = 767564987;
            this.lblShrink.Text = "Shrink :";
            // 
            // txtSplitlabel
            // 
            this.txtSplitlabel.Location = new System.Drawing.Point(268, 230);
            this.txtSplitlabel.Name = "txtSplitlabel";
            this.txtSplitlabel.Size = new System.Drawing.Size(56, 20);
            this.txtSplitlabel.TabIndex = 18;
            // 
            // cmbSpliLabel
            // 
            this.cmbSpliLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpliLabel.FormattingEnabled = true;
            this.cmbSpliLabel.Items.AddRange(new object[] {
            "Split By Qty Per Label",
            "Split By Number Of Labels",
            "Split By Entering Qty"});
            this.cmbSpliLabel.Location = new System.Drawing.Point(97, 230);
            this.cmbSpliLabel.Name = "cmbSpliLabel";
            this.cmbSpliLabel.Size = new System.Drawing.Size(162, 21);
            this.cmbSpliLabel.TabIndex = 17;
            // 
            // lblSplitlabel
            // 
            this.lblSplitlabel.AutoSize = true;
            this.lblSplitlabel.Location = new System.Drawing.Point(12, 233);
            this.lblSplitlabel.Name = "lblSplitlabel";
            this.lblSplitlabel.Size = new System.Drawing.Size(62, 13);
            this.lblSplitlabel.TabIndex = 767564984;
            this.lblSplitlabel.Text = "Split Label :";
            // 
            // lblSKU
            // 
            this.lblSKU.AutoSize = true;
            this.lblSKU.Location = new System.Drawing.Point(696, 179);
            this.lblSKU.Name = "lblSKU";
            this.lblSKU.Size = new System.Drawing.Size(29, 13);
            this.lblSKU.TabIndex = 767564983;
            this.lblSKU.Text = "SKU";
            // 
            // lblUPC
            // 
            this.lblUPC.AutoSize = true;
            this.lblUPC.Location = new System.Drawing.Point(585, 179);
            this.lblUPC.Name = "lblUPC";
            this.lblUPC.Size = new System.Drawing.Size(29, 13);
            this.lblUPC.TabIndex = 767564982;
            this.lblUPC.Text = "UPC";
            // 
            // lblLOT
            // 
            this.lblLOT.AutoSize = true;
            this.lblLOT.Location = new System.Drawing.Point(492, 179);
            this.lblLOT.Name = "lblLOT";
            this.lblLOT.Size = new System.Drawing.Size(28, 13);
            this.lblLOT.TabIndex = 767564981;
            this.lblLOT.Text = "LOT";
            // 
            // txtSKU
            // 
            this.txtSKU.Location = new System.Drawing.Point(691, 197);
            this.txtSKU.Name = "txtSKU";
            this.txtSKU.Size = new System.Drawing.Size(109, 20);
            this.txtSKU.TabIndex = 16;
            // 
            // txtUPC
            // 
            this.txtUPC.Location = new System.Drawing.Point(569, 197);
            this.txtUPC.Name = "txtUPC";
            this.txtUPC.Size = new System.Drawing.Size(109, 20);
            this.txtUPC.TabIndex = 15;
            // 
            // txtLOT
            // 
            this.txtLOT.Location = new System.Drawing.Point(480, 197);
            this.txtLOT.Name = "txtLOT";
            this.txtLOT.Size = new System.Drawing.Size(81, 20);
            this.txtLOT.TabIndex = 14;
            // 
            // txtMckesson
            // 
            this.txtMckesson.Location = new System.Drawing.Point(97, 197);
            this.txtMckesson.Name = "txtMckesson";
            this.txtMckesson.Size = new System.Drawing.Size(81, 20);
            this.txtMckesson.TabIndex = 11;
            // 
            // lblSupplier
            // 
            this.lblSupplier.AutoSize = true;
            this.lblSupplier.Location = new System.Drawing.Point(23, 199);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(51, 13);
            this.lblSupplier.TabIndex = 767564976;
            this.lblSupplier.Text = "Supplier :";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(699, 130);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(38, 13);
            this.lblExpiry.TabIndex = 767564975;
            this.lblExpiry.Text = "Expiry:";
            // 
            // dtpexpiry
            // 
            this.dtpexpiry.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpexpiry.Location = new System.Drawing.Point(691, 148);
            this.dtpexpiry.Name = "dtpexpiry";
            this.dtpexpiry.ShowCheckBox = true;
            this.dtpexpiry.Size = new System.Drawing.Size(109, 20);
            this.dtpexpiry.TabIndex = 10;
            // 
            // txtMaxQty
            // 
            this.txtMaxQty.Location = new System.Drawing.Point(622, 148);
            this.txtMaxQty.Name = "txtMaxQty";
            this.txtMaxQty.Size = new System.Drawing.Size(56, 20);
            this.txtMaxQty.TabIndex = 9;
            // 
            // lblMaxQty
            // 
            this.lblMaxQty.AutoSize = true;
            this.lblMaxQty.Location = new System.Drawing.Point(622, 130);
            this.lblMaxQty.Name = "lblMaxQty";
            this.lblMaxQty.Size = new System.Drawing.Size(49, 13);
            this.lblMaxQty.TabIndex = 767564972;
            this.lblMaxQty.Text = "Max Qty.";
            // 
            // txtMinQty
            // 
            this.txtMinQty.Location = new System.Drawing.Point(551, 148);
            this.txtMinQty.Name = "txtMinQty";
            this.txtMinQty.Size = new System.Drawing.Size(56, 20);
            this.txtMinQty.TabIndex = 8;
            // 
            // lblMinQty
            // 
            this.lblMinQty.AutoSize = true;
            this.lblMinQty.Location = new System.Drawing.Point(553, 130);
            this.lblMinQty.Name = "lblMinQty";
            this.lblMinQty.Size = new System.Drawing.Size(46, 13);
            this.lblMinQty.TabIndex = 767564970;
            this.lblMinQty.Text = "Min Qty.";
            // 
            // txtOnHand
            // 
            this.txtOnHand.Location = new System.Drawing.Point(480, 148);
            this.txtOnHand.Name = "txtOnHand";
            this.txtOnHand.Size = new System.Drawing.Size(56, 20);
            this.txtOnHand.TabIndex = 7;
            // 
            // lblOnHandQty
            // 
            this.lblOnHandQty.AutoSize = true;
            this.lblOnHandQty.Location = new System.Drawing.Point(484, 130);
            this.lblOnHandQty.Name = "lblOnHandQty";
            this.lblOnHandQty.Size = new System.Drawing.Size(50, 13);
            this.lblOnHandQty.TabIndex = 767564968;
            this.lblOnHandQty.Text = "On Hand";
            // 
            // lblAcqCost
            // 
            this.lblAcqCost.AutoSize = true;
            this.lblAcqCost.Location = new System.Drawing.Point(360, 130);
            this.lblAcqCost.Name = "lblAcqCost";
            this.lblAcqCost.Size = new System.Drawing.Size(53, 13);
            this.lblAcqCost.TabIndex = 767564967;
            this.lblAcqCost.Text = "Acq. Cost";
            // 
            // txtAcqCost
            // 
            this.txtAcqCost.Location = new System.Drawing.Point(357, 148);
            this.txtAcqCost.Name = "txtAcqCost";
            this.txtAcqCost.Size = new System.Drawing.Size(56, 20);
            this.txtAcqCost.TabIndex = 6;
            // 
            // lblInventory
            // 
            this.lblInventory.AutoSize = true;
            this.lblInventory.BackColor = System.Drawing.Color.Transparent;
            this.lblInventory.Location = new System.Drawing.Point(12, 91);
            this.lblInventory.Name = "lblInventory";
            this.lblInventory.Size = new System.Drawing.Size(54, 13);
            this.lblInventory.TabIndex = 767564963;
            this.lblInventory.Text = "Inventory:";
            // 
            // chkOdbMonitored
            // 
            this.chkOdbMonitored.AutoSize = true;
            this.chkOdbMonitored.Location = new System.Drawing.Point(704, 60);
            this.chkOdbMonitored.Name = "chkOdbMonitored";
            this.chkOdbMonitored.Size = new System.Drawing.Size(15, 14);
            this.chkOdbMonitored.TabIndex = 26;
            this.chkOdbMonitored.UseVisualStyleBackColor = true;
            // 
            // lblPacksize
            // 
            this.lblPacksize.AutoSize = true;
            this.lblPacksize.Location = new System.Drawing.Point(34, 130);
            this.lblPacksize.Name = "lblPacksize";
            this.lblPacksize.Size = new System.Drawing.Size(55, 13);
            this.lblPacksize.TabIndex = 18;
            this.lblPacksize.Text = "Pack Size";
            // 
            // lblOdbMonitored
            // 
            this.lblOdbMonitored.AutoSize = true;
            this.lblOdbMonitored.Location = new System.Drawing.Point(599, 60);
            this.lblOdbMonitored.Name = "lblOdbMonitored";
            this.lblOdbMonitored.Size = new System.Drawing.Size(80, 13);
            this.lblOdbMonitored.TabIndex = 25;
            this.lblOdbMonitored.Text = "ODB Monitored";
            // 
            // txtPack
            // 
            this.txtPack.Location = new System.Drawing.Point(32, 148);
            this.txtPack.Name = "txtPack";
            this.txtPack.Size = new System.Drawing.Size(56, 20);
            this.txtPack.TabIndex = 1;
            this.txtPack.Leave += new System.EventHandler(this.txtPack_Leave);
            this.txtPack.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPack_KeyPress);
            // 
            // chkMainPharma
            // 
            this.chkMainPharma.AutoSize = true;
            this.chkMainPharma.Location = new System.Drawing.Point(569, 58);
            this.chkMainPharma.Name = "chkMainPharma";
            this.chkMainPharma.Size = new System.Drawing.Size(15, 14);
            this.chkMainPharma.TabIndex = 24;
            this.chkMainPharma.UseVisualStyleBackColor = true;
            // 
            // lblODBCost
            // 
            this.lblODBCost.AutoSize = true;
            this.lblODBCost.Location = new System.Drawing.Point(295, 130);
            this.lblODBCost.Name = "lblODBCost";
            this.lblODBCost.Size = new System.Drawing.Size(54, 13);
            this.lblODBCost.TabIndex = 16;
            this.lblODBCost.Text = "ODB Cost";
            // 
            // lblMaintainedbySelnoRa
            // 
            this.lblMaintainedbySelnoRa.AutoSize = true;
            this.lblMaintainedbySelnoRa.Location = new System.Drawing.Point(406, 57);
            this.lblMaintainedbySelnoRa.Name = "lblMaintainedbySelnoRa";
            this.lblMaintainedbySelnoRa.Size = new System.Drawing.Size(128, 13);
            this.lblMaintainedbySelnoRa.TabIndex = 23;
            this.lblMaintainedbySelnoRa.Text = "Maintained by SelnoRa";
            // 
            // lblODBPack
            // 
            this.lblODBPack.AutoSize = true;
            this.lblODBPack.Location = new System.Drawing.Point(227, 130);
            this.lblODBPack.Name = "lblODBPack";
            this.lblODBPack.Size = new System.Drawing.Size(58, 13);
            this.lblODBPack.TabIndex = 15;
            this.lblODBPack.Text = "ODB Pack";
            // 
            // btnChooseUpdateable
            // 
            this.btnChooseUpdateable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnChooseUpdateable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnChooseUpdateable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.btnChooseUpdateable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChooseUpdateable.Location = new System.Drawing.Point(600, 19);
            this.btnChooseUpdateable.Name = "btnChooseUpdateable";
            this.btnChooseUpdateable.Size = new System.Drawing.Size(200, 24);
            this.btnChooseUpdateable.TabIndex = 22;
            this.btnChooseUpdateable.Text = "Choose Updatable Fields";
            this.btnChooseUpdateable.UseVisualStyleBackColor = false;
            this.btnChooseUpdateable.Click += new System.EventHandler(this.btnChooseUpdateable_Click);
            // 
            // lblUnitCost
            // 
            this.lblUnitCost.AutoSize = true;
            this.lblUnitCost.Location = new System.Drawing.Point(163, 130);
            this.lblUnitCost.Name = "lblUnitCost";
            this.lblUnitCost.Size = new System.Drawing.Size(50, 13);
            this.lblUnitCost.TabIndex = 14;
            this.lblUnitCost.Text = "Unit Cost";
            // 
            // chkInactiveThisPack
            // 
            this.chkInactiveThisPack.AutoSize = true;
            this.chkInactiveThisPack.Location = new System.Drawing.Point(569, 29);
            this.chkInactiveThisPack.Name = "chkInactiveThisPack";
            this.chkInactiveThisPack.Size = new System.Drawing.Size(15, 14);
            this.chkInactiveThisPack.TabIndex = 21;
            this.chkInactiveThisPack.UseVisualStyleBackColor = true;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Location = new System.Drawing.Point(102, 130);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(42, 13);
            this.lblVolume.TabIndex = 13;
            this.lblVolume.Text = "Volume";
            // 
            // txtODBCost
            // 
            this.txtODBCost.Location = new System.Drawing.Point(292, 148);
            this.txtODBCost.Name = "txtODBCost";
            this.txtODBCost.Size = new System.Drawing.Size(56, 20);
            this.txtODBCost.TabIndex = 5;
            // 
            // lblInactiveThisPack
            // 
            this.lblInactiveThisPack.AutoSize = true;
            this.lblInactiveThisPack.Location = new System.Drawing.Point(438, 28);
            this.lblInactiveThisPack.Name = "lblInactiveThisPack";
            this.lblInactiveThisPack.Size = new System.Drawing.Size(96, 13);
            this.lblInactiveThisPack.TabIndex = 20;
            this.lblInactiveThisPack.Text = "Inactive This Pack";
            // 
            // txtODBPack
            // 
            this.txtODBPack.Location = new System.Drawing.Point(227, 148);
            this.txtODBPack.Name = "txtODBPack";
            this.txtODBPack.Size = new System.Drawing.Size(56, 20);
            this.txtODBPack.TabIndex = 4;
            // 
            // lblSellingprice1
            // 
            this.lblSellingprice1.AutoSize = true;
            this.lblSellingprice1.Location = new System.Drawing.Point(215, 57);
            this.lblSellingprice1.Name = "lblSellingprice1";
            this.lblSellingprice1.Size = new System.Drawing.Size(0, 13);
            this.lblSellingprice1.TabIndex = 19;
            // 
            // txtUnitCost
            // 
            this.txtUnitCost.Location = new System.Drawing.Point(162, 148);
            this.txtUnitCost.Name = "txtUnitCost";
            this.txtUnitCost.Size = new System.Drawing.Size(56, 20);
            this.txtUnitCost.TabIndex = 3;
            // 
            // lblSellingprice
            // 
            this.lblSellingprice.AutoSize = true;
            this.lblSellingprice.Location = new System.Drawing.Point(215, 29);
            this.lblSellingprice.Name = "lblSellingprice";
            this.lblSellingprice.Size = new System.Drawing.Size(0, 13);
            this.lblSellingprice.TabIndex = 18;
            // 
            // txtVolume
            // 
            this.txtVolume.Location = new System.Drawing.Point(97, 148);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(56, 20);
            this.txtVolume.TabIndex = 2;
            // 
            // txtSellingAcq
            // 
            this.txtSellingAcq.Location = new System.Drawing.Point(292, 53);
            this.txtSellingAcq.Name = "txtSellingAcq";
            this.txtSellingAcq.Size = new System.Drawing.Size(83, 20);
            this.txtSellingAcq.TabIndex = 17;
            // 
            // txtSellingUnit
            // 
            this.txtSellingUnit.Location = new System.Drawing.Point(292, 25);
            this.txtSellingUnit.Name = "txtSellingUnit";
            this.txtSellingUnit.Size = new System.Drawing.Size(83, 20);
            this.txtSellingUnit.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Selling Price ( Acq Cost + markup)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Selling Price ( Unit Cost + markup)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(187, 490);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Drug";
            this.label1.Visible = false;
            // 
            // txtSearch
            // 
            this.txtSearch.AllowThreading = ((short)(0));
            this.txtSearch.AutoScroll = true;
            this.txtSearch.BackColor = System.Drawing.Color.Transparent;
            this.txtSearch.CtrlType = "";
            this.txtSearch.DatabaseName = "";
            this.txtSearch.DirectSearch = true;
            this.txtSearch.DisplayMember = "Drug";
            this.txtSearch.Filter = "";
            this.txtSearch.HidenMember = "RecordId";
            this.txtSearch.LoadProfileData = false;
            this.txtSearch.Location = new System.Drawing.Point(235, 488);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Password = "";
            this.txtSearch.Query = "  ";
            this.txtSearch.QueryName = "";
            this.txtSearch.SearchingMember = "NDC_ProductID,Drug_Name";
            this.txtSearch.ServerName = "";
            this.txtSearch.SetCtr = this.dgvSearch;
            this.txtSearch.Size = new System.Drawing.Size(311, 25);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.Tag = "";
            this.txtSearch.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            this.txtSearch.TotalRowAllowed = ((short)(10));
            this.txtSearch.UserId = "";
            this.txtSearch.ValueMember = "RecordId";
            this.txtSearch.Visible = false;
            this.txtSearch.x = 50;
            this.txtSearch.XMLFieldDisplay = "";
            this.txtSearch.XmlFilePath = "";
            this.txtSearch.y = 50;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // dgvSearch
            // 
            this.dgvSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearch.Location = new System.Drawing.Point(5, 95);
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.Size = new System.Drawing.Size(370, 110);
            this.dgvSearch.TabIndex = 482;
            this.dgvSearch.Visible = false;
            // 
            // AddDrugPack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(84)))), ((int)(((byte)(25)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(845, 528);
            this.ControlBox = false;
            this.Controls.Add(this.___panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddDrugPack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SearchCopyDrug_Load);
            this.___panel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlan)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region Properties
        #endregion
    }
}
