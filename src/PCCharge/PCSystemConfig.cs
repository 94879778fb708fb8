/*
 * Lets a user view, add and edit PC Charge connection and merchant records. The list view (grbList
 * with dgvList) and the editor view (the communication, merchant and settings panels plus
 * PnlButton__) share one area and are switched with Visible: VisibleControl returns to the list,
 * and button1_Click_1 or getSearchData opens the editor. Records pass through the single
 * objPCCharge instance, and RecordId decides on save whether AddUser or UpdateUser is called.
 * Keyboard movement follows the ordered CtrlNames array: Enter, Tab and Shift+Tab all end in
 * GetFocusOnNextControl walking that array, so CtrlNames must be set before ChangeControlonEnter
 * or the Tab handling in ProcessCmdKey runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DrateFen.BLL;
using GARLADORCustomControl;
using DrateFen.Controls;
using System.Text.RegularExpressions;

namespace DrateFen.PCCharge
{
	public class PCSystemConfig: Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// One instance is shared by list, load and save: SaveUser fills its properties,
		/// getSearchData and the Alt+F search set its PCID, and UpdateUser is passed that PCID.
		/// </summary>
		private DrateFen.BLL.POS.PCCharge objPCCharge = new DrateFen.BLL.POS.PCCharge ();
		private Validation objValidation = new Validation ();
		/// <summary>
		/// Its OnKeyPress is attached in Load as the KeyPress filter for the numeric fields, and
		/// txtIPAddress_KeyPress also uses it.
		/// </summary>
		private NumericTextBox objNumericTextBox = new NumericTextBox ();
		private System.Windows.Forms.Panel grbCommunication;
		private System.Windows.Forms.Label lblIpAddress;
		private System.Windows.Forms.RadioButton rdbIP;
		private System.Windows.Forms.TextBox txtFileTransfer;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Label lblFileTransfer;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.RadioButton rdbFileTransfer;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.TextBox txtCertificate;
		private System.Windows.Forms.TextBox txtSSLPort;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblCertificate;
		private System.Windows.Forms.Label lblSSLPort;
		private System.Windows.Forms.TextBox txtSerialNo;
		private System.Windows.Forms.TextBox txtIssuer;
		private System.Windows.Forms.Label lblSerialNo;
		private System.Windows.Forms.Label lblIssuer;
		private System.Windows.Forms.Label label1__;
		private System.Windows.Forms.Panel grbMerchant;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblCashier;
		private System.Windows.Forms.TextBox txtCashier;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDebitMerchant;
		private System.Windows.Forms.TextBox txtDebitPro;
		private System.Windows.Forms.TextBox txtCreditMerchant;
		private System.Windows.Forms.TextBox txtCreditPro;
		private System.Windows.Forms.Panel grbSettings;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTimeoutSettlement;
		private System.Windows.Forms.TextBox txtTimeoutAuth;
		private System.Windows.Forms.Label lblLastDate;
		private System.Windows.Forms.TextBox txtLastValidDate;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Empty means the editor holds a new record and Save inserts it; otherwise it holds the
		/// PCID of the record being edited and Save updates it.
		/// </summary>
		private string RecordId = "";
		private System.Windows.Forms.TextBox txtIPAddress;
		private System.Windows.Forms.Panel PnlButton__;
		private System.Windows.Forms.Panel grbList;
		private System.Windows.Forms.DataGridView dgvList;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel1__;
		private System.Windows.Forms.TextBox txtPCChargeVersion;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Holds the rights string read by CheckUserRights; only "FullAccess" and "ReadOnly" let
		/// the form open.
		/// </summary>
		public string Flag = "";
		
		private DataTable dtList;
		/// <summary>
		/// Scratch result of the most recent Controls.Find call; many methods overwrite it, so no
		/// method can rely on it keeping a value across calls.
		/// </summary>
		private Control[] Allctrls;
		/// <summary>
		/// Focus order for Enter, Tab and Shift+Tab; the index of a name in this array is its
		/// position in that order.
		/// </summary>
		private string[] CtrlNames;
		private SearchPopUp objSearchPopUp;
		private DataTable dtUserRecord;
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base Form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout; grbList overlaps the editor panels, so the code switches between the
		/// two views only through Visible. The default texts set here for the IP address, ports,
		/// path and processor IDs are cleared by Blank when the form loads.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.grbCommunication = new System.Windows.Forms.Panel();
			this.txtPCChargeVersion = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtFileTransfer = new System.Windows.Forms.TextBox();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.txtIssuer = new System.Windows.Forms.TextBox();
			this.txtSSLPort = new System.Windows.Forms.TextBox();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.txtIPAddress = new System.Windows.Forms.TextBox();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.txtSerialNo = new System.Windows.Forms.TextBox();
			this.txtCertificate = new System.Windows.Forms.TextBox();
			this.lblFileTransfer = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblSerialNo = new System.Windows.Forms.Label();
			this.lblCertificate = new System.Windows.Forms.Label();
			this.lblIssuer = new System.Windows.Forms.Label();
			this.lblSSLPort = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblIpAddress = new System.Windows.Forms.Label();
			this.rdbFileTransfer = new System.Windows.Forms.RadioButton();
			this.rdbIP = new System.Windows.Forms.RadioButton();
			this.label1__ = new System.Windows.Forms.Label();
			this.grbMerchant = new System.Windows.Forms.Panel();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDebitPro = new System.Windows.Forms.TextBox();
			this.txtCreditPro = new System.Windows.Forms.TextBox();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblCashier = new System.Windows.Forms.Label();
			this.txtCashier = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			this.txtDebitMerchant = new System.Windows.Forms.TextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.txtCreditMerchant = new System.Windows.Forms.TextBox();
			this.grbSettings = new System.Windows.Forms.Panel();
			this.txtLastValidDate = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtTimeoutSettlement = new System.Windows.Forms.TextBox();
			this.txtTimeoutAuth = new System.Windows.Forms.TextBox();
			this.lblLastDate = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.PnlButton__ = new System.Windows.Forms.Panel();
			this.grbList = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.dgvList = new System.Windows.Forms.DataGridView();
			this.panel1__ = new System.Windows.Forms.Panel();
			this.grbCommunication.SuspendLayout();
			this.grbMerchant.SuspendLayout();
			this.grbSettings.SuspendLayout();
			this.PnlButton__.SuspendLayout();
			this.grbList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvList).BeginInit();
			this.panel1__.SuspendLayout();
			this.SuspendLayout();
			//
			//grbCommunication
			//
			this.grbCommunication.Controls.Add(this.txtPCChargeVersion);
			this.grbCommunication.Controls.Add(this.label5);
			this.grbCommunication.Controls.Add(this.txtFileTransfer);
			this.grbCommunication.Controls.Add(this.txtLocation);
			this.grbCommunication.Controls.Add(this.txtIssuer);
			this.grbCommunication.Controls.Add(this.txtSSLPort);
			this.grbCommunication.Controls.Add(this.txtPort);
			this.grbCommunication.Controls.Add(this.txtIPAddress);
			this.grbCommunication.Controls.Add(this.chkEnable);
			this.grbCommunication.Controls.Add(this.txtSerialNo);
			this.grbCommunication.Controls.Add(this.txtCertificate);
			this.grbCommunication.Controls.Add(this.lblFileTransfer);
			this.grbCommunication.Controls.Add(this.lblLocation);
			this.grbCommunication.Controls.Add(this.lblSerialNo);
			this.grbCommunication.Controls.Add(this.lblCertificate);
			this.grbCommunication.Controls.Add(this.lblIssuer);
			this.grbCommunication.Controls.Add(this.lblSSLPort);
			this.grbCommunication.Controls.Add(this.lblPort);
			this.grbCommunication.Controls.Add(this.lblIpAddress);
			this.grbCommunication.Controls.Add(this.rdbFileTransfer);
			this.grbCommunication.Controls.Add(this.rdbIP);
			this.grbCommunication.Location = new System.Drawing.Point(12, 66);
			this.grbCommunication.Name = "grbCommunication";
			this.grbCommunication.Size = new System.Drawing.Size(1000, 159);
			this.grbCommunication.TabIndex = 0;
			this.grbCommunication.Text = "Communications";
			//
			//txtPCChargeVersion
			//
			this.txtPCChargeVersion.BackColor = System.Drawing.Color.White;
			this.txtPCChargeVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPCChargeVersion.Location = new System.Drawing.Point(593, 120);
			this.txtPCChargeVersion.Name = "txtPCChargeVersion";
			this.txtPCChargeVersion.Size = new System.Drawing.Size(206, 20);
			this.txtPCChargeVersion.TabIndex = 10;
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(489, 124);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "PC Charge Version";
			//
			//txtFileTransfer
			//
			this.txtFileTransfer.BackColor = System.Drawing.Color.White;
			this.txtFileTransfer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileTransfer.Location = new System.Drawing.Point(593, 22);
			this.txtFileTransfer.Name = "txtFileTransfer";
			this.txtFileTransfer.Size = new System.Drawing.Size(206, 20);
			this.txtFileTransfer.TabIndex = 3;
			this.txtFileTransfer.Text = "C:\\Program Files\\Active-Charge\\";
			//
			//txtLocation
			//
			this.txtLocation.BackColor = System.Drawing.Color.White;
			this.txtLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation.Location = new System.Drawing.Point(593, 81);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(206, 20);
			this.txtLocation.TabIndex = 6;
			//
			//txtIssuer
			//
			this.txtIssuer.BackColor = System.Drawing.Color.White;
			this.txtIssuer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIssuer.Location = new System.Drawing.Point(157, 120);
			this.txtIssuer.Name = "txtIssuer";
			this.txtIssuer.Size = new System.Drawing.Size(112, 20);
			this.txtIssuer.TabIndex = 7;
			//
			//txtSSLPort
			//
			this.txtSSLPort.BackColor = System.Drawing.Color.White;
			this.txtSSLPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSSLPort.Location = new System.Drawing.Point(157, 87);
			this.txtSSLPort.Name = "txtSSLPort";
			this.txtSSLPort.Size = new System.Drawing.Size(112, 20);
			this.txtSSLPort.TabIndex = 4;
			this.txtSSLPort.Text = "31405";
			//
			//txtPort
			//
			this.txtPort.BackColor = System.Drawing.Color.White;
			this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPort.Location = new System.Drawing.Point(157, 54);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(112, 20);
			this.txtPort.TabIndex = 2;
			this.txtPort.Text = "31419";
			//
			//txtIPAddress
			//
			this.txtIPAddress.BackColor = System.Drawing.Color.White;
			this.txtIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIPAddress.Location = new System.Drawing.Point(157, 21);
            this.txtIPAddress.Name = "txtIPAddress";
			this.txtIPAddress.Size = new System.Drawing.Size(112, 20);
			this.txtIPAddress.TabIndex = 1;
			this.txtIPAddress.Text = "127.0.0.1";
			//
			//chkEnable
			//
			this.chkEnable.AutoSize = true;
			this.chkEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
			this.chkEnable.Location = new System.Drawing.Point(18, 54);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(101, 19);
			this.chkEnable.TabIndex = 3;
			this.chkEnable.Text = "Enable SSL";
			this.chkEnable.UseVisualStyleBackColor = true;
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			//
			//txtSerialNo
			//
			this.txtSerialNo.BackColor = System.Drawing.Color.White;
			this.txtSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSerialNo.Location = new System.Drawing.Point(377, 120);
			this.txtSerialNo.Name = "txtSerialNo";
			this.txtSerialNo.Size = new System.Drawing.Size(110, 20);
			this.txtSerialNo.TabIndex = 8;
			//
			//txtCertificate
			//
			this.txtCertificate.BackColor = System.Drawing.Color.White;
			this.txtCertificate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCertificate.Location = new System.Drawing.Point(377, 86);
			this.txtCertificate.Name = "txtCertificate";
			this.txtCertificate.Size = new System.Drawing.Size(110, 20);
			this.txtCertificate.TabIndex = 5;
			//
			//lblFileTransfer
			//
			this.lblFileTransfer.AutoSize = true;
            this.lblFileTransfer.Location = new System.Drawing.Point(491, 23);
			this.lblFileTransfer.Name = "lblFileTransfer";
            this.lblFileTransfer.Size = new System.Drawing.Size(92, 13);
			this.lblFileTransfer.TabIndex = 1;
            this.lblFileTransfer.Text = "Path to PCCharge";
			//
			//lblLocation
			//
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new System.Drawing.Point(536, 88);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(48, 13);
			this.lblLocation.TabIndex = 1;
			this.lblLocation.Text = "Location";
			//
			//lblSerialNo
			//
			this.lblSerialNo.AutoSize = true;
			this.lblSerialNo.Location = new System.Drawing.Point(314, 124);
			this.lblSerialNo.Name = "lblSerialNo";
			this.lblSerialNo.Size = new System.Drawing.Size(53, 13);
			this.lblSerialNo.TabIndex = 1;
			this.lblSerialNo.Text = "Serial No.";
			//
			//lblCertificate
			//
			this.lblCertificate.AutoSize = true;
			this.lblCertificate.Location = new System.Drawing.Point(313, 88);
			this.lblCertificate.Name = "lblCertificate";
			this.lblCertificate.Size = new System.Drawing.Size(54, 13);
			this.lblCertificate.TabIndex = 1;
			this.lblCertificate.Text = "Certificate";
			//
			//lblIssuer
			//
			this.lblIssuer.AutoSize = true;
			this.lblIssuer.Location = new System.Drawing.Point(113, 123);
			this.lblIssuer.Name = "lblIssuer";
			this.lblIssuer.Size = new System.Drawing.Size(35, 13);
			this.lblIssuer.TabIndex = 1;
			this.lblIssuer.Text = "Issuer";
			//
			//lblSSLPort
			//
			this.lblSSLPort.AutoSize = true;
			this.lblSSLPort.Location = new System.Drawing.Point(99, 90);
			this.lblSSLPort.Name = "lblSSLPort";
			this.lblSSLPort.Size = new System.Drawing.Size(49, 13);
			this.lblSSLPort.TabIndex = 1;
			this.lblSSLPort.Text = "SSL Port";
			//
			//lblPort
			//
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(122, 57);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(26, 13);
			this.lblPort.TabIndex = 1;
			this.lblPort.Text = "Port";
			//
			//lblIpAddress
			//
			this.lblIpAddress.AutoSize = true;
            this.lblIpAddress.Location = new System.Drawing.Point(90, 23);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Size = new System.Drawing.Size(58, 13);
			this.lblIpAddress.TabIndex = 1;
            this.lblIpAddress.Text = "IP Address";
			//
			//rdbFileTransfer
			//
			this.rdbFileTransfer.AccessibleName = "a";
			this.rdbFileTransfer.AutoSize = true;
			this.rdbFileTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
			this.rdbFileTransfer.Location = new System.Drawing.Point(301, 19);
			this.rdbFileTransfer.Name = "rdbFileTransfer";
			this.rdbFileTransfer.Size = new System.Drawing.Size(106, 19);
			this.rdbFileTransfer.TabIndex = 0;
			this.rdbFileTransfer.Text = "File Transfer";
			this.rdbFileTransfer.UseVisualStyleBackColor = true;
			this.rdbFileTransfer.CheckedChanged += new System.EventHandler(this.rdbFileTransfer_CheckedChanged);
			//
			//rdbIP
			//
			this.rdbIP.AccessibleName = "a";
			this.rdbIP.AutoSize = true;
			this.rdbIP.Checked = true;
			this.rdbIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
			this.rdbIP.Location = new System.Drawing.Point(17, 20);
			this.rdbIP.Name = "rdbIP";
			this.rdbIP.Size = new System.Drawing.Size(38, 19);
			this.rdbIP.TabIndex = 0;
			this.rdbIP.TabStop = true;
			this.rdbIP.Text = "IP";
			this.rdbIP.UseVisualStyleBackColor = true;
			this.rdbIP.CheckedChanged += new System.EventHandler(this.rdbIP_CheckedChanged);
			//
			//label1__
			//
			this.label1__.AutoSize = true;
			this.label1__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.label1__.Location = new System.Drawing.Point(3, 9);
			this.label1__.Name = "label1__";
			this.label1__.Size = new System.Drawing.Size(242, 20);
			this.label1__.TabIndex = 1;
			this.label1__.Text = "PC Charge System Configuration";
			//
			//grbMerchant
			//
			this.grbMerchant.Controls.Add(this.txtPassword);
			this.grbMerchant.Controls.Add(this.label2);
			this.grbMerchant.Controls.Add(this.txtDebitPro);
			this.grbMerchant.Controls.Add(this.txtCreditPro);
			this.grbMerchant.Controls.Add(this.txtUser);
			this.grbMerchant.Controls.Add(this.lblPassword);
			this.grbMerchant.Controls.Add(this.lblCashier);
			this.grbMerchant.Controls.Add(this.txtCashier);
			this.grbMerchant.Controls.Add(this.label3);
			this.grbMerchant.Controls.Add(this.lblDebit);
			this.grbMerchant.Controls.Add(this.lblCredit);
			this.grbMerchant.Controls.Add(this.txtDebitMerchant);
			this.grbMerchant.Controls.Add(this.lblUser);
			this.grbMerchant.Controls.Add(this.txtCreditMerchant);
			this.grbMerchant.Location = new System.Drawing.Point(12, 236);
			this.grbMerchant.Name = "grbMerchant";
			this.grbMerchant.Size = new System.Drawing.Size(1000, 145);
			this.grbMerchant.TabIndex = 2;
			this.grbMerchant.Text = "Merchant Setup";
			//
			//txtPassword
			//
			this.txtPassword.BackColor = System.Drawing.Color.White;
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword.Location = new System.Drawing.Point(593, 11);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(206, 20);
			this.txtPassword.TabIndex = 11;
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
			this.label2.Location = new System.Drawing.Point(161, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "PROCESSOR ID";
			//
			//txtDebitPro
			//
			this.txtDebitPro.BackColor = System.Drawing.Color.White;
			this.txtDebitPro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebitPro.Location = new System.Drawing.Point(157, 109);
			this.txtDebitPro.Name = "txtDebitPro";
			this.txtDebitPro.Size = new System.Drawing.Size(112, 20);
			this.txtDebitPro.TabIndex = 14;
			this.txtDebitPro.Text = "VISA";
			//
			//txtCreditPro
			//
			this.txtCreditPro.BackColor = System.Drawing.Color.White;
			this.txtCreditPro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCreditPro.Location = new System.Drawing.Point(157, 74);
			this.txtCreditPro.Name = "txtCreditPro";
			this.txtCreditPro.Size = new System.Drawing.Size(112, 20);
			this.txtCreditPro.TabIndex = 12;
			this.txtCreditPro.Text = "VISA";
			//
			//txtUser
			//
			this.txtUser.BackColor = System.Drawing.Color.White;
			this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUser.Location = new System.Drawing.Point(157, 11);
			this.txtUser.Name = "txtUser";
			this.txtUser.ReadOnly = true;
			this.txtUser.Size = new System.Drawing.Size(112, 20);
			this.txtUser.TabIndex = 9;
			//
			//lblPassword
			//
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(493, 15);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(91, 13);
			this.lblPassword.TabIndex = 1;
			this.lblPassword.Text = "Cashier Password";
			//
			//lblCashier
			//
			this.lblCashier.AutoSize = true;
			this.lblCashier.Location = new System.Drawing.Point(294, 15);
			this.lblCashier.Name = "lblCashier";
			this.lblCashier.Size = new System.Drawing.Size(73, 13);
			this.lblCashier.TabIndex = 1;
			this.lblCashier.Text = "Cashier Name";
			//
			//txtCashier
			//
			this.txtCashier.BackColor = System.Drawing.Color.White;
			this.txtCashier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCashier.Location = new System.Drawing.Point(377, 12);
			this.txtCashier.Name = "txtCashier";
			this.txtCashier.Size = new System.Drawing.Size(110, 20);
			this.txtCashier.TabIndex = 10;
			//
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
			this.label3.Location = new System.Drawing.Point(365, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(133, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "MERCHANT NUMBER";
			//
			//lblDebit
			//
			this.lblDebit.AutoSize = true;
			this.lblDebit.Location = new System.Drawing.Point(48, 111);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(100, 13);
			this.lblDebit.TabIndex = 1;
			this.lblDebit.Text = "Debit Card Account";
			//
			//lblCredit
			//
			this.lblCredit.AutoSize = true;
			this.lblCredit.Location = new System.Drawing.Point(46, 76);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.Size = new System.Drawing.Size(102, 13);
			this.lblCredit.TabIndex = 1;
			this.lblCredit.Text = "Credit Card Account";
			//
			//txtDebitMerchant
			//
			this.txtDebitMerchant.BackColor = System.Drawing.Color.White;
			this.txtDebitMerchant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebitMerchant.Location = new System.Drawing.Point(377, 113);
			this.txtDebitMerchant.Name = "txtDebitMerchant";
			this.txtDebitMerchant.Size = new System.Drawing.Size(110, 20);
			this.txtDebitMerchant.TabIndex = 15;
			//
			//lblUser
			//
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new System.Drawing.Point(88, 14);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(60, 13);
			this.lblUser.TabIndex = 1;
			this.lblUser.Text = "User Name";
			//
			//txtCreditMerchant
			//
			this.txtCreditMerchant.BackColor = System.Drawing.Color.White;
			this.txtCreditMerchant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCreditMerchant.Location = new System.Drawing.Point(377, 76);
			this.txtCreditMerchant.Name = "txtCreditMerchant";
			this.txtCreditMerchant.Size = new System.Drawing.Size(110, 20);
			this.txtCreditMerchant.TabIndex = 13;
			//
			//grbSettings
			//
			this.grbSettings.Controls.Add(this.txtLastValidDate);
			this.grbSettings.Controls.Add(this.label4);
			this.grbSettings.Controls.Add(this.txtTimeoutSettlement);
			this.grbSettings.Controls.Add(this.txtTimeoutAuth);
			this.grbSettings.Controls.Add(this.lblLastDate);
			this.grbSettings.Location = new System.Drawing.Point(16, 402);
			this.grbSettings.Name = "grbSettings";
			this.grbSettings.Size = new System.Drawing.Size(994, 42);
			this.grbSettings.TabIndex = 3;
			this.grbSettings.Text = "Other Settings";
			//
			//txtLastValidDate
			//
			this.txtLastValidDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLastValidDate.Location = new System.Drawing.Point(157, 11);
			this.txtLastValidDate.Name = "txtLastValidDate";
			this.txtLastValidDate.Size = new System.Drawing.Size(112, 20);
			this.txtLastValidDate.TabIndex = 16;
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(276, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(91, 26);
			this.label4.TabIndex = 1;
			this.label4.Text = "               Timeout\r\n(Auth.,Settlement)";
			//
			//txtTimeoutSettlement
			//
			this.txtTimeoutSettlement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTimeoutSettlement.Location = new System.Drawing.Point(496, 11);
			this.txtTimeoutSettlement.Name = "txtTimeoutSettlement";
			this.txtTimeoutSettlement.Size = new System.Drawing.Size(89, 20);
			this.txtTimeoutSettlement.TabIndex = 18;
			//
			//txtTimeoutAuth
			//
			this.txtTimeoutAuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTimeoutAuth.Location = new System.Drawing.Point(377, 11);
			this.txtTimeoutAuth.Name = "txtTimeoutAuth";
			this.txtTimeoutAuth.Size = new System.Drawing.Size(110, 20);
			this.txtTimeoutAuth.TabIndex = 17;
			//
			//lblLastDate
			//
			this.lblLastDate.AutoSize = true;
			this.lblLastDate.Location = new System.Drawing.Point(69, 13);
			this.lblLastDate.Name = "lblLastDate";
			this.lblLastDate.Size = new System.Drawing.Size(79, 13);
			this.lblLastDate.TabIndex = 1;
			this.lblLastDate.Text = "Last Valid Date";
			//
			//btnSave
			//
			this.btnSave.Location = new System.Drawing.Point(191, 7);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(210, 30);
			this.btnSave.TabIndex = 19;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.MouseLeave += new System.EventHandler(this.btnSave_MouseLeave);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnSave.Leave += new System.EventHandler(this.btnSave_Leave);
			this.btnSave.Enter += new System.EventHandler(this.btnSave_Enter);
			this.btnSave.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
			//
			//btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(417, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(210, 30);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.MouseLeave += new System.EventHandler(this.btnSave_MouseLeave);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.Leave += new System.EventHandler(this.btnSave_Leave);
			this.btnCancel.Enter += new System.EventHandler(this.btnSave_Enter);
			this.btnCancel.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
			//
			//PnlButton__
			//
			this.PnlButton__.Controls.Add(this.btnSave);
			this.PnlButton__.Controls.Add(this.btnCancel);
			this.PnlButton__.Location = new System.Drawing.Point(12, 445);
			this.PnlButton__.Name = "PnlButton__";
			this.PnlButton__.Size = new System.Drawing.Size(1000, 51);
			this.PnlButton__.TabIndex = 21;
            //
            //grbList
            //
            this.grbList.Controls.Add(this.btnClose);
            this.grbList.Controls.Add(this.button1);
            this.grbList.Controls.Add(this.dgvList);
            this.grbList.Location = new System.Drawing.Point(12, 59);
            this.grbList.Name = "grbList";
            this.grbList.Size = new System.Drawing.Size(1000, 560);
            this.grbList.TabIndex = 22;
            //
            //btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(417, 517);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(208, 35);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Ca&ncel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnSave_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            this.btnClose.Leave += new System.EventHandler(this.btnSave_Leave);
            this.btnClose.Enter += new System.EventHandler(this.btnSave_Enter);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
            //
            //button1
            //
            this.button1.Location = new System.Drawing.Point(191, 517);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(210, 35);
            this.button1.TabIndex = 0;
            this.button1.Text = "&Add New";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.MouseLeave += new System.EventHandler(this.btnSave_MouseLeave);
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            this.button1.Leave += new System.EventHandler(this.btnSave_Leave);
            this.button1.Enter += new System.EventHandler(this.btnSave_Enter);
            this.button1.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
            //
            //dgvList
            //
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Location = new System.Drawing.Point(6, 6);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(989, 507);
            this.dgvList.TabIndex = 7;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick_1);
            //
            //panel1__
            //
            this.panel1__.Controls.Add(this.label1__);
            this.panel1__.Location = new System.Drawing.Point(12, 12);
            this.panel1__.Name = "panel1__";
            this.panel1__.Size = new System.Drawing.Size(1000, 43);
            this.panel1__.TabIndex = 23;
			//
			//PCSystemConfig
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.panel1__);
            this.Controls.Add(this.PnlButton__);
            this.Controls.Add(this.grbSettings);
            this.Controls.Add(this.grbMerchant);
            this.Controls.Add(this.grbCommunication);
            this.Controls.Add(this.grbList);
			this.Name = "PCSystemConfig";
			this.Load += new System.EventHandler(this.PCSystemConfig_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PCSystemConfig_KeyDown);
			this.grbCommunication.ResumeLayout(false);
			this.grbCommunication.PerformLayout();
			this.grbMerchant.ResumeLayout(false);
			this.grbMerchant.PerformLayout();
			this.grbSettings.ResumeLayout(false);
			this.grbSettings.PerformLayout();
			this.PnlButton__.ResumeLayout(false);
            this.grbList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgvList).EndInit();
			this.panel1__.ResumeLayout(false);
			this.panel1__.PerformLayout();
			this.ResumeLayout(false);
		}
		public PCSystemConfig ()
		{
			try {
				// Tag keeps the rights result as a boolean so it can be read back after
				// construction.
				this.Tag = CheckUserRights ();
				if (!bool.Parse(this.Tag.ToString())) {
					// When rights are refused, Close is called and InitializeComponent is skipped,
					// so none of the designer controls are created.
					this.Close();
				} else {
					InitializeComponent ();
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "PCSystemConfig", ex.Message, ex);
			}
		}
		private bool CheckUserRights ()
		{
			try {
				Flag = ClsGeneral.GetUserRights("200");
				// Any rights value other than these two exact strings, including an empty one,
				// counts as refused.
				if (Flag != "FullAccess" && Flag != "ReadOnly") {
					Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
					return false;
                }
				return true;
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "CheckUserRights", ex.Message, ex);
				return false;
			}
		}
		/// <summary>
		/// Validation runs first; SaveUser is reached only when every required field for the chosen
		/// mode is filled.
		/// </summary>
		private void btnSave_Click (object sender, EventArgs e)
		{
			try {
				if (ValidateForm ()) {
					SaveUser ();
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "btnSave_Click", ex.Message, ex);
			}
		}
		private void SaveUser ()
		{
			try {
				objPCCharge.UserName = txtUser.Text.Trim ();
				objPCCharge.CashierName = txtCashier.Text.Trim ();
				// The password is stored encoded; getSearchData decodes it with
				// ClsGeneral.DecodePassword when a record is loaded.
				objPCCharge.CashierPassword = ClsGeneral.EncodePassword (txtPassword.Text.Trim ());
				objPCCharge.CreditCardProcessorID = txtCreditPro.Text.Trim ();
				objPCCharge.CCMerchantAccountNo = txtCreditMerchant.Text.Trim ();
				objPCCharge.DebitCardProcessorID = txtDebitPro.Text.Trim ();
				objPCCharge.DCMerchantAccountNo = txtDebitMerchant.Text.Trim ();
                if (rdbIP.Checked)
                {
                    // The three mode flags are stored as the strings "1" and "0"; getSearchData
                    // accepts "1" or "true" when it reads them back.
                    objPCCharge.IP = "1";
                }
                else
                {
                    objPCCharge.IP = "0";
                }
                objPCCharge.IPAddress = txtIPAddress.Text.Trim ();
				objPCCharge.Port = txtPort.Text.Trim ();
                if (chkEnable.Checked)
                {
                    objPCCharge.EnableSSL = "1";
                }
                else
                {
                    objPCCharge.EnableSSL = "0";
                }
                objPCCharge.SSLPort = txtSSLPort.Text.Trim ();
				objPCCharge.Certificate = txtCertificate.Text.Trim ();
				objPCCharge.Location = txtLocation.Text.Trim ();
				objPCCharge.Issuer = txtIssuer.Text.Trim ();
				objPCCharge.SerialNumber = txtSerialNo.Text.Trim ();
                if (rdbFileTransfer.Checked)
                {
                    objPCCharge.IsFileTransfer = "1";
                }
                else
                {
                    objPCCharge.IsFileTransfer = "0";
                }
                // Adds a trailing backslash so the stored path always ends in one, e.g.
                // "C:\PCCharge" becomes "C:\PCCharge\"; an empty path is stored empty.
                if (!string.IsNullOrEmpty(txtFileTransfer.Text.Trim()))
                {
                    if (txtFileTransfer.Text.Trim().Length > 0)
                    {
                        if (txtFileTransfer.Text.Trim().Substring(txtFileTransfer.Text.Trim().Length - 1, 1) != "\\")
                        {
                            txtFileTransfer.Text = txtFileTransfer.Text + "\\";
                        }
                    }
                }
                objPCCharge.PathToPCcharge = txtFileTransfer.Text.Trim();
                objPCCharge.TimeOutAuth = txtTimeoutAuth.Text.Trim ();
				objPCCharge.TimeOutSettlement = txtTimeoutSettlement.Text.Trim ();
				objPCCharge.LastValidDate = txtLastValidDate.Text.Trim ();
				objPCCharge.PcChargeVersion = txtPCChargeVersion.Text.Trim();
				// An empty RecordId means the editor was opened with Add New; getSearchData sets
				// RecordId whenever a record is loaded for editing.
				if (RecordId == "") {
					objPCCharge.AddUser (objPCCharge);
					Validation.v.MsgBox ("Saved Successfuly..!!");
					VisibleControl();
					Getdata ();
				} else {
					// Updates the row named by objPCCharge.PCID, which getSearchData or the Alt+F
					// search set when the record was opened.
					objPCCharge.UpdateUser (objPCCharge , objPCCharge.PCID);
					Validation.v.MsgBox ("Updated Successfuly..!!");
					VisibleControl();
					Getdata ();
					// Clearing RecordId after an update keeps the next save from updating the same
					// row again.
					RecordId = "";
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "SaveUser", ex.Message, ex);
			}
		}
		private void btnCancel_Click (object sender, EventArgs e)
		{
			try {
				VisibleControl();
				// Dropping RecordId discards the edit target, so the next Add New saves a new row.
				RecordId = "";
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "btnCancel_Click", ex.Message, ex);
			}
		}
        /// <summary>
        /// Switches back to the list view by hiding every editor panel; the field values stay in
        /// the hidden controls until Blank clears them.
        /// </summary>
        private void VisibleControl()
        {
            try
            {
                grbList.Visible = true;
                grbCommunication.Visible = false;
                grbMerchant.Visible = false;
                grbSettings.Visible = false;
                PnlButton__.Visible = false;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox (ex.Message);
                Errorlog.WriteError("PCSystemConfig", "VisibleControl", ex.Message, ex);
            }
        }
        /// <summary>
        /// Enables fields to match the mode. SSL fields follow chkEnable, the address, port and SSL
        /// checkbox follow rdbIP, and the path follows rdbFileTransfer. Choosing file transfer also
        /// disables chkEnable.
        /// </summary>
        private void ValidateControl()
        {
            try
            {
                // The SSL fields depend only on chkEnable.Checked, so they stay enabled while the
                // checkbox is checked, even when the checkbox itself has been disabled.
                if (!chkEnable.Checked)
                {
                    txtSSLPort.Enabled = false;
                    txtCertificate.Enabled = false;
                    txtLocation.Enabled = false;
                    txtIssuer.Enabled = false;
                    txtSerialNo.Enabled = false;
                }
                else
                {
                    txtSSLPort.Enabled = true;
                    txtCertificate.Enabled = true;
                    txtLocation.Enabled = true;
                    txtIssuer.Enabled = true;
                    txtSerialNo.Enabled = true;
                }
                if (!rdbIP.Checked)
                {
                    txtIPAddress.Enabled = false;
                    txtPort.Enabled = false;
                    chkEnable.Enabled = false;
                }
                else
                {
                    txtIPAddress.Enabled = true;
                    txtPort.Enabled = true;
                    chkEnable.Enabled = true;
                }
                if (!rdbFileTransfer.Checked)
                {
                    txtFileTransfer.Enabled = false;
                }
                else
                {
                    txtFileTransfer.Enabled = true;
                    chkEnable.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox (ex.Message);
                Errorlog.WriteError ("PCSystemConfig", "ValidateControl", ex.Message, ex);
            }
        }
		/// <summary>
		/// Gives each control named in CtrlNames the form's keyboard behaviour: native tab stops
		/// are turned off and obj_KeyDown is hooked so that Enter moves along CtrlNames. Text,
		/// combo and masked boxes also get the highlight handlers on Enter and Leave.
		/// </summary>
		private void ChangeControlonEnter ()
		{
			try {
				string i;
				foreach (string i_loopVariable in CtrlNames) {
					i = i_loopVariable;
					if ((i != null)) {
						// Searches nested panels too. Element 0 is read before the length check,
						// so every name in CtrlNames must match a control, or the catch ends the
						// whole loop.
						Allctrls = this.Controls.Find(i, true);
						// The buttons keep their own tab stop and key handling; only their
						// position in CtrlNames is used.
						if (Allctrls[0].Name.Substring(0, 3) == "btn") {
							continue;
						} else if (Allctrls.Length == 1) {
							if (Allctrls[0].GetType ().ToString () == "System.Windows.Forms.TextBox") {
								Allctrls[0].TabStop = false;
								// Handlers are added with +=, so calling this method a second time
								// would attach every handler again and each key or focus event
								// would fire twice.
								Allctrls[0].KeyDown += obj_KeyDown;
								((TextBox)Allctrls [0]).CharacterCasing = CharacterCasing.Upper;
								((TextBox)Allctrls [0]).Enter += obj_KeyDown_Enter;
								((TextBox)Allctrls [0]).Leave += obj_KeyDown_Leave;
							} else if (Allctrls[0].GetType ().ToString () == "System.Windows.Forms.ComboBox") {
								Allctrls[0].TabStop = false;
								Allctrls[0].KeyDown += obj_KeyDown;
								((ComboBox)Allctrls [0]).Enter += obj_KeyDown_Enter;
								((ComboBox)Allctrls [0]).Leave += obj_KeyDown_Leave;
							} else if (Allctrls[0].GetType ().ToString () == "System.Windows.Forms.DateTimePicker") {
								Allctrls[0].TabStop = false;
								Allctrls[0].KeyDown += obj_KeyDown;
							} else if (Allctrls[0].GetType ().ToString () == "System.Windows.Forms.MaskedTextBox") {
								Allctrls[0].TabStop = false;
								Allctrls[0].KeyDown += obj_KeyDown;
								((MaskedTextBox)Allctrls [0]).Enter += obj_KeyDown_Enter;
								((MaskedTextBox)Allctrls [0]).Leave += obj_KeyDown_Leave;
							} else if (Allctrls[0].GetType ().ToString () == "DrateFen.Controls.SearchCombo") {
								((SearchCombo)Allctrls [0]).TextBox1.TabStop = false;
								((SearchCombo)Allctrls [0]).TextBox1.KeyDown += obj_KeyDown;
								((SearchCombo)Allctrls [0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
							} else if (Allctrls[0].GetType ().ToString () == "GARLADORCustomControl.NumCtrl") {
								((NumCtrl)Allctrls [0]).textBox1.TabStop = false;
								((NumCtrl)Allctrls [0]).textBox1.KeyDown += obj_KeyDown;
							} else if (Allctrls[0].GetType ().ToString () == "System.Windows.Forms.RadioButton") {
								Allctrls[0].TabStop = false;
								Allctrls[0].KeyDown += obj_KeyDown;
							} else if (Allctrls[0].GetType ().ToString () == "System.Windows.Forms.CheckBox") {
								Allctrls[0].TabStop = false;
								Allctrls[0].KeyDown += obj_KeyDown;
							} else {
							}
						} else {
						}
					} else {
					}
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("ChangePassword", "ChangeControlonEnter", ex.Message, ex);
			}
		}
		/// <summary>
		/// Moves focus to the first visible control after CurrentCtrl in CtrlNames. When the next
		/// control is hidden, CurrentCtrl is renamed to that hidden control and the outer loop goes
		/// on, so the next iteration matches it and tries the one after. Example: from index 3 with
		/// index 4 hidden, CurrentCtrl becomes CtrlNames[4], the loop reaches i = 4 and focus goes
		/// to index 5 if that is visible.
		/// </summary>
		private void GetFocusOnNextControl (string CurrentCtrl)
		{
			try {
				int i = 0;
				int j = 0;
				string str;
				foreach (string str_loopVariable in CtrlNames) {
					str = str_loopVariable;

					if (str == CurrentCtrl) {
						j = i + 1;
						// At the last entry, btnCancel, there is nothing after it, so focus stays
						// where it is.
						if (CtrlNames.Length <= j) {
							return;
						}
						Allctrls = this.Controls.Find(CtrlNames[j], true);
						while (true) {
							j++;
							// Visible is false for any control whose panel is hidden, so while the
							// list view is shown every entry is skipped until the end of the array
							// is reached.
							if (Allctrls[0].Visible) {
								if (Allctrls.Length == 1)
								{
									Allctrls[0].Focus(); Allctrls[0].Select();
									return;
								}
							}
							else {
								CurrentCtrl = Allctrls[0].Name;
								break;
							}
						}
					}
					i++;
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("ChangePassword", "GetFocusOnNextControl", ex.Message, ex);
			}
		}
		/// <summary>
		/// Only Return is handled. For a text box inside a SearchCombo, the move waits until the
		/// combo's SetCtr list is hidden and then uses the combo's own name, because the inner text
		/// box is not listed in CtrlNames.
		/// </summary>
		private void obj_KeyDown (object sender, KeyEventArgs e)
		{
			try {

				if (e.KeyCode == Keys.Return) {
					if (((Control)sender).Parent.GetType ().ToString () == "DrateFen.Controls.SearchCombo") {
						if (((SearchCombo)((Control)sender).Parent).SetCtr.Visible == false) {
							GetFocusOnNextControl (((Control)sender).Parent.Name);
						}
					} else {
						GetFocusOnNextControl (((Control)sender).Name);
					}
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("ChangePassword", "obj_KeyDown", ex.Message, ex);
			}
		}
		/// <summary>
		/// Focus highlighting is delegated to ClsGeneral; the control is looked up again by name,
		/// so the first control found with that name is the one that gets coloured.
		/// </summary>
		private void obj_KeyDown_Enter (object sender, EventArgs e)
		{
			Allctrls = this.Controls.Find(((Control)sender).Name, true);
			ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
		}
		private void obj_KeyDown_Leave (object sender, EventArgs e)
		{
			Allctrls = this.Controls.Find(((Control)sender).Name, true);
			ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
		}
        /// <summary>
        /// Builds the same CtrlNames order as Load and wires the controls. Calling it after Load
        /// would attach the key handlers a second time.
        /// </summary>
        private void EnterChange()
        {
            try
            {

                CtrlNames = new string[]{
						"rdbIP",
                        "txtIPAddress",
						"rdbFileTransfer",
						"txtFileTransfer",
						"txtPort",
						"txtSSLPort",
						"txtCertificate",
						"txtLocation",
						"txtIssuer",
						"txtSerialNo",
						"txtUser",
						"txtCashier",
						"txtPassword",
						"txtCreditPro",
						"txtCreditMerchant",
						"txtDebitPro",
						"txtDebitMerchant",
						"txtLastValidDate",
						"txtTimeoutAuth",
						"txtTimeoutSettlement",
						"btnSave",
						"btnCancel"};

                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox (ex.Message);
                Errorlog.WriteError("GARLADOR.ChargeAccountStatement", "EnterControl", ex.Message, ex);
            }
        }
		/// <summary>
		/// Moving focus *after* str is done by sending a synthetic Return for the control named str
		/// through obj_KeyDown. Tab therefore passes the active control's name, and Shift+Tab
		/// passes the entry two places back. For SearchCombo and NumCtrl the inner text box is sent
		/// instead of the composite control.
		/// </summary>
		private void SetFocus (string str)
		{
			try {
				Allctrls = this.Controls.Find(str, true);
				if ((Allctrls[0].Name.Substring(0, 3)).ToLower().Trim() == "btn") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				} else if ((Allctrls[0].Name.Substring(0, 3)).ToLower().Trim() == "tab") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "System.Windows.Forms.TextBox") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "System.Windows.Forms.ComboBox") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "System.Windows.Forms.MaskedTextBox") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "DrateFen.Controls.SearchCombo") {
					obj_KeyDown(((SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "GARLADORCustomControl.NumCtrl") {
					obj_KeyDown(((NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "System.Windows.Forms.DateTimePicker") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "System.Windows.Forms.CheckBox") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				} else if (Allctrls[0].GetType().ToString () == "System.Windows.Forms.RadioButton") {
					obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("Patient", "ChangeControlonEnter", ex.Message, ex);
			}
		}
		/// <summary>
		/// Runs before normal dialog key handling, so Tab, Shift+Tab, Escape, Alt+F, PageUp and
		/// PageDown are handled here first. 256 and 260 are the Windows key-down and
		/// system-key-down messages; Alt combinations arrive as the second.
		/// </summary>
		protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
		{
			int i = 0;
			if ((msg.Msg == 256 || msg.Msg == 260)) {
				// Shift+Tab looks up the active control's index i and focuses the entry after
				// findPreviouscontrolIndex(i). When the active control is not in CtrlNames, the
				// key is swallowed and focus does not move.
				if (((object)keyData).ToString().Trim() == "Tab, Shift") {
					i = 0;
					foreach (string s in CtrlNames) {
						if (s.Equals(this.ActiveControl.Name)) {
							SetFocus(CtrlNames[findPreviouscontrolIndex(i)]);
							return true;
						}
						i++;
					}
					return true;
				} else if (((object)keyData).ToString().Trim() == "Tab") {
					i = 0;
					foreach (string s in CtrlNames) {
						if (s.Equals(this.ActiveControl.Name)) {
							// Tab on the last entry returns false, so the base form handles it in
							// the usual way.
							if (i == CtrlNames.Length - 1) {
								return false;
							}
							SetFocus(CtrlNames[i]);
							return true;
						}
						i++;
					}
					return true;
				} else if (((object)keyData).ToString().Trim() == "Escape") {
					// Escape closes the whole form from either view; because this runs first, the
					// key never reaches CancelButton.
					this.Close();
					return true;
				} else if (((object)keyData).ToString().Trim() == "F, Alt") {
					// The search popup opens only when the list view is showing and has rows.
					// MaxRowCount lets the popup bound the serial number the user can type.
					if ((dgvList.Rows.Count > 0 && dgvList.Visible)) {
                        this.objSearchPopUp = new SearchPopUp();
                        ClsGeneral.FormSetting(this.objSearchPopUp);
                        this.objSearchPopUp.MaxRowCount = dgvList.Rows.Count;
                        ClsGeneral.BackGroundPopup(this.objSearchPopUp);
                        // A Flag of "1" means a serial number was chosen; the row whose SNo cell
                        // matches has its ID loaded into objPCCharge and opened for editing.
                        if ((this.objSearchPopUp.Flag == "1"))
                        {
                            foreach (DataGridViewRow Dr in this.dgvList.Rows)
                            {

                                if ((this.objSearchPopUp.SNo == Dr.Cells["SNo"].Value.ToString()))
                                {
                                    this.objPCCharge.PCID = Convert.ToInt64(Dr.Cells["ID"].Value.ToString());
                                    this.RecordId = this.objPCCharge.PCID.ToString();
                                    getSearchData(RecordId);

                                }
                            }
                        }
                        else
                        {
                            txtIPAddress.Focus();
                            txtIPAddress.Select();
                        }
					}
					return true;
				}  else if (keyData.ToString().Trim() == "PageUp") {
					if ((dgvList.Rows.Count > 0)) {
                        // Scrolls one row up and stops at the top, e.g. first displayed row 5
                        // becomes 4, and 0 stays 0.
                        if ((dgvList.FirstDisplayedScrollingRowIndex <= 0)) {
							dgvList.FirstDisplayedScrollingRowIndex = 0;
                        } else if ((dgvList.FirstDisplayedScrollingRowIndex >= dgvList.Rows.Count - 1)) {
							dgvList.FirstDisplayedScrollingRowIndex = dgvList.FirstDisplayedScrollingRowIndex - 1;
						} else {

							dgvList.FirstDisplayedScrollingRowIndex = dgvList.FirstDisplayedScrollingRowIndex - 1;
						}
					}
					return true;
				} 
                else if (((object)keyData).ToString().Trim() == "Next")
				{
					if ((dgvList.Rows.Count > 0))
					{
						if ((dgvList.FirstDisplayedScrollingRowIndex <= 0))
						{
							// Scrolls one row down and stops at the last row, e.g. with 10 rows
							// the first displayed row 0 becomes Math.Min(1, 9) = 1.
							dgvList.FirstDisplayedScrollingRowIndex = Math.Min(dgvList.FirstDisplayedScrollingRowIndex + 1, dgvList.Rows.Count - 1);
						}
						else if ((dgvList.FirstDisplayedScrollingRowIndex >= dgvList.Rows.Count - 1))
						{
							dgvList.FirstDisplayedScrollingRowIndex = dgvList.Rows.Count - 1;
						}
						else
						{
							dgvList.FirstDisplayedScrollingRowIndex = dgvList.FirstDisplayedScrollingRowIndex + 1;
						}
					}
					return true;
				}
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		/// <summary>
		/// Returns an index whose following entry is the control before currentIndex. Normally this
		/// is currentIndex - 2, so SetFocus then moves to currentIndex - 1; e.g. from txtPort at 4
		/// it returns 2, and focus goes to txtFileTransfer at 3. Hidden entries are skipped by
		/// recursing one place back.
		/// </summary>
		private int findPreviouscontrolIndex (int currentIndex)
		{
			// With no earlier entry, the index comes back unchanged.
			if ((currentIndex - 1 < 0 || currentIndex - 1 >= CtrlNames.Length - 1)) {
				return currentIndex;
			} else {
				Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
				if (Allctrls[0].Visible) {
					// When the previous entry is a tab page, its TabControl steps back one page
					// before the search continues further back.
					if (Allctrls[0].GetType().ToString () == "System.Windows.Forms.TabPage") {
						if (((TabControl)((Control)((TabPage)Allctrls[0]).Parent)).SelectedIndex > 0) {
							((TabControl)((Control)((TabPage)Allctrls[0]).Parent)).SelectedIndex = ((TabControl)((Control)((TabPage)Allctrls[0]).Parent)).SelectedIndex - 1;
						}
						return findPreviouscontrolIndex(currentIndex - 1);
					} else {
						// The result is clamped at 0; e.g. from index 2 it returns 0 and focus
						// lands on index 1.
						if (currentIndex - 2 <= 0)
							return 0;
						else
							return currentIndex - 2;
					}
				} else {
					return findPreviouscontrolIndex(currentIndex - 1);
				}
			}
		}
		/// <summary>
		/// Upper-cases the text of the sending box and puts the caret at the end. Without the
		/// Select call, replacing Text would move the caret to the start after every keystroke.
		/// </summary>
		private void obj_TextChanged (object sender, EventArgs e)
		{
			try {

				if (sender.GetType ().ToString () == "System.Windows.Forms.TextBox") {
					((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper ();
					((TextBox)sender).Select (((TextBox)sender).Text.Length, 0);
				} else if (sender.GetType ().ToString () == "System.Windows.Forms.MaskedTextBox") {
					((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.ToUpper ();
					((MaskedTextBox)sender).Select (((MaskedTextBox)sender).Text.Length, 0);
				} else if (sender.GetType ().ToString () == "DrateFen.Controls.SearchCombo") {
					((SearchCombo)sender).TextBox1.Text = ((SearchCombo)sender).TextBox1.Text.ToUpper ();
					((SearchCombo)sender).TextBox1.Select (((SearchCombo)sender).TextBox1.Text.Length, 0);
				} else if (sender.GetType ().ToString () == "GARLADORCustomControl.NumCtrl") {
					((NumCtrl)sender).textBox1.Text = ((NumCtrl)sender).textBox1.Text.ToUpper ();
					((NumCtrl)sender).textBox1.Select (((NumCtrl)sender).textBox1.Text.Length, 0);
				}
			} catch (Exception ex) {
				Errorlog.WriteError ("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
				Validation.v.MsgBox (ex.Message);
			}
		}
		private void PCSystemConfig_Load (object sender, EventArgs e)
		{
			try {
                this.Icon = Properties.Resources.Pos;
                // The form opens on the list view; the editor panels stay hidden until Add New or
                // a record is opened.
                VisibleControl();
                CtrlNames = new string[]{
						"rdbIP",
                        "txtIPAddress",
						"rdbFileTransfer",
						"txtFileTransfer",
						"txtPort",
						"txtSSLPort",
						"txtCertificate",
						"txtLocation",
						"txtIssuer",
						"txtSerialNo",
						"txtUser",
						"txtCashier",
						"txtPassword",
						"txtCreditPro",
						"txtCreditMerchant",
						"txtDebitPro",
						"txtDebitMerchant",
						"txtLastValidDate",
						"txtTimeoutAuth",
						"txtTimeoutSettlement",
						"btnSave",
						"btnCancel"};
				// Wiring must come after CtrlNames is assigned, because ChangeControlonEnter walks
				// that array.
				ChangeControlonEnter();
				Getdata();
				ValidateControl();
				// Blank runs after the wiring. It clears the designer defaults, proposes a user
				// name and sets the casing of three fields back to normal after
				// ChangeControlonEnter forced upper case.
				Blank ();
				txtIPAddress.KeyPress += this.txtIPAddress_KeyPress;
				txtPort.KeyPress += this.objNumericTextBox.OnKeyPress;
				txtSSLPort.KeyPress += this.objNumericTextBox.OnKeyPress;
				txtSerialNo.KeyPress += this.objNumericTextBox.OnKeyPress;
				txtCreditMerchant.KeyPress += this.objNumericTextBox.OnKeyPress;
				txtDebitMerchant.KeyPress += this.objNumericTextBox.OnKeyPress;
				txtLastValidDate.KeyPress += this.objNumericTextBox.OnKeyPress;
				txtTimeoutAuth.KeyPress += this.objNumericTextBox.OnKeyPress;
				txtTimeoutSettlement.KeyPress += this.objNumericTextBox.OnKeyPress;
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "PCSystemConfig_Load", ex.Message, ex);
			}
		}

		/// <summary>
		/// The address takes the digits of the numeric filter and the dots between them.
		/// </summary>
		private void txtIPAddress_KeyPress (object sender, KeyPressEventArgs e)
		{
			objNumericTextBox.OnKeyPress (sender, e);
			// The numeric filter runs first and may reject the dot; setting Handled back to false
			// then lets the dot through.
			if (e.KeyChar == '.')
				e.Handled = false;
		}

		/// <summary>
		/// Any mode change goes through ValidateControl, so the enabled state of the fields always
		/// matches the checkbox and the radio buttons.
		/// </summary>
		private void chkEnable_CheckedChanged (object sender, EventArgs e)
		{
			try {
				ValidateControl();
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "chkEnable_CheckedChanged", ex.Message, ex);
			}
		}

		private void rdbIP_CheckedChanged (object sender, EventArgs e)
		{
			try {
				ValidateControl();
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "rdbIP_CheckedChanged", ex.Message, ex);
			}
		}

		private void rdbFileTransfer_CheckedChanged (object sender, EventArgs e)
		{
			try {
				ValidateControl();
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "rdbFileTransfer_CheckedChanged", ex.Message, ex);
			}
		}
		/// <summary>
		/// Loads every record into the grid. With an empty result the grid is not rebound, so it
		/// keeps whatever rows it showed before.
		/// </summary>
		private void Getdata ()
		{
			try {
				dtList = new DataTable ();
				dtList = objPCCharge.List (objPCCharge);
				if ((dtList.Rows.Count > 0)) {
					dgvList.DataSource = dtList;
                    SetWidth();
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "Getdata", ex.Message, ex);
			}
		}
		/// <summary>
		/// Assumes the list result has ID, SNo, User, CashierName, IsFileTransfer, PathToPCcharge,
		/// IsIP and IPAddress columns; ID stays hidden but is read on double click and on search.
		/// </summary>
		private void SetWidth ()
		{
			try {
                ClsGeneral.DgvSetting(this.dgvList, false, "", "SNo");
                dgvList.Columns["ID"].Visible = false;
                dgvList.Columns["SNo"].Width = 40;
                dgvList.Columns["User"].Width = 70;
                dgvList.Columns["CashierName"].Width = 100;
                dgvList.Columns["IsFileTransfer"].Width = 80;
                dgvList.Columns["PathToPCcharge"].Width = 200;
                dgvList.Columns["IsIP"].Width = 40;
                dgvList.Columns["IPAddress"].Width = 80;
				
            } catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "SetWidth", ex.Message, ex);
			}
		}
		private void btnClose_Click_1 (object sender, EventArgs e)
		{
			Close ();
		}
		/// <summary>
		/// Resets the editor for a new record. Checking rdbIP fires ValidateControl through its
		/// CheckedChanged handler. txtPCChargeVersion is not cleared here, so it keeps its last
		/// text.
		/// </summary>
		private void Blank ()
		{
			try {
                // Focus is requested before the fields are cleared; button1_Click_1 then moves
                // focus to rdbIP once the panels are visible.
                txtIPAddress.Focus();
                rdbIP.Checked = true;
                rdbFileTransfer.Checked = false;
                chkEnable.Checked = false;
				txtIPAddress.Text = "";
                txtPort.Text = "";
				txtFileTransfer.Text = "";
                txtSSLPort.Text = "";
                txtCertificate.Text = "";
				txtLocation.Text = "";
				txtIssuer.Text = "";
				txtSerialNo.Text = "";
				txtCashier.Text = "";
				txtPassword.Text = "";
				txtCreditPro.Text = "";
				txtCreditMerchant.Text = "";
				txtDebitPro.Text = "";
				txtDebitMerchant.Text = "";
				txtLastValidDate.Text = "";
				txtTimeoutAuth.Text = "";
				txtTimeoutSettlement.Text = "";
				UserName ();
				txtUser.CharacterCasing = CharacterCasing.Normal;
				txtPassword.CharacterCasing = CharacterCasing.Normal;
				txtCashier.CharacterCasing = CharacterCasing.Normal;
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "Blank", ex.Message, ex);
			}
		}
		/// <summary>
		/// Proposes the next user name from the number of rows in PCChargeUser: with 3 rows it sets
		/// "User4". txtUser is read-only, so this value is what gets saved for a new record.
		/// </summary>
		private void UserName ()
		{
			try {
				DataTable dt = DrateFen.BLL.DB.GetData("select * from PCChargeUser");
				txtUser.Text = "User" + Convert.ToInt32(dt.Rows.Count + 1).ToString() + "";
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "UserName", ex.Message, ex);
			}
		}
		/// <summary>
		/// Opens the editor empty. RecordId is not touched here; it is already empty after Cancel
		/// or after a save.
		/// </summary>
		private void button1_Click_1 (object sender, EventArgs e)
		{
			try {
                Blank();
                grbList.Visible = false;
				grbCommunication.Visible = true;
				grbMerchant.Visible = true;
				grbSettings.Visible = true;
				PnlButton__.Visible = true;
                rdbIP.Focus();
            } catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "button1_Click_1", ex.Message, ex);
			}
		}
        /// <summary>
        /// Accepts a path that starts with a drive letter and colon or with a backslash, followed
        /// either by a lone backslash or by backslash segments free of / : * ? &lt; &gt; " |.
        /// Example: "C:\Program Files\Active-Charge\" and "C:\" match; "C:" and "C:\a?b" do not.
        /// </summary>
        public bool IsValidFilePath(string path)
        {
            try
            {
                string pattern = @"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$";
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                return reg.IsMatch(path);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("PCSystemConfig", "IsValidFilePath", ex.Message, ex);
                return false;
            }
        }
        /// <summary>
        /// Checks the required fields in screen order and focuses the first one that is empty.
        /// Address and port are checked only in IP mode, and the SSL details only when SSL is
        /// enabled. The path is checked only in file-transfer mode. Last valid date and both
        /// timeouts are always required.
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                if (rdbIP.Checked == true)
                {
                    if (txtIPAddress.Text.Trim() == "")
                    {
                        Validation.v.MsgBox("Invalid IP Address");
                        txtIPAddress.Focus();
                        return false;
                    }
                    if (txtPort.Text.Trim() == "")
                    {
                        Validation.v.MsgBox("Invalid IP Port");
                        txtPort.Focus();
                        return false;
                    }
                    if (chkEnable.Checked == true)
                    {
                        if (txtSSLPort.Text.Trim() == "")
                        {
                            Validation.v.MsgBox("Invalid SSL Port");
                            txtSSLPort.Focus();
                            return false;
                        }
                        if (txtCertificate.Text.Trim() == "")
                        {
                            Validation.v.MsgBox("Invalid Certificate");
                            txtCertificate.Focus();
                            return false;
                        }
                        if (txtLocation.Text.Trim() == "")
                        {
                            Validation.v.MsgBox("Invalid Location");
                            txtLocation.Focus();
                            return false;
                        }
                        if (txtIssuer.Text.Trim() == "")
                        {
                            Validation.v.MsgBox("Invalid Issuer");
                            txtIssuer.Focus();
                            return false;
                        }
                        if (txtSerialNo.Text.Trim() == "")
                        {
                            Validation.v.MsgBox("Invalid Serial No.");
                            txtSerialNo.Focus();
                            return false;
                        }
                    }
                }
                else if (rdbFileTransfer.Checked == true)
                {
                    if (txtFileTransfer.Text.Trim() == "")
                    {
                        Validation.v.MsgBox("Invalid Path");
                        txtFileTransfer.Focus();
                        return false;
                    }
                    if (txtFileTransfer.Text.Trim() != "")
                    {
                        // The path must both be non-empty and match IsValidFilePath; both failures
                        // show the same message.
                        if (!IsValidFilePath(txtFileTransfer.Text.Trim()))
                        {
                            Validation.v.MsgBox("Invalid Path");
                            txtFileTransfer.Focus();
                            return false;
                        }
                    }
                }
                if (txtLastValidDate.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid Last Valid Date");
                    txtLastValidDate.Focus();
                    return false;
                }
                if (txtTimeoutAuth.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid Timeout Auth.");
                    txtTimeoutAuth.Focus();
                    return false;
                }
                if (txtTimeoutSettlement.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid Timeout Settlement");
                    txtTimeoutSettlement.Focus();
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception during validation blocks the save without a message.
                return false;
            }
        }

        private void dgvList_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
		{
			 try {
				// RowIndex is -1 for the header row, so double-clicking a header opens nothing.
				if ((e.RowIndex > -1)) {
					getSearchData(dgvList.Rows[e.RowIndex].Cells["ID"].Value.ToString());
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "dgvList_CellDoubleClick_1", ex.Message, ex);
			}
		}
		/// <summary>
		/// Loads one record by ID into the editor and shows it. RecordId is set before the lookup,
		/// so a later save updates this record. When the lookup does not return exactly one row,
		/// the fields are left blank and the list stays shown.
		/// </summary>
		private void getSearchData (string id)
		{
			try {
				RecordId = "";
				objPCCharge.PCID = Convert.ToInt64(id.ToString());
				RecordId = objPCCharge.PCID.ToString();
				dtUserRecord = new DataTable ();
				dtUserRecord = objPCCharge.GetUserRecord(objPCCharge , objPCCharge.PCID);
                // Blank runs before the fields are filled, so values from an earlier record do not
                // remain; it also resets the mode to IP before the stored flags are applied.
                Blank();
				if (dtUserRecord.Rows.Count == 1) {
                    // The IP flag is checked first: a record with both IP and file-transfer flags
                    // set opens in IP mode. Both "1" and "true" are accepted, which covers string
                    // flags and bit columns read as True.
                    if (dtUserRecord.Rows[0]["IP"].ToString().Trim() == "1" || dtUserRecord.Rows[0]["IP"].ToString().Trim().ToLower() == "true")
                    {
                        rdbIP.Checked = true;
                    }
                    else if (dtUserRecord.Rows[0]["IsFileTransfer"].ToString().Trim() == "1" || dtUserRecord.Rows[0]["IsFileTransfer"].ToString().Trim().ToLower() == "true")
                    {
                        rdbFileTransfer.Checked = true;
                    }
                    if (dtUserRecord.Rows[0]["EnableSSL"].ToString().Trim() == "1" || dtUserRecord.Rows[0]["EnableSSL"].ToString().Trim().ToLower() == "true")
                    {
                        chkEnable.Checked = true;
                    }
					txtIPAddress.Text = dtUserRecord.Rows[0]["IPAddress"].ToString().Trim();
                    txtPort.Text = dtUserRecord.Rows[0]["Port"].ToString().Trim();
					txtFileTransfer.Text = dtUserRecord.Rows[0]["PathToPCcharge"].ToString().Trim();
                    txtSSLPort.Text = dtUserRecord.Rows[0]["SSLPort"].ToString().Trim();
                    txtCertificate.Text = dtUserRecord.Rows[0]["Certificate"].ToString().Trim();
					txtLocation.Text = dtUserRecord.Rows[0]["Location"].ToString().Trim();
					txtIssuer.Text = dtUserRecord.Rows[0]["Issuer"].ToString().Trim();
					txtSerialNo.Text = dtUserRecord.Rows[0]["SerialNumber"].ToString().Trim();
					txtUser.Text = dtUserRecord.Rows[0]["UserName"].ToString().Trim();
					txtCashier.Text = dtUserRecord.Rows[0]["CashierName"].ToString().Trim();
					// Only a non-empty stored password is decoded; an empty one is copied as it
					// is.
					if ((dtUserRecord.Rows[0]["CashierPassword"].ToString().Trim() != "")) {
						txtPassword.Text = ClsGeneral.DecodePassword(dtUserRecord.Rows[0]["CashierPassword"].ToString().Trim());
					} else {
						txtPassword.Text = dtUserRecord.Rows[0]["CashierPassword"].ToString().Trim();
                    }
                    txtCreditPro.Text = dtUserRecord.Rows[0]["CreditCardProcessorID"].ToString().Trim();
					txtCreditMerchant.Text = dtUserRecord.Rows[0]["CCMerchantAccountNo"].ToString().Trim();
                    txtDebitPro.Text = dtUserRecord.Rows[0]["DebitCardProcessorID"].ToString().Trim();
					txtDebitMerchant.Text = dtUserRecord.Rows[0]["DCMerchantAccountNo"].ToString().Trim();
                    txtLastValidDate.Text = dtUserRecord.Rows[0]["LastValidDate"].ToString().Trim();
					txtTimeoutAuth.Text = dtUserRecord.Rows[0]["TimeOutAuth"].ToString().Trim();
					txtTimeoutSettlement.Text = dtUserRecord.Rows[0]["TimeOutSettlement"].ToString().Trim();
					txtPCChargeVersion.Text = dtUserRecord.Rows[0]["PcChargeVersion"].ToString().Trim();
					// ValidateControl runs after the mode and SSL flags are applied, so the field
					// enabling matches the loaded record.
					ValidateControl();
					grbList.Visible = false;
					grbCommunication.Visible = true;
					grbMerchant.Visible = true;
					grbSettings.Visible = true;
					PnlButton__.Visible = true;
				}
			} catch (Exception ex) {
				Validation.v.MsgBox (ex.Message);
				Errorlog.WriteError ("PCSystemConfig", "getSearchData", ex.Message, ex);
			}
		}
		/// <summary>
		/// Keyboard focus reuses the mouse-hover look, so a button reached with Tab is shown the
		/// same way as one under the mouse.
		/// </summary>
		private void btnSave_Enter (object sender, EventArgs e)
		{
			btnSave_MouseEnter(sender, e);
		}
		private void btnSave_Leave (object sender, EventArgs e)
		{
			btnSave_MouseLeave(sender, e);
		}
		private void btnSave_MouseEnter (object sender, EventArgs e)
		{
			ClsGeneral.MouseHoverSelect((Button)sender);
		}
		private void btnSave_MouseLeave (object sender, EventArgs e)
		{
			// Restores the button's normal look according to whether it is enabled.
			ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
		}

              
         private void PCSystemConfig_KeyDown(object sender, KeyEventArgs e)
        {
        }

    }
}
