/*
 * Creates, positions and styles the sales form's controls, and wires their event handlers.
 */
namespace DrateFen {

using GARLADORCustomControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class RxPOSForm : Form
{
    /// <summary>
    /// Layout stays suspended while controls are added, then resumes once at the end.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager munsyqpota = new ComponentResourceManager(typeof(RxPOSForm));
        dgvRecords = new DataGridView();
        DGVsearchBarcode = new DataGridView();
        __panel3 = new Panel();
        __groupBox1 = new Panel();
        button14 = new Button();
        button23 = new Button();
        btn__Payment = new Button();
        btnOnDelivery = new Button();
        btn11 = new Button();
        button2 = new Button();
        btn22 = new Button();
        button6 = new Button();
        button9 = new Button();
        button3 = new Button();
        btn33 = new Button();
        button12 = new Button();
        button8 = new Button();
        button4 = new Button();
        btn___Close = new Button();
        btn__QtyCount = new Button();
        btn__Delete = new Button();
        btn__SelectAll = new Button();
        btn__Unselect = new Button();
        button5 = new Button();
        label3 = new Label();
        label6 = new Label();
        __groupBox5 = new Panel();
        txtDiscount = new TextBox();
        txtSalesTax = new TextBox();
        txtSubTotal = new TextBox();
        lblRemaining = new Button();
        button13 = new Button();
        btnDisAdd = new Button();
        panelOtc__ = new Panel();
        lblFSAPrescriptionAmount = new TextBox();
        lblFSAEligible = new TextBox();
        lblFoodStampEligible = new TextBox();
        lblCouponEligible = new TextBox();
        lblDiscountEligible = new TextBox();
        label8__ = new Label();
        label7__ = new Label();
        label5__ = new Label();
        label4__ = new Label();
        lblPayAmount = new Button();
        txtDisUpdate = new NumCtrl();
        label2 = new Label();
        btnItem6 = new Button();
        button21 = new Button();
        BtnLotto = new Button();
        btnitem5 = new Button();
        btnItem4 = new Button();
        btnItem3 = new Button();
        btnItem2 = new Button();
        btnItem1 = new Button();
        button15 = new Button();
        button7 = new Button();
        button10 = new Button();
        lblSubTotal = new Label();
        lblDiscount = new Label();
        lblSalesTax = new Label();
        button11 = new Button();
        button1 = new Button();
        lblAmountToCollect = new Label();
        btnClose = new Button();
        label1 = new Label();
        txtCountry = new TextBox();
        lblCountryTax = new Label();
        grpEligibilty__Varification = new Panel();
        btn__Search = new Button();
        txtItemSku = new TextBox();
        chkBarcode = new CheckBox();
        lblEVPatient__ = new Label();
        lblPinPadInitiaed = new Label();
        toolTip1 = new ToolTip(components);
        button16 = new Button();
        timer1 = new System.Windows.Forms.Timer(components);
        txtAmountToCollect = new TextBox();
        backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
        ((System.ComponentModel.ISupportInitialize)dgvRecords).BeginInit();
        ((System.ComponentModel.ISupportInitialize)DGVsearchBarcode).BeginInit();
        __groupBox1.SuspendLayout();
        __groupBox5.SuspendLayout();
        panelOtc__.SuspendLayout();
        grpEligibilty__Varification.SuspendLayout();
        SuspendLayout();
        // 
        // dgvRecords
        // 
        dgvRecords.BackgroundColor = Color.WhiteSmoke;
        dgvRecords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvRecords.Location = new Point(3, 49);
        dgvRecords.Name = "dgvRecords";
        dgvRecords.ScrollBars = ScrollBars.None;
        dgvRecords.Size = new Size(761, 396);
        dgvRecords.TabIndex = 209;
        // 
        // DGVsearchBarcode
        // 
        DGVsearchBarcode.Location = new Point(3, 49);
        DGVsearchBarcode.Name = "DGVsearchBarcode";
        DGVsearchBarcode.Size = new Size(761, 281);
        DGVsearchBarcode.TabIndex = 0;
        // 
        // __panel3
        // 
        __panel3.AccessibleRole = AccessibleRole.ScrollBar;
        __panel3.AutoScroll = true;
        __panel3.AutoSize = true;
        __panel3.BackColor = SystemColors.ButtonFace;
        __panel3.BackgroundImageLayout = ImageLayout.Stretch;
        __panel3.BorderStyle = BorderStyle.FixedSingle;
        __panel3.Location = new Point(763, 49);
        __panel3.Name = "__panel3";
        __panel3.Size = new Size(258, 255);
        __panel3.TabIndex = 207;
        __panel3.Paint += new PaintEventHandler(__panel3_Paint);
        // 
        // __groupBox1
        // 
        __groupBox1.BackColor = Color.WhiteSmoke;
        __groupBox1.BackgroundImageLayout = ImageLayout.Stretch;
        __groupBox1.BorderStyle = BorderStyle.FixedSingle;
        __groupBox1.Controls.Add(button14);
        __groupBox1.Controls.Add(button23);
        __groupBox1.Controls.Add(btn__Payment);
        __groupBox1.Controls.Add(btnOnDelivery);
        __groupBox1.Controls.Add(btn11);
        __groupBox1.Controls.Add(button2);
        __groupBox1.Controls.Add(btn22);
        __groupBox1.Controls.Add(button6);
        __groupBox1.Controls.Add(button9);
        __groupBox1.Controls.Add(button3);
        __groupBox1.Controls.Add(btn33);
        __groupBox1.Controls.Add(button12);
        __groupBox1.Controls.Add(button8);
        __groupBox1.Controls.Add(button4);
        __groupBox1.Controls.Add(btn___Close);
        __groupBox1.Controls.Add(btn__QtyCount);
        __groupBox1.Location = new Point(763, 303);
        __groupBox1.Name = "__groupBox1";
        __groupBox1.Size = new Size(258, 375);
        __groupBox1.TabIndex = 207;
        // 
        // button14
        // 
        button14.BackColor = Color.CadetBlue;
        button14.BackgroundImage = ((Image)(munsyqpota.GetObject("button14.BackgroundImage")));
        button14.BackgroundImageLayout = ImageLayout.Stretch;
        button14.Cursor = Cursors.Hand;
        button14.FlatStyle = FlatStyle.Flat;
        button14.Font = new Font("Microsoft Sans Serif", 10.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
        button14.ForeColor = Color.Black;
        button14.Location = new Point(78, 303);
        button14.Name = "button14";
        button14.Size = new Size(73, 69);
        button14.TabIndex = 6;
        button14.TabStop = false;
        button14.UseVisualStyleBackColor = false;
        button14.Click += new EventHandler(button14_Click);
        // 
        // button23
        // 
        button23.BackColor = Color.FromArgb(204, 213, 222);
        button23.BackgroundImageLayout = ImageLayout.Stretch;
        button23.Cursor = Cursors.Hand;
        button23.FlatStyle = FlatStyle.Flat;
        button23.Font = new Font("Microsoft Sans Serif", 16.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
        button23.ForeColor = SystemColors.ControlText;
        button23.Location = new Point(139, 240);
        button23.Name = "button23";
        button23.Size = new Size(116, 62);
        button23.TabIndex = 3;
        button23.Text = "Clear Bill";
        button23.UseVisualStyleBackColor = false;
        button23.Click += new EventHandler(button23_Click);
        // 
        // btn__Payment
        // 
        btn__Payment.BackColor = Color.FromArgb(204, 213, 222);
        btn__Payment.BackgroundImageLayout = ImageLayout.Stretch;
        btn__Payment.Cursor = Cursors.Hand;
        btn__Payment.FlatStyle = FlatStyle.Flat;
        btn__Payment.Font = new Font("Microsoft Sans Serif", 24.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btn__Payment.ForeColor = Color.Black;
        btn__Payment.Location = new Point(1, 172);
        btn__Payment.Name = "btn__Payment";
        btn__Payment.Size = new Size(137, 67);
        btn__Payment.TabIndex = 0;
        btn__Payment.Text = "Te&nder";
        btn__Payment.UseVisualStyleBackColor = false;
        btn__Payment.Click += new EventHandler(btnPayment_Click);
        // 
        // btnOnDelivery
        // 
        btnOnDelivery.BackColor = Color.SteelBlue;
        btnOnDelivery.BackgroundImageLayout = ImageLayout.Stretch;
        btnOnDelivery.Cursor = Cursors.Hand;
        btnOnDelivery.FlatStyle = FlatStyle.Flat;
        btnOnDelivery.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
        btnOnDelivery.ForeColor = Color.White;
        btnOnDelivery.Location = new Point(1, 240);
        btnOnDelivery.Name = "btnOnDelivery";
        btnOnDelivery.Size = new Size(137, 62);
        btnOnDelivery.TabIndex = 2;
        btnOnDelivery.TabStop = false;
        btnOnDelivery.Text = "On &Delivery";
        btnOnDelivery.UseVisualStyleBackColor = false;
        btnOnDelivery.Click += new EventHandler(btnOnDelivery_Click);
        // 
        // btn11
        // 
        btn11.BackColor = Color.PowderBlue;
        btn11.BackgroundImageLayout = ImageLayout.None;
        btn11.Cursor = Cursors.Hand;
        btn11.FlatStyle = FlatStyle.Flat;
        btn11.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btn11.Location = new Point(172, 1);
        btn11.Name = "btn11";
        btn11.Size = new Size(83, 56);
        btn11.TabIndex = 214;
        btn11.Text = "&$ 0";
        btn11.UseVisualStyleBackColor = false;
        btn11.Click += new EventHandler(button3_Click);
        // 
        // button2
        // 
        button2.BackColor = Color.SteelBlue;
        button2.BackgroundImageLayout = ImageLayout.None;
        button2.Cursor = Cursors.Hand;
        button2.FlatStyle = FlatStyle.Flat;
        button2.Font = new Font("Microsoft Sans Serif", 24.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
        button2.ForeColor = Color.White;
        button2.Location = new Point(139, 172);
        button2.Name = "button2";
        button2.Size = new Size(116, 67);
        button2.TabIndex = 1;
        button2.Text = "&Exact";
        button2.UseVisualStyleBackColor = false;
        button2.Click += new EventHandler(button2_Click);
        // 
        // btn22
        // 
        btn22.BackColor = Color.Moccasin;
        btn22.BackgroundImageLayout = ImageLayout.None;
        btn22.Cursor = Cursors.Hand;
        btn22.FlatStyle = FlatStyle.Flat;
        btn22.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btn22.Location = new Point(172, 58);
        btn22.Name = "btn22";
        btn22.Size = new Size(83, 55);
        btn22.TabIndex = 211;
        btn22.Text = "&$ 0";
        btn22.UseVisualStyleBackColor = false;
        btn22.Click += new EventHandler(button3_Click);
        // 
        // button6
        // 
        button6.BackColor = Color.Moccasin;
        button6.BackgroundImageLayout = ImageLayout.None;
        button6.Cursor = Cursors.Hand;
        button6.FlatStyle = FlatStyle.Flat;
        button6.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button6.Location = new Point(86, 114);
        button6.Name = "button6";
        button6.Size = new Size(85, 57);
        button6.TabIndex = 219;
        button6.Text = "&$ 100";
        button6.UseVisualStyleBackColor = false;
        button6.Click += new EventHandler(button3_Click);
        // 
        // button9
        // 
        button9.BackColor = Color.Moccasin;
        button9.BackgroundImageLayout = ImageLayout.None;
        button9.Cursor = Cursors.Hand;
        button9.FlatStyle = FlatStyle.Flat;
        button9.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button9.Location = new Point(1, 58);
        button9.Name = "button9";
        button9.Size = new Size(84, 55);
        button9.TabIndex = 216;
        button9.Text = "&$ 5";
        button9.UseVisualStyleBackColor = false;
        button9.Click += new EventHandler(button3_Click);
        // 
        // button3
        // 
        button3.BackColor = Color.PowderBlue;
        button3.BackgroundImageLayout = ImageLayout.None;
        button3.Cursor = Cursors.Hand;
        button3.FlatStyle = FlatStyle.Flat;
        button3.Font = new Font("Microsoft Sans Serif", 15F);
        button3.Location = new Point(1, 1);
        button3.Name = "button3";
        button3.Size = new Size(84, 56);
        button3.TabIndex = 212;
        button3.Text = "&$ 1";
        button3.UseVisualStyleBackColor = false;
        button3.Click += new EventHandler(button3_Click);
        // 
        // btn33
        // 
        btn33.BackColor = Color.PowderBlue;
        btn33.BackgroundImageLayout = ImageLayout.None;
        btn33.Cursor = Cursors.Hand;
        btn33.FlatStyle = FlatStyle.Flat;
        btn33.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btn33.Location = new Point(172, 114);
        btn33.Name = "btn33";
        btn33.Size = new Size(83, 57);
        btn33.TabIndex = 215;
        btn33.Text = "&$ 0";
        btn33.UseVisualStyleBackColor = false;
        btn33.Click += new EventHandler(button3_Click);
        // 
        // button12
        // 
        button12.BackColor = Color.PowderBlue;
        button12.BackgroundImageLayout = ImageLayout.None;
        button12.Cursor = Cursors.Hand;
        button12.FlatStyle = FlatStyle.Flat;
        button12.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button12.Location = new Point(86, 58);
        button12.Name = "button12";
        button12.Size = new Size(85, 55);
        button12.TabIndex = 218;
        button12.Text = "&$ 50";
        button12.UseVisualStyleBackColor = false;
        button12.Click += new EventHandler(button3_Click);
        // 
        // button8
        // 
        button8.BackColor = Color.Moccasin;
        button8.BackgroundImageLayout = ImageLayout.None;
        button8.FlatStyle = FlatStyle.Flat;
        button8.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button8.Location = new Point(86, 1);
        button8.Name = "button8";
        button8.Size = new Size(85, 56);
        button8.TabIndex = 217;
        button8.Text = "&$ 20";
        button8.UseVisualStyleBackColor = false;
        button8.Click += new EventHandler(button3_Click);

        button4.BackColor = Color.PowderBlue;
        button4.BackgroundImageLayout = ImageLayout.None;
        button4.Cursor = Cursors.Hand;
        button4.FlatStyle = FlatStyle.Flat;
        button4.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button4.Location = new Point(1, 114);
        button4.Name = "button4";
        button4.Size = new Size(84, 57);
        button4.TabIndex = 213;
        button4.Text = "&$ 10";
        button4.UseVisualStyleBackColor = false;
        button4.Click += new EventHandler(button3_Click);
        // 
        // btn___Close
        // 
        btn___Close.BackColor = Color.DarkSeaGreen;
        btn___Close.BackgroundImageLayout = ImageLayout.Stretch;
        btn___Close.FlatStyle = FlatStyle.Flat;
        btn___Close.Location = new Point(152, 303);
        btn___Close.Name = "btn___Close";
        btn___Close.Size = new Size(103, 69);
        btn___Close.TabIndex = 5;
        btn___Close.UseVisualStyleBackColor = false;
        btn___Close.Click += new EventHandler(btn___Close_Click);
        // 
        // btn__QtyCount
        // 
        btn__QtyCount.BackColor = Color.WhiteSmoke;
        btn__QtyCount.FlatAppearance.BorderColor = Color.SteelBlue;
        btn__QtyCount.FlatAppearance.BorderSize = 2;
        btn__QtyCount.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
        btn__QtyCount.FlatStyle = FlatStyle.Flat;
        btn__QtyCount.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btn__QtyCount.ForeColor = Color.Crimson;
        btn__QtyCount.Location = new Point(1, 303);
        btn__QtyCount.Name = "btn__QtyCount";
        btn__QtyCount.Size = new Size(76, 69);
        btn__QtyCount.TabIndex = 4;
        btn__QtyCount.TabStop = false;
        btn__QtyCount.Text = "0";
        btn__QtyCount.UseVisualStyleBackColor = false;
        btn__QtyCount.Click += new EventHandler(btn__QtyCount_Click);
        // 
        // btn__Delete
        // 
        btn__Delete.BackColor = Color.LightSteelBlue;
        btn__Delete.BackgroundImageLayout = ImageLayout.Stretch;
        btn__Delete.Cursor = Cursors.Hand;
        btn__Delete.FlatStyle = FlatStyle.Flat;
        btn__Delete.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
        btn__Delete.Location = new Point(172, 160);
        btn__Delete.Name = "btn__Delete";
        btn__Delete.Size = new Size(86, 69);
        btn__Delete.TabIndex = 9;
        btn__Delete.Text = "&Delete";
        btn__Delete.UseVisualStyleBackColor = false;
        btn__Delete.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        btn__Delete.Click += new EventHandler(btnDelete_Click);
        btn__Delete.Leave += new EventHandler(btn__SelectAll_Leave);
        btn__Delete.Enter += new EventHandler(btn__SelectAll_Enter);
        btn__Delete.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // btn__SelectAll
        // 
        btn__SelectAll.BackgroundImageLayout = ImageLayout.Stretch;
        btn__SelectAll.Cursor = Cursors.Hand;
        btn__SelectAll.FlatStyle = FlatStyle.Flat;
        btn__SelectAll.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
        btn__SelectAll.ForeColor = SystemColors.MenuText;
        btn__SelectAll.Location = new Point(1, 160);
        btn__SelectAll.Name = "btn__SelectAll";
        btn__SelectAll.Size = new Size(84, 69);
        btn__SelectAll.TabIndex = 7;
        btn__SelectAll.Text = "Select &All";
        btn__SelectAll.UseVisualStyleBackColor = false;
        btn__SelectAll.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        btn__SelectAll.Click += new EventHandler(btnSelectAll_Click);
        btn__SelectAll.Leave += new EventHandler(btn__SelectAll_Leave);
        btn__SelectAll.Enter += new EventHandler(btn__SelectAll_Enter);
        btn__SelectAll.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // btn__Unselect
        // 
        btn__Unselect.BackColor = Color.LightSteelBlue;
        btn__Unselect.BackgroundImageLayout = ImageLayout.Stretch;
        btn__Unselect.Cursor = Cursors.Hand;
        btn__Unselect.FlatStyle = FlatStyle.Flat;
        btn__Unselect.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
        btn__Unselect.Location = new Point(86, 160);
        btn__Unselect.Name = "btn__Unselect";
        btn__Unselect.Size = new Size(85, 69);
        btn__Unselect.TabIndex = 8;
        btn__Unselect.Text = "Unselect &All";
        btn__Unselect.UseVisualStyleBackColor = false;
        btn__Unselect.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        btn__Unselect.Click += new EventHandler(btnUnselect_Click);
        btn__Unselect.Leave += new EventHandler(btn__SelectAll_Leave);
        btn__Unselect.Enter += new EventHandler(btn__SelectAll_Enter);
        btn__Unselect.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // button5
        // 
        button5.BackColor = Color.LightSteelBlue;
        button5.BackgroundImageLayout = ImageLayout.Stretch;
        button5.Cursor = Cursors.Hand;
        button5.FlatStyle = FlatStyle.Flat;
        button5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        button5.Location = new Point(568, 160);
        button5.Name = "button5";
        button5.Size = new Size(98, 69);
        button5.TabIndex = 13;
        button5.TabStop = false;
        button5.Text = "Dr&awer";
        button5.UseVisualStyleBackColor = false;
        button5.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        button5.Click += new EventHandler(button1_Click);
        button5.Leave += new EventHandler(btn__SelectAll_Leave);
        button5.Enter += new EventHandler(btn__SelectAll_Enter);
        button5.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        label3.ForeColor = Color.DarkGreen;
        label3.Location = new Point(481, 7);
        label3.Name = "label3";
        label3.Size = new Size(119, 20);
        label3.TabIndex = 220;
        label3.Text = "Amount Due :";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        label6.ForeColor = Color.DarkGreen;
        label6.Location = new Point(496, 43);
        label6.Name = "label6";
        label6.Size = new Size(104, 20);
        label6.TabIndex = 222;
        label6.Text = "Remaining :";
        // 
        // __groupBox5
        // 
        __groupBox5.BackColor = Color.FromArgb(204, 213, 222);
        __groupBox5.BackgroundImageLayout = ImageLayout.Stretch;
        __groupBox5.BorderStyle = BorderStyle.FixedSingle;
        __groupBox5.Controls.Add(txtDiscount);
        __groupBox5.Controls.Add(txtSalesTax);
        __groupBox5.Controls.Add(txtSubTotal);
        __groupBox5.Controls.Add(lblRemaining);
        __groupBox5.Controls.Add(button13);
        __groupBox5.Controls.Add(btnDisAdd);
        __groupBox5.Controls.Add(panelOtc__);
        __groupBox5.Controls.Add(lblPayAmount);
        __groupBox5.Controls.Add(label6);
        __groupBox5.Controls.Add(txtDisUpdate);
        __groupBox5.Controls.Add(label2);
        __groupBox5.Controls.Add(btnItem6);
        __groupBox5.Controls.Add(button21);
        __groupBox5.Controls.Add(label3);
        __groupBox5.Controls.Add(BtnLotto);
        __groupBox5.Controls.Add(button5);
        __groupBox5.Controls.Add(btn__Delete);
        __groupBox5.Controls.Add(btnitem5);
        __groupBox5.Controls.Add(btn__Unselect);
        __groupBox5.Controls.Add(btn__SelectAll);
        __groupBox5.Controls.Add(btnItem4);
        __groupBox5.Controls.Add(btnItem3);
        __groupBox5.Controls.Add(btnItem2);
        __groupBox5.Controls.Add(btnItem1);
        __groupBox5.Controls.Add(button15);
        __groupBox5.Controls.Add(button7);
        __groupBox5.Controls.Add(button10);
        __groupBox5.Controls.Add(lblSubTotal);
        __groupBox5.Controls.Add(lblDiscount);
        __groupBox5.Controls.Add(lblSalesTax);
        __groupBox5.Location = new Point(3, 446);
        __groupBox5.Name = "__groupBox5";
        __groupBox5.Size = new Size(761, 232);
        __groupBox5.TabIndex = 205;
        __groupBox5.Paint += new PaintEventHandler(__groupBox5_Paint);
        // 
        // txtDiscount
        // 
        txtDiscount.BackColor = Color.White;
        txtDiscount.BorderStyle = BorderStyle.FixedSingle;
        txtDiscount.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
        txtDiscount.ForeColor = Color.Crimson;
        txtDiscount.Location = new Point(343, 73);
        txtDiscount.Name = "txtDiscount";
        txtDiscount.ReadOnly = true;
        txtDiscount.Size = new Size(138, 30);
        txtDiscount.TabIndex = 2;
        txtDiscount.TabStop = false;
        txtDiscount.Text = @"0.00";
        txtDiscount.TextAlign = HorizontalAlignment.Right;
        // 
        // txtSalesTax
        // 
        txtSalesTax.BackColor = Color.White;
        txtSalesTax.BorderStyle = BorderStyle.FixedSingle;
        txtSalesTax.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
        txtSalesTax.ForeColor = Color.Crimson;
        txtSalesTax.Location = new Point(343, 38);
        txtSalesTax.Name = "txtSalesTax";
        txtSalesTax.ReadOnly = true;
        txtSalesTax.Size = new Size(138, 30);
        txtSalesTax.TabIndex = 1;
        txtSalesTax.TabStop = false;
        txtSalesTax.Text = @"0.00";
        txtSalesTax.TextAlign = HorizontalAlignment.Right;
        // 
        // txtSubTotal
        // 
        txtSubTotal.BackColor = Color.White;
        txtSubTotal.BorderStyle = BorderStyle.FixedSingle;
        txtSubTotal.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
        txtSubTotal.ForeColor = Color.Crimson;
        txtSubTotal.Location = new Point(343, 2);
        txtSubTotal.Name = "txtSubTotal";
        txtSubTotal.ReadOnly = true;
        txtSubTotal.Size = new Size(138, 30);
        txtSubTotal.TabIndex = 0;
        txtSubTotal.TabStop = false;
        txtSubTotal.Text = @"0.00";
        txtSubTotal.TextAlign = HorizontalAlignment.Right;
        // 
        // lblRemaining
        // 
        lblRemaining.BackColor = SystemColors.MenuBar;
        lblRemaining.FlatAppearance.BorderColor = Color.SteelBlue;
        lblRemaining.FlatAppearance.BorderSize = 2;
        lblRemaining.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
        lblRemaining.FlatStyle = FlatStyle.Flat;
        lblRemaining.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblRemaining.ForeColor = Color.MidnightBlue;
        lblRemaining.Location = new Point(601, 37);
        lblRemaining.Name = "lblRemaining";
        lblRemaining.Size = new Size(157, 36);
        lblRemaining.TabIndex = 4;
        lblRemaining.TabStop = false;
        lblRemaining.Text = "0.00";
        lblRemaining.TextAlign = ContentAlignment.TopRight;
        lblRemaining.UseVisualStyleBackColor = false;
        // 
        // button13
        // 
        button13.BackColor = Color.LightSteelBlue;
        button13.BackgroundImageLayout = ImageLayout.Stretch;
        button13.Cursor = Cursors.Hand;
        button13.FlatStyle = FlatStyle.Flat;
        button13.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        button13.ForeColor = Color.Black;
        button13.Location = new Point(259, 160);
        button13.Name = "button13";
        button13.Size = new Size(110, 69);
        button13.TabIndex = 10;
        button13.TabStop = false;
        button13.Text = "Cash &Pickup";
        button13.UseVisualStyleBackColor = false;
        button13.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        button13.Click += new EventHandler(button13_Click);
        button13.Leave += new EventHandler(btn__SelectAll_Leave);
        button13.Enter += new EventHandler(btn__SelectAll_Enter);
        button13.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // btnDisAdd
        // 
        btnDisAdd.BackColor = Color.SteelBlue;
        btnDisAdd.BackgroundImageLayout = ImageLayout.Stretch;
        btnDisAdd.Cursor = Cursors.Hand;
        btnDisAdd.FlatStyle = FlatStyle.Flat;
        btnDisAdd.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnDisAdd.ForeColor = Color.White;
        btnDisAdd.Location = new Point(664, 74);
        btnDisAdd.Name = "btnDisAdd";
        btnDisAdd.Size = new Size(94, 29);
        btnDisAdd.TabIndex = 6;
        btnDisAdd.TabStop = false;
        btnDisAdd.Text = "Up&date";
        btnDisAdd.UseVisualStyleBackColor = false;
        btnDisAdd.Click += new EventHandler(btnDisAdd_Click);
        // 
        // panelOtc__
        // 
        panelOtc__.AccessibleRole = AccessibleRole.ScrollBar;
        panelOtc__.AutoScroll = true;
        panelOtc__.AutoSize = true;
        panelOtc__.BackColor = Color.FromArgb(159, 186, 214);
        panelOtc__.BackgroundImageLayout = ImageLayout.Stretch;
        panelOtc__.BorderStyle = BorderStyle.FixedSingle;
        panelOtc__.Controls.Add(lblFSAPrescriptionAmount);
        panelOtc__.Controls.Add(lblFSAEligible);
        panelOtc__.Controls.Add(lblFoodStampEligible);
        panelOtc__.Controls.Add(lblCouponEligible);
        panelOtc__.Controls.Add(lblDiscountEligible);
        panelOtc__.Controls.Add(label8__);
        panelOtc__.Controls.Add(label7__);
        panelOtc__.Controls.Add(label5__);
        panelOtc__.Controls.Add(label4__);
        panelOtc__.Location = new Point(-1, -1);
        panelOtc__.Name = "panelOtc__";
        panelOtc__.Size = new Size(210, 104);
        panelOtc__.TabIndex = 242;
        // 
        // lblFSAPrescriptionAmount
        // 
        lblFSAPrescriptionAmount.BackColor = Color.White;
        lblFSAPrescriptionAmount.BorderStyle = BorderStyle.FixedSingle;
        lblFSAPrescriptionAmount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblFSAPrescriptionAmount.Location = new Point(88, 78);
        lblFSAPrescriptionAmount.Name = "lblFSAPrescriptionAmount";
        lblFSAPrescriptionAmount.ReadOnly = true;
        lblFSAPrescriptionAmount.Size = new Size(40, 20);
        lblFSAPrescriptionAmount.TabIndex = 233;
        lblFSAPrescriptionAmount.TabStop = false;
        lblFSAPrescriptionAmount.TextAlign = HorizontalAlignment.Right;
        lblFSAPrescriptionAmount.Visible = false;
        // 
        // lblFSAEligible
        // 
        lblFSAEligible.BackColor = Color.White;
        lblFSAEligible.BorderStyle = BorderStyle.FixedSingle;
        lblFSAEligible.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblFSAEligible.Location = new Point(134, 78);
        lblFSAEligible.Name = "lblFSAEligible";
        lblFSAEligible.ReadOnly = true;
        lblFSAEligible.Size = new Size(71, 20);
        lblFSAEligible.TabIndex = 3;
        lblFSAEligible.TabStop = false;
        lblFSAEligible.TextAlign = HorizontalAlignment.Right;
        // 
        // lblFoodStampEligible
        // 
        lblFoodStampEligible.BackColor = Color.White;
        lblFoodStampEligible.BorderStyle = BorderStyle.FixedSingle;
        lblFoodStampEligible.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblFoodStampEligible.Location = new Point(134, 53);
        lblFoodStampEligible.Name = "lblFoodStampEligible";
        lblFoodStampEligible.ReadOnly = true;
        lblFoodStampEligible.Size = new Size(71, 20);
        lblFoodStampEligible.TabIndex = 2;
        lblFoodStampEligible.TabStop = false;
        lblFoodStampEligible.TextAlign = HorizontalAlignment.Right;
        // 
        // lblCouponEligible
        // 
        lblCouponEligible.BackColor = Color.White;
        lblCouponEligible.BorderStyle = BorderStyle.FixedSingle;
        lblCouponEligible.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCouponEligible.Location = new Point(134, 29);
        lblCouponEligible.Name = "lblCouponEligible";
        lblCouponEligible.ReadOnly = true;
        lblCouponEligible.Size = new Size(71, 20);
        lblCouponEligible.TabIndex = 1;
        lblCouponEligible.TabStop = false;
        lblCouponEligible.TextAlign = HorizontalAlignment.Right;
        // 
        // lblDiscountEligible
        // 
        lblDiscountEligible.BackColor = Color.White;
        lblDiscountEligible.BorderStyle = BorderStyle.FixedSingle;
        lblDiscountEligible.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblDiscountEligible.Location = new Point(134, 5);
        lblDiscountEligible.Name = "lblDiscountEligible";
        lblDiscountEligible.ReadOnly = true;
        lblDiscountEligible.Size = new Size(71, 20);
        lblDiscountEligible.TabIndex = 0;
        lblDiscountEligible.TabStop = false;
        lblDiscountEligible.TextAlign = HorizontalAlignment.Right;
        // 
        // label8__
        // 
        label8__.AutoSize = true;
        label8__.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label8__.ForeColor = Color.Black;
        label8__.Location = new Point(3, 81);
        label8__.Name = "label8__";
        label8__.Size = new Size(82, 15);
        label8__.TabIndex = 224;
        label8__.Text = "FSA Eligible : ";
        label8__.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label7__
        // 
        label7__.AutoSize = true;
        label7__.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label7__.ForeColor = Color.Black;
        label7__.Location = new Point(3, 56);
        label7__.Name = "label7__";
        label7__.Size = new Size(127, 15);
        label7__.TabIndex = 223;
        label7__.Text = "Food Stamp Eligible : ";
        label7__.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label5__
        // 
        label5__.AutoSize = true;
        label5__.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label5__.ForeColor = Color.Black;
        label5__.Location = new Point(3, 32);
        label5__.Name = "label5__";
        label5__.Size = new Size(103, 15);
        label5__.TabIndex = 222;
        label5__.Text = "Coupon Eligible : ";
        label5__.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label4__
        // 
        label4__.AutoSize = true;
        label4__.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label4__.ForeColor = Color.Black;
        label4__.Location = new Point(3, 8);
        label4__.Name = "label4__";
        label4__.Size = new Size(108, 15);
        label4__.TabIndex = 221;
        label4__.Text = "Discount Eligible : ";
        label4__.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblPayAmount
        // 
        lblPayAmount.BackColor = SystemColors.Menu;
        lblPayAmount.FlatAppearance.BorderColor = Color.SteelBlue;
        lblPayAmount.FlatAppearance.BorderSize = 2;
        lblPayAmount.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
        lblPayAmount.FlatStyle = FlatStyle.Flat;
        lblPayAmount.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblPayAmount.ForeColor = Color.Navy;
        lblPayAmount.Location = new Point(601, 1);
        lblPayAmount.Name = "lblPayAmount";
        lblPayAmount.Size = new Size(157, 35);
        lblPayAmount.TabIndex = 3;
        lblPayAmount.TabStop = false;
        lblPayAmount.Text = "0.00";
        lblPayAmount.TextAlign = ContentAlignment.TopRight;
        lblPayAmount.UseVisualStyleBackColor = false;
        lblPayAmount.TextChanged += new EventHandler(lblPayAmount_TextChanged);
        // 
        // txtDisUpdate
        // 
        txtDisUpdate.BackColor = Color.Transparent;
        txtDisUpdate.IsValidateFired = true;
        txtDisUpdate.Location = new Point(601, 80);
        txtDisUpdate.MinValue = 0;
        txtDisUpdate.Name = "txtDisUpdate";
        txtDisUpdate.Size = new Size(57, 22);
        txtDisUpdate.TabIndex = 5;
        txtDisUpdate.Load += new EventHandler(txtDisUpdate_Load);
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        label2.ForeColor = Color.MidnightBlue;
        label2.Location = new Point(502, 80);
        label2.Name = "label2";
        label2.Size = new Size(105, 20);
        label2.TabIndex = 239;
        label2.Text = "Discount % ";
        label2.Click += new EventHandler(label2_Click);
        // 
        // btnItem6
        // 
        btnItem6.BackColor = Color.FromArgb(204, 213, 222);
        btnItem6.BackgroundImageLayout = ImageLayout.None;
        btnItem6.Cursor = Cursors.Hand;
        btnItem6.FlatStyle = FlatStyle.Flat;
        btnItem6.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnItem6.Location = new Point(586, 105);
        btnItem6.Name = "btnItem6";
        btnItem6.Size = new Size(108, 54);
        btnItem6.TabIndex = 237;
        btnItem6.UseVisualStyleBackColor = false;
        btnItem6.Click += new EventHandler(btnItem1_Click);
        // 
        // button21
        // 
        button21.BackColor = SystemColors.ActiveCaption;
        button21.BackgroundImageLayout = ImageLayout.Stretch;
        button21.Cursor = Cursors.Hand;
        button21.FlatStyle = FlatStyle.Flat;
        button21.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button21.Location = new Point(695, 105);
        button21.Name = "button21";
        button21.Size = new Size(65, 54);
        button21.TabIndex = 235;
        button21.Tag = "6";
        button21.UseVisualStyleBackColor = false;
        button21.Click += new EventHandler(button21_Click);
        // 
        // BtnLotto
        // 
        BtnLotto.BackColor = Color.LightSteelBlue;
        BtnLotto.BackgroundImageLayout = ImageLayout.Stretch;
        BtnLotto.Cursor = Cursors.Hand;
        BtnLotto.FlatStyle = FlatStyle.Flat;
        BtnLotto.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        BtnLotto.ForeColor = Color.Black;
        BtnLotto.Location = new Point(667, 160);
        BtnLotto.Name = "BtnLotto";
        BtnLotto.Size = new Size(93, 69);
        BtnLotto.TabIndex = 14;
        BtnLotto.TabStop = false;
        BtnLotto.Text = "Lo&tto";
        BtnLotto.UseVisualStyleBackColor = false;
        BtnLotto.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        BtnLotto.Click += new EventHandler(BtnLotto_Click);
        BtnLotto.Leave += new EventHandler(btn__SelectAll_Leave);
        BtnLotto.Enter += new EventHandler(btn__SelectAll_Enter);
        BtnLotto.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // btnitem5
        // 
        btnitem5.BackColor = Color.FromArgb(204, 213, 222);
        btnitem5.BackgroundImageLayout = ImageLayout.None;
        btnitem5.Cursor = Cursors.Hand;
        btnitem5.FlatStyle = FlatStyle.Flat;
        btnitem5.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnitem5.Location = new Point(482, 105);
        btnitem5.Name = "btnitem5";
        btnitem5.Size = new Size(103, 54);
        btnitem5.TabIndex = 234;
        btnitem5.UseVisualStyleBackColor = false;
        btnitem5.Click += new EventHandler(btnItem1_Click);
        // 
        // btnItem4
        // 
        btnItem4.BackColor = Color.FromArgb(204, 213, 222);
        btnItem4.BackgroundImageLayout = ImageLayout.None;
        btnItem4.Cursor = Cursors.Hand;
        btnItem4.FlatStyle = FlatStyle.Flat;
        btnItem4.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnItem4.Location = new Point(378, 105);
        btnItem4.Name = "btnItem4";
        btnItem4.Size = new Size(103, 54);
        btnItem4.TabIndex = 233;
        btnItem4.UseVisualStyleBackColor = false;
        btnItem4.Click += new EventHandler(btnItem1_Click);
        // 
        // btnItem3
        // 
        btnItem3.BackColor = Color.FromArgb(204, 213, 222);
        btnItem3.BackgroundImageLayout = ImageLayout.None;
        btnItem3.Cursor = Cursors.Hand;
        btnItem3.FlatStyle = FlatStyle.Flat;
        btnItem3.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnItem3.Location = new Point(274, 105);
        btnItem3.Name = "btnItem3";
        btnItem3.Size = new Size(103, 54);
        btnItem3.TabIndex = 232;
        btnItem3.UseVisualStyleBackColor = false;
        btnItem3.Click += new EventHandler(btnItem1_Click);
        // 
        // btnItem2
        // 
        btnItem2.BackColor = Color.FromArgb(204, 213, 222);
        btnItem2.BackgroundImageLayout = ImageLayout.None;
        btnItem2.Cursor = Cursors.Hand;
        btnItem2.FlatStyle = FlatStyle.Flat;
        btnItem2.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnItem2.Location = new Point(170, 105);
        btnItem2.Name = "btnItem2";
        btnItem2.Size = new Size(103, 54);
        btnItem2.TabIndex = 231;
        btnItem2.UseVisualStyleBackColor = false;
        btnItem2.Click += new EventHandler(btnItem1_Click);
        // 
        // btnItem1
        // 
        btnItem1.BackColor = Color.FromArgb(204, 213, 222);
        btnItem1.BackgroundImageLayout = ImageLayout.None;
        btnItem1.Cursor = Cursors.Hand;
        btnItem1.FlatStyle = FlatStyle.Flat;
        btnItem1.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnItem1.Location = new Point(66, 105);
        btnItem1.Name = "btnItem1";
        btnItem1.Size = new Size(103, 54);
        btnItem1.TabIndex = 230;
        btnItem1.UseVisualStyleBackColor = false;
        btnItem1.Click += new EventHandler(btnItem1_Click);
        // 
        // button15
        // 
        button15.BackColor = Color.LightSalmon;
        button15.BackgroundImageLayout = ImageLayout.Stretch;
        button15.Cursor = Cursors.Hand;
        button15.FlatStyle = FlatStyle.Flat;
        button15.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button15.Location = new Point(-1, 105);
        button15.Name = "button15";
        button15.Size = new Size(66, 54);
        button15.TabIndex = 229;
        button15.Tag = "0";
        button15.UseVisualStyleBackColor = false;
        button15.Click += new EventHandler(button15_Click);
        // 
        // button7
        // 
        button7.BackColor = Color.LightSteelBlue;
        button7.BackgroundImageLayout = ImageLayout.Stretch;
        button7.Cursor = Cursors.Hand;
        button7.FlatStyle = FlatStyle.Flat;
        button7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        button7.Location = new Point(370, 160);
        button7.Name = "button7";
        button7.Size = new Size(87, 69);
        button7.TabIndex = 11;
        button7.TabStop = false;
        button7.Text = "Re&turn";
        button7.UseVisualStyleBackColor = false;
        button7.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        button7.Click += new EventHandler(button7_Click);
        button7.Leave += new EventHandler(btn__SelectAll_Leave);
        button7.Enter += new EventHandler(btn__SelectAll_Enter);
        button7.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // button10
        // 
        button10.BackColor = Color.LightSteelBlue;
        button10.BackgroundImageLayout = ImageLayout.Stretch;
        button10.Cursor = Cursors.Hand;
        button10.FlatStyle = FlatStyle.Flat;
        button10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        button10.ForeColor = Color.Black;
        button10.Location = new Point(458, 160);
        button10.Name = "button10";
        button10.Size = new Size(109, 69);
        button10.TabIndex = 12;
        button10.TabStop = false;
        button10.Text = "Reprint &Reciept";
        button10.UseVisualStyleBackColor = false;
        button10.MouseLeave += new EventHandler(btn__SelectAll_Leave);
        button10.Click += new EventHandler(button10_Click);
        button10.Leave += new EventHandler(btn__SelectAll_Leave);
        button10.Enter += new EventHandler(btn__SelectAll_Enter);
        button10.MouseEnter += new EventHandler(btn__SelectAll_Enter);
        // 
        // lblSubTotal
        // 
        lblSubTotal.AutoSize = true;
        lblSubTotal.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
        lblSubTotal.ForeColor = Color.MidnightBlue;
        lblSubTotal.Location = new Point(225, 8);
        lblSubTotal.Name = "lblSubTotal";
        lblSubTotal.Size = new Size(114, 18);
        lblSubTotal.TabIndex = 16;
        lblSubTotal.Text = "Sub Total  :  $";
        // 
        // lblDiscount
        // 
        lblDiscount.AutoSize = true;
        lblDiscount.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
        lblDiscount.ForeColor = Color.MidnightBlue;
        lblDiscount.Location = new Point(216, 78);
        lblDiscount.Name = "lblDiscount";
        lblDiscount.Size = new Size(127, 18);
        lblDiscount.TabIndex = 17;
        lblDiscount.Text = "Discount (-) :  $";
        // 
        // lblSalesTax
        // 
        lblSalesTax.AutoSize = true;
        lblSalesTax.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
        lblSalesTax.ForeColor = Color.MidnightBlue;
        lblSalesTax.Location = new Point(248, 44);
        lblSalesTax.Name = "lblSalesTax";
        lblSalesTax.Size = new Size(91, 18);
        lblSalesTax.TabIndex = 18;
        lblSalesTax.Text = "Tax (+) :  $";
        // 
        // button11
        // 
        button11.BackColor = Color.LightSteelBlue;
        button11.BackgroundImageLayout = ImageLayout.Stretch;
        button11.Cursor = Cursors.Hand;
        button11.FlatStyle = FlatStyle.Flat;
        button11.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        button11.ForeColor = Color.Black;
        button11.Location = new Point(380, 345);
        button11.Name = "button11";
        button11.Size = new Size(123, 69);
        button11.TabIndex = 227;
        button11.TabStop = false;
        button11.Text = "Calcu&lator";
        button11.UseVisualStyleBackColor = false;
        button11.Visible = false;
        button11.Click += new EventHandler(button11_Click);
        // 
        // button1
        // 
        button1.BackColor = Color.LightSteelBlue;
        button1.BackgroundImageLayout = ImageLayout.Stretch;
        button1.Cursor = Cursors.Hand;
        button1.FlatStyle = FlatStyle.Flat;
        button1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
        button1.Location = new Point(645, 350);
        button1.Name = "button1";
        button1.Size = new Size(78, 61);
        button1.TabIndex = 223;
        button1.TabStop = false;
        button1.Text = "No Sale";
        toolTip1.SetToolTip(button1, "No Sale");
        button1.UseVisualStyleBackColor = false;
        button1.Visible = false;
        button1.Click += new EventHandler(button1_Click);
        // 
        // lblAmountToCollect
        // 
        lblAmountToCollect.AutoSize = true;
        lblAmountToCollect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblAmountToCollect.ForeColor = Color.MidnightBlue;
        lblAmountToCollect.Location = new Point(274, 362);
        lblAmountToCollect.Name = "lblAmountToCollect";
        lblAmountToCollect.Size = new Size(99, 13);
        lblAmountToCollect.TabIndex = 24;
        lblAmountToCollect.Text = "Amount Due :  $";
        lblAmountToCollect.Visible = false;
        // 
        // btnClose
        // 
        btnClose.Cursor = Cursors.Hand;
        btnClose.DialogResult = DialogResult.Cancel;
        btnClose.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnClose.Location = new Point(554, 362);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(10, 43);
        btnClose.TabIndex = 3;
        btnClose.Text = "Exit";
        toolTip1.SetToolTip(btnClose, "Exit");
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Visible = false;
        btnClose.Click += new EventHandler(btnClose_Click);
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(519, 382);
        label1.Name = "label1";
        label1.Size = new Size(56, 13);
        label1.TabIndex = 219;
        label1.Text = "Total Qty :";
        label1.Visible = false;
        // 
        // txtCountry
        // 
        txtCountry.BorderStyle = BorderStyle.FixedSingle;
        txtCountry.Location = new Point(509, 375);
        txtCountry.Name = "txtCountry";
        txtCountry.ReadOnly = true;
        txtCountry.Size = new Size(10, 20);
        txtCountry.TabIndex = 214;
        txtCountry.Visible = false;
        // 
        // lblCountryTax
        // 
        lblCountryTax.AutoSize = true;
        lblCountryTax.Location = new Point(488, 382);
        lblCountryTax.Name = "lblCountryTax";
        lblCountryTax.Size = new Size(115, 13);
        lblCountryTax.TabIndex = 19;
        lblCountryTax.Text = "Country/State Tax (+) :";
        lblCountryTax.Visible = false;
        // 
        // grpEligibilty__Varification
        // 
        grpEligibilty__Varification.BackColor = Color.FromArgb(159, 186, 214);
        grpEligibilty__Varification.BackgroundImageLayout = ImageLayout.Stretch;
        grpEligibilty__Varification.BorderStyle = BorderStyle.FixedSingle;
        grpEligibilty__Varification.Controls.Add(btn__Search);
        grpEligibilty__Varification.Controls.Add(txtItemSku);
        grpEligibilty__Varification.Controls.Add(chkBarcode);
        grpEligibilty__Varification.Controls.Add(lblEVPatient__);
        grpEligibilty__Varification.Controls.Add(lblPinPadInitiaed);
        grpEligibilty__Varification.Location = new Point(3, 1);
        grpEligibilty__Varification.Name = "grpEligibilty__Varification";
        grpEligibilty__Varification.Size = new Size(761, 49);
        grpEligibilty__Varification.TabIndex = 183;
        // 
        // btn__Search
        // 
        btn__Search.BackgroundImageLayout = ImageLayout.Stretch;
        btn__Search.Cursor = Cursors.Hand;
        btn__Search.FlatAppearance.BorderSize = 0;
        btn__Search.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btn__Search.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btn__Search.FlatStyle = FlatStyle.Flat;
        btn__Search.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btn__Search.ForeColor = Color.White;
        btn__Search.Location = new Point(468, 7);
        btn__Search.Name = "btn__Search";
        btn__Search.Size = new Size(71, 31);
        btn__Search.TabIndex = 1;
        btn__Search.TabStop = false;
        btn__Search.Text = "&Search";
        btn__Search.UseVisualStyleBackColor = true;
        btn__Search.Click += new EventHandler(BtnSearch_Click);

        txtItemSku.BorderStyle = BorderStyle.FixedSingle;
        txtItemSku.Location = new Point(163, 12);
        txtItemSku.MaxLength = 30;
        txtItemSku.Name = "txtItemSku";
        txtItemSku.Size = new Size(300, 20);
        txtItemSku.TabIndex = 0;
        txtItemSku.TextChanged += new EventHandler(txtItemSku_TextChanged);
        // 
        // chkBarcode

        chkBarcode.ForeColor = Color.Black;
        chkBarcode.Location = new Point(548, 12);
        chkBarcode.Name = "chkBarcode";
        chkBarcode.Size = new Size(120, 20);
        chkBarcode.TabIndex = 2;
        chkBarcode.Text = "Search OTC Item";
        toolTip1.SetToolTip(chkBarcode, "Click To Search OTC Item.");
        chkBarcode.CheckedChanged += new EventHandler(chkBarcode_CheckedChanged);
        // 
        // lblEVPatient__
        // 
        lblEVPatient__.AutoSize = true;
        lblEVPatient__.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblEVPatient__.ForeColor = Color.Black;
        lblEVPatient__.Location = new Point(91, 16);
        lblEVPatient__.Name = "lblEVPatient__";
        lblEVPatient__.Size = new Size(68, 13);
        lblEVPatient__.TabIndex = 5;
        lblEVPatient__.Text = "Item SKU :";
        // 
        // lblPinPadInitiaed
        // 
        lblPinPadInitiaed.AutoSize = true;
        lblPinPadInitiaed.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblPinPadInitiaed.ForeColor = Color.MidnightBlue;
        lblPinPadInitiaed.Location = new Point(50, 15);
        lblPinPadInitiaed.Name = "lblPinPadInitiaed";
        lblPinPadInitiaed.Size = new Size(0, 13);
        lblPinPadInitiaed.TabIndex = 5;
        // 
        // toolTip1
        // 
        toolTip1.AutoPopDelay = 5000;
        toolTip1.BackColor = Color.GhostWhite;
        toolTip1.ForeColor = Color.Crimson;
        toolTip1.InitialDelay = 500;
        toolTip1.IsBalloon = true;
        toolTip1.ReshowDelay = 100;
        toolTip1.ShowAlways = true;
        toolTip1.ToolTipIcon = ToolTipIcon.Info;
        // 
        // button16
        // 
        button16.BackColor = Color.FromArgb(159, 186, 214);
        button16.BackgroundImageLayout = ImageLayout.Stretch;
        button16.Cursor = Cursors.Hand;
        button16.FlatStyle = FlatStyle.Flat;
        button16.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
        button16.ForeColor = Color.Black;
        button16.Location = new Point(763, 1);
        button16.Name = "button16";
        button16.Size = new Size(258, 49);
        button16.TabIndex = 247;
        button16.TabStop = false;
        button16.UseVisualStyleBackColor = false;
        // 
        // timer1
        // 
        timer1.Tick += new EventHandler(timer1_Tick);
        // 
        // txtAmountToCollect
        // 
        txtAmountToCollect.BackColor = Color.White;
        txtAmountToCollect.BorderStyle = BorderStyle.FixedSingle;
        txtAmountToCollect.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
        txtAmountToCollect.ForeColor = Color.Crimson;
        txtAmountToCollect.Location = new Point(167, 396);
        txtAmountToCollect.Name = "txtAmountToCollect";
        txtAmountToCollect.ReadOnly = true;
        txtAmountToCollect.Size = new Size(138, 32);
        txtAmountToCollect.TabIndex = 254;
        txtAmountToCollect.TabStop = false;
        txtAmountToCollect.Text = @"0.00";
        txtAmountToCollect.TextAlign = HorizontalAlignment.Right;
        txtAmountToCollect.Visible = false;
        // 
        // backgroundWorker1
        // 
        backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
        backgroundWorker1.RunWorkerCompleted +=
            new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
        // 
        // RxPOSForm
        // 
        AcceptButton = btn__Search;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        BackgroundImageLayout = ImageLayout.Stretch;
        CancelButton = btnClose;
        ClientSize = new Size(1027, 682);
        Controls.Add(button16);
        Controls.Add(dgvRecords);
        Controls.Add(__panel3);
        Controls.Add(__groupBox5);
        Controls.Add(btnClose);
        Controls.Add(grpEligibilty__Varification);
        Controls.Add(label1);
        Controls.Add(lblCountryTax);
        Controls.Add(__groupBox1);
        Controls.Add(txtCountry);
        Controls.Add(button1);
        Controls.Add(DGVsearchBarcode);
        Controls.Add(lblAmountToCollect);
        Controls.Add(txtAmountToCollect);
        Controls.Add(button11);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = ((Icon)(munsyqpota.GetObject("$this.Icon")));
        MaximizeBox = false;
        Name = "RxPOSForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "RxPOSForm";
        Load += new EventHandler(RxPOSForm_Load);
        Enter += new EventHandler(RxPOSForm_Enter);
        FormClosed += new FormClosedEventHandler(RxPOSForm_FormClosed);
        FormClosing += new FormClosingEventHandler(RxPOSForm_FormClosing);
        KeyDown += new KeyEventHandler(RxPOSForm_KeyDown);
        ((System.ComponentModel.ISupportInitialize)dgvRecords).EndInit();
        ((System.ComponentModel.ISupportInitialize)DGVsearchBarcode).EndInit();
        __groupBox1.ResumeLayout(false);
        __groupBox5.ResumeLayout(false);
        __groupBox5.PerformLayout();
        panelOtc__.ResumeLayout(false);
        panelOtc__.PerformLayout();
        grpEligibilty__Varification.ResumeLayout(false);
        grpEligibilty__Varification.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
}
