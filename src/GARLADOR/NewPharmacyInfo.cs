/*
 * Runs a Windows Forms screen that shows and edits one pharmacy record. The constructor checks
 * user rights before any controls are built. Load fills the state, service-type and speciality
 * combos, then GetTopId copies the single row from objPharmacy.GetPharmacyName into the controls
 * and sets which fields are visible or editable. Save runs SaveClick's checks, then SavePharmacy
 * copies every control into the shared objPharmacy and calls Update or Add, depending on whether
 * the hidden record-number box holds a value. The Flag value from the rights check, the reused dt
 * table and objPharmacy are shared by the handlers, and Enter-key handlers move focus through the
 * fields in a fixed order.
 */
using System;
using System.Collections.Generic; 
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DrateFen;
using GlobalData;
using System.Data.SqlClient;
using DrateFen.BLL;
using DrateFen.Utils;

namespace GARLADOR
{
    /// <summary>
    /// One form instance edits one pharmacy. Most of its state lives in the controls themselves,
    /// and the hidden record-number and facility boxes decide whether a save adds or updates.
    /// </summary>
    public class NewPharmacyInfo : Form
    {
        #region Constructor and Global Declaration
        private Label lblEzmarUniqueID;
        /// <summary>
        /// Holds toolTip1, the only component created with this container, so Dispose releases the
        /// tooltip through it.
        /// </summary>
        IContainer components = null;
        private Button btnCancel;
        /// <summary>
        /// A single business object is reused by save, delete and search. SavePharmacy assigns
        /// RecordID only when the record-number box has text, so otherwise RecordID keeps whatever
        /// value an earlier call left on this object.
        /// </summary>
        DrateFen.BLL.Pharmacy objPharmacy = new DrateFen.BLL.Pharmacy();
        /// <summary>
        /// Supplies EmailValidation and PhoneValidation, which act directly on the passed control,
        /// and MsgBoxDelete, whose result gates the delete.
        /// </summary>
        DrateFen.Validation objValidation = new DrateFen.Validation();
        /// <summary>
        /// Its OnKeyPress handler is attached in Load to the phone, fax, NCPDP, NPI, Medicaid and
        /// NY fields. It runs in addition to the focus-moving KeyPress handlers attached by
        /// InitializeComponent.
        /// </summary>
        DrateFen.NumericTextBox objNumericTextBox = new DrateFen.NumericTextBox();
        /// <summary>
        /// Master-data helper whose List call ComboFiller keeps as a fallback source for combo
        /// rows.
        /// </summary>
        DrateFen.BLL.Master objMaster = new DrateFen.BLL.Master();
        /// <summary>
        /// Shared result table that GetTopId, GetID, BindGrid and visiblePharmacy each replace.
        /// ComboFiller declares its own local dt, which hides this field inside that method.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Starts true and is set to false only by btnCancel_Click. A successful save or closing
        /// with Escape leaves it true.
        /// </summary>
        public bool isSaved = true;
        public string saverecord = "";
        private Panel grrpPharmacyDetails;
        /// <summary>
        /// Hidden in InitializeComponent and again in Load, yet its controls still hold values that
        /// SavePharmacy reads: the Medicaid pin, software vendor id, last price update date and the
        /// record number.
        /// </summary>
        private Panel grpUnvisibleControl;
        private Button btnClear;
        private Panel groupBox4;
        private Panel groupBox3;
        /// <summary>
        /// Read-only and hidden. Non-empty text here means a loaded record: save takes the update
        /// path and delete is allowed. It is filled by GetTopId and GetID and is not cleared by
        /// BlankField.
        /// </summary>
        private TextBox txtPhrmRecno;
        private TextBox txtSoftwareVenderId;
        private Button btnPSearch;
        private Label lblNyMagSupplier;
        private TextBox txtNyMagSupplier;
        private Label lblNyMagSerial;
        private Label lblMediCaidPin;
        private TextBox txtMediCaidPin;
        private Label lblNextMadicaidInv;
        private Label lblLastPriceUpdate;
        private Label lblRecno;
        /// <summary>
        /// DrateFen.Date picker inside the hidden panel. SavePharmacy converts its Value straight
        /// into Last_Price_Update, and the lost-focus loader sets its Text from the stored value.
        /// </summary>
        private Date dtpLastPriceUpdate;
        /// <summary>
        /// Sits in the hidden panel, but Load still enables or disables it together with Save
        /// according to Flag.
        /// </summary>
        private Button btnPhmyDelete;
        private Button btnPhmySave;
        private Label label1;
        private Label label13;
        private TextBox txtPhrmRmk;
        private TextBox txtNyMagSerial;
        private TextBox txtPhrmNcpop;
        private TextBox txtNextMadicaidInvoice;
        private Label label15;
        private Label label16;
        private Label label17;
        private TextBox txtPhrmNPI;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private ComboBox cmbPharmacyServiceType;
        private TextBox txtPhrmDea;
        private TextBox txtPhrmDPS;
        private TextBox txtMedicaidProv;
        private CheckBox chkAssignment;
        private Label label4;
        private TextBox txtPharmacyName;
        private Label label5;
        private ComboBox cmbPhrmState;
        private TextBox txtPhrmCity;
        private Label label6;
        private Label label7;
        private MaskedTextBox txtPhrmPhone;
        private Label label8;
        private MaskedTextBox txtPhrmFax;
        private Label label9;
        private TextBox txtPhrmZip;
        private Label label10;
        private TextBox txtPhrmNameAddress;
        private Label label2;
        private TextBox txtEmailID;
        //User name and password
        Panel grpEzMAr;
        TextBox txtUserName;
        Label label14;
        TextBox txtFirstName;
        Label label12;
        TextBox txtpass;
        Label label11;
        TextBox txtLastName;
        Label label3;
        private TextBox txtFacilityID;
        private ToolTip toolTip1;
        private Label lblHeader;
        private Panel grpHeader;
        private Label lblSS_ServiceLvl;
        private Label lbl_SSActiveEndTime;
        private Label lbl_SSActiveStrtTime;
        private TextBox txtServiceLevel;
        private Date dtpActiveEndTime;
        private Date dtpActiveStartTime;
        private Label lblStoreNo;
        private TextBox txtStoreNo;
        /// <summary>
        /// Starts disabled and hidden. GetTopId enables it in both SureScript branches, while
        /// Load's finally block does not touch its visibility.
        /// </summary>
        private CheckedListBox chkListSLevel;
        private ComboBox cmbSpeciality;
        private Label label22;
        private Label label23;
        private TextBox txtShortName;
        /// <summary>
        /// Rights string from ClsGeneral.GetUserRights. It stays empty for the ADMIN user because
        /// CheckUserRights returns before assigning it, so Load's finally block treats ADMIN like
        /// FullAccess and enables Save and Delete.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Holds SS_ServiceLevel from the loaded row. GetTopId passes it to GetChkBox only when
        /// SureScriptEnabled is "1".
        /// </summary>
        private string SSLevel = "";
        #endregion
        #region new controls addition

        private DrateFen.SelnoRaWebservices.SelnoRaWebService SelnoRaServiceRef;
        
        #endregion


        /// <summary>
        /// The rights check runs before InitializeComponent. A denied user gets Close and no
        /// controls, so every control field stays null on that path.
        /// </summary>
        public NewPharmacyInfo()
        {
            try
            {
                // Tag keeps the boxed bool from CheckUserRights, and the next line unboxes it. An
                // exception inside CheckUserRights already yields false here rather than reaching
                // the catch below.
                Tag = CheckUserRights();
                if (((bool)Tag) == false)
                {
                    Close();
                }
                else
                {
                    
                    // Builds and wires the controls only for users with FullAccess, ReadOnly or
                    // the ADMIN login.
                    InitializeComponent();
                }
            }
            catch (Exception ex)
            {
                // A failure here is only reported and logged, so the form object still exists,
                // possibly without controls.
                DrateFen.Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("PharmacyInfo", "PharmacyInfo", ex.Message, ex);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the tooltip container only when called with disposing true. Base Form disposal
        /// handles the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every panel and control and wires the events: Enter/Leave recolouring, Enter-key
        /// focus chaining, Save/Clear/Cancel clicks, the state combo's SelectedIndexChanged, and
        /// the form's Load and KeyDown. It also fixes field limits, for example name uppercase and
        /// at most 30 characters, short name 5, NPI 10, and phone and fax masks of 999-000-0000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtFacilityID = new System.Windows.Forms.TextBox();
            this.grpEzMAr = new System.Windows.Forms.Panel();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtpass = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.Panel();
            this.lblStoreNo = new System.Windows.Forms.Label();
            this.lblEzmarUniqueID = new System.Windows.Forms.Label();
            this.txtStoreNo = new System.Windows.Forms.TextBox();
            this.txtEmailID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPharmacyName = new System.Windows.Forms.TextBox();
            this.cmbPhrmState = new System.Windows.Forms.ComboBox();
            this.txtPhrmPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtPhrmZip = new System.Windows.Forms.TextBox();
            this.grpUnvisibleControl = new System.Windows.Forms.Panel();
            this.lblMediCaidPin = new System.Windows.Forms.Label();
            this.txtMediCaidPin = new System.Windows.Forms.TextBox();
            this.lblRecno = new System.Windows.Forms.Label();
            this.btnPhmyDelete = new System.Windows.Forms.Button();
            this.txtPhrmRecno = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPSearch = new System.Windows.Forms.Button();
            this.txtSoftwareVenderId = new System.Windows.Forms.TextBox();
            this.lblLastPriceUpdate = new System.Windows.Forms.Label();
            this.txtPhrmNameAddress = new System.Windows.Forms.TextBox();
            this.txtPhrmCity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPhrmFax = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.grrpPharmacyDetails = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPhmySave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtNextMadicaidInvoice = new System.Windows.Forms.TextBox();
            this.lblNextMadicaidInv = new System.Windows.Forms.Label();
            this.txtNyMagSupplier = new System.Windows.Forms.TextBox();
            this.lblNyMagSupplier = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.Panel();
            this.cmbSpeciality = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.chkListSLevel = new System.Windows.Forms.CheckedListBox();
            this.lblSS_ServiceLvl = new System.Windows.Forms.Label();
            this.lbl_SSActiveEndTime = new System.Windows.Forms.Label();
            this.lbl_SSActiveStrtTime = new System.Windows.Forms.Label();
            this.txtServiceLevel = new System.Windows.Forms.TextBox();
            this.txtPhrmRmk = new System.Windows.Forms.TextBox();
            this.cmbPharmacyServiceType = new System.Windows.Forms.ComboBox();
            this.txtPhrmDPS = new System.Windows.Forms.TextBox();
            this.txtMedicaidProv = new System.Windows.Forms.TextBox();
            this.chkAssignment = new System.Windows.Forms.CheckBox();
            this.lblNyMagSerial = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNyMagSerial = new System.Windows.Forms.TextBox();
            this.txtPhrmNcpop = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtPhrmNPI = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPhrmDea = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtShortName = new System.Windows.Forms.TextBox();
            this.dtpLastPriceUpdate = new DrateFen.Date();
            this.dtpActiveEndTime = new DrateFen.Date();
            this.dtpActiveStartTime = new DrateFen.Date();
            this.grpEzMAr.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpUnvisibleControl.SuspendLayout();
            this.grrpPharmacyDetails.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFacilityID
            // 
            this.txtFacilityID.Location = new System.Drawing.Point(3, 109);
            this.txtFacilityID.Name = "txtFacilityID";
            this.txtFacilityID.ReadOnly = true;
            this.txtFacilityID.Size = new System.Drawing.Size(52, 20);
            this.txtFacilityID.TabIndex = 5;
            this.txtFacilityID.Visible = false;
            // 
            // grpEzMAr
            // 
            this.grpEzMAr.Controls.Add(this.txtUserName);
            this.grpEzMAr.Controls.Add(this.label14);
            this.grpEzMAr.Controls.Add(this.txtFirstName);
            this.grpEzMAr.Controls.Add(this.label12);
            this.grpEzMAr.Controls.Add(this.txtpass);
            this.grpEzMAr.Controls.Add(this.label11);
            this.grpEzMAr.Controls.Add(this.txtLastName);
            this.grpEzMAr.Controls.Add(this.label3);
            this.grpEzMAr.Location = new System.Drawing.Point(13, 494);
            this.grpEzMAr.Name = "grpEzMAr";
            this.grpEzMAr.Size = new System.Drawing.Size(740, 59);
            this.grpEzMAr.TabIndex = 3;
            this.grpEzMAr.Text = "EzMar Registration Details";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Location = new System.Drawing.Point(156, 33);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(0);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(156, 20);
            this.txtUserName.TabIndex = 26;
            this.txtUserName.Tag = "";
            this.toolTip1.SetToolTip(this.txtUserName, "Enter the username");
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(91, 36);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Username";
            // 
            // txtFirstName
            // 
            this.txtFirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirstName.Location = new System.Drawing.Point(469, 6);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(0);
            this.txtFirstName.MaxLength = 20;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(156, 20);
            this.txtFirstName.TabIndex = 25;
            this.txtFirstName.Tag = "";
            this.toolTip1.SetToolTip(this.txtFirstName, "Enter first name of admin");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(372, 8);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Admin First Name";
            // 
            // txtpass
            // 
            this.txtpass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpass.Location = new System.Drawing.Point(469, 33);
            this.txtpass.Margin = new System.Windows.Forms.Padding(0);
            this.txtpass.MaxLength = 20;
            this.txtpass.Name = "txtpass";
            this.txtpass.PasswordChar = '#';
            this.txtpass.Size = new System.Drawing.Size(156, 20);
            this.txtpass.TabIndex = 27;
            this.txtpass.Tag = "";
            this.toolTip1.SetToolTip(this.txtpass, "Create new password");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(374, 33);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Create Password";
            // 
            // txtLastName
            // 
            this.txtLastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastName.Location = new System.Drawing.Point(156, 6);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(0);
            this.txtLastName.MaxLength = 20;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(156, 20);
            this.txtLastName.TabIndex = 24;
            this.txtLastName.Tag = "";
            this.toolTip1.SetToolTip(this.txtLastName, "Enter last name of admin");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(56, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Admin Last Name";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.txtShortName);
            this.groupBox3.Controls.Add(this.lblStoreNo);
            this.groupBox3.Controls.Add(this.lblEzmarUniqueID);
            this.groupBox3.Controls.Add(this.txtStoreNo);
            this.groupBox3.Controls.Add(this.txtEmailID);
            this.groupBox3.Controls.Add(this.txtFacilityID);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtPharmacyName);
            this.groupBox3.Controls.Add(this.cmbPhrmState);
            this.groupBox3.Controls.Add(this.txtPhrmPhone);
            this.groupBox3.Controls.Add(this.txtPhrmZip);
            this.groupBox3.Controls.Add(this.grpUnvisibleControl);
            this.groupBox3.Controls.Add(this.txtPhrmNameAddress);
            this.groupBox3.Controls.Add(this.txtPhrmCity);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtPhrmFax);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(13, 55);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1000, 182);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "Pharmacy Info";
            this.toolTip1.SetToolTip(this.groupBox3, "Enter Email Id");
            // 
            // lblStoreNo
            // 
            this.lblStoreNo.AutoSize = true;
            this.lblStoreNo.Location = new System.Drawing.Point(405, 38);
            this.lblStoreNo.Margin = new System.Windows.Forms.Padding(0);
            this.lblStoreNo.Name = "lblStoreNo";
            this.lblStoreNo.Size = new System.Drawing.Size(46, 13);
            this.lblStoreNo.TabIndex = 767564883;
            this.lblStoreNo.Text = "StoreNo";
            // 
            // lblEzmarUniqueID
            // 
            this.lblEzmarUniqueID.AutoSize = true;
            this.lblEzmarUniqueID.Location = new System.Drawing.Point(15, 153);
            this.lblEzmarUniqueID.Margin = new System.Windows.Forms.Padding(0);
            this.lblEzmarUniqueID.Name = "lblEzmarUniqueID";
            this.lblEzmarUniqueID.Size = new System.Drawing.Size(16, 13);
            this.lblEzmarUniqueID.TabIndex = 767564879;
            this.lblEzmarUniqueID.Text = "---";
            this.lblEzmarUniqueID.Visible = false;
            // 
            // txtStoreNo
            // 
            this.txtStoreNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStoreNo.Location = new System.Drawing.Point(460, 35);
            this.txtStoreNo.Margin = new System.Windows.Forms.Padding(0);
            this.txtStoreNo.MaxLength = 20;
            this.txtStoreNo.Name = "txtStoreNo";
            this.txtStoreNo.Size = new System.Drawing.Size(166, 20);
            this.txtStoreNo.TabIndex = 1;
            this.txtStoreNo.Tag = "";
            this.toolTip1.SetToolTip(this.txtStoreNo, "Enter DEA");
            this.txtStoreNo.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtStoreNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStoreNo_KeyPress);
            this.txtStoreNo.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // txtEmailID
            // 
            this.txtEmailID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailID.ForeColor = System.Drawing.Color.Blue;
            this.txtEmailID.Location = new System.Drawing.Point(469, 131);
            this.txtEmailID.MaxLength = 50;
            this.txtEmailID.Name = "txtEmailID";
            this.txtEmailID.Size = new System.Drawing.Size(156, 20);
            this.txtEmailID.TabIndex = 6;
            this.txtEmailID.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtEmailID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmailID_KeyPress);
            this.txtEmailID.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(429, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Email";
            // 
            // txtPharmacyName
            // 
            this.txtPharmacyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPharmacyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPharmacyName.Location = new System.Drawing.Point(161, 9);
            this.txtPharmacyName.Margin = new System.Windows.Forms.Padding(0);
            this.txtPharmacyName.MaxLength = 30;
            this.txtPharmacyName.Name = "txtPharmacyName";
            this.txtPharmacyName.Size = new System.Drawing.Size(465, 20);
            this.txtPharmacyName.TabIndex = 0;
            this.toolTip1.SetToolTip(this.txtPharmacyName, "Enter Pharmacy Name");
            this.txtPharmacyName.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPharmacyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPharmacyName_KeyPress);
            this.txtPharmacyName.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // cmbPhrmState
            // 
            this.cmbPhrmState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhrmState.FormattingEnabled = true;
            this.cmbPhrmState.Location = new System.Drawing.Point(469, 107);
            this.cmbPhrmState.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPhrmState.Name = "cmbPhrmState";
            this.cmbPhrmState.Size = new System.Drawing.Size(156, 21);
            this.cmbPhrmState.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cmbPhrmState, "Select State");
            this.cmbPhrmState.SelectedIndexChanged += new System.EventHandler(this.cmbPhrmState_SelectedIndexChanged);
            this.cmbPhrmState.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.cmbPhrmState.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.cmbPhrmState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPhrmState_KeyPress);
            // 
            // txtPhrmPhone
            // 
            this.txtPhrmPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmPhone.Location = new System.Drawing.Point(161, 156);
            this.txtPhrmPhone.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmPhone.Mask = "999-000-0000";
            this.txtPhrmPhone.Name = "txtPhrmPhone";
            this.txtPhrmPhone.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmPhone.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtPhrmPhone, "Enter Phone");
            this.txtPhrmPhone.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmPhone.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.txtPhrmPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmPhone_KeyPress);
            // 
            // txtPhrmZip
            // 
            this.txtPhrmZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmZip.Location = new System.Drawing.Point(161, 131);
            this.txtPhrmZip.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmZip.MaxLength = 32767;
            this.txtPhrmZip.Name = "txtPhrmZip";
            this.txtPhrmZip.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmZip.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtPhrmZip, "Enter Postal Code");
            this.txtPhrmZip.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmZip_KeyPress);
            this.txtPhrmZip.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // grpUnvisibleControl
            // 
            this.grpUnvisibleControl.Controls.Add(this.lblMediCaidPin);
            this.grpUnvisibleControl.Controls.Add(this.txtMediCaidPin);
            this.grpUnvisibleControl.Controls.Add(this.lblRecno);
            this.grpUnvisibleControl.Controls.Add(this.btnPhmyDelete);
            this.grpUnvisibleControl.Controls.Add(this.txtPhrmRecno);
            this.grpUnvisibleControl.Controls.Add(this.label1);
            this.grpUnvisibleControl.Controls.Add(this.btnPSearch);
            this.grpUnvisibleControl.Controls.Add(this.txtSoftwareVenderId);
            this.grpUnvisibleControl.Controls.Add(this.dtpLastPriceUpdate);
            this.grpUnvisibleControl.Controls.Add(this.lblLastPriceUpdate);
            this.grpUnvisibleControl.Location = new System.Drawing.Point(8, 64);
            this.grpUnvisibleControl.Name = "grpUnvisibleControl";
            this.grpUnvisibleControl.Size = new System.Drawing.Size(39, 34);
            this.grpUnvisibleControl.TabIndex = 767564878;
            this.grpUnvisibleControl.Text = "groupBox4";
            this.grpUnvisibleControl.Visible = false;
            // 
            // lblMediCaidPin
            // 
            this.lblMediCaidPin.AutoSize = true;
            this.lblMediCaidPin.Location = new System.Drawing.Point(6, 23);
            this.lblMediCaidPin.Name = "lblMediCaidPin";
            this.lblMediCaidPin.Size = new System.Drawing.Size(79, 13);
            this.lblMediCaidPin.TabIndex = 24;
            this.lblMediCaidPin.Text = "MediCaid Pin #";
            // 
            // txtMediCaidPin
            // 
            this.txtMediCaidPin.Location = new System.Drawing.Point(91, 17);
            this.txtMediCaidPin.Name = "txtMediCaidPin";
            this.txtMediCaidPin.Size = new System.Drawing.Size(114, 20);
            this.txtMediCaidPin.TabIndex = 13;
            // 
            // lblRecno
            // 
            this.lblRecno.AutoSize = true;
            this.lblRecno.Location = new System.Drawing.Point(6, 76);
            this.lblRecno.Name = "lblRecno";
            this.lblRecno.Size = new System.Drawing.Size(44, 13);
            this.lblRecno.TabIndex = 767564854;
            this.lblRecno.Text = "RecNo.";
            // 
            // btnPhmyDelete
            // 
            this.btnPhmyDelete.Location = new System.Drawing.Point(71, 41);
            this.btnPhmyDelete.Name = "btnPhmyDelete";
            this.btnPhmyDelete.Size = new System.Drawing.Size(75, 23);
            this.btnPhmyDelete.TabIndex = 21;
            this.btnPhmyDelete.TabStop = false;
            this.btnPhmyDelete.Tag = "25";
            this.btnPhmyDelete.Text = "Delete";
            this.btnPhmyDelete.UseVisualStyleBackColor = true;
            this.btnPhmyDelete.Click += new System.EventHandler(this.btnPhmyDelete_Click);
            // 
            // txtPhrmRecno
            // 
            this.txtPhrmRecno.Location = new System.Drawing.Point(56, 76);
            this.txtPhrmRecno.Name = "txtPhrmRecno";
            this.txtPhrmRecno.ReadOnly = true;
            this.txtPhrmRecno.Size = new System.Drawing.Size(114, 20);
            this.txtPhrmRecno.TabIndex = 767564853;
            this.txtPhrmRecno.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 767564870;
            this.label1.Text = "Software Vender Id";
            // 
            // btnPSearch
            // 
            this.btnPSearch.Location = new System.Drawing.Point(170, 76);
            this.btnPSearch.Name = "btnPSearch";
            this.btnPSearch.Size = new System.Drawing.Size(28, 23);
            this.btnPSearch.TabIndex = 1;
            this.btnPSearch.UseVisualStyleBackColor = true;
            this.btnPSearch.Click += new System.EventHandler(this.btnPSearch_Click);
            // 
            // txtSoftwareVenderId
            // 
            this.txtSoftwareVenderId.Location = new System.Drawing.Point(98, 43);
            this.txtSoftwareVenderId.MaxLength = 10;
            this.txtSoftwareVenderId.Name = "txtSoftwareVenderId";
            this.txtSoftwareVenderId.Size = new System.Drawing.Size(100, 20);
            this.txtSoftwareVenderId.TabIndex = 767564871;
            // 
            // lblLastPriceUpdate
            // 
            this.lblLastPriceUpdate.AutoSize = true;
            this.lblLastPriceUpdate.Location = new System.Drawing.Point(3, 59);
            this.lblLastPriceUpdate.Name = "lblLastPriceUpdate";
            this.lblLastPriceUpdate.Size = new System.Drawing.Size(92, 13);
            this.lblLastPriceUpdate.TabIndex = 32;
            this.lblLastPriceUpdate.Text = "Last Price Update";
            // 
            // txtPhrmNameAddress
            // 
            this.txtPhrmNameAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmNameAddress.Location = new System.Drawing.Point(161, 61);
            this.txtPhrmNameAddress.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmNameAddress.MaxLength = 200;
            this.txtPhrmNameAddress.Multiline = true;
            this.txtPhrmNameAddress.Name = "txtPhrmNameAddress";
            this.txtPhrmNameAddress.Size = new System.Drawing.Size(465, 40);
            this.txtPhrmNameAddress.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txtPhrmNameAddress, "Enter Pharmacy Address");
            this.txtPhrmNameAddress.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmNameAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmNameAddress_KeyPress);
            this.txtPhrmNameAddress.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // txtPhrmCity
            // 
            this.txtPhrmCity.AcceptsReturn = true;
            this.txtPhrmCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmCity.Location = new System.Drawing.Point(161, 107);
            this.txtPhrmCity.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmCity.MaxLength = 30;
            this.txtPhrmCity.Name = "txtPhrmCity";
            this.txtPhrmCity.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmCity.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtPhrmCity, "Enter City");
            this.txtPhrmCity.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmCity_KeyPress);
            this.txtPhrmCity.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(125, 109);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "City";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(437, 159);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Fax";
            // 
            // txtPhrmFax
            // 
            this.txtPhrmFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmFax.Location = new System.Drawing.Point(469, 156);
            this.txtPhrmFax.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmFax.Mask = "999-000-0000";
            this.txtPhrmFax.Name = "txtPhrmFax";
            this.txtPhrmFax.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmFax.TabIndex = 8;
            this.toolTip1.SetToolTip(this.txtPhrmFax, "Enter Fax");
            this.txtPhrmFax.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmFax.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.txtPhrmFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmFax_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Pharmacy Name";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(432, 109);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "State";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(111, 162);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Phone";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(80, 133);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Postal Code";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(104, 64);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Address";
            // 
            // grrpPharmacyDetails
            // 
            this.grrpPharmacyDetails.Controls.Add(this.btnCancel);
            this.grrpPharmacyDetails.Controls.Add(this.btnPhmySave);
            this.grrpPharmacyDetails.Controls.Add(this.btnClear);
            this.grrpPharmacyDetails.Location = new System.Drawing.Point(13, 557);
            this.grrpPharmacyDetails.Name = "grrp__PharmacyDetails";
            this.grrpPharmacyDetails.Size = new System.Drawing.Size(1000, 38);
            this.grrpPharmacyDetails.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "";
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close Form\r\nAlt + C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnPhmySave_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnPhmySave_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnPhmySave_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            // 
            // btnPhmySave
            // 
            this.btnPhmySave.Location = new System.Drawing.Point(200, 6);
            this.btnPhmySave.Name = "btnPhmySave";
            this.btnPhmySave.Size = new System.Drawing.Size(85, 27);
            this.btnPhmySave.TabIndex = 0;
            this.btnPhmySave.Tag = "";
            this.btnPhmySave.Text = "&Save";
            this.toolTip1.SetToolTip(this.btnPhmySave, "Save Data\r\nAlt + S");
            this.btnPhmySave.UseVisualStyleBackColor = true;
            this.btnPhmySave.MouseLeave += new System.EventHandler(this.btnPhmySave_MouseLeave);
            this.btnPhmySave.Click += new System.EventHandler(this.btnPhmySaveExit_Click);
            this.btnPhmySave.Leave += new System.EventHandler(this.btnPhmySave_Leave);
            this.btnPhmySave.Enter += new System.EventHandler(this.btnPhmySave_Enter);
            this.btnPhmySave.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            // 
            // btnClear
            // 
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClear.Location = new System.Drawing.Point(300, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 27);
            this.btnClear.TabIndex = 1;
            this.btnClear.Tag = "";
            this.btnClear.Text = "Clea&r";
            this.toolTip1.SetToolTip(this.btnClear, "Clear All Control\r\nAlt + R");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.MouseLeave += new System.EventHandler(this.btnPhmySave_MouseLeave);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.Leave += new System.EventHandler(this.btnPhmySave_Leave);
            this.btnClear.Enter += new System.EventHandler(this.btnPhmySave_Enter);
            this.btnClear.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            // 
            // txtNextMadicaidInvoice
            // 
            this.txtNextMadicaidInvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNextMadicaidInvoice.Location = new System.Drawing.Point(233, 222);
            this.txtNextMadicaidInvoice.MaxLength = 20;
            this.txtNextMadicaidInvoice.Name = "txtNextMadicaidInvoice";
            this.txtNextMadicaidInvoice.Size = new System.Drawing.Size(97, 20);
            this.txtNextMadicaidInvoice.TabIndex = 23;
            this.txtNextMadicaidInvoice.Tag = "";
            this.toolTip1.SetToolTip(this.txtNextMadicaidInvoice, "Enter Next Ny Medicaid Invoice");
            this.txtNextMadicaidInvoice.Visible = false;
            // 
            // lblNextMadicaidInv
            // 
            this.lblNextMadicaidInv.AutoSize = true;
            this.lblNextMadicaidInv.Location = new System.Drawing.Point(18, 229);
            this.lblNextMadicaidInv.Name = "lblNextMadicaidInv";
            this.lblNextMadicaidInv.Size = new System.Drawing.Size(129, 13);
            this.lblNextMadicaidInv.TabIndex = 30;
            this.lblNextMadicaidInv.Text = "Next Ny Medicaid Invoice";
            this.lblNextMadicaidInv.Visible = false;
            // 
            // txtNyMagSupplier
            // 
            this.txtNyMagSupplier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNyMagSupplier.Location = new System.Drawing.Point(125, 222);
            this.txtNyMagSupplier.MaxLength = 20;
            this.txtNyMagSupplier.Name = "txtNyMagSupplier";
            this.txtNyMagSupplier.Size = new System.Drawing.Size(102, 20);
            this.txtNyMagSupplier.TabIndex = 22;
            this.txtNyMagSupplier.Tag = "";
            this.toolTip1.SetToolTip(this.txtNyMagSupplier, "Enter Ny Magnetic Supplier");
            this.txtNyMagSupplier.Visible = false;
            // 
            // lblNyMagSupplier
            // 
            this.lblNyMagSupplier.AutoSize = true;
            this.lblNyMagSupplier.Location = new System.Drawing.Point(158, 229);
            this.lblNyMagSupplier.Name = "lblNyMagSupplier";
            this.lblNyMagSupplier.Size = new System.Drawing.Size(108, 13);
            this.lblNyMagSupplier.TabIndex = 26;
            this.lblNyMagSupplier.Text = "Ny Magnetic Supplier";
            this.lblNyMagSupplier.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbSpeciality);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.chkListSLevel);
            this.groupBox4.Controls.Add(this.lblSS_ServiceLvl);
            this.groupBox4.Controls.Add(this.txtNyMagSupplier);
            this.groupBox4.Controls.Add(this.txtNextMadicaidInvoice);
            this.groupBox4.Controls.Add(this.lbl_SSActiveEndTime);
            this.groupBox4.Controls.Add(this.lblNextMadicaidInv);
            this.groupBox4.Controls.Add(this.lblNyMagSupplier);
            this.groupBox4.Controls.Add(this.lbl_SSActiveStrtTime);
            this.groupBox4.Controls.Add(this.txtServiceLevel);
            this.groupBox4.Controls.Add(this.dtpActiveEndTime);
            this.groupBox4.Controls.Add(this.dtpActiveStartTime);
            this.groupBox4.Controls.Add(this.txtPhrmRmk);
            this.groupBox4.Controls.Add(this.cmbPharmacyServiceType);
            this.groupBox4.Controls.Add(this.txtPhrmDPS);
            this.groupBox4.Controls.Add(this.txtMedicaidProv);
            this.groupBox4.Controls.Add(this.chkAssignment);
            this.groupBox4.Controls.Add(this.lblNyMagSerial);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txtNyMagSerial);
            this.groupBox4.Controls.Add(this.txtPhrmNcpop);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.txtPhrmNPI);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.txtPhrmDea);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Location = new System.Drawing.Point(13, 241);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1000, 420);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.Text = "License Info";
            // 
            // cmbSpeciality
            // 
            this.cmbSpeciality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeciality.DropDownWidth = 280;
            this.cmbSpeciality.FormattingEnabled = true;
            this.cmbSpeciality.Location = new System.Drawing.Point(161, 30);
            this.cmbSpeciality.Margin = new System.Windows.Forms.Padding(0);
            this.cmbSpeciality.Name = "cmbSpeciality";
            this.cmbSpeciality.Size = new System.Drawing.Size(156, 21);
            this.cmbSpeciality.TabIndex = 2;
            this.cmbSpeciality.Tag = "";
            this.toolTip1.SetToolTip(this.cmbSpeciality, "Select Service Type");
            this.cmbSpeciality.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.cmbSpeciality.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.cmbSpeciality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSpeciality_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(94, 32);
            this.label22.Margin = new System.Windows.Forms.Padding(0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(52, 13);
            this.label22.TabIndex = 767564884;
            this.label22.Text = "Speciality";
            // 
            // chkListSLevel
            // 
            this.chkListSLevel.Enabled = false;
            this.chkListSLevel.FormattingEnabled = true;
            this.chkListSLevel.Location = new System.Drawing.Point(374, 148);
            this.chkListSLevel.MultiColumn = true;
            this.chkListSLevel.Name = "chkListSLevel";
            this.chkListSLevel.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.chkListSLevel.Size = new System.Drawing.Size(252, 94);
            this.chkListSLevel.TabIndex = 11;
            this.chkListSLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkListSLevel_KeyPress);
            this.chkListSLevel.Visible = false;
            // 
            // lblSS_ServiceLvl
            // 
            this.lblSS_ServiceLvl.AutoSize = true;
            this.lblSS_ServiceLvl.Location = new System.Drawing.Point(296, 152);
            this.lblSS_ServiceLvl.Margin = new System.Windows.Forms.Padding(0);
            this.lblSS_ServiceLvl.Name = "lblSS_ServiceLvl";
            this.lblSS_ServiceLvl.Size = new System.Drawing.Size(72, 13);
            this.lblSS_ServiceLvl.TabIndex = 767564881;
            this.lblSS_ServiceLvl.Text = "Service Level";
            this.lblSS_ServiceLvl.Visible = false;
            // 
            // lbl_SSActiveEndTime
            // 
            this.lbl_SSActiveEndTime.AutoSize = true;
            this.lbl_SSActiveEndTime.Location = new System.Drawing.Point(45, 199);
            this.lbl_SSActiveEndTime.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_SSActiveEndTime.Name = "lbl_SSActiveEndTime";
            this.lbl_SSActiveEndTime.Size = new System.Drawing.Size(101, 13);
            this.lbl_SSActiveEndTime.TabIndex = 767564880;
            this.lbl_SSActiveEndTime.Text = "SureScript EndTime";
            this.lbl_SSActiveEndTime.Visible = false;
            // 
            // lbl_SSActiveStrtTime
            // 
            this.lbl_SSActiveStrtTime.AutoSize = true;
            this.lbl_SSActiveStrtTime.Location = new System.Drawing.Point(42, 154);
            this.lbl_SSActiveStrtTime.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_SSActiveStrtTime.Name = "lbl_SSActiveStrtTime";
            this.lbl_SSActiveStrtTime.Size = new System.Drawing.Size(104, 13);
            this.lbl_SSActiveStrtTime.TabIndex = 767564879;
            this.lbl_SSActiveStrtTime.Text = "SureScript StartTime";
            // 
            // txtServiceLevel
            // 
            this.txtServiceLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServiceLevel.Location = new System.Drawing.Point(666, 196);
            this.txtServiceLevel.MaxLength = 20;
            this.txtServiceLevel.Name = "txtServiceLevel";
            this.txtServiceLevel.Size = new System.Drawing.Size(67, 20);
            this.txtServiceLevel.TabIndex = 767564878;
            this.txtServiceLevel.Tag = "";
            this.toolTip1.SetToolTip(this.txtServiceLevel, "Enter Ny Magnetic Serial");
            this.txtServiceLevel.Visible = false;
            // 
            // txtPhrmRmk
            // 
            this.txtPhrmRmk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmRmk.Location = new System.Drawing.Point(161, 104);
            this.txtPhrmRmk.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmRmk.MaxLength = 200;
            this.txtPhrmRmk.Multiline = true;
            this.txtPhrmRmk.Name = "txtPhrmRmk";
            this.txtPhrmRmk.Size = new System.Drawing.Size(464, 40);
            this.txtPhrmRmk.TabIndex = 8;
            this.txtPhrmRmk.Tag = "";
            this.toolTip1.SetToolTip(this.txtPhrmRmk, "Enter Remark");
            this.txtPhrmRmk.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmRmk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmRmk_KeyPress);
            this.txtPhrmRmk.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // cmbPharmacyServiceType
            // 
            this.cmbPharmacyServiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPharmacyServiceType.DropDownWidth = 280;
            this.cmbPharmacyServiceType.FormattingEnabled = true;
            this.cmbPharmacyServiceType.Location = new System.Drawing.Point(469, 7);
            this.cmbPharmacyServiceType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPharmacyServiceType.Name = "cmbPharmacyServiceType";
            this.cmbPharmacyServiceType.Size = new System.Drawing.Size(156, 21);
            this.cmbPharmacyServiceType.TabIndex = 1;
            this.cmbPharmacyServiceType.Tag = "";
            this.toolTip1.SetToolTip(this.cmbPharmacyServiceType, "Select Pharmacy Service Type");
            this.cmbPharmacyServiceType.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.cmbPharmacyServiceType.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            this.cmbPharmacyServiceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPharmacyServiceType_KeyPress);
            // 
            // txtPhrmDPS
            // 
            this.txtPhrmDPS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmDPS.Location = new System.Drawing.Point(161, 81);
            this.txtPhrmDPS.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmDPS.MaxLength = 20;
            this.txtPhrmDPS.Name = "txtPhrmDPS";
            this.txtPhrmDPS.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmDPS.TabIndex = 6;
            this.txtPhrmDPS.Tag = "";
            this.toolTip1.SetToolTip(this.txtPhrmDPS, "Enter State Licenses / DPS");
            this.txtPhrmDPS.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmDPS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmDPS_KeyPress);
            this.txtPhrmDPS.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // txtMedicaidProv
            // 
            this.txtMedicaidProv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMedicaidProv.Location = new System.Drawing.Point(161, 57);
            this.txtMedicaidProv.Margin = new System.Windows.Forms.Padding(0);
            this.txtMedicaidProv.MaxLength = 20;
            this.txtMedicaidProv.Name = "txtMedicaidProv";
            this.txtMedicaidProv.Size = new System.Drawing.Size(156, 20);
            this.txtMedicaidProv.TabIndex = 4;
            this.txtMedicaidProv.Tag = "";
            this.toolTip1.SetToolTip(this.txtMedicaidProv, "Enter Medicaid Provider");
            this.txtMedicaidProv.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtMedicaidProv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMedicaidProv_KeyPress);
            this.txtMedicaidProv.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // chkAssignment
            // 
            this.chkAssignment.AutoSize = true;
            this.chkAssignment.Location = new System.Drawing.Point(161, 7);
            this.chkAssignment.Name = "chkAssignment";
            this.chkAssignment.Size = new System.Drawing.Size(15, 14);
            this.chkAssignment.TabIndex = 0;
            this.chkAssignment.Tag = "";
            this.toolTip1.SetToolTip(this.chkAssignment, "Select Accepts Assignments");
            this.chkAssignment.UseVisualStyleBackColor = true;
            this.chkAssignment.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.chkAssignment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkAssignment_KeyPress);
            this.chkAssignment.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // lblNyMagSerial
            // 
            this.lblNyMagSerial.AutoSize = true;
            this.lblNyMagSerial.Location = new System.Drawing.Point(633, 228);
            this.lblNyMagSerial.Name = "lblNyMagSerial";
            this.lblNyMagSerial.Size = new System.Drawing.Size(96, 13);
            this.lblNyMagSerial.TabIndex = 28;
            this.lblNyMagSerial.Text = "Ny Magnetic Serial";
            this.lblNyMagSerial.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(417, 37);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "NCPDP";
            // 
            // txtNyMagSerial
            // 
            this.txtNyMagSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNyMagSerial.Location = new System.Drawing.Point(666, 51);
            this.txtNyMagSerial.MaxLength = 20;
            this.txtNyMagSerial.Name = "txtNyMagSerial";
            this.txtNyMagSerial.Size = new System.Drawing.Size(63, 20);
            this.txtNyMagSerial.TabIndex = 21;
            this.txtNyMagSerial.Tag = "";
            this.toolTip1.SetToolTip(this.txtNyMagSerial, "Enter Ny Magnetic Serial");
            // 
            // txtPhrmNcpop
            // 
            this.txtPhrmNcpop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmNcpop.Location = new System.Drawing.Point(469, 33);
            this.txtPhrmNcpop.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmNcpop.MaxLength = 20;
            this.txtPhrmNcpop.Name = "txtPhrmNcpop";
            this.txtPhrmNcpop.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmNcpop.TabIndex = 3;
            this.txtPhrmNcpop.Tag = "";
            this.toolTip1.SetToolTip(this.txtPhrmNcpop, "Enter NCPDP ");
            this.txtPhrmNcpop.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmNcpop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmNcpop_KeyPress);
            this.txtPhrmNcpop.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(437, 61);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "NPI";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(105, 113);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 34;
            this.label17.Text = "Remark";
            // 
            // txtPhrmNPI
            // 
            this.txtPhrmNPI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmNPI.Location = new System.Drawing.Point(469, 57);
            this.txtPhrmNPI.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmNPI.MaxLength = 10;
            this.txtPhrmNPI.Name = "txtPhrmNPI";
            this.txtPhrmNPI.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmNPI.TabIndex = 5;
            this.txtPhrmNPI.Tag = "";
            this.toolTip1.SetToolTip(this.txtPhrmNPI, "Enter NPI");
            this.txtPhrmNPI.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmNPI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmNPI_KeyPress);
            this.txtPhrmNPI.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(432, 84);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 13);
            this.label20.TabIndex = 20;
            this.label20.Text = "DEA";
            // 
            // txtPhrmDea
            // 
            this.txtPhrmDea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrmDea.Location = new System.Drawing.Point(469, 81);
            this.txtPhrmDea.Margin = new System.Windows.Forms.Padding(0);
            this.txtPhrmDea.MaxLength = 20;
            this.txtPhrmDea.Name = "txtPhrmDea";
            this.txtPhrmDea.Size = new System.Drawing.Size(156, 20);
            this.txtPhrmDea.TabIndex = 7;
            this.txtPhrmDea.Tag = "";
            this.toolTip1.SetToolTip(this.txtPhrmDea, "Enter DEA");
            this.txtPhrmDea.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtPhrmDea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhrmDea_KeyPress);
            this.txtPhrmDea.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(38, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(108, 13);
            this.label16.TabIndex = 767564875;
            this.label16.Text = "Accepts Assignments";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(334, 11);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 13);
            this.label18.TabIndex = 767564873;
            this.label18.Text = "Pharmacy Service Type";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(48, 84);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 13);
            this.label19.TabIndex = 22;
            this.label19.Text = "State License/DPS";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(54, 60);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(92, 13);
            this.label21.TabIndex = 18;
            this.label21.Text = "Medicaid Provider";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // grpHeader
            // 
            this.grpHeader.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader.Controls.Add(this.lblHeader);
            this.grpHeader.Location = new System.Drawing.Point(13, 16);
            this.grpHeader.Name = "grp__Header";
            this.grpHeader.Size = new System.Drawing.Size(1000, 33);
            this.grpHeader.TabIndex = 767564879;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(14, 6);
            this.lblHeader.Name = "lbl__Header";
            this.lblHeader.Size = new System.Drawing.Size(126, 20);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Pharmacy Setup";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(86, 38);
            this.label23.Margin = new System.Windows.Forms.Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 13);
            this.label23.TabIndex = 767564885;
            this.label23.Text = "Short Name";
            // 
            // txtShortName
            // 
            this.txtShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShortName.Location = new System.Drawing.Point(161, 35);
            this.txtShortName.Margin = new System.Windows.Forms.Padding(0);
            this.txtShortName.MaxLength = 5;
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new System.Drawing.Size(166, 20);
            this.txtShortName.TabIndex = 767564884;
            this.txtShortName.Tag = "";
            this.txtShortName.Leave += new System.EventHandler(this.obj_KeyDown_Leave);
            this.txtShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShortName_KeyPress);
            this.txtShortName.Enter += new System.EventHandler(this.obj_KeyDown_Enter);
            // 
            // dtpLastPriceUpdate
            // 
            this.dtpLastPriceUpdate.CustomFormat = "MM/dd/yyyy";
            this.dtpLastPriceUpdate.Direction = "right";
            this.dtpLastPriceUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            this.dtpLastPriceUpdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLastPriceUpdate.Location = new System.Drawing.Point(91, 59);
            this.dtpLastPriceUpdate.Name = "dtpLastPriceUpdate";
            this.dtpLastPriceUpdate.Size = new System.Drawing.Size(100, 18);
            this.dtpLastPriceUpdate.TabIndex = 17;
            // 
            // dtpActiveEndTime
            // 
            this.dtpActiveEndTime.CustomFormat = "MM/dd/yyyy";
            this.dtpActiveEndTime.Direction = "right";
            this.dtpActiveEndTime.Enabled = false;
            this.dtpActiveEndTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dtpActiveEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpActiveEndTime.Location = new System.Drawing.Point(161, 192);
            this.dtpActiveEndTime.Name = "dtpActiveEndTime";
            this.dtpActiveEndTime.Size = new System.Drawing.Size(98, 20);
            this.dtpActiveEndTime.TabIndex = 10;
            this.dtpActiveEndTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpActiveEndTime_KeyPress);
            // 
            // dtpActiveStartTime
            // 
            this.dtpActiveStartTime.CustomFormat = "MM/dd/yyyy";
            this.dtpActiveStartTime.Direction = "right";
            this.dtpActiveStartTime.Enabled = false;
            this.dtpActiveStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dtpActiveStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpActiveStartTime.Location = new System.Drawing.Point(161, 151);
            this.dtpActiveStartTime.Name = "dtpActiveStartTime";
            this.dtpActiveStartTime.Size = new System.Drawing.Size(98, 20);
            this.dtpActiveStartTime.TabIndex = 9;
            this.dtpActiveStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpActiveStartTime_KeyPress);
            // 
            // NewPharmacyInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1033, 710);
            this.Controls.Add(this.grpEzMAr);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.grrpPharmacyDetails);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Name = "NewPharmacyInfo";
            this.Text = "PharmacyInfo";
            this.Load += new System.EventHandler(this.PharmacyInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewPharmacyInfo_KeyDown);
            this.grpEzMAr.ResumeLayout(false);
            this.grpEzMAr.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpUnvisibleControl.ResumeLayout(false);
            this.grpUnvisibleControl.PerformLayout();
            this.grrpPharmacyDetails.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Save Pharmacy
        /// <summary>
        /// Copies every control into objPharmacy, then runs EzMarDataUpdate. Update or Add runs
        /// only if that step returns true, so when it returns false msg stays empty and nothing
        /// more is shown beyond EzMarDataUpdate's own message. A "Success" result closes the form.
        /// </summary>
        private void SavePharmacy()
        {
            try
            {
                {
                    // Convert.ToInt64 throws on non-numeric text, which ends the save in the catch
                    // below before any database call.
                    if (txtPhrmRecno.Text.Trim() != "" && txtPhrmRecno.Text.Trim() != null)
                        objPharmacy.RecordID = Convert.ToInt64(txtPhrmRecno.Text.Trim());

                    // Text fields are trimmed before storage, so leading or trailing blanks never
                    // reach objPharmacy.
                    objPharmacy.Address = txtPhrmNameAddress.Text.Trim();
                    objPharmacy.City = txtPhrmCity.Text.Trim();
                    objPharmacy.ShortnameOfPharmacy = txtShortName.Text.Trim();
                    objPharmacy.EmailId = txtEmailID.Text.Trim();
                    objPharmacy.DEA = txtPhrmDea.Text.Trim();
                    // An untouched masked box still has text made of spaces and dashes, for
                    // example "   -   -    ". MaskTextBoxNotEmpty strips both, and such a value is
                    // stored as an empty fax instead of the mask literals.
                    if (MaskTextBoxNotEmpty(txtPhrmFax.Text))
                        objPharmacy.Fax = txtPhrmFax.Text.Trim();
                    else
                        objPharmacy.Fax = "";
                    objPharmacy.Medicaid_Pin = txtMediCaidPin.Text.Trim();
                    objPharmacy.Medicaid_Provider = txtMedicaidProv.Text.Trim();
                    objPharmacy.Name = txtPharmacyName.Text.Trim();

                    // Last_Price_Update comes from the picker in the hidden panel, so it saves
                    // whatever date that control holds even though the user cannot see it.
                    objPharmacy.Last_Price_Update = Convert.ToDateTime(dtpLastPriceUpdate.Value);

                    objPharmacy.NCPDP = txtPhrmNcpop.Text.Trim();
                    // For an int-backed enum, GetHashCode returns the member's numeric value, so
                    // Status is stored as that number in text form. Delete uses the same pattern
                    // with Status.InActive.
                    objPharmacy.Status = Status.Active.GetHashCode().ToString();
                    objPharmacy.Next_Ny_Medicaid_Invoice = txtNextMadicaidInvoice.Text.Trim();
                    objPharmacy.NPI = txtPhrmNPI.Text.Trim();
                    objPharmacy.NY_Magnetic_Serial = txtNyMagSerial.Text.Trim();
                    objPharmacy.NY_Magnetic_Supplier = txtNyMagSupplier.Text.Trim();
                    if (MaskTextBoxNotEmpty(txtPhrmPhone.Text))
                        objPharmacy.Phone = txtPhrmPhone.Text.Trim();
                    else
                        objPharmacy.Phone = "";
                    objPharmacy.Remark = txtPhrmRmk.Text.Trim();
                    // SelectedValue is the RecordID column because ComboFiller sets ValueMember
                    // that way, so State stores the master record id rather than the code shown in
                    // the list. A combo with no selection makes SelectedValue null and throws
                    // here.
                    objPharmacy.State = cmbPhrmState.SelectedValue.ToString();
                    // Same RecordID convention as the state combo. SaveClick has already rejected
                    // the placeholder value "0".
                    objPharmacy.ServiceType = cmbPharmacyServiceType.SelectedValue.ToString();
                    objPharmacy.State_License_DPS = txtPhrmDPS.Text.Trim();
                    objPharmacy.Zip = txtPhrmZip.Text.Trim();
                    objPharmacy.SoftwareVenderId = txtSoftwareVenderId.Text.Trim();
                    
                   
                    // Stored as the strings "1" and "0". GetTopId reads the column back with
                    // Convert.ToInt32 and checks the box only for 1.
                    if (chkAssignment.Checked)
                    {
                        objPharmacy.IsAcceptsAssignment = "1";
                    }
                    else
                    {
                        objPharmacy.IsAcceptsAssignment = "0";
                    }

                    objPharmacy.StoreNo = txtStoreNo.Text.Trim().ToString();
                    // Formatting to MM/dd/yyyy and parsing back keeps only the date part, so a
                    // picker value of 14:30 on some day is saved as midnight of that day.
                    objPharmacy.SSActiveStrtTime = Convert.ToDateTime(dtpActiveStartTime.Value.ToString("MM/dd/yyyy"));
                    objPharmacy.SSactiveEndTime = Convert.ToDateTime(dtpActiveEndTime.Value.ToString("MM/dd/yyyy"));
                    // Speciality uses the code column as its value. The "Select" row inserted by
                    // fillSpecCombo gives "0".
                    objPharmacy.SpecialityID = cmbSpeciality.SelectedValue.ToString();
                    // Both dates are set on every save, add or update, so an update also
                    // overwrites CreatedDate with the current date.
                    objPharmacy.CreatedDate = GlobalVariables.CurrentDate;
                    objPharmacy.ModifiedDate = GlobalVariables.CurrentDate;
                    // Set before the database work. The finally block resets it to Arrow, and
                    // SaveClick's finally then sets Default.
                    Cursor = Cursors.WaitCursor;
                    string msg = string.Empty;
                    
                    
                    // A record number means the form holds a loaded pharmacy. An empty box means a
                    // new one.
                    if (txtPhrmRecno.Text.Trim() != "" && txtPhrmRecno.Text.Trim() != null)
                    {
                        // The existing facility id from the hidden box is reused, and it is copied
                        // onto objPharmacy only after EzMarDataUpdate succeeds.
                        if (EzMarDataUpdate(objPharmacy,txtFacilityID.Text, true))
                        {                            
                            objPharmacy.faclityId = txtFacilityID.Text;
                            msg = objPharmacy.Update(objPharmacy);
                        }
                    }
                    else
                    {
                        // New facility codes are "PH" followed by the key from DB.GetUniqueKey().
                        // The same code goes to EzMarDataUpdate and then to objPharmacy.faclityId,
                        // so both places get one value.
                        string strFCode =  "PH" + DB.GetUniqueKey();
                        if (EzMarDataUpdate(objPharmacy, strFCode, false))
                        {
                            objPharmacy.faclityId = strFCode;
                            msg = objPharmacy.Add(objPharmacy);
                        }                                                        
                    }
                    // Compares with the enum member's name, so only a returned "Success" counts.
                    // Any other non-empty text is shown as an error, and an empty msg, left when
                    // EzMarDataUpdate returned false, shows nothing more.
                    if (Result.Success.ToString() == msg)
                    {
                        if (txtPhrmRecno.Text.Trim() != "" && txtPhrmRecno.Text.Trim() != null)
                        {
                            DrateFen.Validation.v.MsgBox("Pharmacy updated successfully.");
                        }
                        else
                        {
                            DrateFen.Validation.v.MsgBox("Pharmacy added successfully.");
                        }
                        // Closing after success leaves isSaved true for whoever opened the form.
                        Close();
                    }
                    else if (msg != "")
                    {
                        // Non-success text from Add or Update is shown as returned, through
                        // MessageBox rather than MsgBox.
                        MessageBox.Show(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Conversion errors, a null combo value or a failing Add or Update all end here.
                // They are logged first, then reported.
                Errorlog.WriteError("PharmacyInfo", "SavePharmacy", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Runs on every path, so the wait cursor set above is always removed.
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Returns true to let SavePharmacy continue, false to stop it. Update returns true at once
        /// when IsEzMARImplemented is false. Insert does the same when the flag is false or
        /// grpEzMAr is hidden, which Load always arranges. Otherwise it fills stored-procedure
        /// parameters from objPharmacy and the admin fields, and any exception gives false.
        /// </summary>
        private bool EzMarDataUpdate(DrateFen.BLL.Pharmacy objPharmacy,string faclityid,bool IsUpdate)
        {
            SqlCommand cmd = new SqlCommand();
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                // The update branch ignores the faclityid argument and reads txtFacilityID
                // directly. SavePharmacy passes that same text, so the value is the same either
                // way.
                if (IsUpdate)
                {
                    if (!GlobalVariables.IsEzMARImplemented)
                    {
                        return true;
                    }
                    cmd.CommandText = "WinRx_UpdatePharmacy";
                    cmd.Parameters.Add("@FacilityCode", SqlDbType.VarChar).Value = txtFacilityID.Text;
                }
                else
                {
                    // Hidden admin fields mean no admin user data to send, so the insert is
                    // allowed to proceed without this step.
                    if (!GlobalVariables.IsEzMARImplemented || grpEzMAr.Visible == false)
                    {
                        return true;
                    }
                    cmd.CommandText = "WinRx_InsertPharmacy";
                    cmd.Parameters.Add("@PHName", SqlDbType.VarChar).Value = objPharmacy.Name;
                    cmd.Parameters.Add("@FacilityCode", SqlDbType.VarChar).Value = faclityid;
                    cmd.Parameters.Add("@LastName", SqlDbType.VarChar).Value = txtLastName.Text.Trim();
                    cmd.Parameters.Add("@FirstName", SqlDbType.VarChar).Value = txtFirstName.Text.Trim();
                    cmd.Parameters.Add("@UserName", SqlDbType.VarChar).Value = txtUserName.Text.Trim();
                    // The typed password is stored only in encrypted form and is not added as
                    // plain text.
                    cmd.Parameters.Add("@Password", SqlDbType.VarChar).Value = DrateFen.Utils.Encrypt.encryptPassword(txtpass.Text);
                    // Initials are the first letter of each admin name. First "Ab" and last "Cd"
                    // give "AC". SaveClick rejects blank names when this panel is visible, so
                    // Substring(0, 1) has a character to take.
                    cmd.Parameters.Add("@Initial", SqlDbType.VarChar).Value = txtFirstName.Text.Substring(0, 1) + txtLastName.Text.Substring(0, 1);
                }

                // Address, city, zip, phone, fax, remark and email come from objPharmacy, which
                // SavePharmacy has already filled, trimmed and cleared of empty masks.
                cmd.Parameters.Add("@Address", SqlDbType.VarChar).Value = objPharmacy.Address;
                cmd.Parameters.Add("@CityName", SqlDbType.VarChar).Value = objPharmacy.City;
                // The state combo's RecordID is converted to a 64-bit integer before being placed
                // into the query text. A non-numeric or missing value throws, lands in the catch
                // and returns false.
                cmd.Parameters.Add("@StateName", SqlDbType.VarChar).Value =
                    DB.GetDataField("select isnull(description,'') state from rx_master where recordid = " + Convert.ToInt64(cmbPhrmState.SelectedValue.ToString().Trim()).ToString(), "state", 0);
                cmd.Parameters.Add("@Zip", SqlDbType.VarChar).Value = objPharmacy.Zip;
                cmd.Parameters.Add("@Phone", SqlDbType.VarChar).Value = objPharmacy.Phone;
                cmd.Parameters.Add("@Fax", SqlDbType.VarChar).Value = objPharmacy.Fax;
                cmd.Parameters.Add("@Remark", SqlDbType.VarChar).Value = objPharmacy.Remark;
                cmd.Parameters.Add("@Email", SqlDbType.VarChar).Value = objPharmacy.EmailId;
                    cmd = null;
                // Getting here means every parameter was built without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // A SQL network error text or a null-reference message gets a connectivity message
                // and is not logged. Every other exception is shown and written to the error log.
                if (ex.Message.Contains("A network-related or instance-specific error occurred") || ex.Message == "Object reference not set to an instance of an object.")
                {
                    DrateFen.Validation.v.MsgBox("No Network/Internet connectivity found ..!!\r\n\r\nPlease contact your network administrator");
                }
                else
                {
                    DrateFen.Validation.v.MsgBox(ex.Message);
                    Errorlog.WriteError("PharmacyInfo", "EzMarDataUpdate", ex.Message, ex);
                }
                // false makes SavePharmacy skip both Add and Update.
                return false;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd = null;
                }
            }
        }
        #endregion

        #region Control Events
        #region function utilisties
        /// <summary>
        /// Reports whether a masked phone or fax box holds anything besides dashes and spaces. "
        /// -   -    " gives false and "555-123-4567" gives true. A null argument throws, is logged
        /// and shown, and then falls through to return true.
        /// </summary>
        private bool MaskTextBoxNotEmpty(string str)
        {
            try
            {
                // Dashes are removed first, then spaces, and only emptiness is checked, not the
                // digit count.
                string s1 = str.Replace("-", "");
                string s2 = s1.Replace(" ", "");
                if (String.IsNullOrEmpty(s2))
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "MaskTextBoxNotEmpty", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
            // Reached only after an exception. Treating the box as non-empty makes the callers run
            // their normal phone check.
            return true;
        }
        private void BindGrid(DataTable dt)
        {
        }
        #endregion
        /// <summary>
        /// Handler of the search button in the hidden panel. It runs the name search or full list
        /// into dt.
        /// </summary>
        private void btnPSearch_Click(object sender, EventArgs e)
        {
            try
            {
                BindGrid();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnPSearch_Click", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Searches by the typed name, also copying it into objPharmacy.Name, or lists every
        /// pharmacy when the name box is empty. The result replaces the shared dt.
        /// </summary>
        private void BindGrid()
        {
            try
            {
                // A name of only spaces counts as empty and loads the full list.
                if (txtPharmacyName.Text.Trim() != "")
                {
                    objPharmacy.Name = (txtPharmacyName.Text.Trim());
                    dt = objPharmacy.Search(txtPharmacyName.Text.ToString());
                }
                else
                {
                    dt = objPharmacy.List();
                }
                PharmacyGridColumnWidth();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "BindGrid", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        private void PharmacyGridColumnWidth()
        {
        }

        private void btnsearch()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnsearch", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }        
        /// <summary>
        /// Returns true for the ADMIN login, compared case-insensitively through ToUpper, without
        /// reading rights. Other users need ClsGeneral.GetUserRights("14") to return exactly
        /// "FullAccess" or "ReadOnly". Any other text, including empty, shows a denial and returns
        /// false.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                // Flag is not assigned on this path, which Load's finally block treats the same as
                // FullAccess.
                if (GlobalData.GlobalVariables.UserId.ToUpper() == "ADMIN")
                {
                    return true;
                }
                Flag = ClsGeneral.GetUserRights("14");

                // Comparison is case-sensitive, so "readonly" would be denied.
                if ((Flag != "FullAccess") && (Flag != "ReadOnly"))
                {
                    DrateFen.Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "CheckUserRights", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
                // Any exception denies access, so the constructor closes the form without building
                // it.
                return false;
            }
        }

        /// <summary>
        /// Scratch result reused by the Enter and Leave handlers. It is overwritten on every focus
        /// change.
        /// </summary>
        private Control[] Allctrls;

        /// <summary>
        /// Controls.Find with true searches nested panels as well, so fields inside groupBox3 and
        /// groupBox4 are found by name. The first match gets the focused-field colour.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)(sender)).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// Mirror of the Enter handler: the first control with the sender's name gets the normal
        /// colour back.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)(sender)).Name, true);
            if (Allctrls.Length > 0) ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        #region load Pharmacy service leve checked list box
        private void GetChkBox( string SLevel)
        {
        }
        #endregion

        /// <summary>
        /// Order matters. Combos are filled before GetTopId so its SelectedValue assignments find
        /// matching rows, and PhrmState runs after GetTopId so the NY-only fields match the loaded
        /// state. The finally block applies Flag and hides the SureScript controls even if loading
        /// failed.
        /// </summary>
        private void PharmacyInfo_Load(object sender, EventArgs e)
        {
            try
            {
                //if permittable then Set the surecript related controls status
                if (GlobalData.GlobalVariables.SureScriptEnabled.Trim() == "0")
                {
                    // With SureScript switched off, NCPDP is made editable up front. GetTopId
                    // locks it only when SureScriptEnabled is "1".
                    txtPhrmNcpop.Enabled = true;
                    txtPhrmNcpop.ReadOnly = false;
                }

                // Fills state and service type from the cached master table, then speciality from
                // its own query.
                FillCombo();
                fillSpecCombo();
                // Index 0 is the "Select" row, overriding the index 1 that fillSpecCombo chose.
                // GetTopId may then select the stored speciality.
                cmbSpeciality.SelectedIndex = 0;
                // Loads the stored pharmacy into the controls, or blanks them when the lookup does
                // not return exactly one row.
                GetTopId();
                grpUnvisibleControl.Visible = false;
                // Runs once explicitly because the NY fields must match the state GetTopId just
                // selected.
                PhrmState();
                // Fax Entry Control
                txtPhrmFax.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                // NcpDp Entry Control
                txtPhrmNcpop.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                // NPI Entry Control
                txtPhrmNPI.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                // Phone Entry Control
                txtPhrmPhone.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                // Medicid Entry Control
                txtMedicaidProv.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                // NyMedicaid Entry Control
                txtNyMagSerial.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                // These numeric-filter handlers are added here in Load, on top of the
                // focus-chaining KeyPress handlers that InitializeComponent attached.
                txtNextMadicaidInvoice.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
                // Leave Event of TextBox                                
                txtPhrmFax.Leave += new EventHandler(txtPhrmFax_Validate);
                // Phone and fax are checked on Leave alongside the recolouring Leave handler, but
                // only when MaskTextBoxNotEmpty finds content.
                txtPhrmPhone.Leave += new EventHandler(txtPhrmPhone_Validate);
                txtPharmacyName.Focus(); txtPharmacyName.SelectAll();
                // The balloon tooltips show the configured pharmacy name as their title.
                toolTip1.ToolTipTitle = GlobalVariables.PharmacyName;
                //hide the user creation fields
                grpEzMAr.Visible = false;
                // grpEzMAr was hidden on the line above, so this always runs and moves the button
                // row up to y=489 into the space the panel left.
                if (!grpEzMAr.Visible)
                {
                    grrpPharmacyDetails.Location = new System.Drawing.Point(13, 489);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "PharmacyInfo_Load", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Only ReadOnly disables Save and Delete. FullAccess and the empty Flag of the
                // ADMIN login both enable them.
                if (Flag == "ReadOnly")
                {
                    btnPhmySave.Enabled = false;
                    btnPhmyDelete.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { btnPhmySave, btnPhmyDelete }, false);
                }
                else
                {
                    btnPhmySave.Enabled = true;
                    btnPhmyDelete.Enabled = true;
                    ClsGeneral.EnabledButton(new Button[] { btnPhmySave, btnPhmyDelete }, true);
                }
                // The SureScript dates and labels are hidden whatever GetTopId did to them. Their
                // values are still loaded and saved.
                dtpActiveStartTime.Visible = false;
                dtpActiveEndTime.Visible = false;
                lblSS_ServiceLvl.Visible = false;
                lbl_SSActiveStrtTime.Visible = false;
                lbl_SSActiveEndTime.Visible = false;
                txtServiceLevel.Visible = false;
                // Focus ends on the pharmacy name after the other controls change state.
                this.txtPharmacyName.Focus();
                this.txtPharmacyName.Select();
            }
        }

        private void dgvSearch_GridEvent(object sender, EventArgs e)
        {
            try
            {
                GetData();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "dgvSearch_GridEvent", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        private void txtPharmacyName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                dt.Rows.Clear();
                if (txtPhrmRecno.Text.Trim() != "" && txtPhrmRecno.Text.Trim() != null)
                {
                    dt = objPharmacy.GetID(Convert.ToInt64(txtPhrmRecno.Text.Trim()));
                    if (dt.Columns.Count != 2)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            txtMediCaidPin.Text = dt.Rows[0]["Medicaid_Pin"].ToString();
                            txtMedicaidProv.Text = dt.Rows[0]["Medicaid_Provider"].ToString();
                            txtNextMadicaidInvoice.Text = dt.Rows[0]["Next_Ny_Medicaid_Invoice"].ToString();
                            txtNyMagSerial.Text = dt.Rows[0]["NY_Magnetic_Serial"].ToString();
                            txtNyMagSupplier.Text = dt.Rows[0]["NY_Magnetic_Supplier"].ToString();
                            txtPhrmCity.Text = dt.Rows[0]["City"].ToString();
                            txtShortName.Text = dt.Rows[0]["NickName"].ToString();
                            txtPhrmDea.Text = dt.Rows[0]["DEA"].ToString();
                            txtPhrmDPS.Text = dt.Rows[0]["State_License_DPS"].ToString();
                            txtPhrmFax.Text = dt.Rows[0]["Fax"].ToString();
                            txtPhrmNameAddress.Text = dt.Rows[0]["Address"].ToString().Replace("\r\n\r\n\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n", "\r\n").Replace("  ", " ").Trim();
                            txtPhrmNcpop.Text = dt.Rows[0]["NCPDP"].ToString();
                            txtPhrmNPI.Text = dt.Rows[0]["npi"].ToString();
                            txtPhrmPhone.Text = dt.Rows[0]["Phone"].ToString();
                            txtPhrmRmk.Text = dt.Rows[0]["Remark"].ToString();
                            cmbPhrmState.Text = dt.Rows[0]["State"].ToString();
                            if (!String.IsNullOrEmpty(dt.Rows[0]["ServiceType"].ToString()))
                            {
                                cmbPharmacyServiceType.SelectedValue =  dt.Rows[0]["ServiceType"].ToString();
                            }
                            if (!String.IsNullOrEmpty(dt.Rows[0]["SpecialityID"].ToString()))
                            {
                                cmbSpeciality.SelectedValue = dt.Rows[0]["SpecialityID"].ToString();
                            }
                            if (!String.IsNullOrEmpty(dt.Rows[0]["SS_ActiveStartTime"].ToString()))
                            {
                                dtpActiveStartTime.Value = Convert.ToDateTime(dt.Rows[0]["SS_ActiveStartTime"].ToString());
                            }
                            if (!String.IsNullOrEmpty(dt.Rows[0]["SS_ActiveEndTime"].ToString()))
                            {
                                dtpActiveEndTime.Value = Convert.ToDateTime(dt.Rows[0]["SS_ActiveEndTime"].ToString());
                            }
                            txtPhrmZip.Text = dt.Rows[0]["Zip"].ToString();
                            dtpLastPriceUpdate.Text = dt.Rows[0]["Last_Price_Update"].ToString();                            
                        }
                        else
                        {
                            BlankField();
                        }
                    }
                    else
                    {
                        DrateFen.Validation.v.MsgBox("Pharmacy Not Found.");
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "txtPharmacyName_LostFocus", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Binds speciality from SS_master rows of type SpecialtyID, sorted by description, with a
        /// "Select" row of code "0" on top. With zero rows only that placeholder exists, so
        /// SelectedIndex = 1 throws and the exception reaches Load's catch. A null table leaves the
        /// combo unbound.
        /// </summary>
        private void fillSpecCombo()
        {
            DataTable dtb = DB.GetData("select code,description from SS_master where type='SpecialtyID' order by description asc");
            if (dtb != null)
            {
                DataRow dr = dtb.NewRow();
                // Insert at 0 puts the placeholder first, and AcceptChanges marks the added row as
                // unchanged.
                dtb.Rows.InsertAt(dr, 0);
                dtb.Rows[0][0] = "0";
                dtb.Rows[0][1] = "Select";
                dtb.AcceptChanges();

                cmbSpeciality.DataSource = dtb;
                cmbSpeciality.DisplayMember = "description";
                cmbSpeciality.ValueMember = "code";
                // Selects the first real speciality. Load then resets it to the placeholder.
                cmbSpeciality.SelectedIndex = 1;
            }
        }

     


         // ComboFiller modified to fill state and servicetype from rx_master table
        private void FillCombo()
        {
            // Fills state from the State rows and service type from the StoreType rows of the
            // master table.
            try
            {
                ComboFiller(cmbPhrmState, MasterType.State.ToString());                
                ComboFiller(cmbPharmacyServiceType, MasterType.StoreType.ToString());
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "FillCombo", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        #region Pharmacy list
        /// <summary>
        /// Copies the cached master rows of one Type into a fresh table with the same columns, adds
        /// a "Select" row with recordid 0 on top, and binds it with Code shown and RecordID as the
        /// value. For a State row with RecordID 12 and Code "NY", the list shows "NY" and
        /// SelectedValue is 12.
        /// </summary>
        private void ComboFiller(ComboBox cmb, string strMasterType)
        {
            try
            {
                DataTable dt = null;
                DataRow dr;
                    // DataTable.Select uses the expression syntax, so the master type name is
                    // matched as a quoted string literal.
                    DataRow[] rows = GlobalVariables.DTRxMaster.Select("Type='" + strMasterType + "'");
                    DataTable tt = null;
                    // Clone copies the schema only, so the loop below fills the new table row by
                    // row.
                    tt = GlobalVariables.DTRxMaster.Clone();
                    foreach (DataRow row in rows)
                    {
                        tt.Rows.Add();
                        foreach (DataColumn dc in tt.Columns)
                        {
                            // The new row is always the last one, so each column value goes into
                            // index Count - 1.
                            tt.Rows[tt.Rows.Count - 1][dc.ColumnName] = (row[dc.ColumnName]);
                        }
                    }
                    dt = tt;
                if (dt == null)
                    dt = objMaster.List(strMasterType);

                if (dt != null)
                {
                    dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, 0);
                    // Column lookup by name falls back to case-insensitive matching, so "recordid"
                    // and "code" reach the RecordID and Code columns. The value 0 is what
                    // SaveClick rejects as no service type.
                    dt.Rows[0]["recordid"] = "0";
                    dt.Rows[0]["code"] = "Select";
                    dt.AcceptChanges();

                    cmb.DataSource = dt;
                    // DisplayMember and ValueMember are set after DataSource, and SavePharmacy and
                    // GetTopId rely on RecordID being the value.
                    cmb.DisplayMember = "Code";
                    cmb.ValueMember = "RecordID";
                }
                else
                {
                    DataTable dtr = null;
                    dtr = new DataTable();
                    dr = dtr.NewRow();
                    dtr.Rows.InsertAt(dr, 0);
                    dtr.Rows[0]["recordid"] = "0";
                    dtr.Rows[0]["code"] = "Select";
                    dtr.AcceptChanges();

                    cmb.DataSource = dtr;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "ComboFiller", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Attached to Leave in Load. A box with no digits skips validation, so an empty phone is
        /// allowed.
        /// </summary>
        private void txtPhrmPhone_Validate(object sender, EventArgs e)
        {
            try
            {
                if (MaskTextBoxNotEmpty(txtPhrmPhone.Text))
                    objValidation.PhoneValidation(txtPhrmPhone);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "txtPhrmPhone_Validate", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }

        }

        /// <summary>
        /// Same rule as the phone: fax is validated only when it holds something besides mask
        /// literals.
        /// </summary>
        private void txtPhrmFax_Validate(object sender, EventArgs e)
        {
            try
            {
                if (MaskTextBoxNotEmpty(txtPhrmFax.Text))
                    objValidation.PhoneValidation(txtPhrmFax);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "txtPhrmFax_Validate", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        private void txtPhrmZip_Validate(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "txtPhrmZip_Validate", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Resets the visible pharmacy and admin fields. It leaves txtPhrmRecno, txtFacilityID,
        /// txtStoreNo, the speciality combo and the date pickers as they are, so a save after Clear
        /// still takes the update path for the loaded record number.
        /// </summary>
        private void BlankField()
        {
            try
            {
                txtMediCaidPin.Text = "";
                txtMedicaidProv.Text = "";
                txtNextMadicaidInvoice.Text = "";
                txtNyMagSerial.Text = "";
                txtNyMagSupplier.Text = "";
                txtPharmacyName.Text = "";
                txtPhrmCity.Text = "";
                txtShortName.Text = "";
                txtPhrmDea.Text = "";
                txtPhrmDPS.Text = "";
                txtPhrmFax.Text = "";
                txtPhrmNameAddress.Text = "";
                txtPhrmNcpop.Text = "";
                txtPhrmNPI.Text = "";
                txtPhrmPhone.Text = "";
                txtPhrmRmk.Text = "";
                // Aims at the placeholder row that ComboFiller inserted with recordid 0.
                cmbPhrmState.SelectedValue = 0;
                cmbPharmacyServiceType.SelectedIndex = 0;
                txtPhrmZip.Text = "";
                txtSoftwareVenderId.Text = "";
                chkAssignment.Checked = false;
                // Clear() on the email box has the same effect as setting Text to empty.
                txtEmailID.Clear();

                txtLastName.Text = "";
                txtFirstName.Text = "";
                txtpass.Text = "";
                txtUserName.Text = "";

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "BlankField", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        private void dgvSearch_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dgvSearch_Click(object sender, EventArgs e)
        {
        }

        private void Listing()
        {
            try
            {
                visiblePharmacy();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "Listing", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Loads the full pharmacy list into the shared dt and hands it to BindGrid(DataTable).
        /// </summary>
        private void visiblePharmacy()
        {
            try
            {
                dt = objPharmacy.List();
                BindGrid(dt);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "visiblePharmacy", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// GetID runs first because visiblePharmacy replaces dt afterwards. The reverse order would
        /// fill the controls from the list instead of the record.
        /// </summary>
        private void GetData()
        {
            try
            {
                GetID();
                visiblePharmacy();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "GetData", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Fills the form from objPharmacy.GetPharmacyName. A two-column result shows a not-found
        /// message, exactly one row fills the controls and sets the SureScript locks, and zero or
        /// several rows blank the fields through BlankField.
        /// </summary>
        private void GetTopId()
        {
            try
            {
                dt = objPharmacy.GetPharmacyName();
                // A result with exactly two columns is treated as not found. Any other shape is
                // read as pharmacy rows.
                if (dt.Columns.Count != 2)
                {
                    if (dt.Rows.Count == 1)
                    {
                        txtPhrmRecno.Text = dt.Rows[0]["RecordId"].ToString();
                        txtFacilityID.Text = dt.Rows[0]["EzMarFacilityID"].ToString();
                        txtPharmacyName.Text = dt.Rows[0]["Name"].ToString();
                        txtPhrmCity.Text = dt.Rows[0]["City"].ToString();
                        txtShortName.Text = dt.Rows[0]["NickName"].ToString();
                        txtPhrmDea.Text = dt.Rows[0]["DEA"].ToString();
                        txtPhrmDPS.Text = dt.Rows[0]["State_License_DPS"].ToString();
                        txtPhrmFax.Text = dt.Rows[0]["Fax"].ToString();
                        txtEmailID.Text = dt.Rows[0]["EmailId"].ToString();
                        // Collapses runs of blank lines, then halves double spaces. "1 Main
                        // St\r\n\r\n\r\nSuite 2" becomes "1 Main St\r\nSuite 2". A six-pair run
                        // shrinks to two pairs after the five-pair pass and to one after the
                        // two-pair pass, while four spaces become two, because Replace does one
                        // non-overlapping pass.
                        txtPhrmNameAddress.Text = dt.Rows[0]["Address"].ToString().Replace("\r\n\r\n\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n", "\r\n").Replace("  ", " ").Trim();
                        txtPhrmNcpop.Text = dt.Rows[0]["NCPDP"].ToString();
                        txtPhrmNPI.Text = dt.Rows[0]["NPI"].ToString();
                        txtPhrmPhone.Text = dt.Rows[0]["Phone"].ToString();
                        txtPhrmRmk.Text = dt.Rows[0]["Remark"].ToString();
                        txtPhrmZip.Text = dt.Rows[0]["Zip"].ToString();
                        // The stored number itself: Mono's combo does not match the text "12" to RecordID 12.
                        cmbPhrmState.SelectedValue =  dt.Rows[0]["State"];
                        // An empty stored service type selects the placeholder, which SaveClick
                        // later rejects until a real type is chosen.
                        if (!String.IsNullOrEmpty(dt.Rows[0]["ServiceType"].ToString()))
                        {
                            cmbPharmacyServiceType.SelectedValue = dt.Rows[0]["ServiceType"];
                        }
                        else
                        {
                            cmbPharmacyServiceType.SelectedIndex = 0;
                        }
                        // Speciality is matched by its code as text. An empty value selects
                        // "Select".
                        if (!String.IsNullOrEmpty(dt.Rows[0]["SpecialityID"].ToString()))
                        {
                            cmbSpeciality.SelectedValue =dt.Rows[0]["SpecialityID"].ToString(); 
                        }
                        else
                        {
                            cmbSpeciality.SelectedIndex=0;
                        }
                        // Empty dates leave the pickers at their current values. A non-empty value
                        // that is not a date throws and is logged below, leaving the later fields
                        // unfilled.
                        if (!String.IsNullOrEmpty(dt.Rows[0]["SS_ActiveStartTime"].ToString()))
                        {
                            dtpActiveStartTime.Value = Convert.ToDateTime(dt.Rows[0]["SS_ActiveStartTime"].ToString());
                        }
                        if (!String.IsNullOrEmpty(dt.Rows[0]["SS_ActiveEndTime"].ToString()))
                        {
                            dtpActiveEndTime.Value = Convert.ToDateTime(dt.Rows[0]["SS_ActiveEndTime"].ToString());
                        }
                        txtMedicaidProv.Text = dt.Rows[0]["Medicaid_Provider"].ToString();
                        txtMediCaidPin.Text = dt.Rows[0]["Medicaid_Pin"].ToString();
                        txtNyMagSupplier.Text = dt.Rows[0]["Ny_Magnetic_Supplier"].ToString();
                        txtNyMagSerial.Text = dt.Rows[0]["Ny_Magnetic_Serial"].ToString();
                        txtNextMadicaidInvoice.Text = dt.Rows[0]["Next_Ny_Medicaid_Invoice"].ToString();
                        txtSoftwareVenderId.Text = dt.Rows[0]["SoftwareVendorID"].ToString();
                        txtStoreNo.Text = dt.Rows[0]["StoreNumber"].ToString();
                        SSLevel = dt.Rows[0]["SS_ServiceLevel"].ToString(); 
                        // Service levels are handed to GetChkBox only when SureScript is switched
                        // on globally.
                        if (GlobalData.GlobalVariables.SureScriptEnabled.Trim() == "1")
                            {
                                    GetChkBox(SSLevel);     
                            }

                       
                        // Null or empty counts as 0 and an unchecked box. Only the value 1 checks
                        // it.
                        int isAcceptAssignment = 0;
                        if (!String.IsNullOrEmpty(dt.Rows[0]["IsAcceptsAssignment"].ToString()))
                        {
                            isAcceptAssignment = Convert.ToInt32(dt.Rows[0]["IsAcceptsAssignment"].ToString());
                        }
                        if (isAcceptAssignment == 1)
                        {
                            chkAssignment.Checked = true;
                        }
                        else
                        {
                            chkAssignment.Checked = false;
                        }

                        // A SureScript pharmacy is locked only when SureScript is also enabled
                        // globally: store number and NCPDP become read-only and the date pickers
                        // disabled. With IsSurescript "1" but the global flag off, these controls
                        // keep their current state.
                        if (dt.Rows[0]["IsSurescript"].ToString().Trim() == "1")
                        {
                            if (GlobalData.GlobalVariables.SureScriptEnabled.Trim() == "1")
                            {
                                txtStoreNo.ReadOnly = true;
                                txtPhrmNcpop.ReadOnly = true;
                                dtpActiveStartTime.Enabled = false;
                                dtpActiveEndTime.Enabled = false;
                                chkListSLevel.Enabled = true;
                            }
                        }
                        else
                        {
                            // A non-SureScript pharmacy gets editable store number and NCPDP and
                            // enabled date pickers.
                            txtStoreNo.ReadOnly = false;
                            txtPhrmNcpop.ReadOnly = false;
                            dtpActiveStartTime.Enabled = true;
                            dtpActiveEndTime.Enabled = true;
                            chkListSLevel.Enabled = true;
                        }
                    }
                    else
                    {

                        // Zero or several rows mean no single pharmacy to show, so the fields are
                        // cleared.
                        BlankField();
                    }
                }
                else
                {
                    // Reached for the two-column result shape described above.
                    DrateFen.Validation.v.MsgBox("Patient Not Found.");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "GetTopId", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Like GetTopId, but keyed by GlobalVariables.iRecord and filling fewer fields. It does
        /// not touch the facility id, email, store number, speciality, dates or SureScript locks.
        /// </summary>
        private void GetID()
        {
            try
            {
                // Clears the old table's rows before dt is pointed at the new result.
                dt.Rows.Clear();
                dt = objPharmacy.GetID(GlobalVariables.iRecord);
                if (dt.Columns.Count != 2)
                {
                    if (dt.Rows.Count == 1)
                    {
                        txtPhrmRecno.Text = dt.Rows[0]["RecordId"].ToString();
                        txtPharmacyName.Text = dt.Rows[0]["Name"].ToString();
                        txtPhrmCity.Text = dt.Rows[0]["City"].ToString();
                        txtShortName.Text = dt.Rows[0]["NickName"].ToString();
                        txtPhrmDea.Text = dt.Rows[0]["DEA"].ToString();
                        txtPhrmDPS.Text = dt.Rows[0]["State_License_DPS"].ToString();
                        txtPhrmFax.Text = dt.Rows[0]["Fax"].ToString();
                        txtPhrmNameAddress.Text = dt.Rows[0]["Address"].ToString().Replace("\r\n\r\n\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n\r\n", "\r\n").Replace("\r\n\r\n", "\r\n").Replace("  ", " ").Trim();
                        txtPhrmNcpop.Text = dt.Rows[0]["NCPDP"].ToString();
                        txtPhrmNPI.Text = dt.Rows[0]["NPI"].ToString();
                        txtPhrmPhone.Text = dt.Rows[0]["Phone"].ToString();
                        txtPhrmRmk.Text = dt.Rows[0]["Remark"].ToString();
                        txtPhrmZip.Text = dt.Rows[0]["Zip"].ToString();
                        // Here the state and service values are passed as text, while GetTopId
                        // passes the stored value itself.
                        cmbPhrmState.SelectedValue =  dt.Rows[0]["State"].ToString();
                        cmbPharmacyServiceType.SelectedValue = dt.Rows[0]["ServiceType"].ToString();
                        txtMedicaidProv.Text = dt.Rows[0]["Medicaid_Provider"].ToString();
                        txtMediCaidPin.Text = dt.Rows[0]["Medicaid_Pin"].ToString();
                        txtNyMagSupplier.Text = dt.Rows[0]["Ny_Magnetic_Supplier"].ToString();
                        txtNyMagSerial.Text = dt.Rows[0]["Ny_Magnetic_Serial"].ToString();
                        txtNextMadicaidInvoice.Text = dt.Rows[0]["Next_Ny_Medicaid_Invoice"].ToString();
                        txtSoftwareVenderId.Text = dt.Rows[0]["SoftwareVendorID"].ToString();
                        // There is no empty check here, unlike GetTopId: a null column converts to
                        // "" and Convert.ToInt32 throws FormatException. That is logged in the
                        // catch, and the fields set before this line stay filled.
                        int isAcceptAssignment = Convert.ToInt32(dt.Rows[0]["IsAcceptsAssignment"].ToString());
                        if (isAcceptAssignment == 1)
                        {
                            chkAssignment.Checked = true;
                        }
                        else
                        {
                            chkAssignment.Checked = false;
                        }
                    }
                    else
                    {
                        BlankField();
                    }
                }
                else
                {
                    DrateFen.Validation.v.MsgBox("Patient Not Found.");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "GetID", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        #region All button events

        private void btnDisplayAll_Click(object sender, EventArgs e)
        {
            try
            {
                txtPharmacyName.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnDisplayAll_Click", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Click handler of the Save button. SaveClick's result is ignored because SaveClick and
        /// SavePharmacy report their own failures.
        /// </summary>
        private void btnPhmySaveExit_Click(object sender, EventArgs e)
        {
            try
            {

                // A successful save closes the form inside SavePharmacy. A failed check leaves it
                // open with focus on the offending field.
                SaveClick();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnPhmySaveExit_Click", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }
        #region EzMarNewCreation
        DataTable dtTemp;
        #endregion
        /// <summary>
        /// Checks fields in on-screen order, stopping at the first failure with a message, focus
        /// and a false result. Once all pass it runs SavePharmacy and returns true, even when the
        /// save itself then fails, because SavePharmacy handles its own errors.
        /// </summary>
        private bool SaveClick()
        {
            // Supplies the IsPhoneFormate and IsInteger checks used below.
            Verify objVal = new Verify();
            try
            {
                Cursor = Cursors.WaitCursor;                                              
                // A name of only spaces fails here, before any other check.
                if (txtPharmacyName.Text.Trim() == "")
                {
                    DrateFen.Validation.v.MsgBox("Invaild pharmacy name. ");
                    txtPharmacyName.Focus();
                    txtPharmacyName.SelectAll();
                    return false;
                }
                // "0" is ComboFiller's placeholder value, so leaving "Select" chosen fails. A null
                // SelectedValue throws and ends in the catch with false.
                if (cmbPharmacyServiceType.SelectedValue.ToString().Trim() == "" || cmbPharmacyServiceType.SelectedValue.ToString().Trim() == "0")
                {
                    DrateFen.Validation.v.MsgBox("Invaild Service Type. ");
                    cmbPharmacyServiceType.Focus();
                    cmbPharmacyServiceType.SelectAll();
                    return false;

                }

                 // On failure this branch shows no message of its own. It only moves focus to the
                 // email box.
                 if(!objValidation.EmailValidation(txtEmailID))
                 {
                    txtEmailID.Focus();
                    txtEmailID.SelectAll();
                    return false;
                 }

                // An untouched mask "   -   -    " trims to "-   -", loses its dashes and trims to
                // empty, so the phone format check is skipped for a blank phone.
                if (!string.IsNullOrEmpty(txtPhrmPhone.Text.Trim().Replace("-", "").Trim()))
                {
                    if (objVal.IsPhoneFormate(txtPhrmPhone.Text) == false)
                    {
                        DrateFen.Validation.v.MsgBox("Invaild phone.");
                        txtPhrmPhone.Focus();
                        txtPhrmPhone.SelectAll();
                        return false;

                    }
                }
                // Same empty-mask rule as the phone, applied to the fax.
                if (!string.IsNullOrEmpty(txtPhrmFax.Text.Trim().Replace("-", "").Trim()))
                {
                    if (objVal.IsPhoneFormate(txtPhrmFax.Text) == false)
                    {
                        DrateFen.Validation.v.MsgBox("Invaild fax no.");
                        txtPhrmFax.Focus();
                        txtPhrmFax.SelectAll();
                        return false;

                    }
                }
                // Unlike phone and fax, NPI goes to IsInteger without an emptiness test.
                if (!objVal.IsInteger(txtPhrmNPI.Text))
                {
                    DrateFen.Validation.v.MsgBox("Invaild NPI.");
                    txtPhrmNPI.Focus();
                    txtPhrmNPI.SelectAll();
                    return false;
                }

                // The admin fields are required only when the panel is both enabled and visible.
                // Load hides it, so on the shown paths these checks are skipped.
                if (grpEzMAr.Enabled)
                {
                    if (grpEzMAr.Visible)
                    {
                        if (txtLastName.Text.Trim() == "")
                        {
                            DrateFen.Validation.v.MsgBox("Invaild admin last name. ");
                            txtLastName.Focus();
                            txtLastName.SelectAll();
                            return false;
                        }
                        if (txtFirstName.Text.Trim() == "")
                        {
                            DrateFen.Validation.v.MsgBox("Invaild admin first name. ");
                            txtFirstName.Focus();
                            txtFirstName.SelectAll();
                            return false;
                        }
                        if (txtUserName.Text.Trim() == "")
                        {
                            DrateFen.Validation.v.MsgBox("Invaild username for Ezmaronline.");
                            txtUserName.Focus();
                            txtUserName.SelectAll();
                            return false;
                        }
                        if (txtpass.Text.Trim() == "")
                        {
                            DrateFen.Validation.v.MsgBox("Invaild password for Ezmaronline");
                            txtpass.Focus();
                            txtpass.SelectAll();
                            return false;
                        }
                    }
                }

                // Reached only when every check above has passed.
                SavePharmacy();
                // true only means the checks passed, not that the database save succeeded.
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "SaveClick", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
                return false;
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes by setting the status to InActive through UpdateStatus, so the row is marked
        /// rather than removed. A non-empty name without a record number skips the prompt and only
        /// clears the fields.
        /// </summary>
        private void btnPhmyDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Text of a TextBox is never null in practice, so only the empty-name case reaches
                // the message below.
                if ((txtPharmacyName.Text != "") && (txtPharmacyName.Text != null))
                {
                    if (txtPhrmRecno.Text.Trim() != "" && txtPhrmRecno.Text.Trim() != null)
                    {
                        // Nothing changes unless the confirmation returns Yes.
                        if (objValidation.MsgBoxDelete() == DialogResult.Yes)
                        {
                            objPharmacy.RecordID = Convert.ToInt64(txtPhrmRecno.Text.Trim());
                            objPharmacy.Name = txtPharmacyName.Text.Trim();
                            // Same numeric-status pattern as SavePharmacy, but with the InActive
                            // member.
                            objPharmacy.Status = Status.InActive.GetHashCode().ToString();
                            string msg = objPharmacy.UpdateStatus(objPharmacy);
                            if (msg == Result.Success.ToString())
                            {
                                DrateFen.Validation.v.MsgBox("Record deleted successfully.");
                            }
                            else
                            {
                                // An empty result from UpdateStatus is reported as "Unknown Error"
                                // rather than as a blank message.
                                DrateFen.Validation.v.MsgBox(string.IsNullOrEmpty(msg) ? "Unknown Error" : msg);
                            }
                        }
                    }
                    // Runs after a confirmed delete, after a declined one and when no record
                    // number exists, so the fields are cleared in all three cases.
                    BlankField();
                }
                else
                {
                    DrateFen.Validation.v.MsgBox("Please select Pharmacy to delete");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnPhmyDelete_Click", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Clears the fields through BlankField, which keeps the record number, so a later save
        /// still updates the loaded record.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                BlankField();

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnClear_Click", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        private void btnBackToMain_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnBackToMain_Click", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Publishes the selected state text to GlobalVariables.SateName and shows the six NY
        /// magnetic and NY Medicaid controls only when the NY entry is selected. With no selection
        /// and no NY entry, both indexes are -1, so the NY controls are shown.
        /// </summary>
        private void PhrmState()
        {
            try
            {
                // Runs on every state change, so the global always matches the combo's current
                // text.
                GlobalData.GlobalVariables.SateName = cmbPhrmState.Text;
                // FindStringExact returns the index of the item displayed as "NY", or -1 when none
                // exists.
                if (cmbPhrmState.SelectedIndex != cmbPhrmState.FindStringExact("NY"))
                {
                    txtNyMagSupplier.Visible = false;
                    lblNyMagSupplier.Visible = false;

                    txtNextMadicaidInvoice.Visible = false;
                    lblNextMadicaidInv.Visible = false;

                    txtNyMagSerial.Visible = false;
                    lblNyMagSerial.Visible = false;
                }
                else
                {
                    txtNyMagSupplier.Visible = true;
                    lblNyMagSupplier.Visible = true;

                    txtNextMadicaidInvoice.Visible = true;
                    lblNextMadicaidInv.Visible = true;

                    txtNyMagSerial.Visible = true;
                    lblNyMagSerial.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "PhrmState", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Fires for programmatic changes too, such as binding the data source or GetTopId
        /// assigning SelectedValue, so the NY fields follow every state change.
        /// </summary>
        private void cmbPhrmState_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PhrmState();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "cmbPhrmState_SelectedIndexChanged", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }

        }

        private void btnPhmySaveExit_Click_1(object sender, EventArgs e)
        {
            try
            {
                SaveClick();
                Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnPhmySaveExit_Click_1", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region cancel
        /// <summary>
        /// Marks the form as not saved before closing. This is the only place isSaved becomes
        /// false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close so the value is already false when the caller reads it after
                // the form closes.
                isSaved = false;
                Close();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "btnCancel_Click", ex.Message, ex);
                DrateFen.Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        #region editcontrolleave colour change
        private void btnCancel_Leave(object sender, EventArgs e)
        {
        }
        #endregion editcontrol leave change end



        #region buttonAction change
        /// <summary>
        /// The base method is not called, so handlers attached to this form's own MouseMove event
        /// are not raised.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mouseEv)
        {
        }
        #endregion

        #region "Button colour change"

        /// <summary>
        /// Hover highlight shared by Save, Clear and Cancel. It is also reused when a button gets
        /// keyboard focus.
        /// </summary>
        private void btnClear_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Keyboard focus on a button gets the same highlight as the mouse.
        /// </summary>
        private void btnPhmySave_Enter(object sender, EventArgs e)
        {
            btnClear_MouseEnter(sender, e);
        }

        /// <summary>
        /// Restores each button's look using its current Enabled value, so a Save disabled for
        /// ReadOnly users keeps its disabled style after hover.
        /// </summary>
        private void btnPhmySave_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void btnPhmySave_Leave(object sender, EventArgs e)
        {
            btnPhmySave_MouseLeave(sender, e);
        }


        #endregion
        #region keydown entities to shift cursor
        /// <summary>
        /// Enter moves focus in a fixed chain: name, short name, store number, address, city,
        /// state, zip, email, phone, fax, accepts-assignment, service type, speciality, NCPDP,
        /// Medicaid provider, NPI, DPS, DEA, remark, SureScript start and end dates, service-level
        /// list, then Save.
        /// </summary>
        private void txtPharmacyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.txtShortName.Focus();
                this.txtShortName.Select();
            }
        }

       
        /// <summary>
        /// Store number leads to the address box.
        /// </summary>
        private void txtStoreNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmNameAddress.Focus();
                txtPhrmNameAddress.Select();
            }
        }

        /// <summary>
        /// Address leads to city.
        /// </summary>
        private void txtPhrmNameAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmCity.Focus();
                txtPhrmCity.Select();
            }
        }

        /// <summary>
        /// City leads to the state combo.
        /// </summary>
        private void txtPhrmCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbPhrmState.Focus();
                cmbPhrmState.Select();
            }
        }

        /// <summary>
        /// State leads to the postal code.
        /// </summary>
        private void cmbPhrmState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmZip.Focus();
                txtPhrmZip.Select();
            }
        }
        /// <summary>
        /// Postal code leads to email.
        /// </summary>
        private void txtPhrmZip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtEmailID.Focus();
                txtEmailID.Select();
            }
        }

        /// <summary>
        /// Email leads to phone.
        /// </summary>
        private void txtEmailID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmPhone.Focus();
                txtPhrmPhone.Select();
            }
        }


        /// <summary>
        /// Phone leads to fax. This handler runs alongside the numeric-filter handler added in
        /// Load.
        /// </summary>
        private void txtPhrmPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmFax.Focus();
                txtPhrmFax.Select();
            }
        }

        /// <summary>
        /// Fax leads to the accepts-assignment checkbox, the first field of the license panel.
        /// </summary>
        private void txtPhrmFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                chkAssignment.Focus();
                chkAssignment.Select();
            }
        }

        /// <summary>
        /// Accepts-assignment leads to service type.
        /// </summary>
        private void chkAssignment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbPharmacyServiceType.Focus();
                cmbPharmacyServiceType.Select();
            }
        }

        /// <summary>
        /// Service type leads to speciality.
        /// </summary>
        private void cmbPharmacyServiceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbSpeciality.Focus();
                cmbSpeciality.Select();
            }
        }

        /// <summary>
        /// Speciality leads to NCPDP.
        /// </summary>
        private void cmbSpeciality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmNcpop.Focus();
                txtPhrmNcpop.Select();
            }
        }

        /// <summary>
        /// NCPDP leads to the Medicaid provider box.
        /// </summary>
        private void txtPhrmNcpop_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtMedicaidProv.Focus();
                txtMedicaidProv.Select();
            }
        }

        /// <summary>
        /// Medicaid provider leads to NPI.
        /// </summary>
        private void txtMedicaidProv_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmNPI.Focus();
                txtPhrmNPI.Select();
            }
        }
        /// <summary>
        /// NPI leads to the state license/DPS box.
        /// </summary>
        private void txtPhrmNPI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmDPS.Focus();
                txtPhrmDPS.Select();
            }
        }
        /// <summary>
        /// DPS leads to DEA.
        /// </summary>
        private void txtPhrmDPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmDea.Focus();
                txtPhrmDea.Select();
            }

        }
        /// <summary>
        /// DEA leads to the remark box.
        /// </summary>
        private void txtPhrmDea_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtPhrmRmk.Focus();
                txtPhrmRmk.Select();
            }
        }
        /// <summary>
        /// Focus does not move to a hidden or disabled control, so while Load keeps the SureScript
        /// pickers hidden, Enter here leaves focus in the remark box.
        /// </summary>
        private void txtPhrmRmk_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpActiveStartTime.Focus();
                dtpActiveStartTime.Select();
            }
        }

        /// <summary>
        /// The start date leads to the end date, which is likewise hidden after Load.
        /// </summary>
        private void dtpActiveStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpActiveEndTime.Focus();
                dtpActiveEndTime.Select();
            }
        }

        /// <summary>
        /// The end date leads to the service-level list, which starts hidden and disabled.
        /// </summary>
        private void dtpActiveEndTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                chkListSLevel.Focus();
                chkListSLevel.Select();
            }
        }

        /// <summary>
        /// The last link in the chain returns focus to Save.
        /// </summary>
        private void chkListSLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnPhmySave.Focus();
                btnPhmySave.Select();
            }
        }

        #endregion

        /// <summary>
        /// Key value 27 is Escape, which closes the form without changing isSaved, unlike Cancel.
        /// </summary>
        private void NewPharmacyInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Short name leads to the store number.
        /// </summary>
        private void txtShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtStoreNo.Focus();
                txtStoreNo.Select();
            }
        }
        #endregion
    }
}
