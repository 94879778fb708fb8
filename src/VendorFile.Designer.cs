namespace DrateFen
{
    partial class VendorFile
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
            this.txtDrugRec = new System.Windows.Forms.TextBox();
            this.lblRepresentative = new System.Windows.Forms.Label();
            this.txtRepresentativeName = new System.Windows.Forms.TextBox();
            this.grprepresentativeinfo = new System.Windows.Forms.Panel();
            this.txtRepresentativeEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRepresentativeFax = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRepresentativePhone = new System.Windows.Forms.MaskedTextBox();
            this.lblRepresentativePhone = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.lblContractName = new System.Windows.Forms.Label();
            this.lbaAddress = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.grpAddressInfo = new System.Windows.Forms.Panel();
            this.lblCustomerAccNo = new System.Windows.Forms.Label();
            this.txtCustomerAccNo = new System.Windows.Forms.TextBox();
            this.labVendorAccNo = new System.Windows.Forms.Label();
            this.txtVendorAccNo = new System.Windows.Forms.TextBox();
            this.cmbVendorState = new System.Windows.Forms.ComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.MaskedTextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.grpvendor = new System.Windows.Forms.Panel();
            this.lblVendorName = new System.Windows.Forms.Label();
            this.txtVendorName = new System.Windows.Forms.TextBox();
            this.txtSearchVendor = new System.Windows.Forms.TextBox();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.label4__ = new System.Windows.Forms.Label();
            this.grpDisplayVendor__ = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btcancel1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDisplayAll = new System.Windows.Forms.Button();
            this.btnDisplayVendor = new System.Windows.Forms.Button();
            this.dgvDisplayVendor = new System.Windows.Forms.DataGridView();
            this.grpAddVendor__ = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveAndExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.lblHeader__ = new System.Windows.Forms.Label();
            this.grpHeader__ = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grprepresentativeinfo.SuspendLayout();
            this.grpAddressInfo.SuspendLayout();
            this.grpvendor.SuspendLayout();
            this.grpDisplayVendor__.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayVendor)).BeginInit();
            this.grpAddVendor__.SuspendLayout();
            this.grpHeader__.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDrugRec
            // 
            this.txtDrugRec.Location = new System.Drawing.Point(11, 626);
            this.txtDrugRec.Name = "txtDrugRec";
            this.txtDrugRec.ReadOnly = true;
            this.txtDrugRec.Size = new System.Drawing.Size(100, 20);
            this.txtDrugRec.TabIndex = 564265;
            this.txtDrugRec.Visible = false;
            // 
            // lblRepresentative
            // 
            this.lblRepresentative.AutoSize = true;
            this.lblRepresentative.Location = new System.Drawing.Point(204, 35);
            this.lblRepresentative.Name = "lblRepresentative";
            this.lblRepresentative.Size = new System.Drawing.Size(35, 13);
            this.lblRepresentative.TabIndex = 1;
            this.lblRepresentative.Text = "Name";
            // 
            // txtRepresentativeName
            // 
            this.txtRepresentativeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepresentativeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRepresentativeName.Location = new System.Drawing.Point(249, 33);
            this.txtRepresentativeName.MaxLength = 50;
            this.txtRepresentativeName.Name = "txtRepresentativeName";
            this.txtRepresentativeName.Size = new System.Drawing.Size(316, 20);
            this.txtRepresentativeName.TabIndex = 0;
            this.txtRepresentativeName.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtRepresentativeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRepresentativeName_KeyPress);
            this.txtRepresentativeName.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // grprepresentativeinfo
            // 
            this.grprepresentativeinfo.Controls.Add(this.txtRepresentativeEmail);
            this.grprepresentativeinfo.Controls.Add(this.label3);
            this.grprepresentativeinfo.Controls.Add(this.txtRepresentativeFax);
            this.grprepresentativeinfo.Controls.Add(this.label2);
            this.grprepresentativeinfo.Controls.Add(this.txtRepresentativePhone);
            this.grprepresentativeinfo.Controls.Add(this.lblRepresentativePhone);
            this.grprepresentativeinfo.Controls.Add(this.txtRepresentativeName);
            this.grprepresentativeinfo.Controls.Add(this.lblRepresentative);
            this.grprepresentativeinfo.Location = new System.Drawing.Point(11, 334);
            this.grprepresentativeinfo.Name = "grprepresentativeinfo";
            this.grprepresentativeinfo.Size = new System.Drawing.Size(999, 130);
            this.grprepresentativeinfo.TabIndex = 18;
            this.grprepresentativeinfo.Text = "Representative Info";
            // 
            // txtRepresentativeEmail
            // 
            this.txtRepresentativeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepresentativeEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRepresentativeEmail.Location = new System.Drawing.Point(249, 91);
            this.txtRepresentativeEmail.MaxLength = 100;
            this.txtRepresentativeEmail.Name = "txtRepresentativeEmail";
            this.txtRepresentativeEmail.Size = new System.Drawing.Size(316, 20);
            this.txtRepresentativeEmail.TabIndex = 3;
            this.txtRepresentativeEmail.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtRepresentativeEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRepresentativeEmail_KeyPress);
            this.txtRepresentativeEmail.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(203, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Email";
            // 
            // txtRepresentativeFax
            // 
            this.txtRepresentativeFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepresentativeFax.Location = new System.Drawing.Point(476, 62);
            this.txtRepresentativeFax.Mask = "999-000-0000";
            this.txtRepresentativeFax.Name = "txtRepresentativeFax";
            this.txtRepresentativeFax.Size = new System.Drawing.Size(89, 20);
            this.txtRepresentativeFax.TabIndex = 2;
            this.txtRepresentativeFax.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtRepresentativeFax.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.txtRepresentativeFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRepresentativeFax_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(449, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Fax";
            // 
            // txtRepresentativePhone
            // 
            this.txtRepresentativePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepresentativePhone.Location = new System.Drawing.Point(249, 62);
            this.txtRepresentativePhone.Mask = "999-000-0000";
            this.txtRepresentativePhone.Name = "txtRepresentativePhone";
            this.txtRepresentativePhone.Size = new System.Drawing.Size(91, 20);
            this.txtRepresentativePhone.TabIndex = 1;
            this.txtRepresentativePhone.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtRepresentativePhone.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.txtRepresentativePhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRepresentativePhone_KeyPress);
            // 
            // lblRepresentativePhone
            // 
            this.lblRepresentativePhone.AutoSize = true;
            this.lblRepresentativePhone.Location = new System.Drawing.Point(201, 66);
            this.lblRepresentativePhone.Name = "lblRepresentativePhone";
            this.lblRepresentativePhone.Size = new System.Drawing.Size(38, 13);
            this.lblRepresentativePhone.TabIndex = 15;
            this.lblRepresentativePhone.Text = "Phone";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(201, 171);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(38, 13);
            this.lblPhone.TabIndex = 14;
            this.lblPhone.Text = "Phone";
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Location = new System.Drawing.Point(449, 144);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(22, 13);
            this.lblZip.TabIndex = 12;
            this.lblZip.Text = "Zip";
            // 
            // txtZip
            // 
            this.txtZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZip.Location = new System.Drawing.Point(476, 140);
            this.txtZip.MaxLength = 5;
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(89, 20);
            this.txtZip.TabIndex = 4;
            this.txtZip.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZip_KeyPress);
            this.txtZip.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(346, 142);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(32, 13);
            this.lblState.TabIndex = 10;
            this.lblState.Text = "State";
            // 
            // lblContractName
            // 
            this.lblContractName.AutoSize = true;
            this.lblContractName.Location = new System.Drawing.Point(163, 76);
            this.lblContractName.Name = "lblContractName";
            this.lblContractName.Size = new System.Drawing.Size(75, 13);
            this.lblContractName.TabIndex = 4;
            this.lblContractName.Text = "Contact Name";
            // 
            // lbaAddress
            // 
            this.lbaAddress.AutoSize = true;
            this.lbaAddress.Location = new System.Drawing.Point(194, 109);
            this.lbaAddress.Name = "lbaAddress";
            this.lbaAddress.Size = new System.Drawing.Size(45, 13);
            this.lbaAddress.TabIndex = 6;
            this.lbaAddress.Text = "Address";
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.Location = new System.Drawing.Point(249, 169);
            this.txtPhone.Mask = "999-000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(91, 20);
            this.txtPhone.TabIndex = 5;
            this.txtPhone.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhone.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhone_KeyPress);
            // 
            // txtContactName
            // 
            this.txtContactName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContactName.Location = new System.Drawing.Point(249, 74);
            this.txtContactName.MaxLength = 50;
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(316, 20);
            this.txtContactName.TabIndex = 0;
            this.txtContactName.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtContactName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContactName_KeyPress);
            this.txtContactName.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // grpAddressInfo
            // 
            this.grpAddressInfo.Controls.Add(this.lblCustomerAccNo);
            this.grpAddressInfo.Controls.Add(this.txtCustomerAccNo);
            this.grpAddressInfo.Controls.Add(this.labVendorAccNo);
            this.grpAddressInfo.Controls.Add(this.txtVendorAccNo);
            this.grpAddressInfo.Controls.Add(this.cmbVendorState);
            this.grpAddressInfo.Controls.Add(this.lblCity);
            this.grpAddressInfo.Controls.Add(this.txtFax);
            this.grpAddressInfo.Controls.Add(this.txtCity);
            this.grpAddressInfo.Controls.Add(this.lblFax);
            this.grpAddressInfo.Controls.Add(this.txtAddress);
            this.grpAddressInfo.Controls.Add(this.txtContactName);
            this.grpAddressInfo.Controls.Add(this.txtPhone);
            this.grpAddressInfo.Controls.Add(this.lbaAddress);
            this.grpAddressInfo.Controls.Add(this.lblContractName);
            this.grpAddressInfo.Controls.Add(this.lblState);
            this.grpAddressInfo.Controls.Add(this.txtZip);
            this.grpAddressInfo.Controls.Add(this.lblZip);
            this.grpAddressInfo.Controls.Add(this.lblPhone);
            this.grpAddressInfo.Location = new System.Drawing.Point(11, 122);
            this.grpAddressInfo.Name = "grpAddressInfo";
            this.grpAddressInfo.Size = new System.Drawing.Size(999, 207);
            this.grpAddressInfo.TabIndex = 3;
            this.grpAddressInfo.Text = "Address Info";
            // 
            // lblCustomerAccNo
            // 
            this.lblCustomerAccNo.AutoSize = true;
            this.lblCustomerAccNo.Location = new System.Drawing.Point(142, 49);
            this.lblCustomerAccNo.Name = "lblCustomerAccNo";
            this.lblCustomerAccNo.Size = new System.Drawing.Size(93, 13);
            this.lblCustomerAccNo.TabIndex = 34;
            this.lblCustomerAccNo.Text = "Customer Acc No.";
            // 
            // txtCustomerAccNo
            // 
            this.txtCustomerAccNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerAccNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustomerAccNo.Location = new System.Drawing.Point(249, 47);
            this.txtCustomerAccNo.MaxLength = 50;
            this.txtCustomerAccNo.Name = "txtCustomerAccNo";
            this.txtCustomerAccNo.Size = new System.Drawing.Size(316, 20);
            this.txtCustomerAccNo.TabIndex = 33;
            this.txtCustomerAccNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomerAccNo_KeyPress);
            // 
            // labVendorAccNo
            // 
            this.labVendorAccNo.AutoSize = true;
            this.labVendorAccNo.Location = new System.Drawing.Point(152, 22);
            this.labVendorAccNo.Name = "labVendorAccNo";
            this.labVendorAccNo.Size = new System.Drawing.Size(83, 13);
            this.labVendorAccNo.TabIndex = 32;
            this.labVendorAccNo.Text = "Vendor Acc No.";
            // 
            // txtVendorAccNo
            // 
            this.txtVendorAccNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVendorAccNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVendorAccNo.Location = new System.Drawing.Point(249, 20);
            this.txtVendorAccNo.MaxLength = 50;
            this.txtVendorAccNo.Name = "txtVendorAccNo";
            this.txtVendorAccNo.Size = new System.Drawing.Size(316, 20);
            this.txtVendorAccNo.TabIndex = 31;
            this.txtVendorAccNo.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtVendorAccNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVendorAccNo_KeyPress);
            this.txtVendorAccNo.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // cmbVendorState
            // 
            this.cmbVendorState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendorState.FormattingEnabled = true;
            this.cmbVendorState.Location = new System.Drawing.Point(383, 138);
            this.cmbVendorState.Name = "cmbVendorState";
            this.cmbVendorState.Size = new System.Drawing.Size(57, 21);
            this.cmbVendorState.TabIndex = 3;
            this.cmbVendorState.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.cmbVendorState.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.cmbVendorState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbVendorState_KeyPress);
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(215, 142);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(24, 13);
            this.lblCity.TabIndex = 8;
            this.lblCity.Text = "City";
            // 
            // txtFax
            // 
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFax.Location = new System.Drawing.Point(476, 169);
            this.txtFax.Mask = "999-000-0000";
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(89, 20);
            this.txtFax.TabIndex = 6;
            this.txtFax.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtFax.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // txtCity
            // 
            this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Location = new System.Drawing.Point(249, 138);
            this.txtCity.MaxLength = 50;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(91, 20);
            this.txtCity.TabIndex = 2;
            this.txtCity.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCity_KeyPress);
            this.txtCity.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(447, 171);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(24, 13);
            this.lblFax.TabIndex = 29;
            this.lblFax.Text = "Fax";
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress.Location = new System.Drawing.Point(249, 107);
            this.txtAddress.MaxLength = 50;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(316, 20);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            this.txtAddress.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // grpvendor
            // 
            this.grpvendor.Controls.Add(this.lblVendorName);
            this.grpvendor.Controls.Add(this.txtVendorName);
            this.grpvendor.Location = new System.Drawing.Point(11, 61);
            this.grpvendor.Name = "grpvendor";
            this.grpvendor.Size = new System.Drawing.Size(999, 55);
            this.grpvendor.TabIndex = 564264;
            this.grpvendor.Text = "Vendor Info";
            // 
            // lblVendorName
            // 
            this.lblVendorName.AutoSize = true;
            this.lblVendorName.Location = new System.Drawing.Point(167, 27);
            this.lblVendorName.Name = "lblVendorName";
            this.lblVendorName.Size = new System.Drawing.Size(72, 13);
            this.lblVendorName.TabIndex = 20;
            this.lblVendorName.Text = "Vendor Name";
            // 
            // txtVendorName
            // 
            this.txtVendorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVendorName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVendorName.Location = new System.Drawing.Point(249, 25);
            this.txtVendorName.MaxLength = 50;
            this.txtVendorName.Name = "txtVendorName";
            this.txtVendorName.Size = new System.Drawing.Size(312, 20);
            this.txtVendorName.TabIndex = 0;
            this.txtVendorName.Leave += new System.EventHandler(this.txtVendorName_Leave_1);
            this.txtVendorName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVendorName_KeyPress);
            // 
            // txtSearchVendor
            // 
            this.txtSearchVendor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchVendor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchVendor.Location = new System.Drawing.Point(101, 20);
            this.txtSearchVendor.Name = "txtSearchVendor";
            this.txtSearchVendor.Size = new System.Drawing.Size(158, 20);
            this.txtSearchVendor.TabIndex = 0;
            this.txtSearchVendor.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtSearchVendor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchVendor_KeyPress);
            this.txtSearchVendor.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSNo.Location = new System.Drawing.Point(663, 20);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(71, 20);
            this.txtSNo.TabIndex = 5;
            this.txtSNo.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNo_KeyPress);
            this.txtSNo.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label4__
            // 
            this.label4__.AutoSize = true;
            this.label4__.Location = new System.Drawing.Point(632, 23);
            this.label4__.Name = "label4__";
            this.label4__.Size = new System.Drawing.Size(27, 13);
            this.label4__.TabIndex = 767564941;
            this.label4__.Text = "Find";
            // 
            // grpDisplayVendor__
            // 
            this.grpDisplayVendor__.Controls.Add(this.label4__);
            this.grpDisplayVendor__.Controls.Add(this.txtSNo);
            this.grpDisplayVendor__.Controls.Add(this.txtSearchVendor);
            this.grpDisplayVendor__.Controls.Add(this.btnPrint);
            this.grpDisplayVendor__.Controls.Add(this.btcancel1);
            this.grpDisplayVendor__.Controls.Add(this.label1);
            this.grpDisplayVendor__.Controls.Add(this.btnDisplayAll);
            this.grpDisplayVendor__.Controls.Add(this.btnDisplayVendor);
            this.grpDisplayVendor__.Location = new System.Drawing.Point(11, 61);
            this.grpDisplayVendor__.Name = "grpDisplayVendor__";
            this.grpDisplayVendor__.Size = new System.Drawing.Size(999, 49);
            this.grpDisplayVendor__.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(443, 17);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(105, 27);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "&Print Summary";
            this.toolTip1.SetToolTip(this.btnPrint, "Print Summary\r\nAlt + P");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnPrint.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btcancel1
            // 
            this.btcancel1.Location = new System.Drawing.Point(553, 17);
            this.btcancel1.Name = "btcancel1";
            this.btcancel1.Size = new System.Drawing.Size(70, 27);
            this.btcancel1.TabIndex = 4;
            this.btcancel1.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btcancel1, "Exit\r\nAlt + C");
            this.btcancel1.UseVisualStyleBackColor = true;
            this.btcancel1.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btcancel1.Click += new System.EventHandler(this.btcancel_Click);
            this.btcancel1.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btcancel1.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btcancel1.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Search for Vendor";
            // 
            // btnDisplayAll
            // 
            this.btnDisplayAll.Location = new System.Drawing.Point(350, 17);
            this.btnDisplayAll.Name = "btnDisplayAll";
            this.btnDisplayAll.Size = new System.Drawing.Size(86, 27);
            this.btnDisplayAll.TabIndex = 2;
            this.btnDisplayAll.Text = "Display A&ll";
            this.toolTip1.SetToolTip(this.btnDisplayAll, "Display All\r\nAlt + L");
            this.btnDisplayAll.UseVisualStyleBackColor = true;
            this.btnDisplayAll.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnDisplayAll.Click += new System.EventHandler(this.btnDisplayAll_Click);
            this.btnDisplayAll.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnDisplayAll.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnDisplayAll.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnDisplayVendor
            // 
            this.btnDisplayVendor.Location = new System.Drawing.Point(263, 17);
            this.btnDisplayVendor.Name = "btnDisplayVendor";
            this.btnDisplayVendor.Size = new System.Drawing.Size(83, 27);
            this.btnDisplayVendor.TabIndex = 1;
            this.btnDisplayVendor.Text = "Displa&y";
            this.toolTip1.SetToolTip(this.btnDisplayVendor, "Display Mode\r\nAlt + Y");
            this.btnDisplayVendor.UseVisualStyleBackColor = true;
            this.btnDisplayVendor.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnDisplayVendor.Click += new System.EventHandler(this.btnDisplayVendor_Click);
            this.btnDisplayVendor.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnDisplayVendor.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnDisplayVendor.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // dgvDisplayVendor
            // 
            this.dgvDisplayVendor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDisplayVendor.Location = new System.Drawing.Point(11, 122);
            this.dgvDisplayVendor.Name = "dgvDisplayVendor";
            this.dgvDisplayVendor.Size = new System.Drawing.Size(1000, 490);
            this.dgvDisplayVendor.TabIndex = 564261;
            this.dgvDisplayVendor.TabStop = false;
            this.dgvDisplayVendor.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDisplayVendor_CellClick);
            // 
            // grpAddVendor__
            // 
            this.grpAddVendor__.Controls.Add(this.btnCancel);
            this.grpAddVendor__.Controls.Add(this.btnSaveAndExit);
            this.grpAddVendor__.Controls.Add(this.btnSave);
            this.grpAddVendor__.Location = new System.Drawing.Point(11, 470);
            this.grpAddVendor__.Name = "grpAddVendor__";
            this.grpAddVendor__.Size = new System.Drawing.Size(999, 47);
            this.grpAddVendor__.TabIndex = 564262;
            this.grpAddVendor__.VisibleChanged += new System.EventHandler(this.grpAddVendor_VisibleChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(465, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            this.btnCancel.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnSaveAndExit
            // 
            this.btnSaveAndExit.Location = new System.Drawing.Point(331, 12);
            this.btnSaveAndExit.Name = "btnSaveAndExit";
            this.btnSaveAndExit.Size = new System.Drawing.Size(100, 27);
            this.btnSaveAndExit.TabIndex = 1;
            this.btnSaveAndExit.Text = "Save && &Exit";
            this.btnSaveAndExit.UseVisualStyleBackColor = true;
            this.btnSaveAndExit.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnSaveAndExit.Click += new System.EventHandler(this.btnSaveAndExit_Click_1);
            this.btnSaveAndExit.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnSaveAndExit.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnSaveAndExit.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(197, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 27);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            this.btnSave.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnSave.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnSave.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(197, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 27);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "&Add";
            this.toolTip1.SetToolTip(this.btnAdd, "Add mode \r\nAlt + A");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new System.Drawing.Point(331, 9);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 27);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Edi&t";
            this.toolTip1.SetToolTip(this.btnEdit, "Edit mode \r\nAlt + T");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDisplay
            // 
            this.btnDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisplay.Location = new System.Drawing.Point(465, 8);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(100, 27);
            this.btnDisplay.TabIndex = 2;
            this.btnDisplay.TabStop = false;
            this.btnDisplay.Text = "&Display";
            this.toolTip1.SetToolTip(this.btnDisplay, "Display mode \r\nAlt + D");
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // lblHeader__
            // 
            this.lblHeader__.AutoSize = true;
            this.lblHeader__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader__.Location = new System.Drawing.Point(15, 13);
            this.lblHeader__.Name = "lblHeader__";
            this.lblHeader__.Size = new System.Drawing.Size(90, 20);
            this.lblHeader__.TabIndex = 0;
            this.lblHeader__.Text = "Vendor File";
            // 
            // grpHeader__
            // 
            this.grpHeader__.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader__.Controls.Add(this.btnDisplay);
            this.grpHeader__.Controls.Add(this.lblHeader__);
            this.grpHeader__.Controls.Add(this.btnEdit);
            this.grpHeader__.Controls.Add(this.btnAdd);
            this.grpHeader__.Location = new System.Drawing.Point(11, 11);
            this.grpHeader__.Name = "grpHeader__";
            this.grpHeader__.Size = new System.Drawing.Size(999, 44);
            this.grpHeader__.TabIndex = 101;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpAddVendor__);
            this.panel1.Controls.Add(this.txtDrugRec);
            this.panel1.Controls.Add(this.grpvendor);
            this.panel1.Controls.Add(this.grpDisplayVendor__);
            this.panel1.Controls.Add(this.grprepresentativeinfo);
            this.panel1.Controls.Add(this.dgvDisplayVendor);
            this.panel1.Controls.Add(this.grpHeader__);
            this.panel1.Controls.Add(this.grpAddressInfo);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 710);
            this.panel1.TabIndex = 564266;
            // 
            // VendorFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.panel1);
            this.Name = "VendorFile";
            this.Text = "Vendor";
            this.Load += new System.EventHandler(this.Vendor_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VendorFile_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VendorFile_KeyDown);
            this.grprepresentativeinfo.ResumeLayout(false);
            this.grprepresentativeinfo.PerformLayout();
            this.grpAddressInfo.ResumeLayout(false);
            this.grpAddressInfo.PerformLayout();
            this.grpvendor.ResumeLayout(false);
            this.grpvendor.PerformLayout();
            this.grpDisplayVendor__.ResumeLayout(false);
            this.grpDisplayVendor__.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplayVendor)).EndInit();
            this.grpAddVendor__.ResumeLayout(false);
            this.grpHeader__.ResumeLayout(false);
            this.grpHeader__.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtDrugRec;
        private System.Windows.Forms.Label lblRepresentative;
        private System.Windows.Forms.TextBox txtRepresentativeName;
        private System.Windows.Forms.Panel grprepresentativeinfo;
        private System.Windows.Forms.TextBox txtRepresentativeEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtRepresentativeFax;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtRepresentativePhone;
        private System.Windows.Forms.Label lblRepresentativePhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblContractName;
        private System.Windows.Forms.Label lbaAddress;
        private System.Windows.Forms.MaskedTextBox txtPhone;
        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Panel grpAddressInfo;
        private System.Windows.Forms.Label lblCustomerAccNo;
        private System.Windows.Forms.TextBox txtCustomerAccNo;
        private System.Windows.Forms.Label labVendorAccNo;
        private System.Windows.Forms.TextBox txtVendorAccNo;
        private System.Windows.Forms.ComboBox cmbVendorState;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.MaskedTextBox txtFax;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Panel grpvendor;
        private System.Windows.Forms.Label lblVendorName;
        private System.Windows.Forms.TextBox txtVendorName;
        private System.Windows.Forms.TextBox txtSearchVendor;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.Label label4__;
        private System.Windows.Forms.Panel grpDisplayVendor__;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btcancel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDisplayAll;
        private System.Windows.Forms.Button btnDisplayVendor;
        private System.Windows.Forms.DataGridView dgvDisplayVendor;
        private System.Windows.Forms.Panel grpAddVendor__;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveAndExit;
        private System.Windows.Forms.Button btnSave;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblHeader__;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.Panel grpHeader__;
        private System.Windows.Forms.Panel panel1;
    }
}
