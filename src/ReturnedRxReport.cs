/*
 * Lists returned bills whose bill date falls in a chosen date range and prints them either as a
 * grid printout of user-picked columns or as a Crystal report with a pharmacy header. The
 * constructor checks the user's rights, Load sets a one-month default range, registers the
 * keyboard navigation list and fills the grid, and Generate re-runs the query. The query result in
 * dt feeds both the grid and the Crystal report, AllVisibleColumns carries the columns hidden for
 * a grid printout until printing ends, and PrinterName keeps the chosen printer for the life of
 * the form. Tab, Shift+Tab and Enter move focus along the CtrlNames list through ProcessCmdKey,
 * SetFocus, findPreviouscontrolIndex and GetFocusOnNextControl, which all share the scratch array
 * Allctrls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using DrateFen.BLL;
namespace DrateFen
{
    public class ReturnedRxReport:Form
    {
        #region Local Variables
        /// <summary>
        /// Rights string returned by ClsGeneral.GetUserRights for this form; only "FullAccess" and
        /// "ReadOnly" let the form build its controls.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Latest query result; getdata replaces it on every run, and PrintEODReport prints from
        /// it, so the Crystal report always shows the rows last fetched.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Comma-separated names of the columns PrintReport1 hid for a printout, for example
        /// "SNo,Description,"; printDocument1_EndPrint makes them visible again.
        /// </summary>
        private string AllVisibleColumns = "";
        /// <summary>
        /// Printer chosen in the print dialog; empty means no printer has been chosen yet, or the
        /// last print failed.
        /// </summary>
        private string PrinterName = "";
        /// <summary>
        /// Report document created anew on every Crystal print and handed to objReportview as its
        /// report source.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;
        private Reportview objReportview;
        #endregion
        #region Designer Variables
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvReturnedRx;
        private System.Windows.Forms.Button btnPrintSummary;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PrintDialog printDialog1;
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the controls only when the rights check passes; when it fails, the form is closed
        /// and InitializeComponent never runs.
        /// </summary>
        public ReturnedRxReport()
        {
            try
            {
                // Tag keeps the boxed rights result, so it can be read after construction to see
                // whether the form was built.
                Tag = CheckUserRights();
                if (!(bool)Tag)
                {
                    Close();
                }
                else
                {
                    InitializeComponent();
                }
            }
            catch (Exception ex)
            {
                // Any failure during construction is shown to the user and then logged.
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("GetStatus", "GetStatus", ex.Message,ex);
            }
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: a top panel holding the title, the From and To date pickers in
        /// MM/dd/yyyy format and four buttons, with the grid below. Every button shares the same
        /// Enter, Leave, MouseEnter and MouseLeave handlers. The hidden Print Summary button runs
        /// the column-picking grid printout (btnPrint_Click), while Print Report runs the Crystal
        /// report (btnPrint_Click_1).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnPrintSummary = new System.Windows.Forms.Button();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvReturnedRx = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnedRx)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Returned Bill Report";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnGenerate);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.btnPrintSummary);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(5, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1007, 74);
            this.panel1.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(594, 34);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(122, 29);
            this.btnPrint.TabIndex = 564276;
            this.btnPrint.Text = "Print &Report";
            this.toolTip1.SetToolTip(this.btnPrint, "Print Report Alt + P");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click_1);
            this.btnPrint.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnPrint.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Location = new System.Drawing.Point(431, 35);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(157, 27);
            this.btnGenerate.TabIndex = 564275;
            this.btnGenerate.TabStop = false;
            this.btnGenerate.Text = "&Generate Report";
            this.toolTip1.SetToolTip(this.btnGenerate, "Generate Report\r\nAlt + G");
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.btnGenerate.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnGenerate.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnGenerate.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "MM/dd/yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(288, 38);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(116, 20);
            this.dtpTo.TabIndex = 564274;
            // 
            // btnPrintSummary
            // 
            this.btnPrintSummary.Location = new System.Drawing.Point(859, 33);
            this.btnPrintSummary.Name = "btnPrintSummary";
            this.btnPrintSummary.Size = new System.Drawing.Size(122, 29);
            this.btnPrintSummary.TabIndex = 3;
            this.btnPrintSummary.Text = "&Print Summary";
            this.toolTip1.SetToolTip(this.btnPrintSummary, "Print Report Alt + P");
            this.btnPrintSummary.UseVisualStyleBackColor = true;
            this.btnPrintSummary.Visible = false;
            this.btnPrintSummary.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrintSummary.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrintSummary.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnPrintSummary.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnPrintSummary.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "MM/dd/yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(128, 38);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(104, 20);
            this.dtpFrom.TabIndex = 564273;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 564272;
            this.label2.Text = "To";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(722, 33);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(131, 29);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close Alt + C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnPrint_Leave);
            this.btnCancel.Enter += new System.EventHandler(this.btnPrint_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(85, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 564271;
            this.label3.Text = "From";
            // 
            // dgvReturnedRx
            // 
            this.dgvReturnedRx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReturnedRx.Location = new System.Drawing.Point(6, 84);
            this.dgvReturnedRx.Name = "dgvReturnedRx";
            this.dgvReturnedRx.Size = new System.Drawing.Size(1007, 579);
            this.dgvReturnedRx.TabIndex = 2;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // ReturnedRxReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.dgvReturnedRx);
            this.Controls.Add(this.panel1);
            this.Name = "ReturnedRxReport";
            this.Text = "ReturnedRxReport";
            this.Load += new System.EventHandler(this.ReturnedRxReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnedRx)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region CheckUserRights
        // Function Description  : This function is used to Check required Rights for Performing task on this Form
        // Return Value       : True- If user can perform task
        //                      False- If user can not perform task
        // Algorithm          : 1)check access for this form
        //                      2)return true if have access else return false.
        private bool CheckUserRights()
        {
            try
            {
				 // "239" is the key passed to ClsGeneral.GetUserRights for this form; the returned
				 // string is kept in Flag.
				 Flag = ClsGeneral.GetUserRights("239");
                // Any other value, including an empty one, shows the "not authorized" message and
                // returns false.
                if (Flag == "FullAccess" || Flag == "ReadOnly")
                {
                    return true;
                }
                else
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("GetStatus", "CheckUserRights", ex.Message,ex);
                return false;
            }
        }
        #endregion

        #region EnterChange
        /// <summary>
        /// Scratch result of the latest Controls.Find call; nearly every navigation method
        /// overwrites it, so its value is only good until the next Find.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Ordered control names set in EnterChange; this order sets where Tab, Shift+Tab and Enter
        /// move focus.
        /// </summary>
        private string[] CtrlNames;

        // Function Description  : This function is used to attach key and focus handlers to the listed controls. 
        // Return Value       : NA
        // Algorithm          : 1) Hook the enter key, enter and leave events of each control
        private void ChangeControlonEnter()
        {
            try
            {
                // Each name is searched recursively, so controls inside panel1 are found. A name
                // with no match leaves Allctrls empty, Allctrls[0] throws, and the catch reports
                // it and skips the rest of the list.
                foreach (string str in CtrlNames)
                {
                    Allctrls = this.Controls.Find(str, true);
                    // Names starting with "btn" or "tab" get no handlers, so on this form only
                    // dtpFrom and dtpTo are hooked.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else if (Allctrls.Length == 1)
                    {
                        // Types are matched by their exact full type name, so a subclass of a
                        // listed control gets no handlers.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // TabStop is turned off because ProcessCmdKey moves focus itself;
                            // Enter is routed to obj_KeyDown, and text is forced to upper case.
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
                        else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                        {
                            ((Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                            ((Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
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
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message,ex);
            }
        }
        // Function Description  : This function is used to set background color when entering the control 
        // Return Value       : NA
        // Algorithm          : 1) Change the background color of the control when entering the control,
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // The control is found again by the sender's name and that match is recolored, so two
            // controls with the same name would color only the first one found.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        // Function Description  : This function is used to set background color when leaving the control 
        // Return Value       : NA
        // Algorithm          : 1) Change the background color of the control when leaving the control,
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Does not focus str itself. It fakes an Enter keypress on that control (on the inner text
        /// box for SearchCombo and NumCtrl), so obj_KeyDown moves focus to the next usable control
        /// after str. Controls of any other type are left unchanged.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    // Buttons and tab pages are picked by their name prefix, before any type test.
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                {
                    // Composite controls get the keypress on their inner text box, and obj_KeyDown
                    // then moves on from the parent's name.
                    obj_KeyDown(((Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message,ex);
            }
        }
        /// <summary>
        /// Handles navigation keys for the whole form before any child control sees them. Returning
        /// true marks the key as handled, so the focused control never receives Tab, Shift+Tab,
        /// Escape, PageUp or PageDown.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int index = 0;
            int prevIndex = 0;
            // 0x100 and 0x104 are WM_KEYDOWN and WM_SYSKEYDOWN, so key-up messages and keys
            // pressed with Alt both go through the same checks.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // Keys is a flags enum, so Tab with Shift formats as "Tab, Shift"; any other
                // modifier mix matches neither branch and goes to the base handler.
                if ((keyData).ToString().Trim() == "Tab, Shift")
                {
                    index = 0;
                    foreach (string ctrlName in CtrlNames)
                    {
                        if (ctrlName.Equals(this.ActiveControl.Name))
                        {
                            // The returned index is two before the target control, because
                            // SetFocus moves focus one control past the name it is given.
                            prevIndex = findPreviouscontrolIndex(index);
                            // -1 means the control just before the active one is the first in the
                            // list; SetFocus cannot take a negative index, so focus is set
                            // directly.
                            if (prevIndex == -1)
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (prevIndex > -2)
                            {
                                // Example: on btnPrint (index 4), btnPrintSummary (3) is hidden,
                                // so the result is 1. SetFocus("dtpTo") then moves focus on to
                                // btnGenerate.
                                SetFocus(CtrlNames[prevIndex]);
                            }
                            else
                            {
                                // -2 means no usable control lies before the active one, so focus
                                // wraps round to the last name in the list.
                                setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;
                        }
                        else
                        {
                            index = index + 1;
                        }
                    }
                    // Reached when the active control is not in the list, such as the grid. The
                    // key is consumed and focus stays where it is.
                    return true;
                }
                else if ((keyData).ToString().Trim() == "Tab")
                {
                    index = 0;
                    foreach (string ctrlName in CtrlNames)
                    {
                        if (ctrlName.Equals(this.ActiveControl.Name))
                        {
                                // index - (Length - 1) is always 0 here, so Tab on the last
                                // control wraps to the first one.
                                if (index == (CtrlNames.Length - 1))
                                {
                                    setctrlfocus(this.Controls.Find(CtrlNames[index - (CtrlNames.Length - 1)], true)[0]);
                                    return true;
                                }
                                else
                                {
                                    // Passing the current name makes SetFocus fire Enter on it,
                                    // and GetFocusOnNextControl then moves forward past any hidden
                                    // or disabled controls.
                                    SetFocus(CtrlNames[index]);
                                    return true;
                                }
                        }
                        else
                        {
                            index = index + 1;
                        }
                    }
                    // As with Shift+Tab, Tab from a control not in the list is swallowed.
                    return true;
                }
                else if ((keyData).ToString().Trim() == "Escape")
                {
                    // Escape closes the form from any control.
                    Close();
                    return true;
                }
                else if ((keyData).ToString().Trim() == "PageUp")
                {
                    // PageUp scrolls the grid by a single row instead of a page and stops at row
                    // 0. Keys.PageUp and Keys.Prior share one value, and the text compared here is
                    // "PageUp".
                    if (dgvReturnedRx.Rows.Count > 0)
                    {
                        if (dgvReturnedRx.FirstDisplayedScrollingRowIndex <= 0)
                            dgvReturnedRx.FirstDisplayedScrollingRowIndex = 0;
                        else if (dgvReturnedRx.FirstDisplayedScrollingRowIndex >= dgvReturnedRx.Rows.Count - 1)
                            dgvReturnedRx.FirstDisplayedScrollingRowIndex = dgvReturnedRx.FirstDisplayedScrollingRowIndex - 1;
                        else
                            dgvReturnedRx.FirstDisplayedScrollingRowIndex = dgvReturnedRx.FirstDisplayedScrollingRowIndex - 1;
                    }
                    return true;
                }
                else if ((keyData).ToString().Trim() == "Next")
                {
                    // Keys.Next and Keys.PageDown share one value, and the text compared here is
                    // "Next". The top row moves down by one, capped at the last row, so with 10
                    // rows and row 9 on top it stays at 9.
                    if (dgvReturnedRx.Rows.Count > 0)
                    {
                        if (dgvReturnedRx.FirstDisplayedScrollingRowIndex <= 0)
                            dgvReturnedRx.FirstDisplayedScrollingRowIndex = Math.Min(dgvReturnedRx.FirstDisplayedScrollingRowIndex + 1, dgvReturnedRx.Rows.Count - 1);
                        else if (dgvReturnedRx.FirstDisplayedScrollingRowIndex >= dgvReturnedRx.Rows.Count - 1)
                            dgvReturnedRx.FirstDisplayedScrollingRowIndex = dgvReturnedRx.Rows.Count - 1;
                        else
                            dgvReturnedRx.FirstDisplayedScrollingRowIndex = dgvReturnedRx.FirstDisplayedScrollingRowIndex + 1;
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks backwards from currentIndex to the nearest visible, enabled control and returns
        /// its index minus one, which is what SetFocus expects. Example: currentIndex 3 with index
        /// 2 usable returns 1.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                // At the start of the list it returns -2, which ProcessCmdKey treats as wrapping
                // to the last control.
                return currentIndex - 2;
            }
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);

                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {
                    // When the previous entry is a tab page, its TabControl is stepped back one
                    // tab if it can be, and the search goes on past that page.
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
                        // currentIndex - 2 is one before the usable control at currentIndex - 1;
                        // when currentIndex is 1 this gives -1.
                        return currentIndex - 2;
                    }
                }
                else
                {
                    // Hidden or disabled controls are skipped by recursing one step further back.
                    return findPreviouscontrolIndex(currentIndex - 1);
                }
            }

        }
        /// <summary>
        /// Forces a text control to upper case and puts the caret at the end, so typing goes on
        /// after the last character. Types are matched by exact type name, and failures are logged
        /// and shown.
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
                else if (sender.GetType().ToString() == "Controls.SearchCombo")
                {
                    ((Controls.SearchCombo)sender).TextBox1.Text = ((Controls.SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((Controls.SearchCombo)sender).TextBox1.Select(((Controls.SearchCombo)sender).TextBox1.Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text = ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                    ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Select(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Finds CurrentCtrl in CtrlNames and focuses the next entry if it is visible and enabled.
        /// If that entry is hidden or disabled, its name becomes CurrentCtrl and the foreach loop
        /// meets it on the next pass, so unusable controls are skipped one at a time. Example: from
        /// btnGenerate, the hidden btnPrintSummary is skipped and btnPrint gets focus.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int i = 0;
                int j = 0;
                foreach (string str in CtrlNames)
                {
                    if (str == CurrentCtrl)
                    {
                        j = i + 1;
                        // At the end of the list nothing happens; wrapping to the start is left to
                        // ProcessCmdKey.
                        if (CtrlNames.Length <= j)
                            return;
                        Allctrls = this.Controls.Find(CtrlNames[j], true);
                        if (Allctrls[0].Name.Contains("tb"))
                            continue;
                        // The loop always ends on its first pass, either by focusing the control
                        // or by breaking out to go on scanning.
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
                                // The hidden control's name becomes the new starting point, so the
                                // next name in the list is checked on the following pass.
                                CurrentCtrl = Allctrls[0].Name;
                                break;
                            }
                        }
                    }
                    i = i + 1;
                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message,ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Composite controls are focused through their inner text box; every control gets Focus
        /// followed by Select.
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
            else if (ctrl.GetType().ToString() == "Controls.SearchCombo")
            {
                ((Controls.SearchCombo)ctrl).TextBox1.Focus();
                ((Controls.SearchCombo)ctrl).TextBox1.Select();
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
        /// Only Enter moves focus. For inner text boxes, navigation starts from the parent's name,
        /// because CtrlNames holds the composite control and not its child.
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
                    else if (((Control)sender).Parent.GetType().ToString() == "Controls.SearchCombo")
                    {
                        // For a SearchCombo, Enter moves focus only while its SetCtr is not
                        // visible; otherwise nothing happens here.
                        if (!((Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible)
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
                BLL.Errorlog.WriteError("ProcessRx", "obj_KeyDown", ex.Message,ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Must run before any navigation key is used, because ProcessCmdKey and the focus helpers
        /// all walk CtrlNames.
        /// </summary>
        private void EnterChange()
        {
            try
            {
                // Listed in Tab order. btnPrintSummary is hidden, so every move skips over it.
                CtrlNames = new string[] {"dtpFrom", "dtpTo", "btnGenerate", "btnPrintSummary", "btnPrint", "btnCancel"};
                // Sets a value shared through ClsGeneral before the handlers are attached.
                ClsGeneral.MandatioryCtlName = "txtInsPlanCode,txtInsPlanBin";
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("InsurancePlan", "EnterChange", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        #region Form Load
        /// <summary>
        /// Runs once when the form is first shown, after the rights check has let
        /// InitializeComponent build the controls.
        /// </summary>
        private void ReturnedRxReport_Load(object sender, EventArgs e)
        {
            // Both pickers start at their default value, the current date and time, so the range
            // becomes one month back until today. For example, opening on 15 March gives 15
            // February to 15 March.
            dtpFrom.Value = dtpFrom.Value.AddMonths(-1).Date;
            EnterChange();
            this.Icon = Properties.Resources.Pos;
            // false keeps the "Data not found" message from showing when the form opens with an
            // empty range.
            getdata(false);
            btnGenerate.Focus();btnGenerate.Select();
        }
        /// <summary>
        /// Loads returned bills for the picked range into dt and shows them in the grid, or hides
        /// the grid when there are none; msg decides whether that case is announced.
        /// </summary>
        private void getdata(bool msg)
        {
            // Selects rows with ReturnStatus = 1 whose CreatedDate, reduced to a date by the round
            // trip through style 101 (mm/dd/yyyy), falls between the two picked dates, both ends
            // included. The filter is on the bill date, not the return date, and SNo numbers the
            // rows with the latest ModifiedDate first.
            dt = BLL.DB.GetData("select Row_Number() Over(order by ModifiedDate desc ) as 'SNo', description as 'Description',convert(varchar(50),CreatedDate,101) as BillDate,TotalAmount as 'Bill Amt',convert(varchar(50),ModifiedDate,101) as 'Returned Date' from dbo.POS_PosDetail where ReturnStatus = 1 and CONVERT(DATETIME,convert(varchar(20),CreatedDate,101)) BETWEEN CONVERT(DATETIME, '" + dtpFrom.Value.ToString("MM/dd/yyyy") + "') AND CONVERT(DATETIME, '" + dtpTo.Value.ToString("MM/dd/yyyy") + "')");
            // The grid is rebound only when rows come back; with none, it is just hidden and keeps
            // its earlier DataSource.
            if (dt.Rows.Count > 0)
            {
                dgvReturnedRx.DataSource = dt;
                dgvReturnedRx.Visible = true;
                dgvsetting();
            }
            else
            {
                if (msg)
                    Validation.v.MsgBox("Data not found");
                btnGenerate.Focus(); btnGenerate.Select();
                // Hiding the grid leaves focus on Generate so a new range can be tried.
                dgvReturnedRx.Visible = false;
            }
        }
        /// <summary>
        /// The column names used here must match the aliases in getdata's query. The name indexer
        /// returns null for an unknown column, and setting Width on it then throws.
        /// </summary>
        private void dgvsetting()
        {
            ClsGeneral.DgvSetting(dgvReturnedRx, false, "Bill Amt", "BillDate,Returned Date");
            // Column widths in pixels, sized to the 1007-pixel-wide grid.
            dgvReturnedRx.Columns["SNo"].Width = 35;
            dgvReturnedRx.Columns["Description"].Width = 470;
            dgvReturnedRx.Columns["BillDate"].Width = 90;
            dgvReturnedRx.Columns["Bill Amt"].Width = 90;
            dgvReturnedRx.Columns["Returned Date"].Width = 110;
        }
        #endregion
        #region Dispose Code
        // Function Description  : This function is used to Dispose the objects
        // Return Value       : NA
        // Algorithm          : 1)Dispose all the resources
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Cancel Button Events
        // Function Description  : This function is used to close the form
        // Return Value       : NA
        // Algorithm          : 1)Close this form
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region Print Button Click Event & Print function
        // Function Description  : This function is used to Print the visible description in grid
        // Return Value       : NA
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // An empty grid does nothing; otherwise the user picks up to 8 columns in
            // PrintSelectPopup before a preview is shown.
            if (dgvReturnedRx.Rows.Count > 0)
            {
                PrintSelectPopup obj = new PrintSelectPopup();
                obj.originalGRDView = dgvReturnedRx;
                ClsGeneral.MDIFormSetting(obj);
                obj.maxcolallowed = 8;
                obj.txtSNo.Focus();
                ClsGeneral.BackGroundPopup(obj);
                // The choice is read after ClsGeneral.BackGroundPopup returns; an empty selection
                // ends without printing.
                if (obj.selectedcolumns == "")
                    return;
                try
                {
                    PrintReport1(obj.selectedcolumns);
                }
                catch (Exception ex)
                {
                    Validation.v.MsgBox(ex.Message);
                    BLL.Errorlog.WriteError("RegularInvMgmt", "btnPrint1_Click", ex.Message,ex);
                }
            }
        }
        /// <summary>
        /// Hides every visible column whose name is missing from visiblecolumns, builds
        /// printDocument1 through ClsGeneral.DgvPrinting and shows an 850×600 preview at 100% zoom.
        /// The hidden columns are listed in AllVisibleColumns so printDocument1_EndPrint can
        /// restore them.
        /// </summary>
        private void PrintReport1(string visiblecolumns)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Cleared first so that only the columns hidden by this printout get restored
                // afterwards.
                AllVisibleColumns = "";
                foreach (DataGridViewColumn dgvc in dgvReturnedRx.Columns)
                {
                    if (dgvReturnedRx.Columns[dgvc.Name].Visible)
                    {
                        // Matching uses a substring test, so a column stays visible if its name
                        // appears anywhere in the selection string.
                        if (!visiblecolumns.Contains(dgvc.Name))
                        {
                            dgvReturnedRx.Columns[dgvc.Name].Visible = false;
                            AllVisibleColumns = AllVisibleColumns + dgvc.Name + ",";
                        }
                    }
                }
                // The columns must be hidden before this call, so the printout only includes what
                // the user picked.
                ClsGeneral.DgvPrinting(dgvReturnedRx, printDocument1, "Returned Bill Report", "", "");
                System.Windows.Forms.PrintPreviewDialog printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
                printPreviewDialog1.Document = printDocument1;
                printPreviewDialog1.Width = 850;
                printPreviewDialog1.Height = 600;
                printPreviewDialog1.PrintPreviewControl.Zoom = 1.0;
                ClsGeneral.BackGroundPopup(printPreviewDialog1);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("RegularInvMgmt", "PrintReport1", ex.Message,ex);
            }
        }
        #endregion
        #region Print Helper Events
        // Function Description  : This function is used to design the print
        // Return Value       : NA
        // Algorithm          : 1)Draw the grid page by page
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // DrawDataGridView on ClsGeneral.MyDataGridViewPrinter returns true while rows are
                // left, and HasMorePages then asks the print system for another page.
                bool morePages = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (morePages)
                    e.HasMorePages = true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("DeletedRxReport", "printDocument1_PrintPage", ex.Message,ex);
            }
        }
        // Function Description  : This function is used to reset the grid display after printing
        // Return Value       : NA
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            // Runs when printing or preview rendering of printDocument1 ends, and makes every
            // column listed in AllVisibleColumns visible again.
            foreach (DataGridViewColumn dgvc in dgvReturnedRx.Columns)
            {
                if (!dgvReturnedRx.Columns[dgvc.Name].Visible)
                {
                    // Uses the same substring test as PrintReport1, so a column counts as listed
                    // if its name is part of the saved string.
                    if (AllVisibleColumns.Contains(dgvc.Name))
                    {
                        dgvReturnedRx.Columns[dgvc.Name].Visible = true;
                    }
                }
            }
        }
        
        #endregion
        #region Print Button MouseEvents
        // Function Description  : This function is used to give mouse hover maginfication to the button on focus
        // Return Value       : NA
        private void btnPrint_Enter(object sender, EventArgs e)
        {
            // Focus entering a button gets the same highlight as a mouse hover, so keyboard users
            // can see where they are.
            btnPrint_MouseEnter(sender, e);
        }
       
        // Function Description  : This function is used to give mouse leave maginfication to the button on losing focus
        // Return Value       : NA
        private void btnPrint_Leave(object sender, EventArgs e)
        {
            btnPrint_MouseLeave(sender, e);
        }
        // Function Description  : This function is used to give mouse hover maginfication to the button
        // Return Value       : NA
        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            // The sender is cast to Button, so these handlers only work for the four buttons they
            // are attached to.
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the button's look through ClsGeneral.EnabledButton, keeping its
            // current Enabled state.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }
        #endregion

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // true makes an empty result announce "Data not found".
            getdata(true);
        }
        private void btnPrint_Click_1(object sender, EventArgs e)
        {
            // Print Report uses the Crystal report path, not the grid printout.
            PrintEODReport();
        }
        /// <summary>
        /// Prints the rows in dt through the CRReturnItem Crystal report, with a date-range line
        /// and the pharmacy name and address as parameters, to the printer remembered in
        /// PrinterName. Any failure outside the printer block is shown and logged, and the cursor
        /// is reset in every case.
        /// </summary>
        private void PrintEODReport()
        {
            try
            {
                // Nothing happens when the last query returned no rows, even though the finally
                // block still resets the cursor.
                if (dt.Rows.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    objReportview = new Reportview();
                    CRReturnItem rpt = new CRReturnItem();
                    objReportview.Rpt.ReportSource = rpt;
                    crReportDocument.Load("CRReturnItem.rpt");
                    // The report is bound to the same table the grid shows, so its fields follow
                    // the column aliases in getdata.
                    crReportDocument.SetDataSource(dt);
                    // Pharmacy header rows come from RX_Pharmacy joined to RX_Master on its State
                    // record; only the first row is used.
                    DataTable dt1 = BLL.DB.GetData("SELECT  r.Name + ' - ' +' Ph : '+dbo.FormatPhoneNumber(r.Phone) as 'Name',r.Address+', ' +r.City+', '+M.Description+' - '+r.Zip as 'Address','Ph #  '+dbo.FormatPhoneNumber(r.Phone)+'   Fax #  '+dbo.FormatPhoneNumber(r.Fax) as 'City' FROM RX_Master M INNER JOIN RX_Pharmacy r ON M.RecordID = r.State ");

                    crReportDocument.SetParameterValue("DateRange", "Report Date : " + dtpFrom.Value.ToString("MM/dd/yyyy") + " To " + dtpTo.Value.ToString("MM/dd/yyyy"));
                    // With no pharmacy row, Rows[0] throws; the outer catch shows the message and
                    // logs it, and nothing prints.
                    crReportDocument.SetParameterValue("PhName", dt1.Rows[0][0].ToString().ToUpper().Trim());
                    crReportDocument.SetParameterValue("PhAddress", dt1.Rows[0][1].ToString().ToUpper().Trim());

                    objReportview.Rpt.ReportSource = crReportDocument;

                    #region Local Printer Setting

                    // Linking the dialog to printDocument1 stores the chosen printer, copies and
                    // page range in printDocument1.PrinterSettings, where they are read below.
                    printDialog1.Document = printDocument1;
                    int a = 0, b = 0, c = 0;
                    // The printer is chosen once per form instance and reused afterwards without
                    // the dialog. Cancelling leaves PrinterName empty, so the dialog is offered
                    // again next time, and nothing is printed.
                    if (PrinterName == "")
                    {
                        DialogResult result = printDialog1.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            PrinterName = printDocument1.PrinterSettings.PrinterName;
                        }
                    }
                    try
                    {
                        // Copies and the page range come from printDocument1's settings, which
                        // last until the form closes; PrintToPrinter is called with collation
                        // turned off.
                        a = printDocument1.PrinterSettings.Copies;
                        b = printDocument1.PrinterSettings.FromPage;
                        c = printDocument1.PrinterSettings.ToPage;
                        crReportDocument.PrintOptions.PrinterName = PrinterName;
                        if (PrinterName != "")
                            crReportDocument.PrintToPrinter(a, false, b, c);
                    }
                    catch (Exception ex)
                    {
                        // A failed print is reported and forgets the printer, so the dialog
                        // comes back next time.
                        PrinterName = "";
                        Validation.v.MsgBox(ex.Message);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("POS_BatchReport", "PrintDailyBatchReport", ex.Message, ex);
            }
            finally
            {
                // Runs on every exit path, so the wait cursor never stays on after a success, an
                // empty result or an error.
                this.Cursor = Cursors.Arrow;
            }
        }
    }
}
