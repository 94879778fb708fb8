/*
 * Lets the user keep, per insurance plan, a pack size, pseudo DIN, cost and Rx price for one drug
 * package identified by DrugPackRefID. On load the plan list is read from RX_Insurance, and the
 * package's rows are read from Rx_DrugPlanRef into dtData, which the grid dgvPlans shows. Clicking
 * a grid row ticks its Select cell, copies the row into the inputs and records its RecordID in
 * EditRecID; Add, Remove and Clear then act on that shared state and reset it. For a stored
 * package every change goes straight to the database; for one without an ID ("" or "0") changes
 * live only in dtData. The remaining helpers move focus on Enter through a list of control names
 * and colour the focused control.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Data; using System.Windows.Forms; using System.Drawing; using System.Data.OleDb; using System.IO; using System.Configuration; using DrateFen.BLL;
namespace DrateFen.POS
{
    /// <summary>
    /// Set DrugPackRefID before the form is shown, because the Load handler reads it to fill the
    /// grid.
    /// </summary>
    public class DrugPlanRef : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvPlans;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnAddPlan;
        private System.Windows.Forms.Label lblPackageSelected;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPackSelValue;
        private System.Windows.Forms.ComboBox cmbPlan;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtPseudoDin;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtpackSize;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtRxPrice;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Ordered names for Enter-key navigation: GetFocusOnNextControl moves from one name to the
        /// one after it. SetControlColor fills it.
        /// </summary>
        private string[] CtrlNames;
        /// <summary>
        /// Scratch result of the last Controls.Find, overwritten by the navigation and colour
        /// handlers alike, so it is only meaningful right after the Find that set it.
        /// </summary>
        private System.Windows.Forms.Control[] Allctrls;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRxPrice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPseudoDin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtpackSize = new System.Windows.Forms.TextBox();
            this.cmbPlan = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPackSelValue = new System.Windows.Forms.Label();
            this.lblPackageSelected = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.dgvPlans = new System.Windows.Forms.DataGridView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAddPlan = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlans)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Lavender;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtRxPrice);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtCost);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtPseudoDin);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtpackSize);
            this.panel1.Controls.Add(this.cmbPlan);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblPackSelValue);
            this.panel1.Controls.Add(this.lblPackageSelected);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 121);
            this.panel1.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(423, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 492;
            this.label6.Text = "Rx Price";
            // 
            // txtRxPrice
            // 
            this.txtRxPrice.BackColor = System.Drawing.Color.White;
            this.txtRxPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRxPrice.Location = new System.Drawing.Point(403, 91);
            this.txtRxPrice.MaxLength = 15;
            this.txtRxPrice.Name = "txtRxPrice";
            this.txtRxPrice.Size = new System.Drawing.Size(86, 20);
            this.txtRxPrice.TabIndex = 491;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(342, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 490;
            this.label5.Text = "Cost";
            // 
            // txtCost
            // 
            this.txtCost.BackColor = System.Drawing.Color.White;
            this.txtCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCost.Location = new System.Drawing.Point(316, 91);
            this.txtCost.MaxLength = 15;
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(85, 20);
            this.txtCost.TabIndex = 489;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(239, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 488;
            this.label4.Text = "Pseudo DIN";
            // 
            // txtPseudoDin
            // 
            this.txtPseudoDin.BackColor = System.Drawing.Color.White;
            this.txtPseudoDin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPseudoDin.Location = new System.Drawing.Point(229, 91);
            this.txtPseudoDin.MaxLength = 15;
            this.txtPseudoDin.Name = "txtPseudoDin";
            this.txtPseudoDin.Size = new System.Drawing.Size(85, 20);
            this.txtPseudoDin.TabIndex = 487;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(159, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 486;
            this.label3.Text = "Pack Size";
            // 
            // txtpackSize
            // 
            this.txtpackSize.BackColor = System.Drawing.Color.White;
            this.txtpackSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpackSize.Location = new System.Drawing.Point(142, 91);
            this.txtpackSize.MaxLength = 15;
            this.txtpackSize.Name = "txtpackSize";
            this.txtpackSize.Size = new System.Drawing.Size(85, 20);
            this.txtpackSize.TabIndex = 485;
            // 
            // cmbPlan
            // 
            this.cmbPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlan.FormattingEnabled = true;
            this.cmbPlan.Location = new System.Drawing.Point(11, 91);
            this.cmbPlan.Name = "cmbPlan";
            this.cmbPlan.Size = new System.Drawing.Size(127, 21);
            this.cmbPlan.TabIndex = 483;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 13);
            this.label2.TabIndex = 377;
            this.label2.Text = "For selected plan use following package size";
            // 
            // lblPackSelValue
            // 
            this.lblPackSelValue.AutoSize = true;
            this.lblPackSelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPackSelValue.Location = new System.Drawing.Point(107, 31);
            this.lblPackSelValue.Name = "lblPackSelValue";
            this.lblPackSelValue.Size = new System.Drawing.Size(10, 13);
            this.lblPackSelValue.TabIndex = 376;
            this.lblPackSelValue.Text = "-";
            // 
            // lblPackageSelected
            // 
            this.lblPackageSelected.AutoSize = true;
            this.lblPackageSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPackageSelected.Location = new System.Drawing.Point(9, 31);
            this.lblPackageSelected.Name = "lblPackageSelected";
            this.lblPackageSelected.Size = new System.Drawing.Size(92, 13);
            this.lblPackageSelected.TabIndex = 375;
            this.lblPackageSelected.Text = "Package Selected";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customising Packaging and DIN Per Plan";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Orange;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(507, 376);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.dgvPlans);
            this.panel3.Controls.Add(this.btnRemove);
            this.panel3.Controls.Add(this.btnAddPlan);
            this.panel3.Controls.Add(this.btnClear);
            this.panel3.Location = new System.Drawing.Point(2, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(500, 370);
            this.panel3.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExit.Location = new System.Drawing.Point(354, 339);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(98, 24);
            this.btnExit.TabIndex = 485;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dgvPlans
            // 
            this.dgvPlans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlans.Location = new System.Drawing.Point(5, 126);
            this.dgvPlans.Name = "dgvPlans";
            this.dgvPlans.Size = new System.Drawing.Size(490, 205);
            this.dgvPlans.TabIndex = 5;
            this.dgvPlans.TabStop = false;
            this.dgvPlans.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPlans_CellClick);
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnRemove.Location = new System.Drawing.Point(148, 339);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(98, 24);
            this.btnRemove.TabIndex = 484;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAddPlan
            // 
            this.btnAddPlan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAddPlan.Location = new System.Drawing.Point(45, 339);
            this.btnAddPlan.Name = "btnAddPlan";
            this.btnAddPlan.Size = new System.Drawing.Size(98, 24);
            this.btnAddPlan.TabIndex = 482;
            this.btnAddPlan.Text = "Add";
            this.btnAddPlan.UseVisualStyleBackColor = true;
            this.btnAddPlan.Click += new System.EventHandler(this.btnAddPlan_Click);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClear.Location = new System.Drawing.Point(251, 339);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(98, 24);
            this.btnClear.TabIndex = 483;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnEditPlan_Click);
            // 
            // DrugPlanRef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(507, 376);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrugPlanRef";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ViewAndUpdateQOH";
            this.Load += new System.EventHandler(this.DrugPlanRef_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlans)).EndInit();
            this.ResumeLayout(false);

        }

  
        #endregion
        
        /// <summary>
        /// The package whose plan rows are edited; "" or "0" marks a package not yet stored, which
        /// switches every action to in-memory mode on dtData.
        /// </summary>
        public string DrugPackRefID = "";
        public string SelectedPlanPackSize ="";

        /// <summary>
        /// Rows shown in dgvPlans. In in-memory mode it is the only place the entries exist; it is
        /// public, so code outside the form can read them.
        /// </summary>
        public System.Data.DataTable dtData = new System.Data.DataTable();

        /// <summary>
        /// The row picked in the grid: "" for none, "0" for an in-memory row, any other value the
        /// RecordID of a stored row. Set by dgvPlans_CellClick and reset to "" after Add, Remove
        /// and Clear.
        /// </summary>
        private string EditRecID = "";
        public DrugPlanRef()
        {
            this.Tag = true;
            InitializeComponent();
        }
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' literal in the concatenated
        /// SQL below, e.g. a'b becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        private void SetControlColor()
        {
            int p_iArrCnt = 0;
            // The order of these names is the Enter-key order used by GetFocusOnNextControl; the
            // array holds exactly four entries, so adding a name means growing it too.
            CtrlNames = new string[4];
            CtrlNames[p_iArrCnt] = "btnUpdateQtyOnHand"; p_iArrCnt++;
            CtrlNames[p_iArrCnt] = "cmbInventoryType"; p_iArrCnt++;
            CtrlNames[p_iArrCnt] = "txtQOH"; p_iArrCnt++;
            CtrlNames[p_iArrCnt] = "btnCancel"; p_iArrCnt++;

            // Must run after CtrlNames is filled, since ChangeControlonEnter walks it.
            ChangeControlonEnter();
        }
        private void ChangeControlonEnter()
        {
            try
            {
                string strCtrlNames;
                // For each listed name, Find with true searches the whole control tree. Buttons
                // and tab pages get no handlers here, but they still take part in
                // GetFocusOnNextControl's ordering.
                for (int p_Incr = 0; p_Incr < CtrlNames.Length; p_Incr++)
                {
                    strCtrlNames = CtrlNames[p_Incr];
                    if (strCtrlNames != null)
                        Allctrls = this.Controls.Find(strCtrlNames, true);
                    if (Allctrls.Length == 0)
                        continue;
                    // Substring(0, 3) needs a name of at least three characters; a shorter one
                    // throws, and the catch below ends the whole pass with a message box.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                        continue;
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                        continue;
                    // Handlers are wired only when the name matches exactly one control.
                    if (Allctrls.Length == 1)
                    {
                        // Types are matched by their exact full type-name string, so subclasses of
                        // these controls fall through every branch.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // TabStop is turned off, so moving between these controls comes from
                            // obj_KeyDown on Enter rather than from Tab.
                            Allctrls[0].TabStop = false;
                            // Each call adds the handlers again, so running this pass twice would
                            // fire each of them twice per event.
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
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
                            // Date pickers and check boxes get only the Enter-key handler, not the
                            // colour handlers.
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "DrateFen.Date")
                        {
                            ((DrateFen.Date)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((DrateFen.Date)Allctrls[0]).TabStop = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Controls not yet reached when the exception occurred stay unwired.
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Drug", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int j = 0;
                int m = 0;
                // j tracks the index of p_strTemp. Example with the names from SetControlColor:
                // Enter in cmbInventoryType (index 1) gives m = 2 and focuses txtQOH. If txtQOH is
                // hidden or disabled, CurrentCtrl becomes "txtQOH", the next foreach step matches
                // it and tries btnCancel. From btnCancel, m = 4 reaches the array length and
                // nothing moves.
                foreach (string p_strTemp in CtrlNames)
                {
                    if (p_strTemp == CurrentCtrl)
                    {
                        m = j + 1;
                        if (CtrlNames.Length <= m)
                            return;
                        Allctrls = this.Controls.Find(CtrlNames[m], true);
                        if (Allctrls.Length == 0)
                            continue;
                        // A tab page in the list is selected on its TabControl. The search then
                        // resumes from that page on the next foreach step, so the control listed
                        // after it gets focus.
                        if (Allctrls[0].Name.ToLower().Substring(0, 3).ToLower().Trim() == "tab")
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedTab = (TabPage)Allctrls[0];
                            CurrentCtrl = this.Controls.Find(CtrlNames[m], true)[0].Name;
                            j++;
                            continue;
                        }
                        do
                        {
                            m++;
                            if (Allctrls[0].Visible && Allctrls[0].Enabled)
                            {
                                if (Allctrls.Length == 1)
                                {
                                    // Focus moves through ClsGeneral.setctrlfocus, which is given
                                    // the control being left and the target.
                                    ClsGeneral.setctrlfocus(this.Controls.Find(p_strTemp, true)[0], Allctrls[0]);
                                    return;
                                }
                            }
                            else
                            {
                                // A hidden or disabled target becomes the new starting point, so
                                // it is skipped.
                                CurrentCtrl = Allctrls[0].Name;
                                break;
                            }
                        }
                        while (true);
                    }
                    j++;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Drug", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For the composite controls the handler sits on their inner text box, so the
                    // parent's name is the one looked up in CtrlNames.
                    if (((System.Windows.Forms.Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                    {
                        GetFocusOnNextControl(((System.Windows.Forms.Control)sender).Parent.Name);
                    }
                    else if (((System.Windows.Forms.Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                    {
                        try
                        {
                            // A SearchCombo advances only while its SetCtr is not visible; if
                            // reading SetCtr throws, focus moves on anyway.
                            if (!((DrateFen.Controls.SearchCombo)((System.Windows.Forms.Control)sender).Parent).SetCtr.Visible)
                            {
                                GetFocusOnNextControl(((System.Windows.Forms.Control)sender).Parent.Name);
                            }
                        }
                        catch
                        {
                            GetFocusOnNextControl(((System.Windows.Forms.Control)sender).Parent.Name);
                        }
                    }
                    else
                    {
                        GetFocusOnNextControl(((System.Windows.Forms.Control)sender).Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Drug", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // Looks the sender up again by name and passes the first match to the ClsGeneral
            // colour helper; Leave below does the same with the helper for a control losing focus.
            Allctrls = this.Controls.Find(((System.Windows.Forms.Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((System.Windows.Forms.Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        private void InitiateData(string DrugPackRefID)
        {
            if (DrugPackRefID != "" && DrugPackRefID !="0")
            {
                // SNo numbers the stored rows from 1, newest RecordID first (RecordIDs 7, 9 and 12
                // get SNo 3, 2 and 1), and PseudoDin is shown as DIN. With no stored rows the grid
                // is not rebound and keeps its earlier DataSource, which is none on first load.
                dtData = DB.GetData("select ROW_NUMBER() over (Order by dp.recordid desc) as 'SNo',dp.RecordID,dp.DrugPackRefID,dp.PlanID,i.PlanName,dp.PseudoDin as 'DIN',dp.PackSize,dp.Cost,dp.RxPrice from Rx_DrugPlanRef dp left join RX_Insurance i on dp.PlanID = i.RecordID  where DrugPackRefID = '"+SqlText(DrugPackRefID)+"'");
                if (dtData.Rows.Count > 0)
                {
                    this.dgvPlans.DataSource = dtData;
                    this.DGvSetting();
                }
            }
            else
            {
                // The 1=2 condition returns no rows, giving an empty table with the same column
                // names (all '' literals), which AddDrugPlanRef then fills in memory.
                dtData = DB.GetData("select '' as 'SNo','' as 'RecordID','' as 'DrugPackRefID','' as 'PlanID','' as 'PlanName','' as 'DIN','' as 'PackSize','' as 'Cost','' as 'RxPrice' from Rx_DrugPlanRef dp left join RX_Insurance i on dp.PlanID = i.RecordID where 1=2");
                if (dtData != null)
                {
                    this.dgvPlans.DataSource = dtData;
                    this.DGvSetting();
                }
            }
        }
        private void DrugPlanRef_Load(object sender, EventArgs e)
        {
            try
            {
                btnAddPlan.Text = "Add";
                fillPlan();
                // An exception from InitiateData is swallowed here without a message; fillPlan
                // reports its own errors.
                InitiateData(DrugPackRefID);
            }
            catch 
            {
 
            }
        }
        public void fillPlan()
        {
            try
            {
                DataTable dtinv = null;
                dtinv = new DataTable();
                // Only plans whose Status is 1 are offered; a null Status counts as '0' and is
                // left out.
                dtinv = DB.GetData("select RecordID,PlanName from RX_Insurance where ISNULL(Status,'0') = 1");
                if (dtinv != null)
                {
                    // A placeholder row with RecordID "0" and the text "Select" goes first, and
                    // Validate rejects index 0, so a real plan must be picked. AcceptChanges marks
                    // the inserted row as unchanged, like the loaded rows.
                    DataRow dr = dtinv.NewRow();
                    dtinv.Rows.InsertAt(dr, 0);
                    dtinv.Rows[0][0] = "0";
                    dtinv.Rows[0][1] = "Select";
                    dtinv.AcceptChanges();
                    cmbPlan.DataSource = dtinv;
                    cmbPlan.DisplayMember = "PlanName";
                    cmbPlan.ValueMember = "RecordID";
                    cmbPlan.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("DrugPlanRef", "fillPlan", ex.Message, ex);
            }
        }
        private void DGvSetting()
        {
            try
            {
                // The lines after this call expect a Select column to exist, since they size it.
                // Any missing column throws, and the empty catch skips the remaining widths
                // silently.
                ClsGeneral.DgvSetting(dgvPlans, true, "Cost,PackSize,RxPrice", "SNo,Select");
                this.dgvPlans.DefaultCellStyle.Font = new Font(dgvPlans.DefaultCellStyle.Font.FontFamily, 6.75f, FontStyle.Regular);
                dgvPlans.Visible = true;
                // RecordID, DrugPackRefID and PlanID stay bound but hidden; CellClick reads
                // RecordID and PlanID from them.
                dgvPlans.Columns["RecordID"].Visible = false;
                dgvPlans.Columns["DrugPackRefID"].Visible = false;
                dgvPlans.Columns["PlanID"].Visible = false;
                dgvPlans.Columns["SNo"].Width = 30;
                dgvPlans.Columns["Select"].Width = 30;
                dgvPlans.Columns["Select"].HeaderText = "";
                dgvPlans.Columns["PlanName"].Width = 100;
                dgvPlans.Columns["DIN"].Width = 65;
                dgvPlans.Columns["PackSize"].Width = 40;
                dgvPlans.Columns["Cost"].Width = 35;
                dgvPlans.Columns["RxPrice"].Width = 45;
                
            }
            catch { }
        }
        private void AddDrugPlanRef(string EditRecID)
        {
            try
            {
                DataRow dr;
                // With a package ID, the entry is written straight to Rx_DrugPlanRef and the grid
                // is reloaded. Without one ("" or "0"), it only goes into dtData, with Recordid "0"
                // and SNo one more than the grid's row count, or changes the picked in-memory row.
                if (DrugPackRefID != "" && DrugPackRefID != "0")
                {
                    // This EditRecID is the parameter, which shadows the field. btnAddPlan_Click
                    // passes the field's value, so a stored RecordID updates that row and ""
                    // inserts a new one.
                    if (EditRecID != "" && EditRecID != "0")
                    {
                        // Values go in as quoted literals escaped by SqlText. The grid is reloaded
                        // afterwards, so SNo and RecordID come from the database.
                        DB.GetData("update rx_drugplanref set DrugPackRefID ='" + SqlText(DrugPackRefID) + "',PlanID='" + SqlText(cmbPlan.SelectedValue.ToString()) + "',PseudoDin='" + SqlText(txtPseudoDin.Text.Trim()) + "',PackSize='" + SqlText(txtpackSize.Text.Trim()) + "',Cost='" + SqlText(txtCost.Text.Trim()) + "',RxPrice='" + SqlText(txtRxPrice.Text.Trim()) + "' where recordid = '" + SqlText(EditRecID) + "'");
                        InitiateData(DrugPackRefID);
                        Validation.v.MsgBox("Updated Successfully..!!");
                    }
                    else
                    {
                        DB.GetData("insert into Rx_DrugPlanRef (DrugPackRefID,PlanID,PseudoDin,PackSize,Cost,RxPrice) values ('" + SqlText(DrugPackRefID) + "','" + SqlText(cmbPlan.SelectedValue.ToString()) + "','" + SqlText(txtPseudoDin.Text.Trim()) + "','" + SqlText(txtpackSize.Text.Trim()) + "','" + SqlText(txtCost.Text.Trim()) + "','" + SqlText(txtRxPrice.Text.Trim()) + "')");
                        InitiateData(DrugPackRefID);
                        Validation.v.MsgBox("Added Successfully..!!");
                    }
                }
                else
                {
                    if (dtData != null)
                    {
                        // Here this.EditRecID, the field, is read. "0" (a picked in-memory row)
                        // edits the row whose Select cell is ticked; any other value builds a new
                        // detached row. If no row is ticked, First throws and the catch drops the
                        // change without a message.
                        dr = this.EditRecID == "0" ? ((DataRowView)dgvPlans.Rows.Cast<DataGridViewRow>().First(r => Convert.ToBoolean(r.Cells["Select"].Value)).DataBoundItem).Row : dtData.NewRow();
                        // Only a new row gets an SNo, one past dgvPlans.Rows.Count (a count of 2
                        // gives 3); an edited row keeps its number.
                        if (dr.RowState == DataRowState.Detached)
                            dr["SNo"] = (dgvPlans.Rows.Count + 1);
                        // Recordid "0" marks the row as not stored. CellClick copies it into
                        // EditRecID, which is how a later Add or Remove finds the row again.
                        dr["Recordid"] = "0";
                        dr["DrugPackRefID"] = DrugPackRefID;
                        dr["PlanID"] = cmbPlan.SelectedValue.ToString();
                        dr["PlanName"] = cmbPlan.Text.ToString();
                        dr["DIN"] = txtPseudoDin.Text.Trim();
                        dr["PackSize"] = txtpackSize.Text.Trim();
                        dr["Cost"] = txtCost.Text.Trim();
                        dr["RxPrice"] = txtRxPrice.Text.Trim();
                        // Adding only detached rows keeps an edited row from being added twice.
                        if (dr.RowState == DataRowState.Detached)
                            dtData.Rows.Add(dr);
                        // Rebinding reapplies the column layout from DGvSetting.
                        this.dgvPlans.DataSource = dtData;
                        this.DGvSetting();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// focuses that field. The order is plan, pack size (present, numeric), cost (present,
        /// numeric), DIN (present only), Rx price (present, numeric). Returns true only when all
        /// pass; an exception also counts as a failure.
        /// </summary>
        private bool Validate()
        {
            try
            {
                if (cmbPlan.SelectedIndex <= 0)
                {
                    Validation.v.MsgBox("Invalid Plan selected..!!");
                    cmbPlan.Focus();
                    cmbPlan.Select();
                    return false;
                }
                if (txtpackSize.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid Pack Size..!!");
                    txtpackSize.Focus();
                    txtpackSize.Select();
                    return false;
                }
                if (txtpackSize.Text.Trim() != "" && !ClsGeneral.IsNumeric(txtpackSize.Text.Trim()))
                {
                    Validation.v.MsgBox("Invalid Pack Size..!!");
                    txtpackSize.Focus();
                    txtpackSize.Select();
                    return false;
                }
                if (txtCost.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid Cost..!!");
                    txtCost.Focus();
                    txtCost.Select();
                    return false;
                }
                if (txtCost.Text.Trim() != "" && !ClsGeneral.IsNumeric(txtCost.Text.Trim()))
                {
                    Validation.v.MsgBox("Invalid Cost..!!");
                    txtCost.Focus();
                    txtCost.Select();
                    return false;
                }
                if (txtPseudoDin.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid DIN..!!");
                    txtPseudoDin.Focus();
                    txtPseudoDin.Select();
                    return false;
                }
                if (txtRxPrice.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invalid Rx Price..!!");
                    txtRxPrice.Focus();
                    txtRxPrice.Select();
                    return false;
                }
                if (txtRxPrice.Text.Trim() != "" && !ClsGeneral.IsNumeric(txtRxPrice.Text.Trim()))
                {
                    Validation.v.MsgBox("Invalid Rx Price..!!");
                    txtRxPrice.Focus();
                    txtRxPrice.Select();
                    return false;
                }
                return true;
            }
            catch { return false; }
        }

        private void btnAddPlan_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every field passes.
            if (!Validate()) return;
            // An unsaved package passes "": AddDrugPlanRef reads the picked in-memory row from the
            // field EditRecID.
            if (DrugPackRefID != "" && DrugPackRefID != "0")
            {
                AddDrugPlanRef(EditRecID);

            }
            else
            {
                AddDrugPlanRef("");
            }
            // The caption and the picked row are reset even when AddDrugPlanRef failed without a
            // message.
            btnAddPlan.Text = "Add";
            EditRecID = "";
        }

        private void dgvPlans_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ticking is exclusive: every row is unticked first, so at most one Select cell is
                // true, which Add and Remove rely on when they look for the first ticked row. A
                // header click (RowIndex -1) only unticks.
                foreach (DataGridViewRow dr in dgvPlans.Rows)
                {
                    dr.Cells["select"].Value = false;
                }
                if (e.RowIndex > -1)
                {
                    dgvPlans.Rows[e.RowIndex].Cells["select"].Value = true;
                    // A cell read that throws ends the handler silently, leaving the inputs filled
                    // up to that point.
                    EditRecID = dgvPlans.Rows[e.RowIndex].Cells["RecordID"].Value.ToString();
                    // PlanID is text in in-memory rows, so it is converted to int before the plan
                    // is selected.
                    cmbPlan.SelectedValue = Convert.ToInt32(dgvPlans.Rows[e.RowIndex].Cells["PlanID"].Value);
                    txtpackSize.Text = dgvPlans.Rows[e.RowIndex].Cells["PackSize"].Value.ToString();
                    txtPseudoDin.Text = dgvPlans.Rows[e.RowIndex].Cells["DIN"].Value.ToString();
                    txtCost.Text = dgvPlans.Rows[e.RowIndex].Cells["Cost"].Value.ToString();
                    txtRxPrice.Text = dgvPlans.Rows[e.RowIndex].Cells["RxPrice"].Value.ToString();
                    // The caption only signals edit mode; whether Add inserts or updates depends
                    // on EditRecID.
                    btnAddPlan.Text = "Update";
                }
            }
            catch { }
        }

        /// <summary>
        /// Wired to the Clear button. It resets the inputs and the button caption and forgets the
        /// picked row (EditRecID), so the next Add inserts.
        /// </summary>
        private void btnEditPlan_Click(object sender, EventArgs e)
        {
            cmbPlan.SelectedIndex = 0;
            txtCost.Text = "";
            txtpackSize.Text = "";
            txtPseudoDin.Text = "";
            txtRxPrice.Text = "";
            btnAddPlan.Text = "Add";
            EditRecID = "";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing keeps nothing pending beyond what is already saved or held in dtData.
            this.Close();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Only stored rows are deleted from the database; a picked row, stored or in
                // memory ("0"), leaves dtData and so the grid.
                if (EditRecID != "" && EditRecID != "0")
                {
                    // The delete matches on RecordID only.
                    DB.GetData("Delete from Rx_DrugPlanRef where recordID = '"+SqlText(EditRecID)+"'");
                    Validation.v.MsgBox("Deleted Successfully..!!");
                }
                if (EditRecID != "")
                    dtData.Rows.Remove(((DataRowView)dgvPlans.Rows.Cast<DataGridViewRow>().First(r => Convert.ToBoolean(r.Cells["Select"].Value)).DataBoundItem).Row);
                btnAddPlan.Text = "Add";
                EditRecID = "";
            }
            catch { }
        }

    }
}
