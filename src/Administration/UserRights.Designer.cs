namespace DrateFen.Administration
    {
    partial class UserRights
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
            this.label7 = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkedListBox3 = new System.Windows.Forms.CheckedListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.checkedListBox4 = new System.Windows.Forms.CheckedListBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.checkedListBox5 = new System.Windows.Forms.CheckedListBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.checkedListBox6 = new System.Windows.Forms.CheckedListBox();
            this.label39 = new System.Windows.Forms.Label();
            this.checkedListBox7 = new System.Windows.Forms.CheckedListBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.BtnUpdate = new System.Windows.Forms.Button();
            this.groupBox14__ = new System.Windows.Forms.Panel();
            this.label74 = new System.Windows.Forms.Label();
            this.CmbUserName = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.checkedListBox8 = new System.Windows.Forms.CheckedListBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkedListBox10 = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox11 = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.checkedListBox9 = new System.Windows.Forms.CheckedListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkedListBox12 = new System.Windows.Forms.CheckedListBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkedListBox13 = new System.Windows.Forms.CheckedListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.checkedListBox14 = new System.Windows.Forms.CheckedListBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.checkedListBox15 = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox16 = new System.Windows.Forms.CheckedListBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.checkedListBox17 = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox18 = new System.Windows.Forms.CheckedListBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.panel1__ = new System.Windows.Forms.Panel();
            this.btnSaveexit = new System.Windows.Forms.Button();
            this.btnUnselectall1 = new System.Windows.Forms.Button();
            this.btnSelectall1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPOSSelectAll = new System.Windows.Forms.Button();
            this.btnPOSUnSelectAll = new System.Windows.Forms.Button();
            this.btnAdminUnSelectAll = new System.Windows.Forms.Button();
            this.btnAdminSelectAll = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.__groupBox7 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.ChkListPCCharge = new System.Windows.Forms.CheckedListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.__groupBox10 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.ChkListPOS2 = new System.Windows.Forms.CheckedListBox();
            this.label35 = new System.Windows.Forms.Label();
            this.__groupBox9 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.ChkListPOS1 = new System.Windows.Forms.CheckedListBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.__groupBox15 = new System.Windows.Forms.Panel();
            this.label69 = new System.Windows.Forms.Label();
            this.ChkListReadonlyAdministration = new System.Windows.Forms.CheckedListBox();
            this.ChkListAdministration = new System.Windows.Forms.CheckedListBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.groupBox14__.SuspendLayout();
            this.panel1__.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.__groupBox7.SuspendLayout();
            this.__groupBox10.SuspendLayout();
            this.__groupBox9.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.__groupBox15.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(253, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Select";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(23, 57);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox1.Size = new System.Drawing.Size(253, 165);
            this.checkedListBox1.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(164, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Module";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(257, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Select";
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(23, 57);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox2.Size = new System.Drawing.Size(253, 165);
            this.checkedListBox2.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(164, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Module";
            // 
            // checkedListBox3
            // 
            this.checkedListBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox3.CheckOnClick = true;
            this.checkedListBox3.FormattingEnabled = true;
            this.checkedListBox3.Location = new System.Drawing.Point(22, 57);
            this.checkedListBox3.Name = "checkedListBox3";
            this.checkedListBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox3.Size = new System.Drawing.Size(253, 165);
            this.checkedListBox3.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(259, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Select";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(160, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Module";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(178, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 13);
            this.label29.TabIndex = 14;
            this.label29.Text = "Select";
            // 
            // checkedListBox4
            // 
            this.checkedListBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox4.CheckOnClick = true;
            this.checkedListBox4.FormattingEnabled = true;
            this.checkedListBox4.Location = new System.Drawing.Point(6, 40);
            this.checkedListBox4.Name = "checkedListBox4";
            this.checkedListBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox4.Size = new System.Drawing.Size(199, 105);
            this.checkedListBox4.TabIndex = 11;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(253, 25);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(37, 13);
            this.label30.TabIndex = 7;
            this.label30.Text = "Select";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(101, 24);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(42, 13);
            this.label31.TabIndex = 6;
            this.label31.Text = "Module";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(178, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(37, 13);
            this.label36.TabIndex = 16;
            this.label36.Text = "Select";
            // 
            // checkedListBox5
            // 
            this.checkedListBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox5.CheckOnClick = true;
            this.checkedListBox5.FormattingEnabled = true;
            this.checkedListBox5.Location = new System.Drawing.Point(6, 40);
            this.checkedListBox5.Name = "checkedListBox5";
            this.checkedListBox5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox5.Size = new System.Drawing.Size(199, 105);
            this.checkedListBox5.TabIndex = 12;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(130, 20);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(42, 13);
            this.label37.TabIndex = 15;
            this.label37.Text = "Module";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(178, 20);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(37, 13);
            this.label38.TabIndex = 16;
            this.label38.Text = "Select";
            // 
            // checkedListBox6
            // 
            this.checkedListBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox6.CheckOnClick = true;
            this.checkedListBox6.FormattingEnabled = true;
            this.checkedListBox6.Location = new System.Drawing.Point(6, 40);
            this.checkedListBox6.Name = "checkedListBox6";
            this.checkedListBox6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox6.Size = new System.Drawing.Size(199, 105);
            this.checkedListBox6.TabIndex = 12;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(130, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(42, 13);
            this.label39.TabIndex = 15;
            this.label39.Text = "Module";
            // 
            // checkedListBox7
            // 
            this.checkedListBox7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox7.CheckOnClick = true;
            this.checkedListBox7.FormattingEnabled = true;
            this.checkedListBox7.Location = new System.Drawing.Point(11, 46);
            this.checkedListBox7.Name = "checkedListBox7";
            this.checkedListBox7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox7.Size = new System.Drawing.Size(173, 240);
            this.checkedListBox7.TabIndex = 11;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(76, 24);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(42, 13);
            this.label44.TabIndex = 12;
            this.label44.Text = "Module";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(156, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(37, 13);
            this.label45.TabIndex = 10;
            this.label45.Text = "Select";
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(269, 10);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(110, 25);
            this.BtnUpdate.TabIndex = 2;
            this.BtnUpdate.Text = "&Save";
            this.toolTip1.SetToolTip(this.BtnUpdate, "Save These Settings\r\nAlt + S");
            this.BtnUpdate.UseVisualStyleBackColor = true;
            this.BtnUpdate.MouseLeave += new System.EventHandler(this.btnAdminSelectAll_MouseLeave);
            this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            this.BtnUpdate.Leave += new System.EventHandler(this.btnAdminSelectAll_Leave);
            this.BtnUpdate.Enter += new System.EventHandler(this.btnAdminSelectAll_Enter);
            this.BtnUpdate.MouseEnter += new System.EventHandler(this.btnAdminSelectAll_MouseEnter);
            // 
            // groupBox14__
            // 
            this.groupBox14__.Controls.Add(this.label74);
            this.groupBox14__.Controls.Add(this.CmbUserName);
            this.groupBox14__.Controls.Add(this.label49);
            this.groupBox14__.Location = new System.Drawing.Point(13, 5);
            this.groupBox14__.Name = "groupBox14__";
            this.groupBox14__.Size = new System.Drawing.Size(1001, 44);
            this.groupBox14__.TabIndex = 3;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(8, 12);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(93, 20);
            this.label74.TabIndex = 123;
            this.label74.Text = "User Rights";
            // 
            // CmbUserName
            // 
            this.CmbUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUserName.FormattingEnabled = true;
            this.CmbUserName.Location = new System.Drawing.Point(238, 12);
            this.CmbUserName.Name = "CmbUserName";
            this.CmbUserName.Size = new System.Drawing.Size(249, 21);
            this.CmbUserName.TabIndex = 1;
            this.CmbUserName.SelectedIndexChanged += new System.EventHandler(this.CmbUserName_SelectedIndexChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(161, 15);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(70, 15);
            this.label49.TabIndex = 0;
            this.label49.Text = "User Name";
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(505, 10);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(110, 25);
            this.BtnClose.TabIndex = 4;
            this.BtnClose.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.BtnClose, "Close This Form\r\nAlt + C");
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.MouseLeave += new System.EventHandler(this.btnAdminSelectAll_MouseLeave);
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.BtnClose.Leave += new System.EventHandler(this.btnAdminSelectAll_Leave);
            this.BtnClose.Enter += new System.EventHandler(this.btnAdminSelectAll_Enter);
            this.BtnClose.MouseEnter += new System.EventHandler(this.btnAdminSelectAll_MouseEnter);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(173, 25);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(58, 13);
            this.label53.TabIndex = 14;
            this.label53.Text = "FullAccess";
            // 
            // checkedListBox8
            // 
            this.checkedListBox8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox8.CheckOnClick = true;
            this.checkedListBox8.FormattingEnabled = true;
            this.checkedListBox8.Location = new System.Drawing.Point(25, 54);
            this.checkedListBox8.Name = "checkedListBox8";
            this.checkedListBox8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox8.Size = new System.Drawing.Size(199, 345);
            this.checkedListBox8.TabIndex = 11;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(253, 25);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(37, 13);
            this.label54.TabIndex = 7;
            this.label54.Text = "Select";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(96, 24);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(42, 13);
            this.label55.TabIndex = 6;
            this.label55.Text = "Module";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(171, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "ReadOnly";
            // 
            // checkedListBox10
            // 
            this.checkedListBox10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox10.CheckOnClick = true;
            this.checkedListBox10.FormattingEnabled = true;
            this.checkedListBox10.Location = new System.Drawing.Point(188, 45);
            this.checkedListBox10.Name = "checkedListBox10";
            this.checkedListBox10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox10.Size = new System.Drawing.Size(15, 270);
            this.checkedListBox10.TabIndex = 13;
            // 
            // checkedListBox11
            // 
            this.checkedListBox11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox11.CheckOnClick = true;
            this.checkedListBox11.FormattingEnabled = true;
            this.checkedListBox11.Location = new System.Drawing.Point(6, 46);
            this.checkedListBox11.Name = "checkedListBox11";
            this.checkedListBox11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox11.Size = new System.Drawing.Size(146, 270);
            this.checkedListBox11.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(54, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Module";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(112, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "FullAccess";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(216, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "ReadOnly";
            // 
            // checkedListBox9
            // 
            this.checkedListBox9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox9.CheckOnClick = true;
            this.checkedListBox9.FormattingEnabled = true;
            this.checkedListBox9.Location = new System.Drawing.Point(231, 46);
            this.checkedListBox9.Name = "checkedListBox9";
            this.checkedListBox9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox9.Size = new System.Drawing.Size(18, 285);
            this.checkedListBox9.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(154, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = "FullAccess";
            // 
            // checkedListBox12
            // 
            this.checkedListBox12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox12.CheckOnClick = true;
            this.checkedListBox12.FormattingEnabled = true;
            this.checkedListBox12.Location = new System.Drawing.Point(6, 46);
            this.checkedListBox12.Name = "checkedListBox12";
            this.checkedListBox12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox12.Size = new System.Drawing.Size(194, 270);
            this.checkedListBox12.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(60, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "Module";
            // 
            // checkedListBox13
            // 
            this.checkedListBox13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox13.CheckOnClick = true;
            this.checkedListBox13.FormattingEnabled = true;
            this.checkedListBox13.Location = new System.Drawing.Point(6, 46);
            this.checkedListBox13.Name = "checkedListBox13";
            this.checkedListBox13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox13.Size = new System.Drawing.Size(194, 270);
            this.checkedListBox13.TabIndex = 17;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(216, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "ReadOnly";
            // 
            // checkedListBox14
            // 
            this.checkedListBox14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox14.CheckOnClick = true;
            this.checkedListBox14.FormattingEnabled = true;
            this.checkedListBox14.Location = new System.Drawing.Point(231, 46);
            this.checkedListBox14.Name = "checkedListBox14";
            this.checkedListBox14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox14.Size = new System.Drawing.Size(18, 285);
            this.checkedListBox14.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(154, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "FullAccess";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(60, 26);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 13);
            this.label24.TabIndex = 9;
            this.label24.Text = "Module";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(216, 26);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(54, 13);
            this.label58.TabIndex = 14;
            this.label58.Text = "ReadOnly";
            // 
            // checkedListBox15
            // 
            this.checkedListBox15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox15.CheckOnClick = true;
            this.checkedListBox15.FormattingEnabled = true;
            this.checkedListBox15.Location = new System.Drawing.Point(231, 46);
            this.checkedListBox15.Name = "checkedListBox15";
            this.checkedListBox15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox15.Size = new System.Drawing.Size(15, 270);
            this.checkedListBox15.TabIndex = 13;
            // 
            // checkedListBox16
            // 
            this.checkedListBox16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox16.CheckOnClick = true;
            this.checkedListBox16.FormattingEnabled = true;
            this.checkedListBox16.Location = new System.Drawing.Point(6, 46);
            this.checkedListBox16.Name = "checkedListBox16";
            this.checkedListBox16.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox16.Size = new System.Drawing.Size(194, 270);
            this.checkedListBox16.TabIndex = 11;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(60, 26);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(42, 13);
            this.label59.TabIndex = 12;
            this.label59.Text = "Module";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(154, 25);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(58, 13);
            this.label60.TabIndex = 10;
            this.label60.Text = "FullAccess";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(330, 26);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(54, 13);
            this.label64.TabIndex = 14;
            this.label64.Text = "ReadOnly";
            // 
            // checkedListBox17
            // 
            this.checkedListBox17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox17.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox17.CheckOnClick = true;
            this.checkedListBox17.FormattingEnabled = true;
            this.checkedListBox17.Location = new System.Drawing.Point(346, 46);
            this.checkedListBox17.Name = "checkedListBox17";
            this.checkedListBox17.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox17.Size = new System.Drawing.Size(15, 270);
            this.checkedListBox17.TabIndex = 13;
            // 
            // checkedListBox18
            // 
            this.checkedListBox18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox18.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox18.CheckOnClick = true;
            this.checkedListBox18.FormattingEnabled = true;
            this.checkedListBox18.Location = new System.Drawing.Point(13, 46);
            this.checkedListBox18.Name = "checkedListBox18";
            this.checkedListBox18.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkedListBox18.Size = new System.Drawing.Size(251, 270);
            this.checkedListBox18.TabIndex = 11;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(103, 25);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(42, 13);
            this.label67.TabIndex = 12;
            this.label67.Text = "Module";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(231, 26);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(58, 13);
            this.label68.TabIndex = 10;
            this.label68.Text = "FullAccess";
            // 
            // panel1__
            // 
            this.panel1__.Controls.Add(this.btnSaveexit);
            this.panel1__.Controls.Add(this.btnUnselectall1);
            this.panel1__.Controls.Add(this.btnSelectall1);
            this.panel1__.Controls.Add(this.BtnUpdate);
            this.panel1__.Controls.Add(this.BtnClose);
            this.panel1__.Location = new System.Drawing.Point(13, 613);
            this.panel1__.Name = "panel1__";
            this.panel1__.Size = new System.Drawing.Size(1001, 45);
            this.panel1__.TabIndex = 5;
            // 
            // btnSaveexit
            // 
            this.btnSaveexit.Location = new System.Drawing.Point(387, 10);
            this.btnSaveexit.Name = "btnSaveexit";
            this.btnSaveexit.Size = new System.Drawing.Size(110, 25);
            this.btnSaveexit.TabIndex = 7;
            this.btnSaveexit.Text = "Save && &Exit";
            this.toolTip1.SetToolTip(this.btnSaveexit, "Save These Settings\r\nAlt + S");
            this.btnSaveexit.UseVisualStyleBackColor = true;
            this.btnSaveexit.MouseLeave += new System.EventHandler(this.btnAdminSelectAll_MouseLeave);
            this.btnSaveexit.Click += new System.EventHandler(this.btnSaveexit_Click);
            this.btnSaveexit.Leave += new System.EventHandler(this.btnAdminSelectAll_Leave);
            this.btnSaveexit.Enter += new System.EventHandler(this.btnAdminSelectAll_Enter);
            this.btnSaveexit.MouseEnter += new System.EventHandler(this.btnAdminSelectAll_MouseEnter);
            // 
            // btnUnselectall1
            // 
            this.btnUnselectall1.Location = new System.Drawing.Point(151, 10);
            this.btnUnselectall1.Name = "btnUnselectall1";
            this.btnUnselectall1.Size = new System.Drawing.Size(110, 25);
            this.btnUnselectall1.TabIndex = 6;
            this.btnUnselectall1.Text = "&Unselect All";
            this.toolTip1.SetToolTip(this.btnUnselectall1, "Unselect Settings\r\nCtrl + U");
            this.btnUnselectall1.UseVisualStyleBackColor = true;
            this.btnUnselectall1.MouseLeave += new System.EventHandler(this.btnAdminSelectAll_MouseLeave);
            this.btnUnselectall1.Click += new System.EventHandler(this.btnUnselectall1_Click);
            this.btnUnselectall1.Leave += new System.EventHandler(this.btnAdminSelectAll_Leave);
            this.btnUnselectall1.Enter += new System.EventHandler(this.btnAdminSelectAll_Enter);
            this.btnUnselectall1.MouseEnter += new System.EventHandler(this.btnAdminSelectAll_MouseEnter);
            // 
            // btnSelectall1
            // 
            this.btnSelectall1.Location = new System.Drawing.Point(34, 10);
            this.btnSelectall1.Name = "btnSelectall1";
            this.btnSelectall1.Size = new System.Drawing.Size(110, 25);
            this.btnSelectall1.TabIndex = 5;
            this.btnSelectall1.Text = "Select &All";
            this.toolTip1.SetToolTip(this.btnSelectall1, "Save These Settings\r\nCtrl + S");
            this.btnSelectall1.UseVisualStyleBackColor = true;
            this.btnSelectall1.Click += new System.EventHandler(this.btnSelectall1_Click);
            this.btnSelectall1.Leave += new System.EventHandler(this.btnAdminSelectAll_Leave);
            this.btnSelectall1.Enter += new System.EventHandler(this.btnAdminSelectAll_Enter);
            this.btnSelectall1.MouseEnter += new System.EventHandler(this.btnAdminSelectAll_MouseEnter);
            // 
            // btnPOSSelectAll
            // 
            this.btnPOSSelectAll.Location = new System.Drawing.Point(226, 467);
            this.btnPOSSelectAll.Name = "btnPOSSelectAll";
            this.btnPOSSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnPOSSelectAll.TabIndex = 36;
            this.btnPOSSelectAll.Text = "Select &All";
            this.toolTip1.SetToolTip(this.btnPOSSelectAll, "Select All\r\nAlt + A");
            this.btnPOSSelectAll.UseVisualStyleBackColor = true;
            this.btnPOSSelectAll.Click += new System.EventHandler(this.btnPOSSelectAll_Click);
            // 
            // btnPOSUnSelectAll
            // 
            this.btnPOSUnSelectAll.Location = new System.Drawing.Point(307, 467);
            this.btnPOSUnSelectAll.Name = "btnPOSUnSelectAll";
            this.btnPOSUnSelectAll.Size = new System.Drawing.Size(97, 23);
            this.btnPOSUnSelectAll.TabIndex = 37;
            this.btnPOSUnSelectAll.Text = "&Unselect All";
            this.toolTip1.SetToolTip(this.btnPOSUnSelectAll, "Unselect All\r\nAlt + U");
            this.btnPOSUnSelectAll.UseVisualStyleBackColor = true;
            this.btnPOSUnSelectAll.Click += new System.EventHandler(this.btnPOSUnSelectAll_Click);
            // 
            // btnAdminUnSelectAll
            // 
            this.btnAdminUnSelectAll.Location = new System.Drawing.Point(437, 405);
            this.btnAdminUnSelectAll.Name = "btnAdminUnSelectAll";
            this.btnAdminUnSelectAll.Size = new System.Drawing.Size(99, 23);
            this.btnAdminUnSelectAll.TabIndex = 41;
            this.btnAdminUnSelectAll.Text = "U&nselect All";
            this.toolTip1.SetToolTip(this.btnAdminUnSelectAll, "Unselect All\r\nAlt + N");
            this.btnAdminUnSelectAll.UseVisualStyleBackColor = true;
            // 
            // btnAdminSelectAll
            // 
            this.btnAdminSelectAll.Location = new System.Drawing.Point(336, 405);
            this.btnAdminSelectAll.Name = "btnAdminSelectAll";
            this.btnAdminSelectAll.Size = new System.Drawing.Size(80, 23);
            this.btnAdminSelectAll.TabIndex = 40;
            this.btnAdminSelectAll.Text = "Select &All";
            this.toolTip1.SetToolTip(this.btnAdminSelectAll, "Select All\r\nAlt + A");
            this.btnAdminSelectAll.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnPOSUnSelectAll);
            this.tabPage2.Controls.Add(this.btnPOSSelectAll);
            this.tabPage2.Controls.Add(this.__groupBox7);
            this.tabPage2.Controls.Add(this.__groupBox10);
            this.tabPage2.Controls.Add(this.__groupBox9);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(990, 517);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "POS";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // __groupBox7
            // 
            this.__groupBox7.Controls.Add(this.label19);
            this.__groupBox7.Controls.Add(this.ChkListPCCharge);
            this.__groupBox7.Controls.Add(this.label20);
            this.__groupBox7.Location = new System.Drawing.Point(61, 266);
            this.__groupBox7.Name = "__groupBox7";
            this.__groupBox7.Size = new System.Drawing.Size(232, 176);
            this.__groupBox7.TabIndex = 18;
            this.__groupBox7.Text = "PCCharge";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(164, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 13);
            this.label19.TabIndex = 16;
            this.label19.Text = "FullAccess";
            // 
            // ChkListPCCharge
            // 
            this.ChkListPCCharge.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ChkListPCCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkListPCCharge.CheckOnClick = true;
            this.ChkListPCCharge.FormattingEnabled = true;
            this.ChkListPCCharge.Location = new System.Drawing.Point(7, 54);
            this.ChkListPCCharge.Name = "ChkListPCCharge";
            this.ChkListPCCharge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkListPCCharge.Size = new System.Drawing.Size(199, 105);
            this.ChkListPCCharge.TabIndex = 12;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(102, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "Module";
            // 
            // __groupBox10
            // 
            this.__groupBox10.Controls.Add(this.label34);
            this.__groupBox10.Controls.Add(this.ChkListPOS2);
            this.__groupBox10.Controls.Add(this.label35);
            this.__groupBox10.Location = new System.Drawing.Point(360, 46);
            this.__groupBox10.Name = "__groupBox10";
            this.__groupBox10.Size = new System.Drawing.Size(224, 273);
            this.__groupBox10.TabIndex = 17;
            this.__groupBox10.Text = "POS2";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(164, 20);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(58, 13);
            this.label34.TabIndex = 16;
            this.label34.Text = "FullAccess";
            // 
            // ChkListPOS2
            // 
            this.ChkListPOS2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ChkListPOS2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkListPOS2.CheckOnClick = true;
            this.ChkListPOS2.FormattingEnabled = true;
            this.ChkListPOS2.Location = new System.Drawing.Point(3, 46);
            this.ChkListPOS2.Name = "ChkListPOS2";
            this.ChkListPOS2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkListPOS2.Size = new System.Drawing.Size(199, 210);
            this.ChkListPOS2.TabIndex = 12;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(102, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(42, 13);
            this.label35.TabIndex = 15;
            this.label35.Text = "Module";
            // 
            // __groupBox9
            // 
            this.__groupBox9.Controls.Add(this.label32);
            this.__groupBox9.Controls.Add(this.ChkListPOS1);
            this.__groupBox9.Controls.Add(this.label33);
            this.__groupBox9.Location = new System.Drawing.Point(61, 46);
            this.__groupBox9.Name = "__groupBox9";
            this.__groupBox9.Size = new System.Drawing.Size(232, 207);
            this.__groupBox9.TabIndex = 0;
            this.__groupBox9.Text = "POS1";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(165, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(58, 13);
            this.label32.TabIndex = 16;
            this.label32.Text = "FullAccess";
            // 
            // ChkListPOS1
            // 
            this.ChkListPOS1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ChkListPOS1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkListPOS1.CheckOnClick = true;
            this.ChkListPOS1.FormattingEnabled = true;
            this.ChkListPOS1.Location = new System.Drawing.Point(6, 55);
            this.ChkListPOS1.Name = "ChkListPOS1";
            this.ChkListPOS1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkListPOS1.Size = new System.Drawing.Size(213, 135);
            this.ChkListPOS1.TabIndex = 12;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(103, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(42, 13);
            this.label33.TabIndex = 15;
            this.label33.Text = "Module";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ItemSize = new System.Drawing.Size(150, 30);
            this.tabControl1.Location = new System.Drawing.Point(13, 54);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(998, 555);
            this.tabControl1.TabIndex = 0;
            // 
            // __groupBox15
            // 
            this.__groupBox15.Controls.Add(this.btnAdminUnSelectAll);
            this.__groupBox15.Controls.Add(this.label69);
            this.__groupBox15.Controls.Add(this.btnAdminSelectAll);
            this.__groupBox15.Controls.Add(this.ChkListReadonlyAdministration);
            this.__groupBox15.Controls.Add(this.ChkListAdministration);
            this.__groupBox15.Controls.Add(this.label70);
            this.__groupBox15.Controls.Add(this.label71);
            this.__groupBox15.Location = new System.Drawing.Point(3, 12);
            this.__groupBox15.Name = "__groupBox15";
            this.__groupBox15.Size = new System.Drawing.Size(639, 459);
            this.__groupBox15.TabIndex = 23;
            this.__groupBox15.Text = "Adminstration";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(455, 23);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(54, 13);
            this.label69.TabIndex = 14;
            this.label69.Text = "ReadOnly";
            // 
            // ChkListReadonlyAdministration
            // 
            this.ChkListReadonlyAdministration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ChkListReadonlyAdministration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkListReadonlyAdministration.CheckOnClick = true;
            this.ChkListReadonlyAdministration.FormattingEnabled = true;
            this.ChkListReadonlyAdministration.Location = new System.Drawing.Point(462, 51);
            this.ChkListReadonlyAdministration.Name = "ChkListReadonlyAdministration";
            this.ChkListReadonlyAdministration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkListReadonlyAdministration.Size = new System.Drawing.Size(15, 270);
            this.ChkListReadonlyAdministration.TabIndex = 13;
            // 
            // ChkListAdministration
            // 
            this.ChkListAdministration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ChkListAdministration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkListAdministration.CheckOnClick = true;
            this.ChkListAdministration.FormattingEnabled = true;
            this.ChkListAdministration.Location = new System.Drawing.Point(129, 51);
            this.ChkListAdministration.Name = "ChkListAdministration";
            this.ChkListAdministration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkListAdministration.Size = new System.Drawing.Size(251, 270);
            this.ChkListAdministration.TabIndex = 11;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(220, 23);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(42, 13);
            this.label70.TabIndex = 12;
            this.label70.Text = "Module";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(358, 23);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(58, 13);
            this.label71.TabIndex = 10;
            this.label71.Text = "FullAccess";
            // 
            // UserRights
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.panel1__);
            this.Controls.Add(this.groupBox14__);
            this.Controls.Add(this.tabControl1);
            this.Name = "UserRights";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserRights";
            this.Load += new System.EventHandler(this.UserRights_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserRights_KeyDown);
            this.groupBox14__.ResumeLayout(false);
            this.groupBox14__.PerformLayout();
            this.panel1__.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.__groupBox7.ResumeLayout(false);
            this.__groupBox7.PerformLayout();
            this.__groupBox10.ResumeLayout(false);
            this.__groupBox10.PerformLayout();
            this.__groupBox9.ResumeLayout(false);
            this.__groupBox9.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.__groupBox15.ResumeLayout(false);
            this.__groupBox15.PerformLayout();
            this.ResumeLayout(false);

            }

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckedListBox checkedListBox3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckedListBox checkedListBox4;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckedListBox checkedListBox5;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.CheckedListBox checkedListBox6;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckedListBox checkedListBox7;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button BtnUpdate;
        private System.Windows.Forms.Panel groupBox14__;
        private System.Windows.Forms.ComboBox CmbUserName;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckedListBox checkedListBox8;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox checkedListBox10;
        private System.Windows.Forms.CheckedListBox checkedListBox11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckedListBox checkedListBox9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckedListBox checkedListBox12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckedListBox checkedListBox13;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckedListBox checkedListBox14;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.CheckedListBox checkedListBox15;
        private System.Windows.Forms.CheckedListBox checkedListBox16;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.CheckedListBox checkedListBox17;
        private System.Windows.Forms.CheckedListBox checkedListBox18;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Panel panel1__;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnUnselectall1;
        private System.Windows.Forms.Button btnSelectall1;
        private System.Windows.Forms.Button btnSaveexit;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnPOSUnSelectAll;
        private System.Windows.Forms.Button btnPOSSelectAll;
        private System.Windows.Forms.Panel __groupBox7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckedListBox ChkListPCCharge;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel __groupBox10;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckedListBox ChkListPOS2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel __groupBox9;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckedListBox ChkListPOS1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Panel __groupBox15;
        private System.Windows.Forms.Button btnAdminUnSelectAll;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Button btnAdminSelectAll;
        private System.Windows.Forms.CheckedListBox ChkListReadonlyAdministration;
        private System.Windows.Forms.CheckedListBox ChkListAdministration;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        }
    }
