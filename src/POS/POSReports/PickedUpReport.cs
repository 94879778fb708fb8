/*
 * Lists prescription pickups between two dates, shows a signature image beside each row, and turns
 * the same rows into a Crystal Reports report for preview or direct printing. Opening the form
 * first checks the user's rights. Load then fixes the keyboard order in CtrlNames and wires Enter
 * and Tab navigation through ChangeControlonEnter, ProcessCmdKey, SetFocus and
 * GetFocusOnNextControl. btnSearch_Click validates the dates and filter, GetData fetches rows
 * through POSParent into DtPickedUp, and DgvSetting binds and decorates the grid. PrintReport and
 * DirectPrintReport each copy DtPickedUp into a DsPickedUp dataset, add signature bytes through
 * loadImage and pass it to the report, so printing shows whatever the last search returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DrateFen.Controls;
using GlobalData;
using DrateFen.Properties;
using System.Drawing.Imaging;
using Esign;
using DrateFen.BLL;
using DrateFen.BLL.POS;
namespace DrateFen.POS.POSReports
{
    /// <summary>
    /// Report window with a fixed size and no control box; it can be closed only through Cancel or
    /// the Esc key.
    /// </summary>
    public class PickedUpReport : Form
    {
        private IContainer components = null;
        private Panel panel1;
        private ComboBox cmbSearch;
        private Label label3;
        private Label label1;
        private Label label2;
        private TextBox txtRxId;
        private DataGridView dgvSearch;
        private SearchCombo txtSearch2;
        public SearchCombo txtInsPlan;
        private Button btnSearch;
        private DataGridView dgvPickedup;
        private Button btnCancel;
        private Button btnPrint;
        private Label label4;
        private PrintDocument printDocument1;
        private DateTimePicker dtpToDate;
        private DateTimePicker dtpFromDate;
        private Button btnPrint1;
        private ToolTip toolTip1;
        private PrintDialog printDialog1;
        private Label lblName;
        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base form releases
        /// its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer
        /// <summary>
        /// Designer layout. Several buttons share the btnSearch hover and focus handlers so they
        /// all get the same highlight. txtRxId, txtSearch2 and txtInsPlan sit at the same spot and
        /// start hidden, so SetData decides which one is shown. Both search combos use dgvSearch as
        /// their result list. cmbSearch and its label also start hidden. btnCancel is both the
        /// form's CancelButton and returns DialogResult.Cancel, so Esc closes the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btnPrint1 = new Button();
            this.btnCancel = new Button();
            this.btnPrint = new Button();
            this.label4 = new Label();
            this.btnSearch = new Button();
            this.cmbSearch = new ComboBox();
            this.dgvSearch = new DataGridView();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtRxId = new TextBox();
            this.dgvPickedup = new DataGridView();
            this.printDocument1 = new PrintDocument();
            this.toolTip1 = new ToolTip(this.components);
            this.printDialog1 = new PrintDialog();
            this.lblName = new Label();
            this.txtSearch2 = new SearchCombo();
            this.dtpToDate = new DateTimePicker();
            this.dtpFromDate = new DateTimePicker();
            this.txtInsPlan = new SearchCombo();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvSearch)).BeginInit();
            ((ISupportInitialize)(this.dgvPickedup)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnPrint1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.cmbSearch);
            this.panel1.Controls.Add(this.txtSearch2);
            this.panel1.Controls.Add(this.dtpToDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpFromDate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtRxId);
            this.panel1.Controls.Add(this.txtInsPlan);
            this.panel1.Location = new Point(12, 15);
            this.panel1.Name = "panel1__";
            this.panel1.Size = new Size(1006, 79);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(6, 9);
            this.label1.Name = "label1__";
            this.label1.Size = new Size(131, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Picked up Report";
            // 
            // btnPrint1
            // 
            this.btnPrint1.Location = new Point(846, 39);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new Size(78, 23);
            this.btnPrint1.TabIndex = 753576781;
            this.btnPrint1.Text = "&Print";
            this.toolTip1.SetToolTip(this.btnPrint1, "Direct Print\r\nAlt + P");
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.MouseLeave += new EventHandler(this.btnSearch_MouseLeave);
            this.btnPrint1.Click += new EventHandler(this.btnPrint1_Click);
            this.btnPrint1.Leave += new EventHandler(this.btnSearch_Leave);
            this.btnPrint1.Enter += new EventHandler(this.btnSearch_Enter);
            this.btnPrint1.MouseEnter += new EventHandler(this.btnSearch_MouseEnter);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(925, 39);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(77, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new EventHandler(this.btnSearch_MouseLeave);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new EventHandler(this.btnSearch_Leave);
            this.btnCancel.Enter += new EventHandler(this.btnSearch_Enter);
            this.btnCancel.MouseEnter += new EventHandler(this.btnSearch_MouseEnter);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(759, 39);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(84, 23);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "Previe&w";
            this.toolTip1.SetToolTip(this.btnPrint, "Print Preview\r\nAlt + W");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new EventHandler(this.btnSearch_MouseLeave);
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrint.Leave += new EventHandler(this.btnSearch_Leave);
            this.btnPrint.Enter += new EventHandler(this.btnSearch_Enter);
            this.btnPrint.MouseEnter += new EventHandler(this.btnSearch_MouseEnter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(266, 44);
            this.label4.Name = "label4__";
            this.label4.Size = new Size(56, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Search By";
            this.label4.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(673, 39);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(82, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.MouseLeave += new EventHandler(this.btnSearch_MouseLeave);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnSearch.Leave += new EventHandler(this.btnSearch_Leave);
            this.btnSearch.Enter += new EventHandler(this.btnSearch_Enter);
            this.btnSearch.MouseEnter += new EventHandler(this.btnSearch_MouseEnter);
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "All",
            "Patient",
            "Plan",
            "RxNo"});
            this.cmbSearch.Location = new Point(324, 40);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new Size(74, 21);
            this.cmbSearch.TabIndex = 4;
            this.cmbSearch.Visible = false;
            this.cmbSearch.SelectedIndexChanged += new EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // dgvSearch
            // 
            this.dgvSearch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearch.Location = new Point(12, 94);
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.Size = new Size(1008, 28);
            this.dgvSearch.TabIndex = 2;
            this.dgvSearch.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(520, 44);
            this.label3.Name = "label3__";
            this.label3.Size = new Size(20, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "To";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(350, 44);
            this.label2.Name = "label2__";
            this.label2.Size = new Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From ";
            // 
            // txtRxId
            // 
            this.txtRxId.BorderStyle = BorderStyle.FixedSingle;
            this.txtRxId.Location = new Point(457, 41);
            this.txtRxId.Name = "txtRxId";
            this.txtRxId.Size = new Size(210, 20);
            this.txtRxId.TabIndex = 6;
            this.txtRxId.Visible = false;
            this.txtRxId.KeyPress += new KeyPressEventHandler(this.txtRxId_KeyPress);
            // 
            // dgvPickedup
            // 
            this.dgvPickedup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPickedup.Location = new Point(12, 97);
            this.dgvPickedup.Name = "dgvPickedup";
            this.dgvPickedup.RowTemplate.Height = 50;
            this.dgvPickedup.Size = new Size(1006, 578);
            this.dgvPickedup.TabIndex = 3;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(405, 44);
            this.lblName.Name = "lblName__";
            this.lblName.Size = new Size(40, 13);
            this.lblName.TabIndex = 753576782;
            this.lblName.Text = "Patient";
            this.lblName.Visible = false;
            // 
            // txtSearch2
            // 
            this.txtSearch2.AllowThreading = 0;
            this.txtSearch2.BackColor = Color.Transparent;
            this.txtSearch2.CtrlType = "";
            this.txtSearch2.DatabaseName = "";
            this.txtSearch2.DirectSearch = true;
            this.txtSearch2.DisplayMember = "PName";
            this.txtSearch2.Filter = "";
            this.txtSearch2.HidenMember = "RecordID,ChargeAccount";
            this.txtSearch2.LoadProfileData = false;
            this.txtSearch2.Location = new Point(457, 41);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Password = "";
            this.txtSearch2.Query = "";
            this.txtSearch2.QueryName = "";
            this.txtSearch2.SearchingMember = "";
            this.txtSearch2.ServerName = "";
            this.txtSearch2.SetCtr = this.dgvSearch;
            this.txtSearch2.Size = new Size(210, 23);
            this.txtSearch2.TabIndex = 8;
            this.txtSearch2.Tag = "";
            this.txtSearch2.ThreadPriority = SearchCombo.ThreadingPriority.Normal;
            this.txtSearch2.TotalRowAllowed = 10;
            this.txtSearch2.UserId = "";
            this.txtSearch2.ValueMember = "RecordId";
            this.txtSearch2.x = 50;
            this.txtSearch2.XMLFieldDisplay = "";
            this.txtSearch2.XmlFilePath = "";
            this.txtSearch2.y = 40;
            this.txtSearch2.Visible = false;
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "MM/dd/yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Short;
            this.dtpToDate.Location = new Point(550, 40);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(94, 20);
            this.dtpToDate.TabIndex = 3;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "MM/dd/yyyy";
            this.dtpFromDate.Format = DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new Point(400, 40);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(94, 20);
            this.dtpFromDate.TabIndex = 2;
            // 
            // txtInsPlan
            // 
            this.txtInsPlan.AllowThreading = 0;
            this.txtInsPlan.BackColor = Color.Transparent;
            this.txtInsPlan.CtrlType = "PatientInsPlan";
            this.txtInsPlan.DatabaseName = "";
            this.txtInsPlan.DirectSearch = true;
            this.txtInsPlan.DisplayMember = "PlanCode";
            this.txtInsPlan.Filter = "";
            this.txtInsPlan.HidenMember = "RecordId,Plan_Bin";
            this.txtInsPlan.LoadProfileData = false;
            this.txtInsPlan.Location = new Point(457, 41);
            this.txtInsPlan.Name = "txtInsPlan";
            this.txtInsPlan.Password = "";
            this.txtInsPlan.Query = "";
            this.txtInsPlan.QueryName = "";
            this.txtInsPlan.SearchingMember = "";
            this.txtInsPlan.ServerName = "";
            this.txtInsPlan.SetCtr = this.dgvSearch;
            this.txtInsPlan.Size = new Size(210, 20);
            this.txtInsPlan.TabIndex = 9;
            this.txtInsPlan.Tag = "";
            this.txtInsPlan.ThreadPriority = SearchCombo.ThreadingPriority.Normal;
            this.txtInsPlan.TotalRowAllowed = 10;
            this.txtInsPlan.UserId = "";
            this.txtInsPlan.ValueMember = "RecordId";
            this.txtInsPlan.x = 0;
            this.txtInsPlan.XMLFieldDisplay = "";
            this.txtInsPlan.XmlFilePath = "";
            this.txtInsPlan.y = 0;
            this.txtInsPlan.Visible = false;
            // 
            // PickedUpReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(1032, 766);
            this.ControlBox = false;
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvPickedup);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "PickedUpReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.PickedUpReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dgvSearch)).EndInit();
            ((ISupportInitialize)(this.dgvPickedup)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region Variables/Classes
        
        /// <summary>
        /// Rights level returned by ClsGeneral.GetUserRights; the constructor only lets the form
        /// open when it is FullAccess or ReadOnly.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Result of the last search. The grid and both print paths read it, so a print always
        /// reflects the most recent GetData call, including an empty result.
        /// </summary>
        private DataTable DtPickedUp = new DataTable();
        /// <summary>
        /// Path of the signature file being tested in DgvSetting; it is overwritten for every grid
        /// row.
        /// </summary>
        private string fileExist = "";
        /// <summary>
        /// One viewer instance is reused for every preview and direct print, and each run replaces
        /// its ReportSource.
        /// </summary>
        private Reportview objReportview = new Reportview();
        private RptPickedUp objRpt = new RptPickedUp();
        /// <summary>
        /// Scratch result of Controls.Find. Nearly every navigation helper overwrites it, so its
        /// contents are only valid right after the lookup that filled it.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Keyboard order of the form's inputs, set in Load. Tab, Shift+Tab and Enter all move
        /// through this list rather than through TabIndex.
        /// </summary>
        private String[] CtrlNames;
        private POSParent objParent;
        /// <summary>
        /// Last signature bitmap loaded from disk in DgvSetting; the shared image cache keeps the
        /// reference as well.
        /// </summary>
        private Bitmap img;
        private int b;
        private int a;
        /// <summary>
        /// Printer chosen in the first successful direct-print dialog. While it is non-empty, later
        /// direct prints skip the dialog.
        /// </summary>
        private string PrinterName = "";
        /// <summary>
        /// Typed dataset rebuilt on every print; loadImage reads and fills its Rxv_PickedUpReport
        /// table.
        /// </summary>
        private DsPickedUp ds;
        private ReportDocument crReportDocument;
         #endregion
         #region Constructor

        /// <summary>
        /// The rights check runs before any control exists. The result is stored in Tag as a bool
        /// so the code that opens the form can tell whether it was refused.
        /// </summary>
        public PickedUpReport()
        {
            Tag = CheckUserRights();
            // When access is refused, the form closes and returns before InitializeComponent, so
            // none of its controls are ever created.
            if (!(bool)Tag)
            {
                this.Close();
                return;
            }
            this.InitializeComponent();
            
        }
        /// <summary>
        /// Returns true only for the FullAccess or ReadOnly level of right "50". Any other level,
        /// or an exception while reading rights, shows a message and returns false.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                // Kept in the public Flag field so other code can tell full from read-only access
                // after the form opens.
                Flag = ClsGeneral.GetUserRights("50");

                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Logs the failure and reports it, then denies access rather than letting the form
                // open after an error.
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "CheckUserRights", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return false;
            }
        }
        #endregion
         #region Methods

        /// <summary>
        /// Hooks every control named in CtrlNames into keyboard navigation, so Load must fill
        /// CtrlNames before calling it. Handlers are added with +=, so calling it again would
        /// attach each one twice and every Enter would advance focus more than once. Names starting
        /// with btn or tab are skipped because SetFocus handles them directly.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (String ctr in CtrlNames)
                {
                    Allctrls = this.Controls.Find(ctr, true);
                    // The first three letters of the name decide the skip, so every name in
                    // CtrlNames must be at least three characters long.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                        continue;
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                        continue;
                    else if (Allctrls.Length == 1)
                    {
                        // Types are matched by their full type name. A subclass of TextBox
                        // therefore falls through to the later branches or is left unhooked.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // Clearing TabStop keeps the built-in tab order out of the way,
                            // leaving ProcessCmdKey and the CtrlNames order in charge. Forcing
                            // upper case means text is typed in capitals without any later
                            // conversion.
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);//assigned the click event
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);//assigned the click event
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);//assigned the click event
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                        {
                            ((SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                            ((SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                        }
                        else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                        {
                            ((NumGARLADORCtrl)Allctrls[0]).textBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((NumGARLADORCtrl)Allctrls[0]).textBox1.TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);//assigned the click event
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);//assigned the click event
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString().Contains("DateTimePicker"))
                        {
                            ((DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((DateTimePicker)Allctrls[0]).TabStop = false;
                        }
                        else
                        {
                            //do nothing
                        }
                    }
                    else
                    {
                        //do nothing
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks the sender up again by name and gives it the current-control highlight through
        /// ClsGeneral.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        /// <summary>
        /// Restores the normal back colour when the control loses focus, undoing obj_KeyDown_Enter.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Moves focus to the control after the named one by faking a Return on it, so obj_KeyDown
        /// and GetFocusOnNextControl do the actual stepping. For example, SetFocus("btnSearch")
        /// passes focus on to btnPrint.
        /// </summary>
        private void SetFocus(String str)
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
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    // A search combo is driven through its inner text box, because obj_KeyDown
                    // uses the sender's parent to recognise it.
                    obj_KeyDown(((SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                {
                    obj_KeyDown(((NumGARLADORCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString().Contains("DateTimePicker"))
                {
                    obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Return));
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Handles key-down and system key-down messages before the focused control sees them. Tab
        /// and Shift+Tab are fully handled here and return true. The paging keys scroll the grid
        /// and still fall through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int inControlIndex = 0;
            int prevEnterControlIndex = 0;
            if (msg.Msg == 0x0100 || msg.Msg == 0x0104)//WM_KEYDOWN || WM_SYSKEYDOWN
            {
                switch (keyData.ToString().Trim())
                {
                    // Shift+Tab. findPreviouscontrolIndex returns the index two before the target,
                    // because SetFocus on that index moves one forward. For example, with btnPrint
                    // (7) active and btnSearch (6) visible, it returns 5. SetFocus("txtInsPlan")
                    // then advances focus to btnSearch.
                    case "Tab, Shift":
                        inControlIndex = 0;
                        foreach (String str in CtrlNames)
                        {
                            if (str.Equals(this.ActiveControl.Name))
                            {
                                prevEnterControlIndex = this.findPreviouscontrolIndex(inControlIndex);
                                // -1 comes back only when the target is the first entry, for
                                // example dtpToDate (1) stepping to dtpFromDate (0). Nothing sits
                                // before index 0 to step from, so the first control is focused
                                // directly.
                                if (prevEnterControlIndex == -1)
                                {
                                    this.setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                                }
                                else if (prevEnterControlIndex > -2)
                                {
                                    SetFocus(CtrlNames[prevEnterControlIndex]);
                                }
                                else
                                {
                                    // -2 means the search ran past the start of the list, so
                                    // Shift+Tab wraps to the last entry, btnCancel.
                                    this.setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                                }
                                return true;
                            }
                            inControlIndex += 1;
                        }
                        break;
                    case "Tab":
                        inControlIndex = 0;
                        foreach (String str in CtrlNames)
                        {
                            // The active control is found by comparing its Name with each entry.
                            // If it is not listed, the loop ends and the key goes on to the base
                            // handler.
                            if (str.Equals(this.ActiveControl.Name))
                            {
                                if (inControlIndex == CtrlNames.Length - 1)
                                {
                                    // Tab on the last entry wraps around: inControlIndex - (Length
                                    // - 1) is 9 - 9 = 0, so focus goes from btnCancel to
                                    // dtpFromDate.
                                    ClsGeneral.setctrlfocus(this.Controls.Find(str, true)[0], this.Controls.Find(CtrlNames[inControlIndex - (CtrlNames.Length - 1)], true)[0]);
                                    return true;
                                }
                                else
                                {
                                    // Faking Return on the current control steps focus to the next
                                    // visible, enabled entry.
                                    SetFocus(CtrlNames[inControlIndex]);
                                    return true;
                                }
                            }
                            inControlIndex += 1;
                        }
                        break;
                    // Scrolls the grid up one row and never goes below 0. For example, a first
                    // displayed row of 5 becomes 4.
                    case "PageUp":
                        if (dgvPickedup.Rows.Count > 0)
                        {
                            if (dgvPickedup.FirstDisplayedScrollingRowIndex <= 0)
                            {
                                dgvPickedup.FirstDisplayedScrollingRowIndex = 0;
                            }
                            else if (dgvPickedup.FirstDisplayedScrollingRowIndex >= (dgvPickedup.Rows.Count - 1))
                            {
                                dgvPickedup.FirstDisplayedScrollingRowIndex = dgvPickedup.FirstDisplayedScrollingRowIndex - 1;
                            }
                            else
                            {
                                dgvPickedup.FirstDisplayedScrollingRowIndex = dgvPickedup.FirstDisplayedScrollingRowIndex - 1;
                            }
                        }
                        break;
                    // Next is the Keys enum name for the PageDown key value. It scrolls down one
                    // row, capped at the last row index, so with 3 rows and the first displayed at
                    // 2 it stays at 2.
                    case "Next":
                        if (dgvPickedup.Rows.Count > 0)
                        {
                            if (dgvPickedup.FirstDisplayedScrollingRowIndex <= 0)
                            {
                                dgvPickedup.FirstDisplayedScrollingRowIndex = Math.Min(dgvPickedup.FirstDisplayedScrollingRowIndex + 1, dgvPickedup.Rows.Count - 1);
                            }
                            else if (dgvPickedup.FirstDisplayedScrollingRowIndex >= (dgvPickedup.Rows.Count - 1))
                            {
                                dgvPickedup.FirstDisplayedScrollingRowIndex = (dgvPickedup.Rows.Count - 1);
                            }
                            else
                            {
                                dgvPickedup.FirstDisplayedScrollingRowIndex = dgvPickedup.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks backwards past hidden or disabled entries and returns the index two before the
        /// first usable one, matching SetFocus's step-forward behaviour. A usable entry at index k
        /// gives k - 1, and reaching the start returns -2.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return (currentIndex - 2);
            }
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {
                    // When stepping back onto a tab page, the owning TabControl is switched to the
                    // previous page. The walk then keeps going, because a page itself does not
                    // take the focus.
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                        }
                        return findPreviouscontrolIndex(currentIndex - 1);
                    }
                    else
                    {
                        return (currentIndex - 2);
                    }
                }
                else
                {
                    return findPreviouscontrolIndex(currentIndex - 1);
                }
            }
        }
        /// <summary>
        /// Upper-cases the sender's text and moves the caret to the end, so the cursor does not
        /// jump to the start after the text is replaced.
        /// </summary>
        private void obj_TextChanged(Object sender, EventArgs e)//for making All Text in Upper Case
        {
            try
            {
                if (sender.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    ((System.Windows.Forms.TextBox)sender).Text = ((System.Windows.Forms.TextBox)sender).Text.ToUpper();
                    ((System.Windows.Forms.TextBox)sender).Select(((System.Windows.Forms.TextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    ((System.Windows.Forms.MaskedTextBox)sender).Text = ((System.Windows.Forms.MaskedTextBox)sender).Text.ToUpper();
                    ((System.Windows.Forms.MaskedTextBox)sender).Select(((System.Windows.Forms.MaskedTextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    ((SearchCombo)sender).TextBox1.Text = ((SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((SearchCombo)sender).TextBox1.Select(((SearchCombo)sender).TextBox1.Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                {
                    ((NumGARLADORCtrl)Allctrls[0]).textBox1.Text = ((NumGARLADORCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                    ((NumGARLADORCtrl)Allctrls[0]).textBox1.Select(((NumGARLADORCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Finds CurrentCtrl in CtrlNames and focuses the next entry that is visible and enabled.
        /// Skipped entries are handled by renaming CurrentCtrl to them so the same foreach matches
        /// them next. For example, on load, Enter from dtpToDate passes the hidden cmbSearch,
        /// txtRxId, txtSearch2 and txtInsPlan and lands on btnSearch.
        /// </summary>
        private void GetFocusOnNextControl(String CurrentCtrl)
        {
            try
            {
                int inControlIndex = 0;
                int nextToNextIndex = 0;
                foreach (String str in CtrlNames)
                {
                    if (str == CurrentCtrl)
                    {
                        nextToNextIndex = inControlIndex + 1;
                        // Return on the last entry does nothing; only Tab in ProcessCmdKey wraps
                        // around to the start.
                        if (CtrlNames.Length <= nextToNextIndex)
                        {
                            return;
                        }
                        Allctrls = this.Controls.Find(CtrlNames[nextToNextIndex], true);
                        // A tab page is selected rather than focused, and the search carries on
                        // from it so focus ends on a control inside or after it.
                        if (Allctrls[0].Name.Contains("tab"))
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedTab = (TabPage)Allctrls[0];
                            CurrentCtrl = this.Controls.Find(CtrlNames[nextToNextIndex], true)[0].Name;
                            inControlIndex += 1;
                            continue;
                        }
                        else
                        {
                            while (true)
                            {
                                nextToNextIndex += 1;
                                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                {
                                    if (Allctrls.Length == 1)
                                    {
                                        // ClsGeneral.setctrlfocus gets both the control being left
                                        // and the one to focus.
                                        ClsGeneral.setctrlfocus(this.Controls.Find(str, true)[0], Allctrls[0]);
                                        return;
                                    }
                                }
                                else
                                {
                                    // The control is hidden or disabled, so it becomes the new
                                    // current name. The outer loop's next entry is exactly that
                                    // control, which makes the search move one step further.
                                    CurrentCtrl = Allctrls[0].Name;
                                    break;
                                }
                            }
                        }
                    }
                    inControlIndex += 1;
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Focuses a control, routing composite controls to their inner text box so the caret lands
        /// where typing goes.
        /// </summary>
        private void setctrlfocus(Control ctrl)
        {
            if (ctrl.GetType().ToString() == "System.Windows.Forms.TextBox")
            {
                ((TextBox)ctrl).Focus();
                ((TextBox)ctrl).Select();
            }
            else if (ctrl.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
            {
                ((MaskedTextBox)ctrl).Focus();
                ((MaskedTextBox)ctrl).Select();
            }
            else if (ctrl.GetType().ToString() == "DrateFen.Controls.SearchCombo")
            {
                ((SearchCombo)ctrl).TextBox1.Focus();
                ((SearchCombo)ctrl).TextBox1.Select();
            }
            else if (ctrl.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
            {
                ((NumGARLADORCtrl)ctrl).textBox1.Focus();
                ((NumGARLADORCtrl)ctrl).textBox1.Select();
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }
        }
        /// <summary>
        /// Only Return moves focus. Inner text boxes of composite controls are resolved to their
        /// parent's name, because CtrlNames lists the parent.
        /// </summary>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else
                    {
                        if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                        {
                            // While the combo's result grid is showing, Return is left to the
                            // combo for picking a row, and focus moves on only once the list is
                            // closed.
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
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
         #endregion
         #region Events
        
        /// <summary>
        /// Sets up the form: icon, navigation order, search sources and default dates. The finally
        /// block puts focus on Search whether or not setup failed.
        /// </summary>
        private void PickedUpReport_Load(object sender, EventArgs e)
        {
            try
            {
                #region Setting
                Icon = Resources.Pos;
                // Order here is the order Tab and Enter follow. Entries are matched by control
                // Name, so renaming a control means updating this list.
                CtrlNames = new String[]
                { 
                    "dtpFromDate","dtpToDate","cmbSearch","txtRxId","txtSearch2","txtInsPlan","btnSearch","btnPrint","btnPrint1",
                    "btnCancel"
                };
                // Stretches each combo's inner text box to the full width of the control.
                txtInsPlan.TextBox1.Width = txtInsPlan.Width;
                txtSearch2.TextBox1.Width = txtSearch2.Width;
                #endregion
                // Must run after CtrlNames is filled, since it walks that array.
                ChangeControlonEnter();
                #region Load Controls
                txtSearch2.CtrlType = "patient";
                txtInsPlan.Query = GlobalVariables.InsurancePlanQuery;
                txtInsPlan.SearchingMember = "PlanCode,Plan_Bin,processor_control";
                #endregion
                // Changing the index to 0 fires cmbSearch_SelectedIndexChanged and SetData. The
                // second assignment further down leaves the index unchanged and does not fire it
                // again. cmbSearch is hidden by the designer and nothing here shows it, so the
                // search stays in All mode.
                cmbSearch.SelectedIndex = 0;
                dgvPickedup.Visible = false;
                dtpFromDate.Value = ClsDate.ServerDateTime();
                // The second assignment replaces the first, so the range starts one month before
                // the server's current date.
                dtpFromDate.Value = ClsDate.ServerDateTime().AddMonths(-1);

                cmbSearch.SelectedIndex = 0;
                lblName.Text = "Patient";
                // Overrides what SetData just did for All mode, keeping the patient box hidden as
                // well as disabled.
                txtSearch2.Visible = false;
                txtSearch2.Enabled = false;

            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("PickedUpReport", "PickedUpReport_Load", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                btnSearch.Focus();
                btnSearch.Select();
            }
        }
        /// <summary>
        /// Resets every filter input and its Tag, then shows only the input for the chosen mode: 0
        /// All, 1 Patient, 2 Plan, 3 Rx number. All shows the patient box but disabled, so no
        /// patient filter can be entered.
        /// </summary>
        private void SetData()
        {
            dgvSearch.DataSource = null;
            txtRxId.Visible = false;
            txtInsPlan.Visible = false;
            txtSearch2.Visible = false;
            txtRxId.Text = "";
            txtInsPlan.TextBox1.Text = "";
            txtSearch2.TextBox1.Text = "";
            // Tags hold the selected record ids. Clearing them to "" ensures a later search never
            // reuses an id from an earlier mode.
            txtSearch2.Tag = "";
            txtInsPlan.Tag = "";
            if (cmbSearch.SelectedIndex == 0)//All
            {
                lblName.Text = "Patient";
                txtSearch2.Visible = true;
                txtSearch2.Enabled = false;
                btnSearch.Focus();
                btnSearch.Select();
            }
            else if (cmbSearch.SelectedIndex == 1)//Patient
            {
                lblName.Text = "Patient";
                txtSearch2.Visible = true;
                txtSearch2.Enabled = true;
                txtSearch2.Focus();
                txtSearch2.Select();
            }
            else if (cmbSearch.SelectedIndex == 2)//Plan
            {
                lblName.Text = "Plan";
                txtInsPlan.Visible = true;
                txtInsPlan.Focus();
                txtInsPlan.Select();
            }
            else if (cmbSearch.SelectedIndex == 3)//RxNo
            {
                lblName.Text = "Rx #";
                txtRxId.Visible = true;
                txtRxId.Focus();
                txtRxId.Select();
            }
        }
        /// <summary>
        /// Each mode change clears all filter inputs through SetData.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetData();
        }
        /// <summary>
        /// Accepts only digits and backspace (char 8). Enter (char 13) is swallowed like any other
        /// key but also runs the search.
        /// </summary>
        private void txtRxId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) & !(e.KeyChar == Convert.ToChar(8)))
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                btnSearch_Click(btnSearch, new EventArgs());
            }
        }
        /// <summary>
        /// Runs the pickup query for the date range and filters, then binds the result or reports
        /// that nothing was found. POSParent is created fresh with the server time on each call.
        /// </summary>
        private void GetData()
        {
            try
            {
                objParent = new POSParent(ClsDate.ServerDateTime());
                if (cmbSearch.SelectedIndex == 0)// for all
                {
                    // All mode sends empty patient, plan and Rx filters.
                    DtPickedUp = objParent.GetPickedUp(dtpFromDate.Value.ToString("MM/dd/yyyy"), dtpToDate.Value.ToString("MM/dd/yyyy"), "", "", "");
                }
                else
                {
                    // A typed plan code of cash or casx forces the plan id to 0.
                    if (txtInsPlan.TextBox1.Text.ToLower().Trim() == "cash" || txtInsPlan.TextBox1.Text.ToLower().Trim() == "casx") txtInsPlan.Tag = 0;
                    // Dates are sent as MM/dd/yyyy text, together with the patient Tag, plan Tag
                    // and trimmed Rx text. SetData leaves both Tags as "" when they are unused.
                    DtPickedUp = objParent.GetPickedUp(dtpFromDate.Value.ToString("MM/dd/yyyy"), dtpToDate.Value.ToString("MM/dd/yyyy"), txtSearch2.Tag.ToString(), txtInsPlan.Tag.ToString(), txtRxId.Text.Trim());

                }
                if (dgvPickedup.Columns.Count > 0)
                {
                    // DgvSetting adds the img column on every bind. It is removed before rebinding
                    // so a repeat search does not add a second one.
                    dgvPickedup.Columns.Remove("img");
                }
                if (DtPickedUp.Rows.Count > 0)
                {
                    dgvPickedup.Visible = true;
                    // The grid binds to a numbered table built from DtPickedUp, which supplies the
                    // SNo column that DgvSetting formats.
                    dgvPickedup.DataSource = ClsGeneral.AutoNumberedTable(DtPickedUp);
                    DgvSetting();
                    btnPrint1.Focus();
                    btnPrint1.Select();
                }
                else
                {
                    // DtPickedUp keeps the empty result, so both print buttons will then report
                    // that no record was found.
                    Validation.v.MsgBox("Record not Found");
                    dgvPickedup.DataSource = null;
                    dgvPickedup.Visible = false;
                    cmbSearch.Focus();
                    cmbSearch.SelectAll();
                }
            }
            catch (Exception er)
            {
                Validation.v.MsgBox(er.Message);
            }
        }
        /// <summary>
        /// Formats the bound grid and fills the Signature image column, using
        /// ClsGeneral.AllImagesBitmap as a cache keyed by the Sign value. The query must return
        /// every column named below; a missing one makes its lookup return null and throws.
        /// </summary>
        private void DgvSetting()
        {
            DataGridViewImageColumn dgvimgColumn = new DataGridViewImageColumn();
            dgvimgColumn.Name = "img";
            dgvimgColumn.HeaderText = "Signature";
            // The image column is added hidden. The width set further down only matters if
            // ClsGeneral or other code makes it visible.
            dgvimgColumn.Visible = false;
            dgvimgColumn.ImageLayout = DataGridViewImageCellLayout.Stretch;
            dgvPickedup.Columns.Add(dgvimgColumn);


            ClsGeneral.DgvSetting(dgvPickedup, false, "Qty,", "SNo");
            dgvPickedup.Columns["SNo"].HeaderText = "";
            dgvPickedup.Columns["Recordid"].Visible = false;
            dgvPickedup.Columns["SNo"].Width = 25;
            dgvPickedup.Columns["Rx#"].Width = 60;
            dgvPickedup.Columns["FillDate"].Width = 60;
            dgvPickedup.Columns["PickUpDate"].Width = 80;
            dgvPickedup.Columns["Time"].Width = 60;
            dgvPickedup.Columns["PatientName"].Width = 170;
            dgvPickedup.Columns["Drug"].Width = 170;
            dgvPickedup.Columns["Qty"].Width = 60;
            dgvPickedup.Columns["PlanName"].Visible = false;
            dgvPickedup.Columns["img"].Width = 100;
            dgvPickedup.Columns["Dispense_Status"].Visible = false;
            dgvPickedup.Columns["RxS"].Visible = false;
            dgvPickedup.Columns["DisS"].Visible = false;
            Bitmap noImage = DrateFen.Properties.Resources.noSign;
            // Seeds the shared cache with the bundled placeholder once. Later rows without a file
            // then reuse that single bitmap.
            if (ClsGeneral.AllImagesBitmap["noSign"] == null)
            {
                ClsGeneral.AllImagesBitmap["noSign"] = noImage;
            }
            for (int i = 0; i < dgvPickedup.Rows.Count; i++)
            {
                // A blank Sign value is replaced by noSign, so the file lookup and cache use the
                // placeholder key.
                if (dgvPickedup.Rows[i].Cells["Sign"].Value.ToString().Trim() == "")
                {
                    dgvPickedup.Rows[i].Cells["Sign"].Value = "noSign";
                }
                // Signature files are stored as <Sign>.jpg under the EsignImage folder of
                // GlobalVariables.BarcodededRxPath. For example, Sign A1 maps to
                // EsignImage\A1.jpg.
                fileExist = System.IO.Path.Combine(GlobalVariables.BarcodededRxPath + "\\EsignImage", dgvPickedup.Rows[i].Cells["Sign"].Value.ToString() + ".jpg");
                if (System.IO.File.Exists(fileExist))
                {
                    try
                    {
                        // Each existing file is read from disk again and replaces any cached
                        // bitmap under the same key.
                        img = new Bitmap(fileExist);
                        ClsGeneral.AllImagesBitmap[dgvPickedup.Rows[i].Cells["Sign"].Value.ToString()] = img;
                        dgvPickedup.Rows[i].Cells["img"].Value = (Bitmap)ClsGeneral.AllImagesBitmap[dgvPickedup.Rows[i].Cells["Sign"].Value.ToString()];
                    }
                    catch
                    {
                        // If the file cannot be opened as a bitmap, the row gets whatever is
                        // already cached under that key, which may be an earlier image or nothing.
                        dgvPickedup.Rows[i].Cells["img"].Value = (Bitmap)ClsGeneral.AllImagesBitmap[dgvPickedup.Rows[i].Cells["Sign"].Value.ToString()];
                    }
                }
                else
                {
                    dgvPickedup.Rows[i].Cells["img"].Value = (Bitmap)ClsGeneral.AllImagesBitmap["noSign"];
                }
            }
            // The raw Sign key is hidden once the image column has been filled from it.
            dgvPickedup.Columns["Sign"].Visible = false;
        }
        /// <summary>
        /// Validates before querying: From must not be after To, and the active mode needs a chosen
        /// patient, a chosen plan, or an Rx number. A Tag of null or "0", or blank text, counts as
        /// no choice. The wait cursor is reset in finally on every path.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.DateTime.Compare(dtpFromDate.Value, dtpToDate.Value) > 0)
                {
                    Validation.v.MsgBox("From Date should be less than To Date");
                    dtpFromDate.Focus();
                    dtpFromDate.Select();
                    return;
                }
                if (cmbSearch.SelectedIndex == 1)
                {
                    if (txtSearch2.Tag == null || txtSearch2.Tag.ToString() == "0" || txtSearch2.TextBox1.Text.Trim() == "")
                    {
                        Validation.v.MsgBox("Invalid Patient");
                        txtSearch2.TextBox1.Focus();
                        txtSearch2.TextBox1.Select();
                        return;
                    }
                }
                if (cmbSearch.SelectedIndex == 2)
                {
                    if (txtInsPlan.Tag == null || txtInsPlan.Tag.ToString() == "0" || txtInsPlan.TextBox1.Text.Trim() == "")
                    {
                        Validation.v.MsgBox("Invalid Insurance Plan");
                        txtInsPlan.TextBox1.Focus();
                        txtInsPlan.TextBox1.Select();
                        return;
                    }
                }
                if (cmbSearch.SelectedIndex == 3)
                {
                    if (txtRxId.Text.Trim() == "")
                    {
                        Validation.v.MsgBox("Invalid Rx#");
                        txtRxId.Focus();
                        txtRxId.Select();
                        return;
                    }
                }
                Cursor.Current = Cursors.WaitCursor;
                GetData();
            }
            catch (Exception er)
            {
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnGetList_Click", er.Message, er);
                Validation.v.MsgBox(er.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Keyboard focus on a button gets the same highlight as a mouse hover.
        /// </summary>
        private void btnSearch_Enter(object sender, EventArgs e)
        {
            btnSearch_MouseEnter(sender, e);
        }
        private void btnSearch_Leave(object sender, EventArgs e)
        {
            btnSearch_MouseLeave(sender, e);
        }
        private void btnSearch_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }
        /// <summary>
        /// Hands the button's own Enabled state back to ClsGeneral.EnabledButton to restore its
        /// normal look.
        /// </summary>
        private void btnSearch_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }
        /// <summary>
        /// Prints a snapshot of the grid through printDocument1. Each call adds another PrintPage
        /// handler to printDocument1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            // b is the snapshot height: the grid's height plus 20 pixels per row. For example, 578
            // + 10 × 20 = 778 for 10 rows.
            a = dgvPickedup.Rows.Count;
            b = dgvPickedup.Height + (a * 20);
            printDocument1.Print();
        }
        /// <summary>
        /// Draws only the grid's visible client area into a bitmap b pixels tall, then places it 30
        /// pixels from the left and 50 from the top of the page. It relies on b having been set by
        /// button1_Click.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Bitmap bitmap = new Bitmap(dgvPickedup.Width, b);
            dgvPickedup.DrawToBitmap(bitmap, dgvPickedup.ClientRectangle);
            e.Graphics.DrawImage(bitmap, new Point(30, 50));
        }
        /// <summary>
        /// Opens the preview; focus returns to the patient text box afterwards, even when the
        /// preview failed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PrintReport();
            }
            catch (Exception er)
            {
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnGetList_Click", er.Message, er);
                Validation.v.MsgBox(er.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                txtSearch2.TextBox1.Focus();
                txtSearch2.TextBox1.Select();
            }
        }
        /// <summary>
        /// Builds the report from the last search result and shows it in the preview window. With
        /// no rows, a message is shown; indexes 0 and 2 return here, while other indexes go on to
        /// build the report anyway.
        /// </summary>
        private void PrintReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (DtPickedUp.Rows.Count <= 0)
                {
                    Validation.v.MsgBox("No Record Found");
                    if (cmbSearch.SelectedIndex == 0)
                    {
                        txtSearch2.TextBox1.Focus();
                        txtSearch2.TextBox1.Select();
                        return;
                    }
                    if (cmbSearch.SelectedIndex == 1)
                    {
                        txtInsPlan.TextBox1.Focus();
                        txtInsPlan.TextBox1.Select();
                    }
                    else if (cmbSearch.SelectedIndex == 2)
                    {
                        txtRxId.Focus();
                        txtRxId.Select();
                        return;
                    }
                }

                ds = new DsPickedUp();
                // Works on a copy so the added Image column stays off DtPickedUp, which later
                // print runs reuse.
                DataTable dtPickedUp = DtPickedUp.Copy();
                DataColumn dc = new DataColumn("Image", System.Type.GetType("System.Byte[]"));
                dtPickedUp.Columns.Add(dc);
                //add data to ds                
                ds.Tables["Rxv_PickedUpReport"].Rows.Clear();
                // Ignore drops any source column that Rxv_PickedUpReport does not define, and
                // passing true preserves changes on matching rows. loadImage then writes the image
                // bytes into the typed table's own Image column.
                ds.Tables["Rxv_PickedUpReport"].Merge(dtPickedUp, true, MissingSchemaAction.Ignore);

                loadImage();
                // The report file that objRpt points to is loaded into a new ReportDocument for
                // every preview, so parameters from an earlier run do not carry over.
                crReportDocument = new ReportDocument();
                objRpt.SetDataSource(ds);
                objReportview.Rpt.ReportSource = objRpt;
                crReportDocument.Load(objRpt.FileName);
                crReportDocument.SetDataSource(ds);
                // DateRange reads Report Date : followed by both dates in MM/dd/yyyy joined by to.
                // The report must define the DateRange, PharmacyName and PharmacyInfo parameters.
                crReportDocument.SetParameterValue("DateRange", "Report Date : " + dtpFromDate.Value.ToString("MM/dd/yyyy") + " to " + dtpToDate.Value.ToString("MM/dd/yyyy"));
                crReportDocument.SetParameterValue("PharmacyName", GlobalVariables.PharmacyName);
                crReportDocument.SetParameterValue("PharmacyInfo", POSGlobal.PharmacyInfo);
                // The viewer's source, first set to objRpt, is replaced by the loaded document
                // that actually carries the parameters.
                objReportview.Rpt.ReportSource = crReportDocument;
                objReportview.Rpt.Show();

                ClsGeneral.BackGroundPopup(objReportview); 
            }
            catch (Exception er)
            {
                Validation.v.MsgBox(er.Message);
            }
        }
        /// <summary>
        /// Writes the bytes of the file at FilePath into the named field of the row. When the file
        /// is missing, it encodes the bundled noSign image instead through the bitmap's
        /// TypeConverter. Any failure is swallowed and leaves the field as it was.
        /// </summary>
        private void LoadImage(DataRow objDataRow, string strImageField, string FilePath)
        {
            try
            {
                Byte[] byteBLOBData;
                if (File.Exists(FilePath))
                {
                    byteBLOBData = File.ReadAllBytes(FilePath);
                }
                else
                {
                    Bitmap img = DrateFen.Properties.Resources.noSign;
                    byteBLOBData = (Byte[])(System.ComponentModel.TypeDescriptor.GetConverter(img).ConvertTo(img, typeof(Byte[])));
                }
                objDataRow[strImageField] = byteBLOBData;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Fills the Image column of every report row with signature bytes, treating a blank Sign
        /// as noSign. It uses a local fileExist, so the field of the same name is left alone.
        /// </summary>
        private void loadImage()
        {
            string strName = "";
            string fileExist = "";
            for (int i = 0; i < ds.Tables["Rxv_PickedUpReport"].Rows.Count; i++)
            {
                if (ds.Tables["Rxv_PickedUpReport"].Rows[i]["Sign"].ToString().Trim() == "")
                {
                    ds.Tables["Rxv_PickedUpReport"].Rows[i]["Sign"] = "noSign";
                }
                strName = ds.Tables["Rxv_PickedUpReport"].Rows[i]["Sign"].ToString();
                // Builds the same EsignImage\<Sign>.jpg path as DgvSetting, here by string
                // concatenation.
                fileExist = GlobalVariables.BarcodededRxPath + "\\EsignImage\\" + ds.Tables["Rxv_PickedUpReport"].Rows[i]["Sign"].ToString() + ".jpg";

                if (System.IO.File.Exists(fileExist))
                {
                    LoadImage(ds.Tables["Rxv_PickedUpReport"].Rows[i], "Image", fileExist);
                }
                else
                {
                    // Passes the name NoSign as a path. LoadImage tests it again with File.Exists
                    // and, when that fails, falls back to the bundled noSign image.
                    LoadImage(ds.Tables["Rxv_PickedUpReport"].Rows[i], "Image", "NoSign");
                }
            }
        }
        #region Direct Print
        /// <summary>
        /// Sends the report straight to a printer. The finally block restores the arrow cursor and
        /// puts focus in the patient text box even when printing failed.
        /// </summary>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DirectPrintReport();
            }
            catch (Exception er)
            {
                Validation.v.MsgBox(er.Message);
                DrateFen.BLL.Errorlog.WriteError("Rx_Esign", "btnPrint_Click", er.Message, er);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
                txtSearch2.TextBox1.Focus();
                txtSearch2.TextBox1.Select();
            }
        }
        /// <summary>
        /// Builds the same report as PrintReport, except the date range uses To instead of to, then
        /// prints it without a preview. The first run asks for a printer through printDialog1.
        /// After a successful print the chosen printer name is kept for later runs.
        /// </summary>
        private void DirectPrintReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (DtPickedUp.Rows.Count <= 0)
                {
                    Validation.v.MsgBox("No Record Found");
                    if (cmbSearch.SelectedIndex == 0)
                    {
                        txtSearch2.TextBox1.Focus();
                        txtSearch2.TextBox1.Select();
                        return;
                    }
                    if (cmbSearch.SelectedIndex == 1)
                    {
                        txtInsPlan.TextBox1.Focus();
                        txtInsPlan.TextBox1.Select();
                    }
                    else if (cmbSearch.SelectedIndex == 2)
                    {
                        txtRxId.Focus();
                        txtRxId.Select();
                        return;
                    }
                }
                ds = new DsPickedUp();
                DataTable dtPickedUp = DtPickedUp.Copy();
                DataColumn dc = new DataColumn("Image", System.Type.GetType("System.Byte[]"));
                dtPickedUp.Columns.Add(dc);
                //add data to ds                
                ds.Tables["Rxv_PickedUpReport"].Rows.Clear();
                ds.Tables["Rxv_PickedUpReport"].Merge(dtPickedUp, true, MissingSchemaAction.Ignore);

                loadImage();
                crReportDocument = new ReportDocument();
                objRpt.SetDataSource(ds);
                objReportview.Rpt.ReportSource = objRpt;
                crReportDocument.Load(objRpt.FileName);
                crReportDocument.SetDataSource(ds);
                crReportDocument.SetParameterValue("DateRange", "Report Date : " + dtpFromDate.Value.ToString("MM/dd/yyyy") + " To " + dtpToDate.Value.ToString("MM/dd/yyyy"));
                crReportDocument.SetParameterValue("PharmacyName", GlobalVariables.PharmacyName);
                crReportDocument.SetParameterValue("PharmacyInfo", POSGlobal.PharmacyInfo);
                objReportview.Rpt.ReportSource = crReportDocument;

                PrintDocument pD = new PrintDocument();
                DialogResult result;
                // Cancelling the dialog prints nothing and leaves PrinterName empty, so the next
                // run asks again.
                if (PrinterName == "")
                {
                    printDialog1.Document = printDocument1;
                    result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // Copies and page range come from the dialog. For example, 2 copies of
                        // pages 1 to 3 becomes PrintToPrinter(2, false, 1, 3).
                        int copy = printDocument1.PrinterSettings.Copies;
                        int fp = printDocument1.PrinterSettings.FromPage;
                        int tp = printDocument1.PrinterSettings.ToPage;
                        PrinterName = printDocument1.PrinterSettings.PrinterName;
                        try
                        {
                            crReportDocument.PrintOptions.PrinterName = PrinterName;
                            // Collation is off.
                            crReportDocument.PrintToPrinter(copy, false, fp, tp);
                        }
                        catch (Exception ex)
                        {
                            // A failed first print is reported and forgets the printer, so the
                            // dialog comes back next time.
                            PrinterName = "";
                            Validation.v.MsgBox(ex.Message);
                        }
                    }
                }
                else
                {
                    printDialog1.Document = printDocument1;
                    // No dialog is shown: copies and page range are reused from printDocument1's
                    // settings as left by the first dialog. An error here goes to the outer catch
                    // and PrinterName is kept.
                    int copy = printDocument1.PrinterSettings.Copies;
                    int fPage = printDocument1.PrinterSettings.FromPage;
                    int tp = printDocument1.PrinterSettings.ToPage;
                    crReportDocument.PrintOptions.PrinterName = PrinterName;
                    crReportDocument.PrintToPrinter(copy, false, fPage, tp);
                }
            }
            catch (Exception er)
            {
                Validation.v.MsgBox(er.Message);
            }
        }
        #endregion
         #endregion

    }
}
