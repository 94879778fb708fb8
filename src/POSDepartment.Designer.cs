namespace DrateFen
{
    partial class POSDepartment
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
            this.grpDepartment = new System.Windows.Forms.Panel();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txttax = new System.Windows.Forms.TextBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDepartmentName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDepartmentName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label9__ = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.grpCategory = new System.Windows.Forms.Panel();
            this.pan__el1 = new System.Windows.Forms.Panel();
            this.BtnCateDelete = new System.Windows.Forms.Button();
            this.btnCategoryUpdate = new System.Windows.Forms.Button();
            this.btnAddCategory = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.dgvDept = new System.Windows.Forms.DataGridView();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.chkCategory = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCategoryDesc = new System.Windows.Forms.TextBox();
            this.txtCategoryName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox3__ = new System.Windows.Forms.Panel();
            this.btnDClear = new System.Windows.Forms.Button();
            this.panel1__ = new System.Windows.Forms.Panel();
            this.grpDepartment.SuspendLayout();
            this.grpCategory.SuspendLayout();
            this.pan__el1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDept)).BeginInit();
            this.groupBox3__.SuspendLayout();
            this.panel1__.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDepartment
            // 
            this.grpDepartment.Controls.Add(this.lblDepartment);
            this.grpDepartment.Controls.Add(this.txttax);
            this.grpDepartment.Controls.Add(this.chkActive);
            this.grpDepartment.Controls.Add(this.txtDescription);
            this.grpDepartment.Controls.Add(this.label4);
            this.grpDepartment.Controls.Add(this.label3);
            this.grpDepartment.Controls.Add(this.cmbDepartmentName);
            this.grpDepartment.Controls.Add(this.label2);
            this.grpDepartment.Controls.Add(this.txtDepartmentName);
            this.grpDepartment.Controls.Add(this.label1);
            this.grpDepartment.Location = new System.Drawing.Point(1, 57);
            this.grpDepartment.Name = "grpDepartment";
            this.grpDepartment.Size = new System.Drawing.Size(1014, 158);
            this.grpDepartment.TabIndex = 1;
            this.grpDepartment.Text = "Department";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(125, 20);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(95, 13);
            this.lblDepartment.TabIndex = 6;
            this.lblDepartment.Text = "Select Department";
            // 
            // txttax
            // 
            this.txttax.BackColor = System.Drawing.Color.White;
            this.txttax.Location = new System.Drawing.Point(230, 129);
            this.txttax.Name = "txttax";
            this.txttax.Size = new System.Drawing.Size(129, 20);
            this.txttax.TabIndex = 3;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(405, 131);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(15, 14);
            this.chkActive.TabIndex = 4;
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Location = new System.Drawing.Point(230, 76);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(393, 46);
            this.txtDescription.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(364, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Active";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(189, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tax %";
            // 
            // cmbDepartmentName
            // 
            this.cmbDepartmentName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepartmentName.FormattingEnabled = true;
            this.cmbDepartmentName.Location = new System.Drawing.Point(230, 17);
            this.cmbDepartmentName.Name = "cmbDepartmentName";
            this.cmbDepartmentName.Size = new System.Drawing.Size(268, 21);
            this.cmbDepartmentName.TabIndex = 1;
            this.cmbDepartmentName.SelectedIndexChanged += new System.EventHandler(this.cmbDepartmentName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(163, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Description";
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepartmentName.Location = new System.Drawing.Point(230, 47);
            this.txtDepartmentName.MaxLength = 50;
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.Size = new System.Drawing.Size(393, 20);
            this.txtDepartmentName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(126, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Department Name";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(532, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 27);
            this.button1.TabIndex = 17;
            this.button1.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.button1, "Close Form\r\nAlt + O");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.button1.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.button1.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(386, 11);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(92, 27);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "&Edit";
            this.toolTip1.SetToolTip(this.btnEdit, "Edit Department\r\nALt + E");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnEdit.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnEdit.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(227, 11);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(92, 27);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "&Add";
            this.toolTip1.SetToolTip(this.btnAdd, "Add Mode\r\nAlt + L");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnAdd.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnAdd.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // label9__
            // 
            this.label9__.AutoSize = true;
            this.label9__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9__.Location = new System.Drawing.Point(10, 12);
            this.label9__.Name = "label9__";
            this.label9__.Size = new System.Drawing.Size(156, 20);
            this.label9__.TabIndex = 16;
            this.label9__.Text = "Manage Department";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(83, 27);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "&Save";
            this.toolTip1.SetToolTip(this.btnSave, "Save Data \r\nAlt + S");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnSave.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnSave.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(230, 13);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(83, 27);
            this.btnUpdate.TabIndex = 13;
            this.btnUpdate.Text = "&Update";
            this.toolTip1.SetToolTip(this.btnUpdate, "Update Data");
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnUpdate.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnUpdate.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnUpdate.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // grpCategory
            // 
            this.grpCategory.Controls.Add(this.pan__el1);
            this.grpCategory.Controls.Add(this.dgvDept);
            this.grpCategory.Controls.Add(this.label10);
            this.grpCategory.Controls.Add(this.label8);
            this.grpCategory.Controls.Add(this.txtSNo);
            this.grpCategory.Controls.Add(this.chkCategory);
            this.grpCategory.Controls.Add(this.label7);
            this.grpCategory.Controls.Add(this.txtCategoryDesc);
            this.grpCategory.Controls.Add(this.txtCategoryName);
            this.grpCategory.Controls.Add(this.label6);
            this.grpCategory.Controls.Add(this.label5);
            this.grpCategory.Location = new System.Drawing.Point(1, 220);
            this.grpCategory.Name = "grpCategory";
            this.grpCategory.Size = new System.Drawing.Size(1012, 389);
            this.grpCategory.TabIndex = 6;
            this.grpCategory.Text = "Category";
            // 
            // pan__el1
            // 
            this.pan__el1.Controls.Add(this.BtnCateDelete);
            this.pan__el1.Controls.Add(this.btnCategoryUpdate);
            this.pan__el1.Controls.Add(this.btnAddCategory);
            this.pan__el1.Controls.Add(this.btnClear);
            this.pan__el1.Location = new System.Drawing.Point(1, 151);
            this.pan__el1.Name = "pan__el1";
            this.pan__el1.Size = new System.Drawing.Size(1009, 50);
            this.pan__el1.TabIndex = 18;
            // 
            // BtnCateDelete
            // 
            this.BtnCateDelete.Location = new System.Drawing.Point(449, 10);
            this.BtnCateDelete.Name = "BtnCateDelete";
            this.BtnCateDelete.Size = new System.Drawing.Size(85, 27);
            this.BtnCateDelete.TabIndex = 10;
            this.BtnCateDelete.Text = "Dele&te";
            this.toolTip1.SetToolTip(this.BtnCateDelete, "Delete Category \r\nAlt + L");
            this.BtnCateDelete.UseVisualStyleBackColor = true;
            this.BtnCateDelete.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.BtnCateDelete.Click += new System.EventHandler(this.BtnCateDelete_Click);
            this.BtnCateDelete.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.BtnCateDelete.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.BtnCateDelete.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // btnCategoryUpdate
            // 
            this.btnCategoryUpdate.Location = new System.Drawing.Point(350, 10);
            this.btnCategoryUpdate.Name = "btnCategoryUpdate";
            this.btnCategoryUpdate.Size = new System.Drawing.Size(85, 27);
            this.btnCategoryUpdate.TabIndex = 9;
            this.btnCategoryUpdate.Text = "U&pdate";
            this.toolTip1.SetToolTip(this.btnCategoryUpdate, "Update category  \r\nAlt + D");
            this.btnCategoryUpdate.UseVisualStyleBackColor = true;
            this.btnCategoryUpdate.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnCategoryUpdate.Click += new System.EventHandler(this.btnCategorySave_Click);
            this.btnCategoryUpdate.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnCategoryUpdate.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnCategoryUpdate.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.Location = new System.Drawing.Point(216, 10);
            this.btnAddCategory.Name = "btnAddCategory";
            this.btnAddCategory.Size = new System.Drawing.Size(123, 27);
            this.btnAddCategory.TabIndex = 8;
            this.btnAddCategory.Text = "A&ddCategory";
            this.toolTip1.SetToolTip(this.btnAddCategory, "Add  Category\r\nAlt + C");
            this.btnAddCategory.UseVisualStyleBackColor = true;
            this.btnAddCategory.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            this.btnAddCategory.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnAddCategory.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnAddCategory.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(553, 10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(77, 27);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clea&r";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
            this.btnClear.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnClear.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnClear.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // dgvDept
            // 
            this.dgvDept.AllowUserToAddRows = false;
            this.dgvDept.AllowUserToDeleteRows = false;
            this.dgvDept.AllowUserToResizeColumns = false;
            this.dgvDept.AllowUserToResizeRows = false;
            this.dgvDept.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvDept.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgvDept.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDept.Location = new System.Drawing.Point(229, 208);
            this.dgvDept.Name = "dgvDept";
            this.dgvDept.ReadOnly = true;
            this.dgvDept.Size = new System.Drawing.Size(393, 165);
            this.dgvDept.TabIndex = 0;
            this.dgvDept.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDept_CellClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(63, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 20);
            this.label10.TabIndex = 17;
            this.label10.Text = "Manage Category";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(512, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Find";
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSNo.Location = new System.Drawing.Point(543, 126);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(80, 20);
            this.txtSNo.TabIndex = 16;
            this.txtSNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSNo_KeyPress);
            // 
            // chkCategory
            // 
            this.chkCategory.AutoSize = true;
            this.chkCategory.Location = new System.Drawing.Point(229, 126);
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new System.Drawing.Size(15, 14);
            this.chkCategory.TabIndex = 7;
            this.chkCategory.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(186, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Active";
            // 
            // txtCategoryDesc
            // 
            this.txtCategoryDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCategoryDesc.Location = new System.Drawing.Point(229, 68);
            this.txtCategoryDesc.MaxLength = 200;
            this.txtCategoryDesc.Multiline = true;
            this.txtCategoryDesc.Name = "txtCategoryDesc";
            this.txtCategoryDesc.Size = new System.Drawing.Size(393, 48);
            this.txtCategoryDesc.TabIndex = 6;
            // 
            // txtCategoryName
            // 
            this.txtCategoryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCategoryName.Location = new System.Drawing.Point(229, 37);
            this.txtCategoryName.MaxLength = 50;
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.Size = new System.Drawing.Size(393, 20);
            this.txtCategoryName.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(160, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Description";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(138, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Category Name";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(530, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 27);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Cl&ose";
            this.toolTip1.SetToolTip(this.btnClose, "Close Form\r\nAlt + O");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnClose.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(378, 13);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(83, 27);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "De&lete";
            this.toolTip1.SetToolTip(this.btnDelete, "Delete Category \r\nAlt + L");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Leave += new System.EventHandler(this.btnAdd_Leave);
            this.btnDelete.Enter += new System.EventHandler(this.btnAdd_Enter);
            this.btnDelete.MouseEnter += new System.EventHandler(this.btnAdd_MouseEnter);
            // 
            // groupBox3__
            // 
            this.groupBox3__.Controls.Add(this.btnClose);
            this.groupBox3__.Controls.Add(this.btnDClear);
            this.groupBox3__.Controls.Add(this.btnDelete);
            this.groupBox3__.Controls.Add(this.btnSave);
            this.groupBox3__.Controls.Add(this.btnUpdate);
            this.groupBox3__.Location = new System.Drawing.Point(1, 614);
            this.groupBox3__.Name = "groupBox3__";
            this.groupBox3__.Size = new System.Drawing.Size(1014, 46);
            this.groupBox3__.TabIndex = 16;
            // 
            // btnDClear
            // 
            this.btnDClear.Location = new System.Drawing.Point(405, 13);
            this.btnDClear.Name = "btnDClear";
            this.btnDClear.Size = new System.Drawing.Size(75, 27);
            this.btnDClear.TabIndex = 12;
            this.btnDClear.Text = "Clear";
            this.btnDClear.UseVisualStyleBackColor = true;
            this.btnDClear.Visible = false;
            this.btnDClear.MouseLeave += new System.EventHandler(this.btnDClear_MouseLeave);
            this.btnDClear.Click += new System.EventHandler(this.btnDClear_Click);
            this.btnDClear.MouseEnter += new System.EventHandler(this.btnDClear_MouseEnter);
            // 
            // panel1__
            // 
            this.panel1__.Controls.Add(this.button1);
            this.panel1__.Controls.Add(this.label9__);
            this.panel1__.Controls.Add(this.btnAdd);
            this.panel1__.Controls.Add(this.btnEdit);
            this.panel1__.Location = new System.Drawing.Point(1, 3);
            this.panel1__.Name = "panel1__";
            this.panel1__.Size = new System.Drawing.Size(1014, 50);
            this.panel1__.TabIndex = 17;
            // 
            // POSDepartment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.panel1__);
            this.Controls.Add(this.groupBox3__);
            this.Controls.Add(this.grpCategory);
            this.Controls.Add(this.grpDepartment);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "POSDepartment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "POSDepartment";
            this.Load += new System.EventHandler(this.POSDepartment_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.POSDepartment_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSDepartment_KeyDown);
            this.grpDepartment.ResumeLayout(false);
            this.grpDepartment.PerformLayout();
            this.grpCategory.ResumeLayout(false);
            this.grpCategory.PerformLayout();
            this.pan__el1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDept)).EndInit();
            this.groupBox3__.ResumeLayout(false);
            this.panel1__.ResumeLayout(false);
            this.panel1__.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel grpDepartment;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TextBox txtDepartmentName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDepartmentName;
        private System.Windows.Forms.TextBox txttax;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel grpCategory;
        private System.Windows.Forms.TextBox txtCategoryDesc;
        private System.Windows.Forms.TextBox txtCategoryName;
        private System.Windows.Forms.Button btnCategoryUpdate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvDept;
        private System.Windows.Forms.CheckBox chkCategory;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button BtnCateDelete;
        private System.Windows.Forms.Button btnAddCategory;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Panel groupBox3__;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label9__;
        private System.Windows.Forms.Button btnDClear;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1__;
        private System.Windows.Forms.Panel pan__el1;
    }
}
