/*
 * Lets the user tick rows in a checkbox grid and leaves the choice, comma-separated, in the public
 * selectedcolumns field when the form closes. Before the form loads, the caller sets
 * originalGRDView and may set Column and ColumnID. With Column empty, each row is a visible column
 * of that grid, and Ok allows at most maxcolallowed picks. Otherwise each row is a distinct value
 * of the Column cells and carries its ColumnID value. Enter and Tab move focus through the names
 * in CtrlNames, and every route ends in obj_KeyDown and GetFocusOnNextControl.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;

namespace DrateFen
{
    public class PrintSelectPopup : Form
    {
        private Button btnOk;
        private Button btnCancel;
        private DataGridView dataGridView1;
        private DataGridViewCheckBoxColumn SelectCol;
        private DataGridViewTextBoxColumn SNo;
        private DataGridViewTextBoxColumn ColumnName;
        private Label label3;
        /// <summary>
        /// Public search box; on Enter, its comma-separated serial numbers tick the matching rows.
        /// </summary>
        public TextBox txtSNo;
        public Label label1;
        /// <summary>
        /// Source grid read during Load, so it must be assigned before the form is shown.
        /// </summary>
        public DataGridView originalGRDView;
        /// <summary>
        /// Shared scratch array holding the result of the latest Controls.Find; the navigation
        /// methods overwrite it and then read element 0.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Ordered names that define the Enter and Tab cycle, filled by EnterChange; every name
        /// must resolve through Controls.Find, or reading element 0 throws.
        /// </summary>
        private string[] CtrlNames;
        private IContainer components = null;

        /// <summary>
        /// Result for the caller: ticked column names when Column is empty, ticked ColumnID values
        /// otherwise; emptied on Cancel.
        /// </summary>
        public string selectedcolumns = "";
        /// <summary>
        /// Caps column-mode picks; it sets how many rows are preselected on load and rejects Ok
        /// when more are ticked.
        /// </summary>
        public int maxcolallowed = 5;
        /// <summary>
        /// Empty means column mode; otherwise it names the originalGRDView column whose distinct
        /// cell values become rows.
        /// </summary>
        public string Column = "";
        /// <summary>
        /// Column whose cell supplies the id returned for each distinct Column value; read only in
        /// value mode.
        /// </summary>
        public string ColumnID = "";

        #region Constructor
        public PrintSelectPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The checkbox column's Name is "Select", and every later lookup uses
        /// that name; CancelButton makes Esc run btnCancel_Click, and ControlBox is off, so there
        /// is no title-bar close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.dataGridView1 = new DataGridView();
            this.SelectCol = new DataGridViewCheckBoxColumn();
            this.SNo = new DataGridViewTextBoxColumn();
            this.ColumnName = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.txtSNo = new TextBox();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(228, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select the columns to print..";
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(21, 432);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.MouseLeave += new EventHandler(this.btnOk_MouseLeave);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnOk.Leave += new EventHandler(this.btnOk_Leave);
            this.btnOk.Enter += new EventHandler(this.btnOk_Enter);
            this.btnOk.MouseEnter += new EventHandler(this.btnOk_MouseEnter);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(103, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new EventHandler(this.btnOk_MouseLeave);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new EventHandler(this.btnOk_Leave);
            this.btnCancel.Enter += new EventHandler(this.btnOk_Enter);
            this.btnCancel.MouseEnter += new EventHandler(this.btnOk_MouseEnter);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.SelectCol,
            this.SNo,
            this.ColumnName});
            this.dataGridView1.Location = new Point(8, 30);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(414, 396);
            this.dataGridView1.TabIndex = 564254;
            // 
            // SelectCol
            // 
            this.SelectCol.HeaderText = "Select";
            this.SelectCol.Name = "Select";
            // 
            // SNo
            // 
            this.SNo.DataPropertyName = "SNo";
            this.SNo.HeaderText = "SNo";
            this.SNo.Name = "SNo";
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "ColumnName";
            this.ColumnName.HeaderText = "ColumnName";
            this.ColumnName.Name = "ColumnName";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(270, 436);
            this.label3.Name = "label3";
            this.label3.Size = new Size(27, 13);
            this.label3.TabIndex = 767564921;
            this.label3.Text = "Find";
            // 
            // txtSNo
            // 
            this.txtSNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtSNo.Location = new Point(298, 432);
            this.txtSNo.MaxLength = 30;
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.ScrollBars = ScrollBars.Vertical;
            this.txtSNo.Size = new Size(108, 20);
            this.txtSNo.TabIndex = 3;
            this.txtSNo.KeyPress += new KeyPressEventHandler(this.txtSNo_KeyPress);
            // 
            // PrintSelectPopup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(429, 459);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSNo);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "PrintSelectPopup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.PrintSelectPopup_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Method
        #region Enter Tab Change Starts
        /// <summary>
        /// For each name in CtrlNames that does not start with btn or tab and resolves to exactly
        /// one control, hooks obj_KeyDown so Enter moves focus forward, and clears TabStop so the
        /// framework's own Tab order passes over it. Composite controls get the hook on their inner
        /// text box. Types match by exact runtime type name, so subclasses are left alone. Any
        /// exception, such as a name shorter than three characters or one with no match, stops the
        /// walk and shows a message box.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string strCtrlName in CtrlNames)
                {
                    Allctrls = Controls.Find(strCtrlName, true);
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else
                    {
                        if (Allctrls.Length == 1)
                        {
                            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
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
                            else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                            {
                                ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                                ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                            }
                            else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                            {
                                ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.TabStop = false;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                            {
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].TabStop = false;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                            {
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].TabStop = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the sender by name, so if nested containers hold duplicate names, the first
        /// match is the one passed on.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        #region Focus Set KeyDown For Objects

        /// <summary>
        /// Focuses the control after the named one, not the named one itself. It fakes an Enter key
        /// on the named control, and obj_KeyDown passes the name to GetFocusOnNextControl.
        /// ProcessCmdKey relies on this by passing the index one before its target.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    obj_KeyDown(((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));

                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));

                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// Handles Tab and Shift+Tab while the active control is named in CtrlNames, and returns
        /// true so the framework does not also move focus. Other keys, and controls outside the
        /// list such as the grid, fall through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int currentIndex = 0;
            int nextIndex = 0;

            // 0x100 and 0x104 are the Windows key-down and system-key-down messages.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {

                // Shift+Tab formats as "Tab, Shift". Example with txtSNo, btnOk, btnCancel: from
                // btnCancel (index 2), findPreviouscontrolIndex returns 0, and SetFocus("txtSNo")
                // lands on btnOk. From btnOk it returns -1; no earlier name exists to step from,
                // so index 0 is focused directly. From txtSNo it returns -2, and focus wraps to
                // the last name.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    currentIndex = 0;
                    foreach (string strCtrlName in CtrlNames)
                    {
                        if (strCtrlName.Equals(ActiveControl.Name))
                        {
                            nextIndex = findPreviouscontrolIndex(currentIndex);
                            if (nextIndex == -1)
                            {
                                setctrlfocus(Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (nextIndex > -2)
                            {
                                SetFocus(CtrlNames[nextIndex]);
                            }
                            else
                            {
                                setctrlfocus(Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;
                        }
                        currentIndex++;
                    }
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    currentIndex = 0;
                    foreach (string strCtrlName in CtrlNames)
                    {
                        if (strCtrlName.Equals(ActiveControl.Name))
                        {
                            // Forward Tab uses the same one-step-ahead behaviour: SetFocus on the
                            // current name focuses the next control.
                            if (currentIndex != CtrlNames.Length - 1)
                            {
                                SetFocus(CtrlNames[currentIndex]);
                            }
                            else
                            {
                                // On the last name the index reduces to 0, e.g. length 3 and index
                                // 2 give 2 - 2 = 0, so focus wraps to the first control.
                                setctrlfocus(Controls.Find(CtrlNames[(currentIndex - (CtrlNames.Length - 1))], true)[0]);
                            }
                            return true;
                        }
                        currentIndex = currentIndex + 1;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns the index to hand to SetFocus, which is one less than the nearest earlier
        /// visible, enabled control; -2 means nothing qualifies and the caller wraps to the end.
        /// Hidden or disabled controls are skipped by recursing one step back. A TabPage target
        /// first moves its TabControl back one page, unless it is already on the first, and is then
        /// skipped the same way.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return currentIndex - 2;
            }
            else
            {
                Allctrls = Controls.Find(CtrlNames[(currentIndex - 1)], true);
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
                        return currentIndex - 2;
                    }
                }
                else
                {
                    return findPreviouscontrolIndex(currentIndex - 1);
                }

            }
        }
        #endregion Enter Tab Change Ends

        #region Single Shift Cap Char
        /// <summary>
        /// Upper-cases the sender's text, then puts the caret after the last character so typing
        /// continues at the end.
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
                else if (sender.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    ((DrateFen.Controls.SearchCombo)sender).TextBox1.Text = ((DrateFen.Controls.SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((DrateFen.Controls.SearchCombo)sender).TextBox1.Select(((DrateFen.Controls.SearchCombo)sender).TextBox1.Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text = ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                    ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Select(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion Single Shift Cap Char

        #region Next Ctrl Focus
        /// <summary>
        /// Moves focus forward from CurrentCtrl through CtrlNames. When the next control is hidden
        /// or disabled, CurrentCtrl is renamed to it and the loop goes on, so that name matches on
        /// the following pass and the control after it is tried. Example: with btnOk hidden, Enter
        /// in txtSNo renames CurrentCtrl to btnOk and focus lands on btnCancel.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int i = 0;
                int j = 0;
                foreach (string strCtrlName in CtrlNames)
                {
                    if (strCtrlName == CurrentCtrl)
                    {
                        j = i + 1;
                        if (CtrlNames.Length > j)
                        {

                            Allctrls = Controls.Find(CtrlNames[j], true);
                            if (Allctrls[0].Name.Contains("tb"))
                            {
                                continue;
                            }
                            while (true)
                            {
                                j = j + 1;
                                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                {
                                    if (Allctrls.Length == 1)
                                    {
                                        setctrlfocus(Allctrls[0]);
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
                        else
                        {
                            // Enter on the last name does not wrap; focus stays where it is.
                            return;
                        }
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }

        }

        /// <summary>
        /// Composite controls are focused through their inner text box; any other control gets
        /// Focus and Select directly.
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
                ((DrateFen.Controls.SearchCombo)ctrl).TextBox1.Focus();
                ((DrateFen.Controls.SearchCombo)ctrl).TextBox1.Select();
            }
            else if (ctrl.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
            {
                ((GARLADORCustomControl.NumCtrl)ctrl).textBox1.Focus();
                ((GARLADORCustomControl.NumCtrl)ctrl).textBox1.Select();
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }
        }

        /// <summary>
        /// Enter handler shared by the hooked controls and SetFocus. When the key comes from a
        /// NumCtrl or SearchCombo inner box, the parent's name is used, because CtrlNames holds
        /// that name. For a SearchCombo, nothing moves while its SetCtr is visible.
        /// </summary>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                    {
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
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        #endregion Next Ctrl Focus
        #endregion Method

        #region Events
        #region KeyPressING on the form
        /// <summary>
        /// Fixes the order as search box, Ok, Cancel and wires the hooks; it runs from Load so that
        /// CtrlNames is filled before ProcessCmdKey iterates it.
        /// </summary>
        private void EnterChange()
        {
            try
            {
                CtrlNames = new string[]  { 
                                    "txtSNo"
                                    ,"btnOk"
                                    ,"btnCancel"
                        };
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion KeyPressING on the form
       
        #endregion Events
        private void PrintSelectPopup_Load(object sender, EventArgs e)
        {
            EnterChange();
            if (Column == "")
            {
                selectedcolumns = "";
                int srno = 1;
                // Visible columns become rows numbered from 1 in collection order; the ColumnName
                // cell holds the source column's Name, not its header text.
                foreach (DataGridViewColumn dr in originalGRDView.Columns)
                {
                    if (originalGRDView.Columns[dr.Name].Visible)
                    {
                        dataGridView1.Rows.Add();
                        // Cell lookups by column name ignore case, so "Sno" here and "select"
                        // elsewhere reach the SNo and Select columns.
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Sno"].Value = srno.ToString();
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["ColumnName"].Value = dr.Name;
                        srno++;
                    }
                }

                // The lines after DgvSetting make Select editable and set widths, so their values
                // are the ones in effect.
                ClsGeneral.DgvSetting(dataGridView1, false, "", "Select");
                dataGridView1.ReadOnly = false;
                dataGridView1.Columns["Select"].ReadOnly = false;
                dataGridView1.Columns["Select"].Width = 100;
                dataGridView1.Columns["SNo"].Width = 50;
                dataGridView1.EndEdit();
                srno = 1;
                // Pre-ticks and shades the first maxcolallowed rows; e.g. with the default 5 and 8
                // visible columns, rows 1 to 5 start ticked.
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    if (srno > maxcolallowed)
                    {
                        break;
                    }
                    dr.Cells["Select"].Value = true;
                    foreach (DataGridViewColumn dc in dataGridView1.Columns)
                    {
                        dr.Cells[dc.Name].Style.BackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                    }
                    srno++;
                }
            }
            else
            {
                // Value mode: gathers the distinct Column values in first-seen order into a
                // #Sep#-joined string and appends the ColumnID values in step, so position n in
                // both lists comes from the same row.
                string column = "";
                string columnid = "";
                foreach (DataGridViewRow dr in originalGRDView.Rows)
                {
                    // Each stored entry is followed by #Sep#, so one more #Sep# in front brackets
                    // every entry and the test matches whole values only. Example: "AB#Sep#"
                    // becomes "#Sep#AB#Sep#", which does not contain "#Sep#A#Sep#", so A is still
                    // added.
                    if (!("#Sep#" + column).Contains("#Sep#" + dr.Cells[Column].Value.ToString() + "#Sep#"))
                    {
                        column = column + dr.Cells[Column].Value.ToString() + "#Sep#";
                        // The id comes from the first row holding each value.
                        columnid = columnid + dr.Cells[ColumnID].Value.ToString() + "#Sep#";
                    }
                }
                if (column != "")
                {
                    // Removes the trailing five-character separator so Split yields no empty last
                    // entry. With no source rows both strings stay empty, Split returns one empty
                    // string, and one blank row is added.
                    column = column.Remove(column.Length - 5, 5);
                    columnid = columnid.Remove(columnid.Length - 5, 5);
                }
                selectedcolumns = "";
                int srno = 1;

                string[] id = columnid.Split(new string[]{"#Sep#"}, StringSplitOptions.None);
                foreach (string str in column.Split(new string[] { "#Sep#" }, StringSplitOptions.None))
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Sno"].Value = srno.ToString();
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["ColumnName"].Value = str;
                    // The id is kept in the cell's Tag, which btnOk_Click returns instead of the
                    // shown text.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["ColumnName"].Tag = id[srno-1];
                    srno++;
                }

                dataGridView1.Columns["ColumnName"].HeaderText = Column;

                ClsGeneral.DgvSetting(dataGridView1, false, "", "Select,SNo");
                dataGridView1.ReadOnly = false;
                dataGridView1.Columns["Select"].ReadOnly = false;
                dataGridView1.Columns["Select"].Width = 50;
                dataGridView1.Columns["SNo"].Width = 40;
                dataGridView1.EndEdit();
            }
            txtSNo.Focus();
            txtSNo.Select();
        }

        /// <summary>
        /// Empty selectedcolumns means nothing was chosen; Esc also reaches this through
        /// CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            selectedcolumns = "";
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit, so a tick made just before Ok is counted.
            dataGridView1.EndEdit();
            selectedcolumns = "";
            if (Column == "")
            {
                // Counts entries by splitting on commas; above maxcolallowed the form stays open
                // and focus returns to the search box.
                selectedcolumns = ClsGeneral.GetCheckedDetail(dataGridView1, "Select", "ColumnName");
                string[] arr = selectedcolumns.Split(Convert.ToChar(","));
                if (arr.Length > maxcolallowed)
                {
                    Validation.v.MsgBox("Only " + maxcolallowed.ToString() + " Columns are allowed to print");
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                    return;
                }
            }
            else
            {
                // Value mode returns the Tag ids of ticked rows; e.g. ids 7 and 9 give "7,9" after
                // the trailing comma is removed.
                for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                {
                    if ((bool)dataGridView1.Rows[i].Cells["select"].FormattedValue == true)
                    {
                        selectedcolumns = selectedcolumns + dataGridView1.Rows[i].Cells["ColumnName"].Tag.ToString() + ",";
                    }
                }
                if (selectedcolumns.Length > 0)
                    selectedcolumns = selectedcolumns.Remove(selectedcolumns.Length - 1);
            }          
            this.Close();
        }

        /// <summary>
        /// On Enter, sets ClsGeneral.MaxRowCount to the row count and calls
        /// ClsGeneral.MultipleSearchSN0_1; only if it returns true are all ticks cleared and the
        /// rows whose SNo equals an entry ticked. Example: "1,3," trims to "1,3" and ticks rows 1
        /// and 3. The column-mode limit is checked later by btnOk_Click.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ClsGeneral.MaxRowCount = dataGridView1.Rows.Count;
                if (ClsGeneral.MultipleSearchSN0_1(txtSNo))
                {
                    dataGridView1.EndEdit();
                    foreach (DataGridViewRow dr in dataGridView1.Rows)
                    {
                        dr.Cells["select"].Value = false;
                    }
                    string[] value = txtSNo.Text.TrimEnd(',').Split(',');
                    if (value.Length > 0)
                    {
                        foreach (string str in value)
                        {
                            foreach (DataGridViewRow dr in dataGridView1.Rows)
                            {
                                if (str.ToString() == dr.Cells["SNo"].Value.ToString())
                                {
                                    dr.Cells["select"].Value = true;
                                }
                            }
                        }
                        txtSNo.Focus();
                        txtSNo.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard focus on Ok or Cancel reuses the mouse-hover styling; both buttons share these
        /// handlers.
        /// </summary>
        private void btnOk_Enter(object sender, EventArgs e)
        {
            btnOk_MouseEnter(sender, e);
        }

        private void btnOk_Leave(object sender, EventArgs e)
        {
            btnOk_MouseLeave(sender, e);
        }

        private void btnOk_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            // Restores the button through ClsGeneral.EnabledButton, passing its current Enabled
            // state.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

    }
}
