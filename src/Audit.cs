/*
 * A Windows Forms dialog for auditing one inventory item. It shows the current quantity in hand
 * read from the pos_oneclickitem table, then sends a new quantity and remarks to
 * InventoryAudit.InsertAudit as an insert, edit or delete. The constructor checks user rights
 * before any controls are built. Load fills the user name, wires keyboard navigation and, for the
 * Audit and Edit open modes, looks up the item whose id the caller put in DrugId. Tab, Shift+Tab
 * and Enter move focus along the CtrlNames array through ProcessCmdKey, SetFocus, obj_KeyDown and
 * GetFocusOnNextControl instead of the built-in tab order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DrateFen.BLL;
using DrateFen.Utils;

namespace DrateFen
{
    /// <summary>
    /// Callers set the public fields openMode, DrugId, AuditQty and editRecordID before showing the
    /// form, because Audit_Load reads them once.
    /// </summary>
    public class Audit : Form
    {
        /// <summary>
        /// Owns the tooltip component and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdbNo;
        private System.Windows.Forms.RadioButton rdbYes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel grpHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnSaveExit;
        private System.Windows.Forms.DataGridView dgvSearchDrug;
        /// <summary>
        /// Search box for the item, linked to dgvSearchDrug through SetCtr. Its Tag holds the
        /// selected item's record id, which GetDrug and validate rely on.
        /// </summary>
        public DrateFen.Controls.SearchCombo txtDrug;
        /// <summary>
        /// Numeric entry for the counted quantity. Code reaches its inner textBox1 for text, focus
        /// and key handling.
        /// </summary>
        public DrateFen.Controls.NumGARLADORCtrl txtNewQtyinHand;
        /// <summary>
        /// Read-only display of the stored quantity that GetDrug fills from the database.
        /// </summary>
        public System.Windows.Forms.TextBox txtQtyInHand;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label hiddenlbl;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Read in Audit_Load and Save(string). "Audit" disables Delete and maps to mode "1",
        /// "Edit" maps to mode "2", and any other value runs neither branch.
        /// </summary>
        public string openMode = "";

        /// <summary>
        /// Record id copied into txtDrug.Tag on load, so GetDrug can query the matching row.
        /// </summary>
        public string DrugId = "";

        /// <summary>
        /// Quantity pre-filled into the new-quantity box, only when openMode is "Edit".
        /// </summary>
        public string AuditQty = "";

        /// <summary>
        /// Passed to InsertAudit by Save(string) and Delete so an existing audit record can be
        /// targeted.
        /// </summary>
        public string editRecordID = "";

        public string DebitRecord = "";

        /// <summary>
        /// Result of the last GetDrug query, holding the Recordid and Qty_In_Hand columns.
        /// </summary>
        private DataTable dtDrug;

        /// <summary>
        /// A fresh instance is created for every save or delete and is passed to its own
        /// InsertAudit method.
        /// </summary>
        private InventoryAudit objAudit;

        /// <summary>
        /// Worker thread started by RefreshDrug after each successful save or delete.
        /// </summary>
        private Thread thread_FillLoadDrug;

        /// <summary>
        /// Scratch result of the latest Controls.Find call. Many methods overwrite it, so its
        /// contents are only meaningful right after the lookup that filled it.
        /// </summary>
        private Control[] Allctrls;

        /// <summary>
        /// Static, so the value is shared by every Audit instance. GetDrug sets it, and the save
        /// and delete paths send it as DrudName.
        /// </summary>
        public static string DrugRecordId="";

        /// <summary>
        /// Navigation order, filled by GetFocus during Load. Until then it is null.
        /// </summary>
        private string[] CtrlNames;

        /// <summary>
        /// First holds the rights string from CheckUserRights. Save(string) resets it to "" and
        /// sets "1" only on success, which SaveExit checks before closing.
        /// </summary>
        private string Flag = "";

        /// <summary>
        /// After a successful constructor this is either "FullAccess" or "ReadOnly". Only
        /// "FullAccess" enables saving and deleting.
        /// </summary>
        private string UserRights = "";

        /// <summary>
        /// The rights check runs before InitializeComponent, and its boxed bool result is stored in
        /// Tag. When it fails, Close is called and the controls are never created.
        /// </summary>
        public Audit()
        {
            this.Tag = CheckUserRights();
            if (!(bool)this.Tag)
                Close();
            else
            InitializeComponent();
        }

        /// <summary>
        /// Standard designer dispose: the component container is released only on an explicit
        /// dispose, then the base form cleans up.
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
        /// Builds the layout. dgvSearchDrug sits directly on the form, overlapping the panel, and
        /// acts as the drop-down list of txtDrug. The Save, Delete and Cancel buttons share the
        /// btnCancel hover and focus handlers. CancelButton makes Escape close the form. The Yes/No
        /// radio buttons and their label are created hidden, with No checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hiddenlbl = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSaveExit = new System.Windows.Forms.Button();
            this.txtNewQtyinHand = new DrateFen.Controls.NumGARLADORCtrl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQtyInHand = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDrug = new DrateFen.Controls.SearchCombo();
            this.dgvSearchDrug = new System.Windows.Forms.DataGridView();
            this.rdbNo = new System.Windows.Forms.RadioButton();
            this.rdbYes = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.grpHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchDrug)).BeginInit();
            this.grpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hiddenlbl);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnSaveExit);
            this.panel1.Controls.Add(this.txtNewQtyinHand);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.txtRemarks);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtQtyInHand);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtDrug);
            this.panel1.Location = new System.Drawing.Point(5, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 240);
            this.panel1.TabIndex = 2;
            // 
            // hiddenlbl
            // 
            this.hiddenlbl.AutoSize = true;
            this.hiddenlbl.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hiddenlbl.Location = new System.Drawing.Point(48, 193);
            this.hiddenlbl.Name = "hiddenlbl";
            this.hiddenlbl.Size = new System.Drawing.Size(0, 17);
            this.hiddenlbl.TabIndex = 47;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(214, 190);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 46;
            this.btnDelete.Text = "&Delete";
            this.toolTip1.SetToolTip(this.btnDelete, "Delete Record\r\nAlt + D");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // btnSaveExit
            // 
            this.btnSaveExit.Location = new System.Drawing.Point(106, 190);
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.Size = new System.Drawing.Size(97, 23);
            this.btnSaveExit.TabIndex = 45;
            this.btnSaveExit.Text = "Save && &Exit";
            this.toolTip1.SetToolTip(this.btnSaveExit, "Save & Exit\r\nAlt + E");
            this.btnSaveExit.UseVisualStyleBackColor = true;
            this.btnSaveExit.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            this.btnSaveExit.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnSaveExit.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSaveExit.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // txtNewQtyinHand
            // 
            this.txtNewQtyinHand.BackColor = System.Drawing.Color.Transparent;
            this.txtNewQtyinHand.IsValidateFired = true;
            this.txtNewQtyinHand.Location = new System.Drawing.Point(146, 117);
            this.txtNewQtyinHand.MinValue = ((long)(0));
            this.txtNewQtyinHand.Name = "txtNewQtyinHand";
            this.txtNewQtyinHand.Size = new System.Drawing.Size(213, 22);
            this.txtNewQtyinHand.TabIndex = 44;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks.Location = new System.Drawing.Point(146, 151);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(213, 20);
            this.txtRemarks.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(81, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "Remarks";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(27, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 17);
            this.label5.TabIndex = 12;
            this.label5.Text = "Latest Qty in Hand";
            // 
            // txtQtyInHand
            // 
            this.txtQtyInHand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQtyInHand.Location = new System.Drawing.Point(146, 84);
            this.txtQtyInHand.Name = "txtQtyInHand";
            this.txtQtyInHand.ReadOnly = true;
            this.txtQtyInHand.Size = new System.Drawing.Size(213, 20);
            this.txtQtyInHand.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(63, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "Qty in Hand";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Location = new System.Drawing.Point(146, 19);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(213, 20);
            this.txtUserName.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(69, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "UserName ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(62, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Search Drug";
            // 
            // txtDrug
            // 
            this.txtDrug.AllowThreading = 0;
            this.txtDrug.BackColor = System.Drawing.Color.Transparent;
            this.txtDrug.CtrlType = "";
            this.txtDrug.DatabaseName = "";
            this.txtDrug.DisplayMember = "DrugName";
            this.txtDrug.HidenMember = "RecordId";
            this.txtDrug.LoadProfileData = false;
            this.txtDrug.Location = new System.Drawing.Point(146, 51);
            this.txtDrug.Name = "txtDrug";
            this.txtDrug.Password = "";
            this.txtDrug.QueryName = "";
            this.txtDrug.SearchingMember = "";
            this.txtDrug.ServerName = "";
            this.txtDrug.SetCtr = this.dgvSearchDrug;
            this.txtDrug.Size = new System.Drawing.Size(213, 25);
            this.txtDrug.TabIndex = 3;
            this.txtDrug.Tag = "";
            this.txtDrug.ThreadPriority = DrateFen.Controls.SearchCombo.ThreadingPriority.Normal;
            this.txtDrug.TotalRowAllowed = 10;
            this.txtDrug.UserId = "";
            this.txtDrug.ValueMember = "RecordID";
            this.txtDrug.x = 70;
            this.txtDrug.XMLFieldDisplay = "";
            this.txtDrug.XmlFilePath = "";
            this.txtDrug.y = 20;
            this.txtDrug.Leave += new System.EventHandler(this.txtDrug_Leave);
            // 
            // dgvSearchDrug
            // 
            this.dgvSearchDrug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchDrug.Location = new System.Drawing.Point(12, 131);
            this.dgvSearchDrug.Name = "dgvSearchDrug";
            this.dgvSearchDrug.Size = new System.Drawing.Size(402, 164);
            this.dgvSearchDrug.TabIndex = 105;
            // 
            // rdbNo
            // 
            this.rdbNo.AutoSize = true;
            this.rdbNo.Checked = true;
            this.rdbNo.Location = new System.Drawing.Point(324, 11);
            this.rdbNo.Name = "rdbNo";
            this.rdbNo.Size = new System.Drawing.Size(39, 17);
            this.rdbNo.TabIndex = 11;
            this.rdbNo.TabStop = true;
            this.rdbNo.Text = "No";
            this.rdbNo.UseVisualStyleBackColor = true;
            this.rdbNo.Visible = false;
            this.rdbNo.CheckedChanged += new System.EventHandler(this.rdbNo_CheckedChanged);
            // 
            // rdbYes
            // 
            this.rdbYes.AutoSize = true;
            this.rdbYes.Location = new System.Drawing.Point(280, 11);
            this.rdbYes.Name = "rdbYes";
            this.rdbYes.Size = new System.Drawing.Size(43, 17);
            this.rdbYes.TabIndex = 10;
            this.rdbYes.Text = "Yes";
            this.rdbYes.UseVisualStyleBackColor = true;
            this.rdbYes.Visible = false;
            this.rdbYes.CheckedChanged += new System.EventHandler(this.rdbYes_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(223, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Is verifed";
            this.label4.Visible = false;
            // 
            // grpHeader
            // 
            this.grpHeader.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader.Controls.Add(this.lblHeader);
            this.grpHeader.Controls.Add(this.rdbYes);
            this.grpHeader.Controls.Add(this.label4);
            this.grpHeader.Controls.Add(this.rdbNo);
            this.grpHeader.Location = new System.Drawing.Point(5, 5);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(412, 44);
            this.grpHeader.TabIndex = 102;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Palatino Linotype", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(11, 7);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(158, 27);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "Inventory Audit";
            // 
            // Audit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(423, 301);
            this.ControlBox = false;
            this.Controls.Add(this.dgvSearchDrug);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Audit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Audit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchDrug)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Looks up the rights string for the screen id passed to ClsGeneral.GetUserRights. Only
        /// "FullAccess" and "ReadOnly" allow the form to open. Any other value, or an exception
        /// while reading rights, shows a message and returns false. Exceptions are also logged.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                Flag = ClsGeneral.GetUserRights("268");
                UserRights = Flag;
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("GetStatus", "CheckUserRights", Ex.Message, Ex);
                return false;
            }
        }

        /// <summary>
        /// Runs LoadDrug on a new thread at highest priority, so the search control's type is reset
        /// without blocking the caller.
        /// </summary>
        private void RefreshDrug()
        {
            thread_FillLoadDrug = new Thread(LoadDrug);
            thread_FillLoadDrug.Priority = System.Threading.ThreadPriority.Highest;
            thread_FillLoadDrug.Start();
        }

        /// <summary>
        /// Switches the search control's CtrlType to "drug", whereas Audit_Load sets
        /// "oneclickitem". Any exception is shown in a stop-icon message box.
        /// </summary>
        private void LoadDrug()
        {
            try
            {
                txtDrug.CtrlType = "drug";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Prepares every navigable control listed in CtrlNames. TabStop is turned off so the
        /// built-in Tab order does not compete with the custom routing, and each control's KeyDown
        /// is hooked to obj_KeyDown so Enter advances focus. Names starting with btn, tab or cmb
        /// are left untouched, and so are names that match more than one control. For the custom
        /// search and numeric controls, the inner text box is wired instead of the outer control.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string str in CtrlNames)
                {
                    // A name that matches no control makes the next line throw
                    // IndexOutOfRangeException. The catch shows the message and the remaining
                    // names are not processed.
                    Allctrls = this.Controls.Find(str, true);

                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                        continue;
                    }

                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                        continue;
                    }
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "cmb")
                    {
                        continue;
                    }
                    if (Allctrls.Length > 1)
                    {
                        continue;
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                    {

                        // For a plain TextBox such as "txtUserName", input is forced to upper case
                        // and the focus colours are applied on Enter and Leave.
                        Allctrls[0].TabStop = false;
                        Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                        ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;

                        Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                        Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                    {
                        Allctrls[0].TabStop = false;
                        Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                        Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                        Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                    {
                        Allctrls[0].TabStop = false;
                        Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                        Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                        Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                    }
                    else if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                    {
                        ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                        ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                        ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;

                    }
                    else if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                    {
                        ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                        ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.TabStop = false;
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                    {
                        // DateTimePicker, CheckBox and RadioButton controls (here rdbYes and
                        // rdbNo) get only the Enter-key handler and no focus colouring.
                        Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                        Allctrls[0].TabStop = false;
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                        Allctrls[0].TabStop = false;

                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.RadioButton")
                    {
                        Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                        Allctrls[0].TabStop = false;
                    }
                    else if (Allctrls[0].GetType().ToString() == "GARLADOR.Date")
                    {
                        ((DrateFen.Date)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                        ((DrateFen.Date)Allctrls[0]).TabStop = false;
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
        /// Applies the current-control highlight, found again by the sender's name, through
        /// ClsGeneral.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// Restores the normal back colour when focus leaves, matching obj_KeyDown_Enter.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        /// <summary>
        /// Does not focus str itself. It simulates Enter on str, and obj_KeyDown then moves focus
        /// to the control after str in CtrlNames. This is why callers pass the index of the control
        /// before the one they want.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);

                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    // Buttons and tab pages are passed straight to obj_KeyDown, before any type
                    // check.
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }

                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }

                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.RadioButton")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                {
                    // For custom controls the inner text box is the sender, so obj_KeyDown finds
                    // the outer control through its Parent.
                    obj_KeyDown(((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                {
                    obj_KeyDown(((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADOR.Date")
                {
                    obj_KeyDown(((DrateFen.Date)Allctrls[0]), new KeyEventArgs(Keys.Enter));
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// Intercepts Tab and Shift+Tab. The two message codes are WM_KEYDOWN and WM_SYSKEYDOWN.
        /// When the active control's name is in CtrlNames, focus moves along that array and true
        /// suppresses the default handling. Otherwise the base form handles the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int intctr = 0;
            int intpreviousctrlindex = 0;
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // A Keys value for Shift+Tab formats as "Tab, Shift", which is how the combination
                // is told apart from a plain Tab.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    intctr = 0;
                    foreach (string ctrl in CtrlNames)
                    {
                        if (this.ActiveControl != null && ctrl.Equals(this.ActiveControl.Name))
                        {
                            // The result is encoded. -2 or lower means wrap to the last control,
                            // -1 means focus the first control directly, and any other value n
                            // means the target is at n+1, reached through SetFocus(n). Example:
                            // from txtRemarks at index 6 the method returns 4, and
                            // SetFocus("rdbNo") moves focus to txtNewQtyinHand at index 5.
                            intpreviousctrlindex = findPreviouscontrolIndex(intctr);
                            if (intpreviousctrlindex == -1)
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (intpreviousctrlindex > -2)
                            {
                                SetFocus(CtrlNames[intpreviousctrlindex]);
                            }
                            else
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;
                        }
                        intctr++;
                    }
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    intctr = 0;
                    foreach (string ctrl in CtrlNames)
                    {
                        if (this.ActiveControl != null && ctrl.Equals(this.ActiveControl.Name))
                        {
                            // Tab on the last name wraps around. With 10 names, intctr is 9 and 9
                            // - (10 - 1) = 0, so focus goes to txtUserName.
                            if (intctr == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(ctrl, true)[0], this.Controls.Find(CtrlNames[intctr - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                // Passing the current index works because SetFocus moves to the
                                // control after the named one.
                                SetFocus(CtrlNames[intctr]);
                                return true;
                            }
                        }
                        intctr++;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Walks backwards from currentIndex and skips controls that are hidden or disabled, so
        /// from txtNewQtyinHand (index 5) the hidden rdbNo and rdbYes are passed over. When a tab
        /// page is met, its TabControl is stepped back one page if possible and the search
        /// continues. A usable control at currentIndex-1 yields currentIndex-2, the value SetFocus
        /// needs. Index 0 yields -2, which ProcessCmdKey treats as wrap to the end.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
                return currentIndex - 2;
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {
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
                        // Example: current index 1 with index 0 usable gives -1, so ProcessCmdKey
                        // focuses CtrlNames[0] itself.
                        return currentIndex - 2;
                    }
                }
                else
                {
                    return findPreviouscontrolIndex(currentIndex - 1);
                }
            }
        }


        /// <summary>
        /// Upper-cases the sender's text and puts the caret at the end so typing continues
        /// naturally. In the numeric-control branch, the text is taken from Allctrls[0], the
        /// control found by the latest lookup, and not from sender.
        /// </summary>
        private void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
                    ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    ((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.ToUpper();
                    ((MaskedTextBox)sender).Select(((MaskedTextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                {
                    ((DrateFen.Controls.SearchCombo)sender).TextBox1.Text = ((DrateFen.Controls.SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((DrateFen.Controls.SearchCombo)sender).TextBox1.Select(((DrateFen.Controls.SearchCombo)sender).TextBox1.Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                {
                    ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text = ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                    ((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Select(((DrateFen.Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Finds CurrentCtrl in CtrlNames and focuses the next visible, enabled control, using
        /// ClsGeneral.setctrlfocus. When the next control is hidden or disabled, its name becomes
        /// CurrentCtrl and the foreach continues, so the following entry matches and the search
        /// moves one step further. Example: from txtQtyInHand, rdbYes and rdbNo are hidden, so
        /// focus lands on txtNewQtyinHand. On the last name, nothing moves.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)//shows the focus is moving as per the array defined
        {
            try
            {
                int ctr = 0;
                int ctr1 = 0;
                foreach (string str in CtrlNames)
                {
                    if (str == CurrentCtrl)
                    {
                        ctr1 = ctr + 1;
                        if (CtrlNames.Length <= ctr1)
                        {
                            return;
                        }
                        else
                        {

                            Allctrls = this.Controls.Find(CtrlNames[ctr1], true);
                            // Names containing "tb" are passed over with continue, which also
                            // skips the ctr++ at the bottom of the loop.
                            if (Allctrls[0].Name.Contains("tb"))
                            {
                                continue;
                            }
                            while (true)
                            {
                                ctr1++;
                                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                {
                                    // Focus moves only when the name matches exactly one control.
                                    if (Allctrls.Length == 1)
                                    {

                                        ClsGeneral.setctrlfocus(this.Controls.Find(str, true)[0], Allctrls[0]);
                                        return;
                                    }


                                }
                                else
                                {
                                    CurrentCtrl = Allctrls[0].Name;
                                    break;
                                }

                            }
                        }
                    }
                    ctr++;
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);

            }

        }



        /// <summary>
        /// Focuses a control. The custom search and numeric controls are matched by type name, and
        /// for them the inner text box receives focus instead of the container.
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
            else if (ctrl.GetType().ToString() == "GARLADOR.Controls.SearchCombo")
            {
                ((DrateFen.Controls.SearchCombo)ctrl).TextBox1.Focus();
                ((DrateFen.Controls.SearchCombo)ctrl).TextBox1.Select();
            }
            else if (ctrl.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
            {
                ((DrateFen.Controls.NumGARLADORCtrl)ctrl).textBox1.Focus();
                ((DrateFen.Controls.NumGARLADORCtrl)ctrl).textBox1.Select();
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }
        }

        /// <summary>
        /// Handles Enter only. For the inner box of a numeric or search control, the outer
        /// control's name is used, since that name is the one in CtrlNames. A sender without a
        /// parent throws, and the exception is logged and shown.
        /// </summary>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADOR.Controls.NumGARLADORCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "GARLADOR.Controls.SearchCombo")
                    {
                        // While the search control's linked grid is visible, Enter is left to the
                        // search control, so a drop-down choice can be made before focus moves on.
                        if (!((DrateFen.Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible)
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
            catch (Exception Ex)
            {
                Errorlog.WriteError("ProcessRx", "obj_KeyDown", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }

        private void GetFocus()
        {
            try
            {
                // Order of this array is the navigation order used by Tab, Shift+Tab and Enter.
                // Inserting or renaming a control requires updating it.
                CtrlNames = new string[]{"txtUserName","txtDrug","txtQtyInHand","rdbYes","rdbNo","txtNewQtyinHand","txtRemarks"
                                            ,"btnSaveExit","btnDelete","btnCancel"};

                ChangeControlonEnter();
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("VendorFile", "GetFocus", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            // Runs even when setting up navigation failed, because it sits outside the try block.
            ClsGeneral.MandatioryCtlName = "txtNewQtyinHand";
        }

        /// <summary>
        /// Order matters: GetFocus must run before any key press, because ProcessCmdKey iterates
        /// CtrlNames. The numeric control is configured with SetDecimalPoint(2, 999999) before any
        /// quantity is filled in. For ReadOnly users, Save and Delete are disabled after the mode
        /// branches, so these rights override the mode settings.
        /// </summary>
        private void Audit_Load(object sender, EventArgs e)
        {
            txtDrug.CtrlType = "oneclickitem";
            txtUserName.Text = GlobalData.GlobalVariables.UserId;
            GetFocus();
            txtNewQtyinHand.SetDecimalPoint(2, 999999);
            txtNewQtyinHand.textBox1.Width = 213;
            if (openMode == "Audit")
            {
                btnDelete.Enabled = false;
                ClsGeneral.EnabledButton(new Button[] { btnDelete }, false);
                txtDrug.Tag = DrugId;
                // GetDrug needs txtDrug.Tag, which is set on the previous line, to know which row
                // to query.
                GetDrug();
            }
            else if (openMode == "Edit")
            {
                btnSaveExit.Text = "Edit";
                txtNewQtyinHand.textBox1.Text = AuditQty;
                txtDrug.Tag = DrugId;
                GetDrug();
            }
            if (UserRights != "FullAccess")
            {
                btnSaveExit.Enabled = false;
                btnDelete.Enabled = false;
                ClsGeneral.EnabledButton(new Button[] { btnSaveExit, btnDelete }, false);
            }
            txtNewQtyinHand.textBox1.Focus();
            txtNewQtyinHand.textBox1.Select();
        }

        /// <summary>
        /// Checked again inside each save and delete path, even though Load already disables the
        /// buttons for users without full access.
        /// </summary>
        private bool HasFullAccess()
        {
            if (UserRights == "FullAccess")
                return true;
            Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
            return false;
        }

        /// <summary>
        /// Clearing Tag to "" makes later GetDrug and validate calls treat the form as having no
        /// item selected.
        /// </summary>
        private void BlankField()
        {
            txtDrug.TextBox1.Focus();
            txtDrug.TextBox1.SelectAll();
            txtDrug.TextBox1.Text = "";
            txtDrug.Tag = "";
            txtNewQtyinHand.textBox1.Text = "";
            txtQtyInHand.Text = "";
            txtRemarks.Text = "";
        }

        /// <summary>
        /// With Yes checked, the stored quantity is copied as the new one. With No (the default),
        /// the field is cleared and focused for manual entry.
        /// </summary>
        private void VerifyQtyInHand()
        {

            if (rdbYes.Checked)
            {
                txtNewQtyinHand.textBox1.Text = txtQtyInHand.Text;
            }
            else if (rdbNo.Checked)
            {
                txtNewQtyinHand.textBox1.Text = "";
                txtNewQtyinHand.textBox1.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads the quantity whenever focus leaves the search box, so txtQtyInHand follows the
        /// chosen item.
        /// </summary>
        private void txtDrug_Leave(object sender, EventArgs e)
        {
            GetDrug();
        }

        /// <summary>
        /// Queries one row by the record id in txtDrug.Tag, doubling single quotes inside the
        /// literal. The displayed quantity is cleared first, so an id with no matching row leaves
        /// it empty, and validate then rejects the save. Tag starts as "" from the designer. An
        /// empty Tag skips the query and only moves focus to the new-quantity box.
        /// </summary>
        private void GetDrug()
        {
            if (!string.IsNullOrEmpty(txtDrug.Tag.ToString()))
            {
                dtDrug = DrateFen.BLL.DB.GetData("select Recordid,Qty_In_Hand from pos_oneclickitem where recordid = '"+txtDrug.Tag.ToString().Replace("'", "''")+"'");
                txtQtyInHand.Text = "";
                if (dtDrug.Rows.Count > 0)
                {
                    // DrugRecordId is cleared and set only when a row is found. When no row
                    // matches, the id from an earlier lookup remains.
                    DrugRecordId = "";
                    txtQtyInHand.Text = dtDrug.Rows[0]["Qty_In_Hand"].ToString();
                    DrugRecordId = dtDrug.Rows[0]["Recordid"].ToString();
                    txtNewQtyinHand.textBox1.Focus();
                    txtNewQtyinHand.textBox1.SelectAll();
                }
            }
            else
            {
                txtNewQtyinHand.textBox1.Focus();
                txtNewQtyinHand.textBox1.SelectAll();
            }
        }

        private void rdbYes_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks the fields in screen order. The first empty one gets a message and focus, and
        /// false is returned. Values are tested only for emptiness, so non-numeric quantities pass
        /// here and fail later in Convert.ToDecimal. Any exception, such as a null Tag, returns
        /// false without a message.
        /// </summary>
        private bool validate()
        {
            try
            {
                if (string.IsNullOrEmpty(txtUserName.Text.Trim()))
                {
                    Validation.v.MsgBox("Invaild username");
                    txtUserName.Focus();
                    txtUserName.SelectAll();
                    return false;
                }
                if (string.IsNullOrEmpty(txtDrug.TextBox1.Text.Trim()))
                {
                    Validation.v.MsgBox("Invaild drug");
                    txtDrug.TextBox1.Focus();
                    txtDrug.TextBox1.SelectAll();
                    return false;
                }
                if (string.IsNullOrEmpty(txtDrug.Tag.ToString().Trim()))
                {
                    Validation.v.MsgBox("Invaild drug");
                    txtDrug.TextBox1.Focus();
                    txtDrug.TextBox1.SelectAll();
                    return false;
                }
                if (string.IsNullOrEmpty(txtQtyInHand.Text.Trim()))
                {
                    Validation.v.MsgBox("Invaild qty in hand");
                    txtQtyInHand.Focus();
                    txtQtyInHand.SelectAll();
                    return false;
                }
                if (string.IsNullOrEmpty(txtNewQtyinHand.textBox1.Text.Trim()))
                {
                    Validation.v.MsgBox("Invaild new qty in hand");
                    txtNewQtyinHand.textBox1.Focus();
                    txtNewQtyinHand.textBox1.SelectAll();
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts an audit without setting auditMode or editRecordID. Otherwise it follows the
        /// same steps as Save(string).
        /// </summary>
        private void Save()
        {
            try
            {
                if (!HasFullAccess())
                {
                    return;
                }
                if (validate())
                {
                    objAudit = new InventoryAudit();

                    objAudit.UserName = txtUserName.Text.Trim();
                    objAudit.UserId = GlobalData.GlobalVariables.UserRID;
                    objAudit.DrudName = DrugRecordId;
                    // Convert.ToDecimal throws on text that is not a number. The catch below
                    // reports the message, and nothing is saved.
                    objAudit.QtyinHand = Convert.ToDecimal(txtQtyInHand.Text.Trim());
                    objAudit.NewQtyInHand = Convert.ToDecimal(txtNewQtyinHand.textBox1.Text.Trim());
                    objAudit.Remarks = txtRemarks.Text.Trim();

                    string status = objAudit.InsertAudit(objAudit);
                    Flag = "";
                    // InsertAudit signals success only with the exact string "Success". Any other
                    // text is shown to the user as an error.
                    if (status == "Success")
                    {
                        Validation.v.MsgBox("Qty in hand saved sucessfully.");
                        Flag = "1";
                        RefreshDrug();
                        BlankField();

                    }
                    else
                    {
                        Validation.v.MsgBox(status);
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }


        private void editdata()
        {

        }

        /// <summary>
        /// Closes only when Save(string) set Flag to "1". An access failure, a validation failure
        /// or an exception leaves the form open for correction.
        /// </summary>
        private void SaveExit()
        {
            Save(openMode);
            if (Flag == "1")
            {
                Close();
            }
        }

        /// <summary>
        /// The mode argument is replaced by "1" for Audit and "2" for Edit. For any other openMode,
        /// the openMode text itself is sent as auditMode.
        /// </summary>
        private void Save(string mode)
        {
            try
            {
                if (!HasFullAccess())
                {
                    return;
                }
                if (openMode == "Audit")
                {
                    mode = "1";
                }
                else if (openMode == "Edit")
                {
                    mode = "2";
                }
                if (validate())
                {
                    objAudit = new InventoryAudit();
                    objAudit.auditMode = mode;
                    objAudit.UserName = txtUserName.Text.Trim();
                    objAudit.UserId = GlobalData.GlobalVariables.UserRID;
                    objAudit.DrudName = DrugRecordId;
                    objAudit.QtyinHand = Convert.ToDecimal(txtQtyInHand.Text.Trim());
                    objAudit.NewQtyInHand = Convert.ToDecimal(txtNewQtyinHand.textBox1.Text.Trim());
                    objAudit.Remarks = txtRemarks.Text.Trim();
                    objAudit.editRecordID = editRecordID;

                    string status = objAudit.InsertAudit(objAudit);
                    // Flag is reset before the result check, so a failed call after an earlier
                    // success cannot trigger a close.
                    Flag = "";
                    if (status == "Success")
                    {
                        Validation.v.MsgBox("Qty in hand saved sucessfully.");
                        Flag = "1";
                        // After success, the search control is reset on a worker thread and the
                        // fields are blanked. SaveExit then closes the form.
                        RefreshDrug();
                        BlankField();

                    }
                    else
                    {
                        Validation.v.MsgBox(status);
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnSaveExit_Click(object sender, EventArgs e)
        {
            SaveExit();
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            btnCancel_MouseEnter(sender, e);
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            btnCancel_MouseLeave(sender, e);
        }

        /// <summary>
        /// Applies the hover style to whichever button raised the event. All three buttons route
        /// their hover and focus events here.
        /// </summary>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Restores the normal style while keeping the button's current enabled state.
        /// </summary>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Deletes only after the user confirms the Yes/No warning.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Validation.v.MsgBoxWarningYesNo(" Are you sure you want to delete this record ?") == DialogResult.Yes)
            {
                Delete();
            }
        }

        /// <summary>
        /// Sends auditMode "3" with editRecordID through the same InsertAudit call. validate is not
        /// run, so an empty or non-numeric quantity surfaces as the conversion exception's message.
        /// On success the form closes here directly, without going through Flag.
        /// </summary>
        private void Delete()
        {
            try
            {
                if (!HasFullAccess())
                {
                    return;
                }
                
                    objAudit = new InventoryAudit();
                    objAudit.auditMode = "3";
                    objAudit.UserName = txtUserName.Text.Trim();
                    objAudit.UserId = GlobalData.GlobalVariables.UserRID;
                    objAudit.DrudName = DrugRecordId;
                    objAudit.QtyinHand = Convert.ToDecimal(txtQtyInHand.Text.Trim());
                    objAudit.NewQtyInHand = Convert.ToDecimal(txtNewQtyinHand.textBox1.Text.Trim());
                    objAudit.Remarks = txtRemarks.Text.Trim();
                    objAudit.editRecordID = editRecordID;

                    string status = objAudit.InsertAudit(objAudit);
                    Flag = "";
                    if (status == "Success")
                    {
                        Validation.v.MsgBox("Qty in hand deleted sucessfully.");
                        Flag = "1";
                        RefreshDrug();
                        BlankField();
                        Close();

                    }
                    else
                    {
                        Validation.v.MsgBox(status);
                    }
                
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

       
       
    }
}
