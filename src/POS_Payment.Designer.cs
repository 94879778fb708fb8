namespace DrateFen
{
    partial class POS_Payment
    {
        /// <summary>Designer part: the tender grid on the left, one panel per tender on the right (SetPanel shows one at 320,26).</summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpPayment = new System.Windows.Forms.Panel();
            this.dgvDisplayPrint1 = new System.Windows.Forms.DataGridView();
            this.lbltype = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPayAmount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRemaining = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlCash = new System.Windows.Forms.Panel();
            this.txtCashAmount = new System.Windows.Forms.TextBox();
            this.btn7 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn0 = new System.Windows.Forms.Button();
            this.btnDot = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btn11 = new System.Windows.Forms.Button();
            this.btn22 = new System.Windows.Forms.Button();
            this.btn33 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClearGrid = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.pnlCheck = new System.Windows.Forms.Panel();
            this.lblCheckAmount = new System.Windows.Forms.Label();
            this.txtCheckAmount = new System.Windows.Forms.TextBox();
            this.lblCheckNo = new System.Windows.Forms.Label();
            this.txtCheckNo = new System.Windows.Forms.TextBox();
            this.lblBank = new System.Windows.Forms.Label();
            this.txtBank = new System.Windows.Forms.TextBox();
            this.lblRouting = new System.Windows.Forms.Label();
            this.txtRouting = new System.Windows.Forms.TextBox();
            this.lblChkAccount = new System.Windows.Forms.Label();
            this.txtChkAccount = new System.Windows.Forms.TextBox();
            this.lblChkCustomerName = new System.Windows.Forms.Label();
            this.txtChkCustomerName = new System.Windows.Forms.TextBox();
            this.lblLicense = new System.Windows.Forms.Label();
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.lblChkPh = new System.Windows.Forms.Label();
            this.txtChkPh = new System.Windows.Forms.TextBox();
            this.btnChkOK = new System.Windows.Forms.Button();
            this.btnChkReset = new System.Windows.Forms.Button();
            this.btnChkCancel = new System.Windows.Forms.Button();
            this.pnlCC = new System.Windows.Forms.Panel();
            this.lblCardCaption = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.TextBox();
            this.lblExpDateCaption = new System.Windows.Forms.Label();
            this.txtExpDate = new System.Windows.Forms.TextBox();
            this.lblCVVCaption = new System.Windows.Forms.Label();
            this.txtCVV = new System.Windows.Forms.TextBox();
            this.lblCCNameCaption = new System.Windows.Forms.Label();
            this.txtCCName = new System.Windows.Forms.TextBox();
            this.lblCCStreetCaption = new System.Windows.Forms.Label();
            this.txtCCStreet = new System.Windows.Forms.TextBox();
            this.lblCCZipCaption = new System.Windows.Forms.Label();
            this.txtCCZip = new System.Windows.Forms.TextBox();
            this.lblCard = new System.Windows.Forms.Label();
            this.chkForced = new System.Windows.Forms.CheckBox();
            this.chkMannual = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHealthCareAmt = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtRxAmt = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCCAmt = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtissuer = new System.Windows.Forms.TextBox();
            this.btnCCOk = new System.Windows.Forms.Button();
            this.btnCCReset = new System.Windows.Forms.Button();
            this.btnCCCancel = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.pnlFoodStamp = new System.Windows.Forms.Panel();
            this.lblFSAmt = new System.Windows.Forms.Label();
            this.txtFSAmt = new System.Windows.Forms.TextBox();
            this.lblFSNo = new System.Windows.Forms.Label();
            this.txtFSNo = new System.Windows.Forms.TextBox();
            this.lblFSExp = new System.Windows.Forms.Label();
            this.txtFSExpMonth = new System.Windows.Forms.TextBox();
            this.txtFSExpYear = new System.Windows.Forms.TextBox();
            this.btnFSOk = new System.Windows.Forms.Button();
            this.btnFSReset = new System.Windows.Forms.Button();
            this.pnlChargeAcc = new System.Windows.Forms.Panel();
            this.lblChargeAccAmt = new System.Windows.Forms.Label();
            this.txtChargeAccAmt = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPatName = new System.Windows.Forms.Label();
            this.DGVPatient = new System.Windows.Forms.DataGridView();
            this.btnchargeAccOK = new System.Windows.Forms.Button();
            this.btnchargeAccReset = new System.Windows.Forms.Button();
            this.btnchargeAccCancel = new System.Windows.Forms.Button();
            this.plnTerminal2 = new System.Windows.Forms.Panel();
            this.txtterminalcash = new System.Windows.Forms.TextBox();
            this.radCreditcard = new System.Windows.Forms.RadioButton();
            this.radDebitcard = new System.Windows.Forms.RadioButton();
            this.cmbCardtype = new System.Windows.Forms.ComboBox();
            this.button42 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // grpPayment
            this.grpPayment.Location = new System.Drawing.Point(0, 0);
            this.grpPayment.Name = "grpPayment";
            this.grpPayment.Size = new System.Drawing.Size(769, 523);
            this.Controls.Add(this.grpPayment);
            // dgvDisplayPrint1
            this.dgvDisplayPrint1.Location = new System.Drawing.Point(10, 10);
            this.dgvDisplayPrint1.Name = "dgvDisplayPrint1";
            this.dgvDisplayPrint1.Size = new System.Drawing.Size(295, 480);
            this.grpPayment.Controls.Add(this.dgvDisplayPrint1);
            // lbltype
            this.lbltype.Location = new System.Drawing.Point(320, 4);
            this.lbltype.Name = "lbltype";
            this.lbltype.Size = new System.Drawing.Size(440, 20);
            this.lbltype.Text = "-";
            this.grpPayment.Controls.Add(this.lbltype);
            // label3
            this.label3.Location = new System.Drawing.Point(320, 380);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 24);
            this.label3.Text = "Total Amount To Collect";
            this.grpPayment.Controls.Add(this.label3);
            // lblPayAmount
            this.lblPayAmount.Location = new System.Drawing.Point(530, 380);
            this.lblPayAmount.Name = "lblPayAmount";
            this.lblPayAmount.Size = new System.Drawing.Size(200, 24);
            this.lblPayAmount.Text = "$ 0.00";
            this.grpPayment.Controls.Add(this.lblPayAmount);
            // label2
            this.label2.Location = new System.Drawing.Point(320, 410);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 24);
            this.label2.Text = "Remaining";
            this.grpPayment.Controls.Add(this.label2);
            // lblRemaining
            this.lblRemaining.Location = new System.Drawing.Point(530, 410);
            this.lblRemaining.Name = "lblRemaining";
            this.lblRemaining.Size = new System.Drawing.Size(200, 24);
            this.lblRemaining.Text = "$ 0.00";
            this.grpPayment.Controls.Add(this.lblRemaining);
            // txtBillNo
            this.txtBillNo.Location = new System.Drawing.Point(320, 400);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(100, 20);
            this.txtBillNo.Visible = false;
            this.grpPayment.Controls.Add(this.txtBillNo);
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(650, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.grpPayment.Controls.Add(this.btnCancel);
            // pnlCash
            this.pnlCash.Location = new System.Drawing.Point(320, 26);
            this.pnlCash.Name = "pnlCash";
            this.pnlCash.Size = new System.Drawing.Size(440, 300);
            this.grpPayment.Controls.Add(this.pnlCash);
            // txtCashAmount
            this.txtCashAmount.Location = new System.Drawing.Point(10, 10);
            this.txtCashAmount.Name = "txtCashAmount";
            this.txtCashAmount.Size = new System.Drawing.Size(230, 40);
            this.pnlCash.Controls.Add(this.txtCashAmount);
            // btn7
            this.btn7.Location = new System.Drawing.Point(10, 60);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(60, 40);
            this.btn7.Text = "7";
            this.btn7.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn7);
            // btn8
            this.btn8.Location = new System.Drawing.Point(75, 60);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(60, 40);
            this.btn8.Text = "8";
            this.btn8.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn8);
            // btn9
            this.btn9.Location = new System.Drawing.Point(140, 60);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(60, 40);
            this.btn9.Text = "9";
            this.btn9.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn9);
            // btn4
            this.btn4.Location = new System.Drawing.Point(10, 105);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(60, 40);
            this.btn4.Text = "4";
            this.btn4.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn4);
            // btn5
            this.btn5.Location = new System.Drawing.Point(75, 105);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(60, 40);
            this.btn5.Text = "5";
            this.btn5.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn5);
            // btn6
            this.btn6.Location = new System.Drawing.Point(140, 105);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(60, 40);
            this.btn6.Text = "6";
            this.btn6.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn6);
            // btn1
            this.btn1.Location = new System.Drawing.Point(10, 150);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(60, 40);
            this.btn1.Text = "1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn1);
            // btn2
            this.btn2.Location = new System.Drawing.Point(75, 150);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(60, 40);
            this.btn2.Text = "2";
            this.btn2.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn2);
            // btn3
            this.btn3.Location = new System.Drawing.Point(140, 150);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(60, 40);
            this.btn3.Text = "3";
            this.btn3.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn3);
            // btn0
            this.btn0.Location = new System.Drawing.Point(10, 195);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(60, 40);
            this.btn0.Text = "0";
            this.btn0.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btn0);
            // btnDot
            this.btnDot.Location = new System.Drawing.Point(75, 195);
            this.btnDot.Name = "btnDot";
            this.btnDot.Size = new System.Drawing.Size(60, 40);
            this.btnDot.Text = ".";
            this.btnDot.Click += new System.EventHandler(this.btn1_Click);
            this.pnlCash.Controls.Add(this.btnDot);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(140, 195);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(60, 40);
            this.btnBack.Text = "<-";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.pnlCash.Controls.Add(this.btnBack);
            // btn11
            this.btn11.Location = new System.Drawing.Point(250, 10);
            this.btn11.Name = "btn11";
            this.btn11.Size = new System.Drawing.Size(90, 40);
            this.btn11.Text = "$ 0";
            this.btn11.Click += new System.EventHandler(this.Dolller_Click);
            this.pnlCash.Controls.Add(this.btn11);
            // btn22
            this.btn22.Location = new System.Drawing.Point(250, 55);
            this.btn22.Name = "btn22";
            this.btn22.Size = new System.Drawing.Size(90, 40);
            this.btn22.Text = "$ 0";
            this.btn22.Click += new System.EventHandler(this.Dolller_Click);
            this.pnlCash.Controls.Add(this.btn22);
            // btn33
            this.btn33.Location = new System.Drawing.Point(250, 100);
            this.btn33.Name = "btn33";
            this.btn33.Size = new System.Drawing.Size(90, 40);
            this.btn33.Text = "$ 0";
            this.btn33.Click += new System.EventHandler(this.Dolller_Click);
            this.pnlCash.Controls.Add(this.btn33);
            // button2
            this.button2.Location = new System.Drawing.Point(250, 145);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 40);
            this.button2.Text = "Exact";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.pnlCash.Controls.Add(this.button2);
            // btnClear
            this.btnClear.Location = new System.Drawing.Point(345, 10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 40);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.pnlCash.Controls.Add(this.btnClear);
            // btnClearGrid
            this.btnClearGrid.Location = new System.Drawing.Point(345, 55);
            this.btnClearGrid.Name = "btnClearGrid";
            this.btnClearGrid.Size = new System.Drawing.Size(90, 40);
            this.btnClearGrid.Text = "Balance";
            this.btnClearGrid.Click += new System.EventHandler(this.btnClearGrid_Click);
            this.pnlCash.Controls.Add(this.btnClearGrid);
            // button16
            this.button16.Location = new System.Drawing.Point(250, 240);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(90, 40);
            this.button16.Text = "OK";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            this.pnlCash.Controls.Add(this.button16);
            // button15
            this.button15.Location = new System.Drawing.Point(345, 240);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(90, 40);
            this.button15.Text = "Cancel";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            this.pnlCash.Controls.Add(this.button15);
            // pnlCheck
            this.pnlCheck.Location = new System.Drawing.Point(320, 26);
            this.pnlCheck.Name = "pnlCheck";
            this.pnlCheck.Size = new System.Drawing.Size(440, 300);
            this.pnlCheck.Visible = false;
            this.grpPayment.Controls.Add(this.pnlCheck);
            // lblCheckAmount
            this.lblCheckAmount.Location = new System.Drawing.Point(10, 12);
            this.lblCheckAmount.Name = "lblCheckAmount";
            this.lblCheckAmount.Size = new System.Drawing.Size(100, 20);
            this.lblCheckAmount.Text = "Amount";
            this.pnlCheck.Controls.Add(this.lblCheckAmount);
            // txtCheckAmount
            this.txtCheckAmount.Location = new System.Drawing.Point(120, 10);
            this.txtCheckAmount.Name = "txtCheckAmount";
            this.txtCheckAmount.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtCheckAmount);
            // lblCheckNo
            this.lblCheckNo.Location = new System.Drawing.Point(10, 42);
            this.lblCheckNo.Name = "lblCheckNo";
            this.lblCheckNo.Size = new System.Drawing.Size(100, 20);
            this.lblCheckNo.Text = "Cheque No";
            this.pnlCheck.Controls.Add(this.lblCheckNo);
            // txtCheckNo
            this.txtCheckNo.Location = new System.Drawing.Point(120, 40);
            this.txtCheckNo.Name = "txtCheckNo";
            this.txtCheckNo.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtCheckNo);
            // lblBank
            this.lblBank.Location = new System.Drawing.Point(10, 72);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(100, 20);
            this.lblBank.Text = "Bank";
            this.pnlCheck.Controls.Add(this.lblBank);
            // txtBank
            this.txtBank.Location = new System.Drawing.Point(120, 70);
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtBank);
            // lblRouting
            this.lblRouting.Location = new System.Drawing.Point(10, 102);
            this.lblRouting.Name = "lblRouting";
            this.lblRouting.Size = new System.Drawing.Size(100, 20);
            this.lblRouting.Text = "Routing No";
            this.pnlCheck.Controls.Add(this.lblRouting);
            // txtRouting
            this.txtRouting.Location = new System.Drawing.Point(120, 100);
            this.txtRouting.Name = "txtRouting";
            this.txtRouting.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtRouting);
            // lblChkAccount
            this.lblChkAccount.Location = new System.Drawing.Point(10, 132);
            this.lblChkAccount.Name = "lblChkAccount";
            this.lblChkAccount.Size = new System.Drawing.Size(100, 20);
            this.lblChkAccount.Text = "Account No";
            this.pnlCheck.Controls.Add(this.lblChkAccount);
            // txtChkAccount
            this.txtChkAccount.Location = new System.Drawing.Point(120, 130);
            this.txtChkAccount.Name = "txtChkAccount";
            this.txtChkAccount.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtChkAccount);
            // lblChkCustomerName
            this.lblChkCustomerName.Location = new System.Drawing.Point(10, 162);
            this.lblChkCustomerName.Name = "lblChkCustomerName";
            this.lblChkCustomerName.Size = new System.Drawing.Size(100, 20);
            this.lblChkCustomerName.Text = "Customer Name";
            this.pnlCheck.Controls.Add(this.lblChkCustomerName);
            // txtChkCustomerName
            this.txtChkCustomerName.Location = new System.Drawing.Point(120, 160);
            this.txtChkCustomerName.Name = "txtChkCustomerName";
            this.txtChkCustomerName.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtChkCustomerName);
            // lblLicense
            this.lblLicense.Location = new System.Drawing.Point(10, 192);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(100, 20);
            this.lblLicense.Text = "License No";
            this.pnlCheck.Controls.Add(this.lblLicense);
            // txtLicense
            this.txtLicense.Location = new System.Drawing.Point(120, 190);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtLicense);
            // lblChkPh
            this.lblChkPh.Location = new System.Drawing.Point(10, 222);
            this.lblChkPh.Name = "lblChkPh";
            this.lblChkPh.Size = new System.Drawing.Size(100, 20);
            this.lblChkPh.Text = "Phone";
            this.pnlCheck.Controls.Add(this.lblChkPh);
            // txtChkPh
            this.txtChkPh.Location = new System.Drawing.Point(120, 220);
            this.txtChkPh.Name = "txtChkPh";
            this.txtChkPh.Size = new System.Drawing.Size(265, 20);
            this.pnlCheck.Controls.Add(this.txtChkPh);
            // btnChkOK
            this.btnChkOK.Location = new System.Drawing.Point(120, 255);
            this.btnChkOK.Name = "btnChkOK";
            this.btnChkOK.Size = new System.Drawing.Size(90, 35);
            this.btnChkOK.Text = "OK";
            this.btnChkOK.Click += new System.EventHandler(this.btnChkOK_Click_1);
            this.pnlCheck.Controls.Add(this.btnChkOK);
            // btnChkReset
            this.btnChkReset.Location = new System.Drawing.Point(215, 255);
            this.btnChkReset.Name = "btnChkReset";
            this.btnChkReset.Size = new System.Drawing.Size(90, 35);
            this.btnChkReset.Text = "Reset";
            this.btnChkReset.Click += new System.EventHandler(this.btnChkReset_Click_1);
            this.pnlCheck.Controls.Add(this.btnChkReset);
            // btnChkCancel
            this.btnChkCancel.Location = new System.Drawing.Point(310, 255);
            this.btnChkCancel.Name = "btnChkCancel";
            this.btnChkCancel.Size = new System.Drawing.Size(90, 35);
            this.btnChkCancel.Text = "Cancel";
            this.btnChkCancel.Click += new System.EventHandler(this.btnChkCancel_Click);
            this.pnlCheck.Controls.Add(this.btnChkCancel);
            // pnlCC
            this.pnlCC.Location = new System.Drawing.Point(320, 26);
            this.pnlCC.Name = "pnlCC";
            this.pnlCC.Size = new System.Drawing.Size(440, 340);
            this.pnlCC.Visible = false;
            this.grpPayment.Controls.Add(this.pnlCC);
            // lblCardCaption
            this.lblCardCaption.Location = new System.Drawing.Point(10, 12);
            this.lblCardCaption.Name = "lblCardCaption";
            this.lblCardCaption.Size = new System.Drawing.Size(100, 20);
            this.lblCardCaption.Text = "Card No";
            this.pnlCC.Controls.Add(this.lblCardCaption);
            // txtCard
            this.txtCard.Location = new System.Drawing.Point(120, 10);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(265, 20);
            this.pnlCC.Controls.Add(this.txtCard);
            // lblExpDateCaption
            this.lblExpDateCaption.Location = new System.Drawing.Point(10, 42);
            this.lblExpDateCaption.Name = "lblExpDateCaption";
            this.lblExpDateCaption.Size = new System.Drawing.Size(100, 20);
            this.lblExpDateCaption.Text = "Exp (MMYY)";
            this.pnlCC.Controls.Add(this.lblExpDateCaption);
            // txtExpDate
            this.txtExpDate.Location = new System.Drawing.Point(120, 40);
            this.txtExpDate.Name = "txtExpDate";
            this.txtExpDate.Size = new System.Drawing.Size(265, 20);
            this.pnlCC.Controls.Add(this.txtExpDate);
            // lblCVVCaption
            this.lblCVVCaption.Location = new System.Drawing.Point(10, 72);
            this.lblCVVCaption.Name = "lblCVVCaption";
            this.lblCVVCaption.Size = new System.Drawing.Size(100, 20);
            this.lblCVVCaption.Text = "CVV";
            this.pnlCC.Controls.Add(this.lblCVVCaption);
            // txtCVV
            this.txtCVV.Location = new System.Drawing.Point(120, 70);
            this.txtCVV.Name = "txtCVV";
            this.txtCVV.Size = new System.Drawing.Size(265, 20);
            this.pnlCC.Controls.Add(this.txtCVV);
            // lblCCNameCaption
            this.lblCCNameCaption.Location = new System.Drawing.Point(10, 102);
            this.lblCCNameCaption.Name = "lblCCNameCaption";
            this.lblCCNameCaption.Size = new System.Drawing.Size(100, 20);
            this.lblCCNameCaption.Text = "Name";
            this.pnlCC.Controls.Add(this.lblCCNameCaption);
            // txtCCName
            this.txtCCName.Location = new System.Drawing.Point(120, 100);
            this.txtCCName.Name = "txtCCName";
            this.txtCCName.Size = new System.Drawing.Size(265, 20);
            this.pnlCC.Controls.Add(this.txtCCName);
            // lblCCStreetCaption
            this.lblCCStreetCaption.Location = new System.Drawing.Point(10, 132);
            this.lblCCStreetCaption.Name = "lblCCStreetCaption";
            this.lblCCStreetCaption.Size = new System.Drawing.Size(100, 20);
            this.lblCCStreetCaption.Text = "Street";
            this.pnlCC.Controls.Add(this.lblCCStreetCaption);
            // txtCCStreet
            this.txtCCStreet.Location = new System.Drawing.Point(120, 130);
            this.txtCCStreet.Name = "txtCCStreet";
            this.txtCCStreet.Size = new System.Drawing.Size(265, 20);
            this.pnlCC.Controls.Add(this.txtCCStreet);
            // lblCCZipCaption
            this.lblCCZipCaption.Location = new System.Drawing.Point(10, 162);
            this.lblCCZipCaption.Name = "lblCCZipCaption";
            this.lblCCZipCaption.Size = new System.Drawing.Size(100, 20);
            this.lblCCZipCaption.Text = "Zip";
            this.pnlCC.Controls.Add(this.lblCCZipCaption);
            // txtCCZip
            this.txtCCZip.Location = new System.Drawing.Point(120, 160);
            this.txtCCZip.Name = "txtCCZip";
            this.txtCCZip.Size = new System.Drawing.Size(265, 20);
            this.pnlCC.Controls.Add(this.txtCCZip);
            // lblCard
            this.lblCard.Location = new System.Drawing.Point(290, 12);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(100, 20);
            this.lblCard.Text = "";
            this.lblCard.Visible = false;
            this.pnlCC.Controls.Add(this.lblCard);
            // chkForced
            this.chkForced.Location = new System.Drawing.Point(10, 195);
            this.chkForced.Name = "chkForced";
            this.chkForced.Size = new System.Drawing.Size(100, 24);
            this.chkForced.Text = "Forced";
            this.pnlCC.Controls.Add(this.chkForced);
            // chkMannual
            this.chkMannual.Location = new System.Drawing.Point(120, 195);
            this.chkMannual.Name = "chkMannual";
            this.chkMannual.Size = new System.Drawing.Size(100, 24);
            this.chkMannual.Text = "Manual";
            this.chkMannual.CheckedChanged += new System.EventHandler(this.chkMannual_CheckedChanged_1);
            this.pnlCC.Controls.Add(this.chkMannual);
            // label13
            this.label13.Location = new System.Drawing.Point(10, 230);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 20);
            this.label13.Text = "Health Care";
            this.label13.Visible = false;
            this.pnlCC.Controls.Add(this.label13);
            // txtHealthCareAmt
            this.txtHealthCareAmt.Location = new System.Drawing.Point(120, 230);
            this.txtHealthCareAmt.Name = "txtHealthCareAmt";
            this.txtHealthCareAmt.Size = new System.Drawing.Size(80, 20);
            this.txtHealthCareAmt.Visible = false;
            this.txtHealthCareAmt.TextChanged += new System.EventHandler(this.txtHealthCareAmt_TextChanged);
            this.txtHealthCareAmt.Leave += new System.EventHandler(this.txtHealthCareAmt_Leave);
            this.txtHealthCareAmt.Validated += new System.EventHandler(this.txtHealthCareAmt_Validated);
            this.pnlCC.Controls.Add(this.txtHealthCareAmt);
            // label33
            this.label33.Location = new System.Drawing.Point(200, 230);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(40, 20);
            this.label33.Text = "$";
            this.label33.Visible = false;
            this.pnlCC.Controls.Add(this.label33);
            // label32
            this.label32.Location = new System.Drawing.Point(240, 230);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 20);
            this.label32.Text = "Rx Amount";
            this.label32.Visible = false;
            this.pnlCC.Controls.Add(this.label32);
            // txtRxAmt
            this.txtRxAmt.Location = new System.Drawing.Point(314, 230);
            this.txtRxAmt.Name = "txtRxAmt";
            this.txtRxAmt.Size = new System.Drawing.Size(80, 20);
            this.txtRxAmt.Visible = false;
            this.txtRxAmt.TextChanged += new System.EventHandler(this.txtRxAmt_TextChanged);
            this.txtRxAmt.Leave += new System.EventHandler(this.txtRxAmt_Leave);
            this.txtRxAmt.Validated += new System.EventHandler(this.txtRxAmt_Validated);
            this.pnlCC.Controls.Add(this.txtRxAmt);
            // label34
            this.label34.Location = new System.Drawing.Point(400, 230);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(30, 20);
            this.label34.Text = "$";
            this.label34.Visible = false;
            this.pnlCC.Controls.Add(this.label34);
            // label14
            this.label14.Location = new System.Drawing.Point(56, 232);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 20);
            this.label14.Text = "Amount";
            this.pnlCC.Controls.Add(this.label14);
            // txtCCAmt
            this.txtCCAmt.Location = new System.Drawing.Point(120, 230);
            this.txtCCAmt.Name = "txtCCAmt";
            this.txtCCAmt.Size = new System.Drawing.Size(100, 20);
            this.txtCCAmt.Leave += new System.EventHandler(this.txtCCAmt_Leave);
            this.pnlCC.Controls.Add(this.txtCCAmt);
            // label31
            this.label31.Location = new System.Drawing.Point(255, 232);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(55, 20);
            this.label31.Text = "Issuer";
            this.pnlCC.Controls.Add(this.label31);
            // txtissuer
            this.txtissuer.Location = new System.Drawing.Point(314, 230);
            this.txtissuer.Name = "txtissuer";
            this.txtissuer.Size = new System.Drawing.Size(100, 20);
            this.txtissuer.ReadOnly = true;
            this.pnlCC.Controls.Add(this.txtissuer);
            // btnCCOk
            this.btnCCOk.Location = new System.Drawing.Point(30, 300);
            this.btnCCOk.Name = "btnCCOk";
            this.btnCCOk.Size = new System.Drawing.Size(90, 35);
            this.btnCCOk.Text = "OK";
            this.btnCCOk.Click += new System.EventHandler(this.btnCCOk_Click_1);
            this.pnlCC.Controls.Add(this.btnCCOk);
            // btnCCReset
            this.btnCCReset.Location = new System.Drawing.Point(125, 300);
            this.btnCCReset.Name = "btnCCReset";
            this.btnCCReset.Size = new System.Drawing.Size(90, 35);
            this.btnCCReset.Text = "Reset";
            this.btnCCReset.Click += new System.EventHandler(this.btnCCReset_Click_1);
            this.pnlCC.Controls.Add(this.btnCCReset);
            // btnCCCancel
            this.btnCCCancel.Location = new System.Drawing.Point(220, 300);
            this.btnCCCancel.Name = "btnCCCancel";
            this.btnCCCancel.Size = new System.Drawing.Size(90, 35);
            this.btnCCCancel.Text = "Cancel";
            this.btnCCCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            this.pnlCC.Controls.Add(this.btnCCCancel);
            // button10
            this.button10.Location = new System.Drawing.Point(315, 300);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(110, 35);
            this.button10.Text = "Cancel Device";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.pnlCC.Controls.Add(this.button10);
            // pnlFoodStamp
            this.pnlFoodStamp.Location = new System.Drawing.Point(320, 26);
            this.pnlFoodStamp.Name = "pnlFoodStamp";
            this.pnlFoodStamp.Size = new System.Drawing.Size(440, 300);
            this.pnlFoodStamp.Visible = false;
            this.grpPayment.Controls.Add(this.pnlFoodStamp);
            // lblFSAmt
            this.lblFSAmt.Location = new System.Drawing.Point(10, 12);
            this.lblFSAmt.Name = "lblFSAmt";
            this.lblFSAmt.Size = new System.Drawing.Size(100, 20);
            this.lblFSAmt.Text = "Amount";
            this.pnlFoodStamp.Controls.Add(this.lblFSAmt);
            // txtFSAmt
            this.txtFSAmt.Location = new System.Drawing.Point(120, 10);
            this.txtFSAmt.Name = "txtFSAmt";
            this.txtFSAmt.Size = new System.Drawing.Size(265, 20);
            this.pnlFoodStamp.Controls.Add(this.txtFSAmt);
            // lblFSNo
            this.lblFSNo.Location = new System.Drawing.Point(10, 42);
            this.lblFSNo.Name = "lblFSNo";
            this.lblFSNo.Size = new System.Drawing.Size(100, 20);
            this.lblFSNo.Text = "Card No";
            this.pnlFoodStamp.Controls.Add(this.lblFSNo);
            // txtFSNo
            this.txtFSNo.Location = new System.Drawing.Point(120, 40);
            this.txtFSNo.Name = "txtFSNo";
            this.txtFSNo.Size = new System.Drawing.Size(265, 20);
            this.pnlFoodStamp.Controls.Add(this.txtFSNo);
            // lblFSExp
            this.lblFSExp.Location = new System.Drawing.Point(10, 72);
            this.lblFSExp.Name = "lblFSExp";
            this.lblFSExp.Size = new System.Drawing.Size(100, 20);
            this.lblFSExp.Text = "Exp (MM YY)";
            this.pnlFoodStamp.Controls.Add(this.lblFSExp);
            // txtFSExpMonth
            this.txtFSExpMonth.Location = new System.Drawing.Point(120, 70);
            this.txtFSExpMonth.Name = "txtFSExpMonth";
            this.txtFSExpMonth.Size = new System.Drawing.Size(30, 20);
            this.pnlFoodStamp.Controls.Add(this.txtFSExpMonth);
            // txtFSExpYear
            this.txtFSExpYear.Location = new System.Drawing.Point(160, 70);
            this.txtFSExpYear.Name = "txtFSExpYear";
            this.txtFSExpYear.Size = new System.Drawing.Size(30, 20);
            this.pnlFoodStamp.Controls.Add(this.txtFSExpYear);
            // btnFSOk
            this.btnFSOk.Location = new System.Drawing.Point(120, 110);
            this.btnFSOk.Name = "btnFSOk";
            this.btnFSOk.Size = new System.Drawing.Size(90, 35);
            this.btnFSOk.Text = "OK";
            this.btnFSOk.Click += new System.EventHandler(this.btnFSOk_Click);
            this.pnlFoodStamp.Controls.Add(this.btnFSOk);
            // btnFSReset
            this.btnFSReset.Location = new System.Drawing.Point(215, 110);
            this.btnFSReset.Name = "btnFSReset";
            this.btnFSReset.Size = new System.Drawing.Size(90, 35);
            this.btnFSReset.Text = "Reset";
            this.btnFSReset.Click += new System.EventHandler(this.btnFSReset_Click);
            this.pnlFoodStamp.Controls.Add(this.btnFSReset);
            // pnlChargeAcc
            this.pnlChargeAcc.Location = new System.Drawing.Point(320, 26);
            this.pnlChargeAcc.Name = "pnlChargeAcc";
            this.pnlChargeAcc.Size = new System.Drawing.Size(440, 300);
            this.pnlChargeAcc.Visible = false;
            this.grpPayment.Controls.Add(this.pnlChargeAcc);
            // lblChargeAccAmt
            this.lblChargeAccAmt.Location = new System.Drawing.Point(10, 12);
            this.lblChargeAccAmt.Name = "lblChargeAccAmt";
            this.lblChargeAccAmt.Size = new System.Drawing.Size(100, 20);
            this.lblChargeAccAmt.Text = "Amount";
            this.pnlChargeAcc.Controls.Add(this.lblChargeAccAmt);
            // txtChargeAccAmt
            this.txtChargeAccAmt.Location = new System.Drawing.Point(120, 10);
            this.txtChargeAccAmt.Name = "txtChargeAccAmt";
            this.txtChargeAccAmt.Size = new System.Drawing.Size(265, 20);
            this.pnlChargeAcc.Controls.Add(this.txtChargeAccAmt);
            // panel2
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(440, 250);
            this.pnlChargeAcc.Controls.Add(this.panel2);
            // lblPatName
            this.lblPatName.Location = new System.Drawing.Point(10, 78);
            this.lblPatName.Name = "lblPatName";
            this.lblPatName.Size = new System.Drawing.Size(110, 20);
            this.lblPatName.Text = "Patient / Billing";
            this.panel2.Controls.Add(this.lblPatName);
            // DGVPatient
            this.DGVPatient.Location = new System.Drawing.Point(125, 96);
            this.DGVPatient.Name = "DGVPatient";
            this.DGVPatient.Size = new System.Drawing.Size(300, 150);
            this.DGVPatient.Visible = false;
            this.panel2.Controls.Add(this.DGVPatient);
            // btnchargeAccOK
            this.btnchargeAccOK.Location = new System.Drawing.Point(120, 255);
            this.btnchargeAccOK.Name = "btnchargeAccOK";
            this.btnchargeAccOK.Size = new System.Drawing.Size(90, 35);
            this.btnchargeAccOK.Text = "OK";
            this.btnchargeAccOK.Click += new System.EventHandler(this.btnchargeAccOK_Click);
            this.pnlChargeAcc.Controls.Add(this.btnchargeAccOK);
            // btnchargeAccReset
            this.btnchargeAccReset.Location = new System.Drawing.Point(215, 255);
            this.btnchargeAccReset.Name = "btnchargeAccReset";
            this.btnchargeAccReset.Size = new System.Drawing.Size(90, 35);
            this.btnchargeAccReset.Text = "Reset";
            this.btnchargeAccReset.Click += new System.EventHandler(this.btnchargeAccReset_Click);
            this.pnlChargeAcc.Controls.Add(this.btnchargeAccReset);
            // btnchargeAccCancel
            this.btnchargeAccCancel.Location = new System.Drawing.Point(310, 255);
            this.btnchargeAccCancel.Name = "btnchargeAccCancel";
            this.btnchargeAccCancel.Size = new System.Drawing.Size(90, 35);
            this.btnchargeAccCancel.Text = "Cancel";
            this.btnchargeAccCancel.Click += new System.EventHandler(this.btnchargeAccCancel_Click);
            this.pnlChargeAcc.Controls.Add(this.btnchargeAccCancel);
            // plnTerminal2
            this.plnTerminal2.Location = new System.Drawing.Point(320, 26);
            this.plnTerminal2.Name = "plnTerminal2";
            this.plnTerminal2.Size = new System.Drawing.Size(440, 300);
            this.plnTerminal2.Visible = false;
            this.grpPayment.Controls.Add(this.plnTerminal2);
            // txtterminalcash
            this.txtterminalcash.Location = new System.Drawing.Point(10, 10);
            this.txtterminalcash.Name = "txtterminalcash";
            this.txtterminalcash.Size = new System.Drawing.Size(230, 40);
            this.plnTerminal2.Controls.Add(this.txtterminalcash);
            // radCreditcard
            this.radCreditcard.Location = new System.Drawing.Point(10, 65);
            this.radCreditcard.Name = "radCreditcard";
            this.radCreditcard.Size = new System.Drawing.Size(110, 24);
            this.radCreditcard.Text = "Credit Card";
            this.radCreditcard.CheckedChanged += new System.EventHandler(this.radCreditcard_CheckedChanged);
            this.plnTerminal2.Controls.Add(this.radCreditcard);
            // radDebitcard
            this.radDebitcard.Location = new System.Drawing.Point(130, 65);
            this.radDebitcard.Name = "radDebitcard";
            this.radDebitcard.Size = new System.Drawing.Size(110, 24);
            this.radDebitcard.Text = "Debit Card";
            this.plnTerminal2.Controls.Add(this.radDebitcard);
            // cmbCardtype
            this.cmbCardtype.Location = new System.Drawing.Point(10, 100);
            this.cmbCardtype.Name = "cmbCardtype";
            this.cmbCardtype.Size = new System.Drawing.Size(230, 21);
            this.cmbCardtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardtype.Items.AddRange(new object[] { "--Select--", "Master", "Maestro", "Visa", "American Express", "Other" });
            this.plnTerminal2.Controls.Add(this.cmbCardtype);
            // button42
            this.button42.Location = new System.Drawing.Point(10, 140);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(90, 35);
            this.button42.Text = "Pay";
            this.button42.Click += new System.EventHandler(this.button42_Click);
            this.plnTerminal2.Controls.Add(this.button42);
            // POS_Payment
            this.ClientSize = new System.Drawing.Size(769, 523);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "POS_Payment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.POS_Payment_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.POS_Payment_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.POS_Payment_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POS_Payment_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel grpPayment;
        private System.Windows.Forms.DataGridView dgvDisplayPrint1;
        private System.Windows.Forms.Label lbltype;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPayAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblRemaining;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlCash;
        private System.Windows.Forms.TextBox txtCashAmount;
        private System.Windows.Forms.Button btn7;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btn9;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn0;
        private System.Windows.Forms.Button btnDot;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btn11;
        private System.Windows.Forms.Button btn22;
        private System.Windows.Forms.Button btn33;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClearGrid;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Panel pnlCheck;
        private System.Windows.Forms.Label lblCheckAmount;
        private System.Windows.Forms.TextBox txtCheckAmount;
        private System.Windows.Forms.Label lblCheckNo;
        private System.Windows.Forms.TextBox txtCheckNo;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.TextBox txtBank;
        private System.Windows.Forms.Label lblRouting;
        private System.Windows.Forms.TextBox txtRouting;
        private System.Windows.Forms.Label lblChkAccount;
        private System.Windows.Forms.TextBox txtChkAccount;
        private System.Windows.Forms.Label lblChkCustomerName;
        private System.Windows.Forms.TextBox txtChkCustomerName;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.Label lblChkPh;
        private System.Windows.Forms.TextBox txtChkPh;
        private System.Windows.Forms.Button btnChkOK;
        private System.Windows.Forms.Button btnChkReset;
        private System.Windows.Forms.Button btnChkCancel;
        private System.Windows.Forms.Panel pnlCC;
        private System.Windows.Forms.Label lblCardCaption;
        private System.Windows.Forms.TextBox txtCard;
        private System.Windows.Forms.Label lblExpDateCaption;
        private System.Windows.Forms.TextBox txtExpDate;
        private System.Windows.Forms.Label lblCVVCaption;
        private System.Windows.Forms.TextBox txtCVV;
        private System.Windows.Forms.Label lblCCNameCaption;
        private System.Windows.Forms.TextBox txtCCName;
        private System.Windows.Forms.Label lblCCStreetCaption;
        private System.Windows.Forms.TextBox txtCCStreet;
        private System.Windows.Forms.Label lblCCZipCaption;
        private System.Windows.Forms.TextBox txtCCZip;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.CheckBox chkForced;
        private System.Windows.Forms.CheckBox chkMannual;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtHealthCareAmt;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtRxAmt;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtCCAmt;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtissuer;
        private System.Windows.Forms.Button btnCCOk;
        private System.Windows.Forms.Button btnCCReset;
        private System.Windows.Forms.Button btnCCCancel;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Panel pnlFoodStamp;
        private System.Windows.Forms.Label lblFSAmt;
        private System.Windows.Forms.TextBox txtFSAmt;
        private System.Windows.Forms.Label lblFSNo;
        private System.Windows.Forms.TextBox txtFSNo;
        private System.Windows.Forms.Label lblFSExp;
        private System.Windows.Forms.TextBox txtFSExpMonth;
        private System.Windows.Forms.TextBox txtFSExpYear;
        private System.Windows.Forms.Button btnFSOk;
        private System.Windows.Forms.Button btnFSReset;
        private System.Windows.Forms.Panel pnlChargeAcc;
        private System.Windows.Forms.Label lblChargeAccAmt;
        private System.Windows.Forms.TextBox txtChargeAccAmt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPatName;
        private System.Windows.Forms.DataGridView DGVPatient;
        private System.Windows.Forms.Button btnchargeAccOK;
        private System.Windows.Forms.Button btnchargeAccReset;
        private System.Windows.Forms.Button btnchargeAccCancel;
        private System.Windows.Forms.Panel plnTerminal2;
        private System.Windows.Forms.TextBox txtterminalcash;
        private System.Windows.Forms.RadioButton radCreditcard;
        private System.Windows.Forms.RadioButton radDebitcard;
        private System.Windows.Forms.ComboBox cmbCardtype;
        private System.Windows.Forms.Button button42;
        private System.Windows.Forms.ToolTip toolTip1;
        private DrateFen.Controls.SearchCombo txtPatient;
    }
}
