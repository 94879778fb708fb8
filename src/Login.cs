/*
 * Signs a user in against the database and loads shared settings before the next window opens. The
 * user is picked from a searchable username list and a password is typed. On load the form fixes
 * the control order in CtrlNames. ChangeControlonEnter hooks Enter keys, ProcessCmdKey takes over
 * Tab, Shift+Tab and Alt shortcuts, and GetFocusOnNextControl and findPreviouscontrolIndex walk
 * that order. A successful Auth runs LoadGlobalVariable and GetLicence, then either closes with
 * Action set, for the ADMIN username, or hides the form and opens the POS window or the
 * opening-balance form. The forgot-password path mails a short generated key and stores its
 * encrypted form only after the mail call reports success.
 */
#region Using Derivatives

using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Management;
using Microsoft.Win32;
using DrateFen.BLL;
using TemplateParser;
using GARLADORCustomControl;
using DrateFen.Controls;

#endregion

namespace DrateFen
{
	/// <summary>
	/// ControlBox is off in the designer, so the form can be left only through its buttons, Esc
	/// (mapped to btnCancel) or the Alt shortcuts in ProcessCmdKey.
	/// </summary>
	public class Login : System.Windows.Forms.Form
	{
        /// <summary>
        /// Scratch result of Controls.Find, shared by almost every navigation helper. Each helper
        /// overwrites it, so a value read here is only valid until the next helper or handler runs.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Control names in navigation order. It is filled only by EnterChange during Login_Load.
        /// The Tab and Shift+Tab branches of ProcessCmdKey and the Enter walk all index into it.
        /// </summary>
        private string[] CtrlNames;
        private Validation objValidation = new Validation();
        /// <summary>
        /// Holds the RX_Pharmacy rows read during a successful non-ADMIN login.
        /// </summary>
        DataTable dtPharmacyInfo = new DataTable();
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read by whoever opened this form after it closes. ShowPharmacy sets it just before
        /// Close, so it stays empty if the form closes any other way.
        /// </summary>
        public string Action = "";
        private Label lblText;
        private TextBox txtPassword;
        private System.Windows.Forms.Timer timerLogin;
        private Label lblTime;
        private Label lblDisplayTime;
        private DateTimePicker dtpDate;
        private ToolTip toolTip1;
        private Button btnLogin;
        private Button btnCancel;
        private DataGridView dgvSearch;
        private SearchCombo txtUsername;
        private Button btnForgetPass;
        /// <summary>
        /// Set by SendMail from the user row and shown in the success message of
        /// btnForgetPass_Click.
        /// </summary>
        string UserEmail = "";
        /// <summary>
        /// Holds the encrypted reset key between generating it and writing it to Rx_user.
        /// </summary>
        string Password = "";
        /// <summary>
        /// Sender address read from RX_Miscellaneous, checked for blank before any mail is
        /// attempted.
        /// </summary>
        string fromemail = "";
        
        public Login()
        {
            InitializeComponent();
        }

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
        /// Designer layout code. timerLogin starts enabled at 1000 ms, so lblTime refreshes every
        /// second once the message loop runs. txtUsername.SetCtr points at dgvSearch, the grid
        /// whose visibility obj_KeyDown checks before moving on. CancelButton maps Esc to
        /// btnCancel_Click. lblTime and lblDisplayTime share one location.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.lblText = new Label();
            this.timerLogin = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.btnCancel = new Button();
            this.btnLogin = new Button();
            this.btnForgetPass = new Button();
            this.lblDisplayTime = new Label();
            this.dtpDate = new DateTimePicker();
            this.lblTime = new Label();
            this.txtPassword = new TextBox();
            this.dgvSearch = new DataGridView();
            this.txtUsername = new SearchCombo();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new Point(21, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(0, 13);
            this.lblText.TabIndex = 4;
            // 
            // timerLogin
            // 
            this.timerLogin.Enabled = true;
            this.timerLogin.Interval = 1000;
            this.timerLogin.Tick += new EventHandler(this.timerLogin_Tick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(150, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(130, 40);
            this.btnCancel.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnCancel, "Exit\r\nAlt + C");
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = Color.Transparent;
            this.btnLogin.Cursor = Cursors.Hand;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnLogin.FlatStyle = FlatStyle.Flat;
            this.btnLogin.Location = new Point(16, 275);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(130, 40);
            this.btnLogin.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnLogin, "Login Alt + L");
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnLogin.KeyPress += new KeyPressEventHandler(this.btnLogin_KeyPress);
            // 
            // btnForgetPass
            // 
            this.btnForgetPass.BackColor = Color.Transparent;
            this.btnForgetPass.Cursor = Cursors.Hand;
            this.btnForgetPass.FlatAppearance.BorderSize = 0;
            this.btnForgetPass.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnForgetPass.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnForgetPass.FlatStyle = FlatStyle.Flat;
            this.btnForgetPass.Location = new Point(298, 232);
            this.btnForgetPass.Name = "btnForgetPass";
            this.btnForgetPass.Size = new Size(129, 30);
            this.btnForgetPass.TabIndex = 56678;
            this.toolTip1.SetToolTip(this.btnForgetPass, "ForgetPassword Alt + F");
            this.btnForgetPass.UseVisualStyleBackColor = false;
            this.btnForgetPass.Click += new EventHandler(this.btnForgetPass_Click);
            // 
            // lblDisplayTime
            // 
            this.lblDisplayTime.AutoSize = true;
            this.lblDisplayTime.BackColor = Color.Transparent;
            this.lblDisplayTime.Location = new Point(170, 235);
            this.lblDisplayTime.Name = "lblDisplayTime";
            this.lblDisplayTime.Size = new Size(33, 13);
            this.lblDisplayTime.TabIndex = 56675;
            this.lblDisplayTime.Text = "";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = DateTimePickerFormat.Short;
            this.dtpDate.Location = new Point(22, 235);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(110, 20);
            this.dtpDate.TabIndex = 7;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = Color.Transparent;
            this.lblTime.Location = new Point(170, 235);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(26, 13);
            this.lblTime.TabIndex = 56671;
            this.lblTime.Text = "";
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = BorderStyle.None;
            this.txtPassword.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new Point(22, 175);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(250, 30);
            this.txtPassword.TabIndex = 2;
            // 
            // dgvSearch
            // 
            this.dgvSearch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearch.Location = new Point(22, 135);
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.Size = new Size(250, 151);
            this.dgvSearch.TabIndex = 56676;
            // 
            // txtUsername
            // 
            this.txtUsername.AllowThreading = 0;
            this.txtUsername.BackColor = Color.Transparent;
            this.txtUsername.CtrlType = "";
            this.txtUsername.DatabaseName = "";
            this.txtUsername.DisplayMember = "RPH";
            this.txtUsername.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.HidenMember = "Recordid,RPH,Name1";
            this.txtUsername.Location = new Point(22, 115);
            this.txtUsername.Margin = new Padding(5);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Password = "";
            this.txtUsername.QueryName = "";
            this.txtUsername.SearchingMember = "RPH";
            this.txtUsername.ServerName = "";
            this.txtUsername.SetCtr = this.dgvSearch;
            this.txtUsername.Size = new Size(250, 30);
            this.txtUsername.TabIndex = 56677;
            this.txtUsername.Tag = "";
            this.txtUsername.ThreadPriority = SearchCombo.ThreadingPriority.Normal;
            this.txtUsername.UserId = "";
            this.txtUsername.ValueMember = "Recordid";
            this.txtUsername.x = 50;
            this.txtUsername.XMLFieldDisplay = "";
            this.txtUsername.XmlFilePath = "";
            this.txtUsername.y = 40;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.Chocolate;
            this.BackgroundImage = DrateFen.Properties.Resources.Dratefen_Login;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 325);
            this.ControlBox = false;
            this.Controls.Add(this.btnForgetPass);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblDisplayTime);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtPassword);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// For each name in CtrlNames it finds the control and skips names starting with "btn" or
        /// "tab". Supported editors are taken out of the normal tab order and get obj_KeyDown, so
        /// Enter moves to the next entry. Types are matched by exact full type name, so a subclass
        /// of a listed type falls to the empty else. Each call adds handlers again, so calling it
        /// twice would fire them twice. In this form the wiring reaches txtUsername's inner
        /// TextBox1 and txtPassword.
        /// </summary>
        void ChangeControlonEnter()
        {
            try
            {
                foreach (string ctrlname in this.CtrlNames)
                {
                    // A name with no match gives an empty array, so the [0] below throws and the
                    // catch reports it. A name shorter than three characters makes Substring throw
                    // the same way.
                    Allctrls = this.Controls.Find(ctrlname, true);
                    // The prefix test runs before the Length check, so buttons and tab pages are
                    // skipped even when the name matches more than one control.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else if (Allctrls.Length == 1)
                    {
                        // Plain TextBoxes also get forced upper case and the Enter/Leave handlers,
                        // which pass the control to ClsGeneral colour helpers when focus arrives
                        // and leaves.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // TabStop is turned off because ProcessCmdKey handles Tab itself by
                            // walking CtrlNames rather than the designer TabIndex values.
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown +=new KeyEventHandler(obj_KeyDown);
                            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper ;
                            Allctrls[0].Enter +=new EventHandler (obj_KeyDown_Enter );
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave); 
                        }
                        else
                        {
                            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].Enter +=new EventHandler (obj_KeyDown_Enter );
                                Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave); 
                            }
                            else
                            {
                                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                                {
                                    Allctrls[0].TabStop = false;
                                    Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                    Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                                    Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                                }

                                else
                                {
                                    // For the search combo the handler goes on its inner TextBox1,
                                    // which receives the keystrokes. obj_KeyDown then sees the
                                    // combo as Parent and navigates by the combo's name. No
                                    // Enter/Leave colour handlers are attached here.
                                    if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                                    {
                                        ((SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                        ((SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                                        ((SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                                    }
                                    else
                                    {
                                        // NumCtrl follows the same inner-textbox pattern as the
                                        // search combo, without forced upper case.
                                        if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                                        {
                                            ((NumCtrl)Allctrls[0]).textBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                            ((NumCtrl)Allctrls[0]).textBox1.TabStop = false;
                                        }
                                        else
                                        {
                                            // DateTimePicker and CheckBox get only the Enter-key
                                            // handler and lose TabStop. They get no casing or
                                            // colour changes.
                                            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                                            {
                                                Allctrls[0].KeyDown +=new KeyEventHandler(obj_KeyDown);
                                                Allctrls[0].TabStop = false;
                                            }
                                            else
                                            {
                                                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                                                {
                                                    Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                                    Allctrls[0].TabStop = false;
                                                }
                                                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                                                {
                                                    ((DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                                                    ((DateTimePicker)Allctrls[0]).TabStop = false;
                                                }
                                                else
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
               Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks the sender up again by name and hands the first match to the focus-gained colour
        /// helper. The result is the sender itself only while control names are unique.
        /// </summary>
        void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        /// <summary>
        /// Mirror of obj_KeyDown_Enter for focus loss, using the other ClsGeneral colour helper.
        /// </summary>
        void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// This does not focus the named control. It simulates Enter on that control through
        /// obj_KeyDown, which moves focus to the entry after it in CtrlNames. For example,
        /// SetFocus(CtrlNames[1]) (txtPassword) runs GetFocusOnNextControl("txtPassword"), and
        /// btnLogin gets focus. Callers therefore pass the index just before the control they want
        /// focused.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                    {
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    }
                    else
                    {
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                        }
                        else
                        {
                            // Composite controls pass their inner textbox, so obj_KeyDown sees the
                            // composite as Parent. For the search combo nothing moves while its
                            // result grid is visible.
                            if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                            {
                                obj_KeyDown(((SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Return));
                            }
                            else
                            {
                                if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                                {
                                    obj_KeyDown(((NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Return));
                                }
                                else
                                {
                                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                                    {
                                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                                    }
                                    else
                                    {
                                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                                        {
                                            obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                                        }
                                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                                        {
                                            obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Return));
                                        }
                                        else
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the lookup, such as an unknown name, are shown and logged rather
                // than thrown to the key handler.
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }

        }
        /// <summary>
        /// Intercepts key-down messages before child controls see them. 0x100 and 0x104 are the
        /// Win32 WM_KEYDOWN and WM_SYSKEYDOWN codes, and Alt combinations arrive as the second.
        /// Keys are matched by the enum's ToString text, so an extra modifier such as Ctrl changes
        /// the string and the key goes to base handling. Returning true consumes the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int i = 0;
            int j = 0;
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // Keys.Tab | Keys.Shift formats as "Tab, Shift".
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    i = 0;
                    // Finds the active control's position in CtrlNames by name. If the active
                    // control is not in the list, for example the search grid, the loop ends and
                    // the key is still consumed, so focus stays put.
                    foreach (string ctl in CtrlNames)
                    {
                        if (ctl.Equals(this.ActiveControl.Name))
                        {
                            // j is the index just before the target, because SetFocus advances one
                            // step. Shift+Tab on btnLogin (i=2) checks txtPassword, gets 0, and
                            // SetFocus(CtrlNames[0]) then lands on txtPassword.
                            j = this.findPreviouscontrolIndex(i);
                            // -1 means the target is entry 0, which has no index before it, so it
                            // is focused directly instead of through SetFocus.
                            if (j == -1)
                            {
                                this.setctrlfocus(this.Controls.Find(this.CtrlNames[0], true)[0]);
                            }
                            else
                            {
                                // Only non-negative values reach SetFocus here.
                                if (j > -2)
                                {
                                    this.SetFocus(this.CtrlNames[j]);
                                }
                                else
                                {
                                    // -2 or lower means the walk passed the start of the list, so
                                    // focus wraps to the last entry (btnForgetPass).
                                    this.setctrlfocus(this.Controls.Find(this.CtrlNames[this.CtrlNames.Length - 1], true)[0]);
                                }
                            }
                            return true;
                        }
                        i++;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    i = 0;
                    foreach (string ctl in CtrlNames)
                    {
                        if (ctl.Equals(this.ActiveControl.Name))
                        {
                            // On the last entry, i - (Length - 1) is 0, so Tab from btnForgetPass
                            // (i=4) wraps to txtUsername through ClsGeneral.setctrlfocus.
                            if (i == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(ctl, true)[0], this.Controls.Find(this.CtrlNames[i - (this.CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                // Passing the current name makes SetFocus advance to the next
                                // entry, for example txtUsername to txtPassword.
                                this.SetFocus(this.CtrlNames[i]);
                                return true;
                            }
                        }
                        i++;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "L, Alt")
                {
                    // Alt+L runs the same path as clicking Login, including its validation.
                    this.btnLogin_Click(btnLogin, new EventArgs());
                    return true;
                }
                else if (keyData.ToString().Trim() == "C, Alt")
                {
                    // Alt+C only closes this form. The Cancel button and Esc call Application.Exit
                    // instead.
                    this.Close();
                    return true;
                }
                else if (keyData.ToString().Trim() == "F, Alt")
                {
                    // Alt+F starts the password reset, including its confirmation prompt.
                    this.btnForgetPass_Click(btnForgetPass, new EventArgs());
                    return true; 
                }
            }
            // Keys not matched above keep their normal handling, for example typing into the
            // focused box.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Returns the index just before the nearest earlier entry that is visible, enabled and not
        /// a TabPage, because the caller's SetFocus advances one step. Hidden or disabled entries
        /// are skipped by recursing with currentIndex - 1. For a TabPage it also steps its
        /// TabControl back one page when possible and keeps searching. Example: from btnCancel (3),
        /// with btnLogin hidden, it recurses to 2, finds txtPassword visible, and returns 0.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            // Entry 0 has nothing before it, so -2 is returned, which ProcessCmdKey reads as "wrap
            // to the last entry".
            if (currentIndex == 0)
            {
                return currentIndex - 2;
            }
            else
            {
                // Looks at the entry just before currentIndex.
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                        }
                        return this.findPreviouscontrolIndex(currentIndex - 1);
                    }
                    else
                    {
                        // Target is currentIndex - 1, and one less again suits SetFocus. The
                        // result is -1 when the target is entry 0.
                        return currentIndex - 2;
                    }
                }
                else
                {
                    return this.findPreviouscontrolIndex(currentIndex - 1);
                }
            }
        }
        /// <summary>
        /// Forces the sender's text to upper case and puts the caret back at the end, so typing
        /// continues after the last character. Supported senders are matched by exact type name,
        /// and other types are left alone.
        /// </summary>
        void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
                    ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
                }
                else
                {
                    if (sender.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                    {
                        ((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.ToUpper();
                        ((MaskedTextBox)sender).Select(((MaskedTextBox)sender).Text.Length, 0);
                    }

                    else
                    {
                        if (sender.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                        {
                            ((SearchCombo)sender).TextBox1.Text = ((SearchCombo)sender).TextBox1.Text.ToUpper();
                            ((SearchCombo)sender).TextBox1.Select(((SearchCombo)sender).TextBox1.Text.Length, 0);
                        }
                        else
                        {
                            if (sender.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                            {
                                ((NumCtrl)Allctrls[0]).textBox1.Text = ((NumCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                                ((NumCtrl)Allctrls[0]).textBox1.Select(((NumCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Moves focus from CurrentCtrl to the next usable entry in CtrlNames. If the next entry is
        /// visible, enabled and its name matches exactly one control, focus moves there and the
        /// method returns. If it is hidden or disabled, CurrentCtrl takes that entry's name, so the
        /// outer loop matches it on its next pass and looks one further. Nothing happens when
        /// CurrentCtrl is last or not in the list.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int index = 0;
                int tempIndex = 0;
                foreach (string tagname in CtrlNames)
                {
                    if (tagname == CurrentCtrl)
                    {
                        tempIndex = index + 1;
                        // A last entry has no successor, so Enter there leaves focus unchanged.
                        // Only Tab in ProcessCmdKey wraps.
                        if (CtrlNames.Length > tempIndex)
                        {
                            Allctrls = this.Controls.Find(CtrlNames[tempIndex], true);
                            // A next entry whose name contains "tb" anywhere stops the walk
                            // without moving focus.
                            if (Allctrls[0].Name.Contains("tb"))
                            {
                                break;
                            }
                            while (true)
                            {
                                tempIndex++;
                                if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
                                {
                                    if (Allctrls.Length == 1)
                                    {
                                        // The current control is found again by name so the
                                        // ClsGeneral helper receives both the control being left
                                        // and the target.
                                        ClsGeneral.setctrlfocus(this.Controls.Find(tagname, true)[0], Allctrls[0]);
                                        return;
                                    }
                                }
                                else
                                {
                                    // The hidden control's name becomes the new search key, and
                                    // breaking out lets the foreach reach it and try the entry
                                    // after.
                                    CurrentCtrl = Allctrls[0].Name;
                                    break;
                                }
                            }
                        }
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Focuses the editable part of a control. Composite controls get their inner textbox
        /// focused and selected so the caret lands where typing goes. Any other type is focused as
        /// a whole.
        /// </summary>
        private void setctrlfocus(Control ctrl)
        {
            if (ctrl.GetType().ToString() == "System.Windows.Forms.TextBox")
            {
                ((TextBox)ctrl).Focus();
                ((TextBox)ctrl).Select();
            }
            else
            {
                if (ctrl.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    ((MaskedTextBox)ctrl).Focus();
                    ((MaskedTextBox)ctrl).Select();
                }
                else
                {
                    if (ctrl.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                    {
                        ((SearchCombo)ctrl).TextBox1.Focus();
                        ((SearchCombo)ctrl).TextBox1.Select();
                    }
                    else
                    {
                        if (ctrl.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                        {
                            ((NumCtrl)ctrl).textBox1.Focus();
                            ((NumCtrl)ctrl).textBox1.Select();
                        }
                        else
                        {
                            ctrl.Focus();
                            ctrl.Select();
                        }
                    }
                }
            }
        }

		
        /// <summary>
        /// Reacts only to Return and ignores every other key. Controls inside a NumCtrl or search
        /// combo navigate by the parent's name, since CtrlNames holds the outer names. The search
        /// combo moves on only when its result grid (SetCtr) is hidden, which leaves Enter to the
        /// combo while suggestions are showing.
        /// </summary>
        private void obj_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                    {
                        if (((SearchCombo)((Control)sender).Parent).SetCtr.Visible == false)
                        {
                            GetFocusOnNextControl(((Control)sender).Parent.Name);
                        }
                    }
                    else
                    {
                        GetFocusOnNextControl(((Control)sender).Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown here so a failed lookup does not escape into the key
                // event.
                Errorlog.WriteError("ProcessRx", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Sets the navigation order and wires the key handlers. It must run after
        /// InitializeComponent, because it reads the controls' Name values, and before any Tab key
        /// reaches ProcessCmdKey, which indexes CtrlNames.
        /// </summary>
        private void EnterChange()
        {
            // The order here is the Tab/Enter cycle: username, password, Login, Cancel, Forget
            // Password, then back to username. Every entry must match a control Name and be at
            // least three characters long.
            this.CtrlNames = new string[5] { txtUsername.Name,txtPassword.Name, btnLogin.Name, btnCancel.Name, btnForgetPass.Name};
            // Clears a shared ClsGeneral field before the handlers are wired.
            ClsGeneral.MandatioryCtlName = "";
            this.ChangeControlonEnter();
        }
        /// <summary>
        /// Prepares the form in order: icon, default pharmacy name, username query and navigation,
        /// then database checks, cached queries and the server date and time. A locked account
        /// returns early and skips the remaining loads. Any exception is shown in a message box. In
        /// both cases the finally block still puts the caret in the username box.
        /// </summary>
        private void Login_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Icon = DrateFen.Properties.Resources.Pos;
                // A null pharmacy name becomes "DrateFen", and an existing value is kept.
                GlobalData.GlobalVariables.PharmacyName = GlobalData.GlobalVariables.PharmacyName == null ? "DrateFen" : GlobalData.GlobalVariables.PharmacyName.ToString();
                GetUserName();
                EnterChange();
                // This is a static switch, so it turns off the cross-thread access check for every
                // control in the process, not only this form.
                Control.CheckForIllegalCrossThreadCalls = false;

                // isnull maps a missing flag to 0, and only the first pharmacy row is inspected.
                DataTable dtChk = DB.GetData("select isnull(IsLockAdvrx,0) as 'IsLockAdvrx'  from rx_pharmacy");
                if (dtChk.Rows.Count > 0)
                {
                    if (dtChk.Rows[0]["IsLockAdvrx"].ToString().Trim() == "1")
                    {
                        Validation.v.MsgBox("Your account with AdvancedRx has been locked..!!" + "\r\n" + "\r\n" + " Please contact with us on 'www.pos-support.example' or call us on 1(800) 555-0100 to unlock the account..!!");
                        // Returning here leaves the Rx master, queries, inventory flags and date
                        // unloaded, while the form itself stays open.
                        return;
                    }
                }
                
                #region Load Drug Form and Drug Route

                // Caches active Rx_Master rows, ordered by type and then sortcolumn1, for later
                // lookups.
                GlobalData.GlobalVariables.DTRxMaster = DB.GetData("Select * from  Rx_Master WHERE status = 1 order by [type],sortcolumn1");

                #endregion

                #region Load ChargeAccPatient
                LoadChargeAccPatient();
                #endregion

                #region Load Drug

                LoadDrug();

                #endregion

                #region Check For Manage POS Inventory

                CheckForInv();

                #endregion

                #region Assign System date

                // The date comes from the server rather than the local clock, and the picker is
                // disabled just below so it cannot be edited.
                this.dtpDate.Value = ClsGeneral.ServerDate();
                
                #endregion

                #region Assign System Time to Lbl
                // Shows the time at once. timerLogin keeps it current every second after this.
                this.lblTime.Text = ClsGeneral.ServerDate().ToLongTimeString();
                #endregion

                this.dtpDate.Enabled = false;

                DefaultSettings();
                GetTechType();
                // Styling runs after loading, and these fonts replace the designer ones.
                txtUsername.TextBox1.BorderStyle = BorderStyle.None;
                txtUsername.TextBox1.Size = new Size(300, 30);
                dtpDate.Font = new Font(dtpDate.Font, FontStyle.Bold);
                lblDisplayTime.Font = new Font(lblDisplayTime.Font, FontStyle.Bold);
                lblTime.Font = new Font(lblTime.Font, FontStyle.Bold);
                txtUsername.Font = new Font(txtUsername.Font.FontFamily, 9, FontStyle.Bold);
                txtPassword.Font = new Font(txtPassword.Font, FontStyle.Bold);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Advanced Rx", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
            finally
            {
                // Runs after the lock return or an exception as well, so the user can type a name
                // straight away.
                this.txtUsername.TextBox1.Focus();
                this.txtUsername.TextBox1.Select();
            }
        }

        private void GetTechType()
        {
        }

        /// <summary>
        /// Feeds the search combo's query with active users except UserID AUTO. Each row carries
        /// Recordid as text, initials (Name1), username (RPH), a "Last,First : initials" label and
        /// a Type label. Usertype maps 0 to ADMIN, 1 to TECH, 2 to RPH, and anything else to blank.
        /// The designer sets Recordid as ValueMember and RPH as DisplayMember.
        /// </summary>
        private void GetUserName()
        {
            this.txtUsername.Query = "select convert(varchar(50),Recordid) as Recordid,Rph_Initials as Name1,username as 'RPH',(LastName +','+ FirstName + ' : ' + Rph_Initials) as 'User Name', case usertype when 1 then ' TECH' when 0 then ' ADMIN' when 2 then ' RPH' else '' end as Type  from rx_user where status = 1 and UserID not in ('AUTO')";
            // Replaces the designer's single search column, so typed text is matched against
            // initials, username, last name and first name.
            this.txtUsername.SearchingMember = "Rph_Initials,username,LastName,FirstName";
         }
        /// <summary>
        /// Builds the two-line address, phone and fax text for POS use from the first pharmacy
        /// whose status is not 2. Under SQL Server's default null handling, one NULL part makes the
        /// whole Address NULL, and ToString on that gives an empty first line. With no row the
        /// previous POSGlobal value stays.
        /// </summary>
        private void PharmacyInfo()
        {
            DataTable dtPharma = DB.GetData("select p.Name,(p.Address + ' , ' + p.City + ' , ' + m.code + ' , ' + P.Zip) as Address,p.Phone,p.Fax from rx_pharmacy p left join rx_master m on m.recordid = p.state where p.status != 2");
            if (dtPharma.Rows.Count > 0)
            {
                POSGlobal.PharmacyInfo = dtPharma.Rows[0]["Address"].ToString() + Environment.NewLine +"Phone :" + dtPharma.Rows[0]["Phone"].ToString() + " Fax :" + dtPharma.Rows[0]["Fax"].ToString();
            }
        }
        /// <summary>
        /// Loads machine and user settings after Auth succeeds. It reads the first disk serial
        /// through WMI, printer and tray settings, processing paths, a new theme, and finally the
        /// signed-in user's identity. Each table contributes only its first row, and globals whose
        /// query returns no rows keep their old values. Any exception outside the WMI block is
        /// shown and the remaining steps are skipped.
        /// </summary>
        private void LoadGlobalVariable()
        {
            try
            {
                try
                {
                    ManagementClass oClass = new ManagementClass("Win32_PhysicalMedia");
                    ManagementObjectCollection oCollection = oClass.GetInstances();
                    foreach (ManagementObject mo in oCollection)
                    {

                        // Only the first physical medium is read. A missing serial makes ToString
                        // throw, which the empty catch swallows, leaving harddiskid unchanged.
                        GlobalData.GlobalVariables.harddiskid = mo["SerialNumber"].ToString().Trim(); break;
                    }

                }
                catch
                { }

                // isnull turns the two charge-account columns into '' in SQL. The other columns
                // rely on DBNull.ToString, which also yields an empty string.
                DataTable rdtPrinting = DB.GetData("SELECT DefaultPrinter,RxLabelPrinter,POSPrinter,RxMARPrinter,FaxMachine,IsMsgPrint,DefaultPrinterTray,LabelPrinterTray,MarPrinterTray,RegRecPrintNo,CCRecPrintNo,ChgRecPrintNo,isnull(ChargeAccCCRecprint,'') as 'ChargeAccCCRecprint',isnull(ChargeAccPayRecPrint,'') as 'ChargeAccPayRecPrint' FROM RX_Printing where status!=2");
                if (rdtPrinting.Rows.Count > 0)
                {
                    GlobalData.GlobalVariables.DefaultPrinter = rdtPrinting.Rows[0]["DefaultPrinter"].ToString();
                    GlobalData.GlobalVariables.RxLabelPrinter = rdtPrinting.Rows[0]["RxLabelPrinter"].ToString();
                    GlobalData.GlobalVariables.POSPrinter = rdtPrinting.Rows[0]["POSPrinter"].ToString();
                    GlobalData.GlobalVariables.RxMARPrinter = rdtPrinting.Rows[0]["RxMARPrinter"].ToString();
                    GlobalData.GlobalVariables.FaxMachine = rdtPrinting.Rows[0]["FaxMachine"].ToString();
                    GlobalData.GlobalVariables.RegularRecPrintNo = rdtPrinting.Rows[0]["RegRecPrintNo"].ToString();
                    GlobalData.GlobalVariables.CCRecPrintNo = rdtPrinting.Rows[0]["CCRecPrintNo"].ToString();
                    GlobalData.GlobalVariables.ChgAccRecPrintNo = rdtPrinting.Rows[0]["ChgRecPrintNo"].ToString();
                    GlobalData.GlobalVariables.ChgAccCCRecPrintNo = rdtPrinting.Rows[0]["ChargeAccCCRecprint"].ToString();
                    GlobalData.GlobalVariables.ChgAccPaymentRecPrintNo = rdtPrinting.Rows[0]["ChargeAccPayRecPrint"].ToString();
                    GlobalData.GlobalVariables.DefaultPrinterTray = rdtPrinting.Rows[0]["DefaultPrinterTray"].ToString();
                    GlobalData.GlobalVariables.LabelPrinterTray = rdtPrinting.Rows[0]["LabelPrinterTray"].ToString();
                    GlobalData.GlobalVariables.MarPrinterTray = rdtPrinting.Rows[0]["MarPrinterTray"].ToString();
                }


                // The same variable is reused for the processing paths, and rows with status 2 are
                // excluded.
                rdtPrinting = DB.GetData("SELECT ScanRxPath,BarCodeRxPath,DrugImagePath,LineDisplayPort,DataBaseBackupPath FROM RX_PhrmRxProsessing where [status]!=2");
                if (rdtPrinting.Rows.Count > 0)
                {
                    GlobalData.GlobalVariables.SaveScanRxPath = rdtPrinting.Rows[0]["ScanRxPath"].ToString();
                    GlobalData.GlobalVariables.BarcodededRxPath = rdtPrinting.Rows[0]["BarCodeRxPath"].ToString();
                    GlobalData.GlobalVariables.DrugImagePath = rdtPrinting.Rows[0]["DrugImagePath"].ToString();
                    GlobalData.GlobalVariables.LineDisplayPort = rdtPrinting.Rows[0]["LineDisplayPort"].ToString();
                    GlobalData.GlobalVariables.DataBaseBackupPath = rdtPrinting.Rows[0]["DataBaseBackupPath"].ToString();
                }

                ClsGeneral.Theme = new CuurentTheme();

                Admins objAdmin = new Admins();
                // Looks the user up by the selected Recordid (GetID) plus the trimmed password.
                // Auth in btnLogin_Click used the typed username instead.
                rdtPrinting = objAdmin.GetUserData(this.txtUsername.GetID.ToString(), txtPassword.Text.Trim());
                if (rdtPrinting != null && rdtPrinting.Rows.Count > 0)
                {
                    GlobalData.GlobalVariables.UserRID = rdtPrinting.Rows[0]["RecordID"].ToString();
                    // The user record id also serves as RPH_RecordID.
                    GlobalData.GlobalVariables.RPH_RecordID = GlobalData.GlobalVariables.UserRID;
                    GlobalData.GlobalVariables.UserId = rdtPrinting.Rows[0]["Userid"].ToString();
                    GlobalData.GlobalVariables.Rph = rdtPrinting.Rows[0]["Rph_Initials"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Advanced Rx", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void LoadFamily()
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Advanced Rx", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Stores the patient and charge-account search queries in globals for later use, without
        /// running them. PatientQuery numbers patients by name and covers status 1 and 0. It adds
        /// hidden search columns: DOB as mm/dd/yyyy with the slashes removed (mmddyyyy) and the
        /// phone without dashes.
        /// </summary>
        private void LoadChargeAccPatient()
        {
            try
            {
                GlobalData.GlobalVariables.PatientQuery = "select convert(varchar(50),Row_Number() over(order by p.PName )) AS 'SNo',cast(p.RecordId as varchar(50)) as RecordId,p.status,convert(int, isnull(p.ChargeAccount,0)) ChargeAccount ,p.PName,p.fname,p.lname,replace(convert(varchar(15),p.DOB ,101),'/','') as DOB_Hidden,Replace(p.phone,'-','') phone_hidden,     convert(varchar(15),p.DOB ,101) as DOB,(p.Address + ' , ' + p.City + ' , ' + isnull(m1.Code,'') + ',' + p.Phone) as Address from rx_patient p left join rx_master m1 on m1.RecordID = State where p.status in (1,0)";
                // Lists billing accounts with status 1 whose patient has ChargeAccount = 1. Active
                // shows Y only when the patient's status is 1 and N otherwise, including NULL.
                GlobalData.GlobalVariables.ChargeAccPatientQuery = "select convert(varchar(50),Row_Number() over(order by p.PName )) AS 'SNo', p.PName,cast(b.RecordId as varchar(50)) as RecordId, b.patientid,replace(convert(varchar(15),p.DOB ,101),'/','') as DOB_Hidden,convert(varchar(15),p.DOB ,101) as DOB,b.patientid as 'AccNo#',b.Pname  as 'ContactPerson',(b.Address + ' , '+ b.City + ' , ' + isnull(m1.Code,'') + ',' + b.Phone) as  Address,case isnull(p.status,0) when 1 then 'Y' else 'N' end as 'Active'  from rx_billing b left join rx_master m1 on m1.Recordid = b.state left join rx_patient p  on b.PatientId = p.Recordid where b.status = 1 and p.chargeaccount = 1 ";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Advanced Rx", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Errorlog.WriteError("Login", "LoadChargeAccPatient()", ex.Message, ex);
            }
        }
        private void LoadInsurance()
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Advanced Rx", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the item search queries on pos_oneclickitem. Size and cost text drop a ".00"
        /// suffix, so a size of "30.00" shows as "30". Class shows OTC for NULL or blank and NULL
        /// for any other value, because the CASE has no ELSE. A non-numeric Price becomes 0. The
        /// base query has no WHERE, so the two variants below append their own.
        /// </summary>
        private void LoadDrug()
        {
            try
            {
                GlobalData.GlobalVariables.DrugQuery = "Select cast(RecordId as varchar(50)) as RecordId, ItemName as 'ItemName',UPC as 'UPC',BarCode as 'BarCode', Manufacturer,replace(Pkg_Size,'.00','') 'Size', case IsNull(Control_Class,'')  when 'NULL' then 'OTC'  when '' then 'OTC' end AS 'Class',convert(varchar(50),case isnumeric(Price) when 0 then convert(money,0) else convert(money,Price) end) Price ,replace(Isnull(UnitAcqCost,0),'.00','') as 'Unit Cost',  replace(Isnull(Qty_In_Hand,0),'.00','') as 'Qty' FROM dbo.pos_oneclickitem";
                // Active items only, with no ORDER BY.
                GlobalData.GlobalVariables.DrugQueryWithQTY = GlobalData.GlobalVariables.DrugQuery + " where Is_Active = '1' ";
                // Inactive items sorted by name and then numeric package size.
                GlobalData.GlobalVariables.DrugQuery_inactive = GlobalData.GlobalVariables.DrugQuery + " where Is_Active = '0' order by ItemName,convert(money,isnull(Pkg_Size,0)) ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Advanced Rx", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads the inventory-management flag and the auto-lock delay from the first
        /// Pos_OtherSetting row. If there is no row, both globals keep their values.
        /// </summary>
        private void CheckForInv()
        {
            try
            {
                DataTable dt = DB.GetData("select isnull(IsManageInv,'0') as 'IsManageInv',isnull(LockAfterMin,0) LockAfterMin from Pos_OtherSetting");
                if (dt.Rows.Count > 0)
                {
                    // "0" or "1" goes through int to bool. A non-numeric value throws and ends in
                    // the message box.
                    GlobalData.GlobalVariables.IsManagePOSInventory = Convert.ToBoolean(Convert.ToInt32(dt.Rows[0]["IsManageInv"].ToString()));
                        // Minutes become seconds, so a LockAfterMin of 5 gives 300. A non-numeric
                        // value gives 0.
                        ClsGeneral.AutoLockTimeGapInSec = ClsGeneral.IsNumeric(dt.Rows[0]["LockAfterMin"].ToString()) ? Convert.ToInt32(dt.Rows[0]["LockAfterMin"].ToString()) * 60 : 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Advanced Rx", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Both boxes force upper-case input, so typed passwords reach Auth in upper case. SendMail
        /// upper-cases the reset key for the same reason.
        /// </summary>
        private void DefaultSettings()
        {
            txtUsername.TextBox1.CharacterCasing = CharacterCasing.Upper;
            txtPassword.CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Decides which licence or setup form to show after login. With no pharmacy row it opens
        /// the pharmacy setup form. When LicenseRequired is "1" it does nothing. Otherwise it opens
        /// the licence popup: validate 1 for a blank key, or validate 0 when the licence span is
        /// zero or negative days. Any exception is logged and the application exits.
        /// </summary>
        public void GetLicence()
        {
            try
            {
                string strLicense = "";
                // DiffDate is the day count from licence creation to expiry, read from the first
                // pharmacy row.
                DataTable dt = DB.GetData("Select DATEDIFF(day,licencecreateddate,licenceexpirydate) AS DiffDate ,* from rx_pharmacy");

                if (dt == null || dt.Rows.Count <= 0)
                {
                    GARLADOR.NewPharmacyInfo objPharmacy = new GARLADOR.NewPharmacyInfo();
                    ClsGeneral.MDIFormSetting(objPharmacy);
                    objPharmacy.Text = "";
                    objPharmacy.StartPosition = FormStartPosition.CenterScreen;
                    objPharmacy.ControlBox = false;
                    objPharmacy.FormBorderStyle = FormBorderStyle.Fixed3D;
                    ClsGeneral.BackGroundBlackPopup(objPharmacy);
                }
                else if (dt.Rows[0]["LicenseRequired"].ToString() == "1")
                {
                    return;
                }
                else
                {
                    Administration.LicencePopUp ofrmLicencePopUp = new DrateFen.Administration.LicencePopUp();
                    if (dt.Rows.Count < 0)
                    { return; }
                    strLicense = dt.Rows[0]["LicenceKey"].ToString();

                    if (strLicense == "" || strLicense == null)
                    {
                        ofrmLicencePopUp.LicenseKey = "";
                        ofrmLicencePopUp.validate = 1;
                        ClsGeneral.FormSetting(ofrmLicencePopUp);
                        ClsGeneral.BackGroundBlackPopup(ofrmLicencePopUp);

                    }
                    else
                    {
                        // Example: a creation and expiry 365 days apart gives 365, which is above
                        // 0, so no popup appears. A NULL span, or one above Int16's range, throws
                        // here and the catch exits the application.
                        int DiffDate = Convert.ToInt16(dt.Rows[0]["DiffDate"].ToString());
                        if (DiffDate > 0)
                        {
                        }
                        else
                        {
                            ofrmLicencePopUp.LicenseKey = strLicense;
                            ofrmLicencePopUp.validate = 0;
                            ClsGeneral.FormSetting(ofrmLicencePopUp);
                            ClsGeneral.BackGroundBlackPopup(ofrmLicencePopUp);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Login", "GetLicence", ex.Message, ex);
                // Any failure in the licence check closes the whole application, not just this
                // form.
                System.Windows.Forms.Application.Exit();

            }
        }
        /// <summary>
        /// Runs the login. Both boxes must be non-empty and the combo's Tag non-blank, and the
        /// ADMIN name is refused when the global client-only flag is set. Auth's result string
        /// picks the branch: Login continues, while Access, "1" and "2" show errors and refocus.
        /// Any other result does nothing. On Login it loads globals and checks the licence. ADMIN
        /// then closes the form. Other users hide it, cache settings, and open the POS window or
        /// the opening-balance form.
        /// </summary>
        private void btnLogin_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The login time is recorded before any check, so failed attempts overwrite it
                // too.
                GlobalData.GlobalVariables.LoginTimeInPOS = DateTime.Now;
                // The password is tested before trimming, so spaces alone pass here and reach Auth
                // as an empty string.
                if (this.txtUsername.TextBox1.Text != "" && txtPassword.Text != "")
                {
                    // The designer starts Tag as an empty string, so this rejects a name that the
                    // combo has not filled in. A null Tag throws and ends in the catch below.
                    if (string.IsNullOrEmpty(txtUsername.Tag.ToString().Trim()))
                    {
                        Validation.v.MsgBox("Invaild username.");
                        txtUsername.TextBox1.Focus();
                        txtUsername.TextBox1.SelectAll();
                        return;
                    }
                    if (GlobalData.GlobalVariables.SureScriptClientEnabledOnly && txtUsername.TextBox1.Text.Trim().ToUpper() == "ADMIN")
                    {
                        Validation.v.MsgBox("Invalid username.");
                        txtUsername.TextBox1.Focus();
                        txtUsername.TextBox1.SelectAll();
                        return;

                    }
                    Admins objAdmin = new DrateFen.BLL.Admins();
                    // Auth gets the typed username text, not the selected record id.
                    string result = objAdmin.Auth(this.txtUsername.TextBox1.Text.Trim(), txtPassword.Text.Trim());
                    // The server time is refreshed right after Auth and again in finally, whatever
                    // the outcome.
                    this.setCurrentDate();
                    if (result == DrateFen.Utils.Result.Login.ToString())
                    {
                        GlobalData.GlobalVariables.TechName = "";
                        // Globals load before the licence check, so the licence forms can read
                        // them.
                        LoadGlobalVariable();
                        this.GetLicence();

                        // ADMIN skips the POS setup below. ShowPharmacy sets Action and closes the
                        // form.
                        if (this.txtUsername.TextBox1.Text.Trim().ToUpper() == "ADMIN")
                        {
                            ShowPharmacy();
                        }
                        else
                        {                            
                            // Hidden early so the POS settings load with the form out of view.
                            this.Hide();
                            
                            DataTable dt = DB.GetData("Select * from pos_othersetting");

                            if (dt.Rows.Count > 0)
                            {
                                // Only "1" turns on showing the charge-account balance on bills.
                                GlobalData.GlobalVariables.DisplayChargeAccBalanceOnBill = dt.Rows[0]["IsPatChargeAccAmtOnBill"].ToString() == "1" ? true : false;
                                GlobalData.GlobalVariables.MaxDisAllowed = dt.Rows[0]["DiscountAllowed"].ToString();
                                GlobalData.GlobalVariables.IsConsiderDisc = dt.Rows[0]["IsConsiderDisc"].ToString();
                                // A NULL column becomes "0". Otherwise the stored text is copied.
                                POSGlobal.IsManualOTCPriceUpdate = dt.Rows[0]["IsOtcPriceUpdate"] == DBNull.Value ? "0" : dt.Rows[0]["IsOtcPriceUpdate"].ToString();
                            }

                            DataTable dtPollMessage = DB.GetData("Select DisplayPollMessage from RX_PhrmRxProsessing");
                            if (dtPollMessage.Rows.Count > 0)
                            {
                                GlobalData.GlobalVariables.PollMessage = dtPollMessage.Rows[0]["DisplayPollMessage"].ToString();
                            }
                            DataTable dtMiscellaneous = DB.GetData("select * from rx_miscellaneous");
                            if (dtMiscellaneous.Rows.Count > 0)
                            {
                                // Both remark flags are normalised: "1" stays "1" and anything
                                // else, including blank, becomes "0".
                                if (dtMiscellaneous.Rows[0]["PatRemarkRx"].ToString() == "1")
                                {
                                    GlobalData.GlobalVariables.PatRemarkRx = "1";
                                }
                                else
                                {
                                    GlobalData.GlobalVariables.PatRemarkRx = "0";
                                }

                                if (dtMiscellaneous.Rows[0]["PatRemarkPOS"].ToString() == "1")
                                {
                                    GlobalData.GlobalVariables.PatRemarkPOS = "1";
                                }
                                else
                                {
                                    GlobalData.GlobalVariables.PatRemarkPOS = "0";
                                }
                            }

                            // All remaining steps need a pharmacy row. With none, no further
                            // window is opened here.
                            dtPharmacyInfo = DB.GetData("Select * from RX_Pharmacy");
                            if (dtPharmacyInfo.Rows.Count > 0)
                            {
                                GlobalData.GlobalVariables.PharmacyRID = dtPharmacyInfo.Rows[0]["RecordID"].ToString();
                                GlobalData.GlobalVariables.PharmacyNCPDP = dtPharmacyInfo.Rows[0]["NCPDP"].ToString();
                                // The pharmacy name is stored in upper case, replacing the default
                                // set in Login_Load.
                                GlobalData.GlobalVariables.PharmacyName = dtPharmacyInfo.Rows[0]["Name"].ToString().ToUpper();
                                GlobalData.GlobalVariables.PharmacyCode = dtPharmacyInfo.Rows[0]["EzMarFacilityID"].ToString();
                                PharmacyInfo();

                                // Reads IsDailyBatchClosed from the first opening-balance row. "0"
                                // opens the main POS window, and any other value opens the
                                // opening-balance form in its OpeningBalance mode.
                                if (ClsGeneral.GetDataField(new Admins().CheckOpeningBalence(), "IsDailyBatchClosed", 0) == "0")
                                {
                                    this.Hide();
                                    MDIPOS ofrm = new MDIPOS(0);
                                    ofrm.Show();
                                }
                                else
                                {
                                    new RxPOSOpeningBalence() { openMode = "OpeningBalance" }.Show();
                                }
                            }
                        }
                    }
                    else if (result == DrateFen.Utils.Result.Access.ToString())
                    {
                        // Access shows a combined username-and-password message. "1" and "2" below
                        // point at the username and the password fields respectively.
                        Validation.v.MsgBox("Invaild username & password.");
                        this.txtUsername.TextBox1.Focus();
                        this.txtUsername.TextBox1.SelectAll();
                        return;
                    }
                    else if (result == "1")
                    {
                        Validation.v.MsgBox("Invaild username");
                        this.txtUsername.TextBox1.Focus();
                        this.txtUsername.TextBox1.SelectAll();
                        return;
                    }
                    else if (result == "2")
                    {
                        Validation.v.MsgBox("Invaild password.");
                        this.txtPassword.Focus();
                        this.txtPassword.SelectAll();
                        return;
                    }

                }
                else
                {
                    Validation.v.MsgBox("Invaild username & password.");
                    this.txtUsername.TextBox1.Focus();
                    this.txtUsername.TextBox1.SelectAll();
                    return;
                }
            }
            catch (Exception ex)
            {
                objValidation.MsgBox(ex.Message);
            }
            finally
            {
                // Runs even after an early return or an exception, keeping the shared date
                // current.
                setCurrentDate();
            }
        }
        /// <summary>
        /// Records the next mode in Action, RXADMIN for the ADMIN name and RX otherwise, refreshes
        /// the shared date, and closes the form so the caller can read Action.
        /// </summary>
        private void ShowPharmacy()
        {
            if (this.txtUsername.TextBox1.Text.Trim().ToUpper() == "ADMIN")
            {
                this.Action = "RXADMIN";
                setCurrentDate();
                this.Close();
               
            }
            else
            {
                this.Action = "RX";
                setCurrentDate();
                this.Close();
            }
        }
        /// <summary>
        /// Takes one server timestamp and copies it into both DB and ClsGeneral, so the two layers
        /// agree on the same instant.
        /// </summary>
        private void setCurrentDate()
        {
            DB.CurrentDateTime = global::ClsDate.ServerDateTime();
            DrateFen.BLL.ClsGeneral.CurrentDateTime = DB.CurrentDateTime;
        }

        /// <summary>
        /// Ends the whole application rather than just closing the form. Esc reaches this through
        /// CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Enter on the focused Login button runs the click handler. The key arguments are passed
        /// as plain EventArgs, which the handler ignores.
        /// </summary>
        private void btnLogin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                this.btnLogin_Click(sender, e);
            }
        }

        /// <summary>
        /// Refreshes the clock label each second with server time. A failed lookup is swallowed, so
        /// the label keeps its previous text.
        /// </summary>
        private void timerLogin_Tick(object sender, System.EventArgs e)
        {
            try
            {
                lblTime.Text = ClsGeneral.ServerDate().ToLongTimeString();
            }
            catch { }
        }
        private void btnChangeDate_Leave(object sender, System.EventArgs e)
        {
            this.txtUsername.TextBox1.Focus();
            this.txtUsername.TextBox1.SelectAll();
        }

        /// <summary>
        /// Needs username text and a selected record id. If the text is present but no id is
        /// selected, nothing happens apart from the cursor reset. After the user confirms, SendMail
        /// runs under a wait cursor. Its exceptions are logged and shown here, so the cursor is
        /// still restored at the end.
        /// </summary>
        private void btnForgetPass_Click(object sender, EventArgs e)
        {                        
            if (txtUsername.TextBox1.Text.Trim() != "" || txtUsername.TextBox1.Text.Trim()!=string.Empty)
            {
                if (txtUsername.GetID.Trim() != "" || txtUsername.GetID.Trim() != string.Empty)
                {
                    // Answering No returns before the wait cursor is set, so there is nothing to
                    // restore.
                    if (Validation.v.MsgBoxWarningYesNo("Are you sure you want to reset your password") == DialogResult.No)
                        return;
                    this.Cursor = Cursors.WaitCursor;
                    bool mailSent = false;
                    try
                    {
                        mailSent = SendMail();
                    }
                    catch (Exception ex)
                    {
                        Errorlog.WriteError("Login", "SendMail", ex.Message, ex);
                        Validation.v.MsgBox(ex.Message);
                    }
                    if (mailSent)
                    { 
                        // UserEmail was filled by SendMail from the user's record.
                        Validation.v.MsgBox("Password has been reset and the same has been sent to your email - " + UserEmail);
                        this.txtUsername.TextBox1.Focus();
                        this.txtUsername.TextBox1.SelectAll();
                    }
                    else
                    {
                        this.txtUsername.TextBox1.Focus();
                        this.txtUsername.TextBox1.Select();
                    }

                }
            }
            else
            {
                Validation.v.MsgBox("Invaild username.");
                this.txtUsername.TextBox1.Focus();
                this.txtUsername.TextBox1.SelectAll();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// This method is used send a reset password to valid user
        /// </summary>
        private bool SendMail()
        {
            // Single quotes are doubled so the id can sit inside a SQL string literal. The same
            // escaped value is reused in the UPDATE below.
            string userRecordId = this.txtUsername.GetID.ToString().Replace("'", "''");
            DataTable dt = DB.GetData("Select * from Rx_user where recordid = '" + userRecordId + "'");
            if (dt.Rows.Count > 0)
            {
                UserEmail = "";
                // The form's own Name property is cleared and then set to the account's username,
                // which the mail template receives.
                this.Name = "";
                Password = "";
                UserEmail = dt.Rows[0]["EmailID"].ToString();
                this.Name = dt.Rows[0]["Username"].ToString();
                // A user without an email address stops here with false, and the password is
                // unchanged.
                if (UserEmail == "")
                {
                    Validation.v.MsgBox("Invalid Email of User '" + this.txtUsername.TextBox1.Text + "'");
                    this.txtUsername.TextBox1.Focus();
                    this.txtUsername.TextBox1.Select();
                    return false;
                }
                // Only the first RX_Miscellaneous row is used. With no row, the indexer throws to
                // the caller's catch.
                DataTable dt1 = DB.GetData("Select * from dbo.RX_Miscellaneous");
                fromemail = dt1.Rows[0]["EmailFrom"].ToString();
                if (fromemail == "")
                {
                    Validation.v.MsgBox("Invalid Email Setting, Please Contact your Adminstrator");
                    this.txtUsername.TextBox1.Focus();
                    this.txtUsername.TextBox1.Select();
                    return false;
                }
                // Takes five characters of a generated key, upper-cased because the password box
                // forces upper case and the user must type it back. Only the encrypted form is
                // kept in Password.
                string key = ClsGeneral.GetUniqueKey().Substring(0,5).ToUpper();
                Password = DrateFen.Utils.Encrypt.encryptPassword(key.ToUpper().Trim());
                // The template path is relative, so it is resolved against the process's current
                // directory.
                string body = "ResetPassword.htm";
                #region send mail functionality
                if (System.IO.File.Exists(body))
                {
                    // The plain key goes into the mail under "password", while the database gets
                    // the encrypted value.
                    Hashtable hashtableMain = new Hashtable();
                    hashtableMain.Add("username", this.Name);
                    hashtableMain.Add("password", key);
                    Parser objParser = new Parser(body, hashtableMain);
                    string Mail = "";
                    Mail = objParser.Parse();
                    // Sends an HTML mail. The sender, server, port, SSL flag and decoded mail
                    // password all come from the same RX_Miscellaneous row.
                    bool mailSent = ClsGeneral.SendMyMail(UserEmail, ClsGeneral.GetDataField(dt1, "EmailFrom", 0), "Advanced Rx Password reset for " + txtUsername.TextBox1.Text.Trim(), "", "", Mail, true, ClsGeneral.DecodePassword(ClsGeneral.GetDataField(dt1, "EmailPassword", 0)), ClsGeneral.GetDataField(dt1, "SMTPServer", 0), ClsGeneral.GetDataField(dt1, "SMTPPort", 0), ClsGeneral.GetDataField(dt1, "EnableSSL", 0),new string[]{""});
                    // The password is replaced only after the send reports success, so a failed
                    // send leaves the old password working.
                    if (mailSent)
                    {
                        // GetData is used here to run the UPDATE. The encrypted value has its
                        // quotes doubled like the id.
                        DB.GetData("update Rx_user set Pass = '" + Password.ToString().Replace("'", "''") + "' where recordid= '" + userRecordId + "'");
                        return true;
                    }
                    Validation.v.MsgBox("Unable to send email. Password has not been reset.");

                }
                else
                {
                    Validation.v.MsgBox("Mail template not found. Password has not been reset.");
                }
                #endregion
            }

            // Reached when the record id matches no user, when the template file is missing or
            // when the send fails. The caller then only refocuses the username box.
            return false;
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
