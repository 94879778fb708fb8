/*
 * Lists end-of-day batch rows from POS_CashLedger for a date range, closes the batch that is open,
 * and reprints batch summaries. Closing runs through btnGenerate_Click: it marks the newest batch
 * closed, sends a text summary through SMSText and sendSMS, prints a receipt drawn by
 * EODDrawString on the receipt printer, opens the cash drawer, offers a database backup and then
 * exits the application. Clicking a row's View cell previews the same receipt for that batch
 * through EODPreiview, and the Print button sends the listed rows to a Crystal report. The
 * FromTime and ToTime fields carry the receipt range between dgvSearch_CellClick, EODDrawString
 * and EODPreiview. Keyboard movement follows the CtrlNames order through ProcessCmdKey, SetFocus
 * and GetFocusOnNextControl, which share the Allctrls lookup field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using DrateFen.BLL;
using System.IO.Ports;
using System.Data.SqlClient;

namespace DrateFen.POS
{
    public partial class EODClosed : Form
    {
        /// <summary>
        /// Window message codes for a key press and a system key press. ProcessCmdKey handles its
        /// own keys only for these two messages and passes every other message straight to the base
        /// class.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        #region Global Variables
        /// <summary>
        /// Rights level returned by ClsGeneral.GetUserRights for key "272". The constructor lets
        /// FullAccess and ReadOnly open the form, and btnGenerate_Click checks it again so that
        /// only FullAccess can close a batch.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Business-layer object that supplies the summary tables: GetEODHistoryData for the
        /// printed receipt and GetEODMessageData for the text message. Both are called with an open
        /// time and a close time passed as text.
        /// </summary>
        DrateFen.BLL.POS.RxPOSOpeningBalence objBatch = new DrateFen.BLL.POS.RxPOSOpeningBalence();
        /// <summary>
        /// Receipt printer name, read at load from the POSPrinter column of the first rx_printing
        /// row. It stays empty when that table has no rows, and then Print returns without
        /// printing.
        /// </summary>
        public string thermalprinter = "";
        /// <summary>
        /// Start and end of the batch shown on the receipt, held as text. dgvSearch_CellClick fills
        /// them from the clicked row. When they are empty, EODDrawString fills them from the batch
        /// open date and the server's current time. EODPreiview clears both after its dialog
        /// closes.
        /// </summary>
        private string FromTime = "";
        private string ToTime = "";
        #endregion
        /// <summary>
        /// Printer picked in the print dialog for the grid report. It is empty until the first
        /// choice, and PrintEODReport resets it to empty when that first print throws.
        /// </summary>
        private string PrinterName = "";

        #region New Code For Tab Purpose

        /// <summary>
        /// Scratch result of the latest Controls.Find call. Each navigation method overwrites it on
        /// every lookup, so it only holds a meaningful value right after the call that set it.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Control names in keyboard order, set by EnterChange. Tab and Shift+Tab move by position
        /// in this array, so it must be set before ProcessCmdKey iterates it.
        /// </summary>
        private string[] CtrlNames;

        #endregion
        public EODClosed()
        {
            // The rights result goes into Tag as a boxed bool. When it is false, the form is
            // closed at once and InitializeComponent never runs, so none of the designer controls
            // exist on that instance.
            Tag = CheckUserRights();
            if (!((bool)Tag))
            {
                Close();
                return;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only for the rights values FullAccess and ReadOnly. Any other value,
        /// including an empty one, shows the refusal message. An exception from the lookup is
        /// shown, logged and treated as a refusal.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                Flag = ClsGeneral.GetUserRights("272");
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GetStatus", "CheckUserRights", ex.Message, ex);
                return false;
            }
        }

        private void EODClosed_Load(object sender, EventArgs e)
        {
            // Both pickers start at the server's date, so the first query lists only batches
            // opened today.
            dtpFrom.Value = ClsDate.ServerDateTime();
            dtpTo.Value = ClsDate.ServerDateTime();
            // Builds the keyboard order before the form takes keys, because ProcessCmdKey walks
            // CtrlNames on every Tab.
            EnterChange();
            DataTable dtp=DB.GetData("SELECT * from rx_printing");
            if (dtp.Rows.Count > 0)
            {
                thermalprinter = dtp.Rows[0]["POSPrinter"].ToString();
            }
            // Lists batch rows with description 3 whose open date, compared by date only, lies
            // between the two picker dates inclusive, newest recordid first. The raw open and
            // close datetimes stay in the result for dgvSearch_CellClick to read. Style 101 gives
            // mm/dd/yyyy text and style 108 gives hh:mi:ss. IsDailyBatchClosed becomes a Closed or
            // Not Closed label, IsDailyBatchClose holds the bit, and View holds the same text on
            // every row because only description 3 is selected.
            DTEOD = DB.GetData("select row_number() over(order by POS_CashLedger.recordid desc) as 'SNo', dailybatchopendate,dailybatchcloseddate,Credit as 'Opening Amount',convert(varchar(50),dailybatchopendate,101)as 'Open Date',convert(varchar(50),dailybatchcloseddate,101)as 'Close Date',convert(varchar(50),dailybatchopendate,108)as 'Open Time',convert(varchar(50),dailybatchcloseddate,108)as 'Close Time',rx_user.Username as 'RPH',case  convert(bit,isnull(IsDailyBatchClosed,0)) when 0 then 'Not Closed' else 'Closed' end as IsDailyBatchClosed,convert(bit,IsDailyBatchClosed ) as IsDailyBatchClose,case description when 3 then 'EOD History' else 'EOD History' end as 'View' from POS_CashLedger left join rx_user on rx_user.recordid=POS_CashLedger.CreatedBy where description=3 and convert(varchar(50),dailybatchopendate,101) >= convert(datetime,convert(varchar(50),'" + dtpFrom.Value.ToString("MM/dd/yyyy") + "',101)) and convert(datetime,convert(varchar(50),dailybatchopendate,101)) <= convert(datetime,convert(varchar(50),'" + dtpTo.Value.ToString("MM/dd/yyyy") + "',101)) order by POS_CashLedger.recordid desc");
            dataGridView1.DataSource = DTEOD;
            dgvsetting();
        }

        /// <summary>
        /// Formats the grid by column name, so it works for both queries even though
        /// btnBenerateEOD_Click returns Open Time before Close Date. The two raw datetime columns
        /// are hidden but stay in each row for the View click. The text closed flag is hidden in
        /// favour of the bit column, shown as Is Closed.
        /// </summary>
        private void dgvsetting()
        {
            ClsGeneral.DgvSetting(dataGridView1, false, "Opening Amount", "Close Date,Select,SNo,RPH,Close Time,IsDailyBatchClosed,Open Date,Open Time,RPH");
            dataGridView1.Columns["dailybatchopendate"].Visible = false;
            dataGridView1.Columns["dailybatchcloseddate"].Visible = false;
            dataGridView1.Columns["SNo"].HeaderText = "";
            dataGridView1.Columns["SNo"].Width = 25;
            dataGridView1.Columns["Opening Amount"].Width = 100;
            dataGridView1.Columns["RPH"].Width = 150;
            dataGridView1.Columns["Open Date"].Width = 150;
            dataGridView1.Columns["Close Date"].Width = 150;
            dataGridView1.Columns["Open Time"].Width = 100;
            dataGridView1.Columns["Close Time"].Width = 100;
            dataGridView1.Columns["Open Date"].HeaderText = "Opening Date";
            dataGridView1.Columns["Close Date"].HeaderText = "Closing Date";
            dataGridView1.Columns["Open Time"].HeaderText = "Opening Time";
            dataGridView1.Columns["Close Time"].HeaderText = "Closing Time";
            dataGridView1.Columns["IsDailyBatchClose"].Width = 50;
            dataGridView1.Columns["IsDailyBatchClosed"].Visible = false;
            dataGridView1.Columns["IsDailyBatchClose"].HeaderText = "Is Closed";
            dataGridView1.Columns["View"].Width = 100;
            dataGridView1.Columns["View"].HeaderText = "";
            // Colours each View cell red on light blue so the column stands out as the one
            // dgvSearch_CellClick reacts to.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                dataGridView1.Columns["View"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                row.Cells["View"].Style.ForeColor = Color.Red;
                row.Cells["View"].Style.BackColor = Color.LightBlue;
            }
        }
        #region New Code For Tab Purpose
        /// <summary>
        /// Hooks Enter-to-next-control handling onto each named control. Names starting with btn or
        /// tab are left alone, so with the four button names set by EnterChange nothing is hooked
        /// here; Tab still moves between them because ProcessCmdKey calls SetFocus directly. Other
        /// controls are matched by runtime type name, and only when the name finds exactly one
        /// control. Their TabStop is turned off so focus order comes from CtrlNames.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string str in CtrlNames)
                {
                    Allctrls = Controls.Find(str, true);
                    // A name that finds no control, or a name shorter than three characters,
                    // throws here; the catch reports it and the remaining names are skipped.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    { }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    { }
                    else
                    {

                        if (Allctrls.Length == 1)
                        {
                            #region Event Binder
                            // Text boxes also get upper-case entry and the highlight colour
                            // handlers on Enter and Leave.
                            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += obj_KeyDown;
                                ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                                Allctrls[0].Enter += obj_KeyDown_Enter;
                                Allctrls[0].Leave += obj_KeyDown_Leave;
                            }
                            else if (Allctrls[0].GetType().ToString() == "DrateFen.Date")
                            {
                                ((DrateFen.Date)Allctrls[0]).KeyDown += obj_KeyDown;
                                ((DrateFen.Date)Allctrls[0]).TabStop = false;

                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += obj_KeyDown;
                                Allctrls[0].Enter += obj_KeyDown_Enter;
                                Allctrls[0].Leave += obj_KeyDown_Leave;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                            {
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += obj_KeyDown;
                                Allctrls[0].Enter += obj_KeyDown_Enter;
                                Allctrls[0].Leave += obj_KeyDown_Leave;

                            }
                            else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                            {
                                ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += obj_KeyDown;
                                ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                                ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;

                            }
                            else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                            {
                                ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.KeyDown += obj_KeyDown;
                                ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.TabStop = false;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                            {
                                Allctrls[0].KeyDown += obj_KeyDown;
                                Allctrls[0].TabStop = false;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                            {
                                Allctrls[0].KeyDown += obj_KeyDown;
                                Allctrls[0].TabStop = false;
                            }
                            #region DrateFen Date Control - NOT IN USE
                            else if (Allctrls[0].GetType().ToString() == "Date")
                            {
                                ((DrateFen.Date)Allctrls[0]).KeyDown += obj_KeyDown;
                                ((DrateFen.Date)Allctrls[0]).TabStop = false;
                            }

                            #endregion

                            else
                            { }
                            #endregion
                        }
                        else
                        { }
                    }

                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// Highlights the control gaining focus. It looks the sender up again by name and colours
        /// the first match.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// Restores the normal colour on the first control with the sender's name when focus leaves
        /// it.
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Despite its name, this does not focus the named control. It sends a synthetic Return to
        /// that control through obj_KeyDown, which moves focus to the next usable control after it
        /// in CtrlNames. ProcessCmdKey relies on this: for Tab it passes the current control, and
        /// for Shift+Tab it passes the control two places back.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {

                Allctrls = Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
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
                    else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                    {
                        // Composite controls pass their inner text box here; obj_KeyDown then uses
                        // the parent's name to find the position in CtrlNames.
                        obj_KeyDown(((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Return));
                    }
                    else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Return));
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                    {
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    }
                    else if (Allctrls[0].GetType().ToString() == "DrateFen.Date")
                    {
                        obj_KeyDown((DrateFen.Date)Allctrls[0], new KeyEventArgs(Keys.Return));
                    }
                    else if (Allctrls[0].GetType().ToString() == "Date")
                    {
                        obj_KeyDown((DrateFen.Date)Allctrls[0], new KeyEventArgs(Keys.Return));
                    }
                    else
                    { }
                
            }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        #region Key Events

        /// <summary>
        /// Handles Tab, Shift+Tab, Escape, PageUp and PageDown for the whole form before any
        /// control sees them, and returns true so the key goes no further. Keys are matched by the
        /// text of the Keys value. A modifier changes that text, so the branch is skipped and the
        /// key reaches the base class; Shift with Tab is the one combination handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                int currentIndex = 0, previoucontrolindex = 0;
                #region New Code For Tab at first
                // For Shift+Tab, findPreviouscontrolIndex returns -1 when the first control is the
                // target, -2 or less when focus is on the first control and must wrap to the last,
                // and otherwise the index two places back, whose synthetic Return lands focus one
                // place back. For example, from btnCancel at index 3 with btnPrint1 usable, it
                // returns 1, and SetFocus on btnPrint moves focus to btnPrint1.
                if (((Keys)keyData).ToString().Trim() == "Tab, Shift")
                {
                    currentIndex = 0;
                    foreach (string str in CtrlNames)
                    {
                        if (str.Equals(((Control)this.ActiveControl).Name))
                        {
                            previoucontrolindex = findPreviouscontrolIndex(currentIndex);
                            if (previoucontrolindex == -1)
                            {
                                ClsGeneral.setctrlfocus(null, Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (previoucontrolindex <= -2)
                            {
                                ClsGeneral.setctrlfocus(null, Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            else
                            {
                                SetFocus(CtrlNames[previoucontrolindex]);
                            }
                            return true;
                        }
                        currentIndex++;
                    }

                    // Returning true here also consumes Shift+Tab when the active control is not
                    // in CtrlNames, such as a date picker or the grid, so focus stays where it is.
                    return true;
                }
                else if (((Keys)keyData).ToString().Trim() == "Tab")
                {
                    currentIndex = 0;
                    foreach (string str in CtrlNames)
                    {
                        if (str.Equals(((Control)this.ActiveControl).Name))
                        {

                            // Tab on the last name wraps to the first: with four names, index 3
                            // gives 3 - (4 - 1) = 0, which is btnGenerate. Any other index sends
                            // Return to the current control, so GetFocusOnNextControl moves focus
                            // on.
                            if (currentIndex == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(null, Controls.Find(CtrlNames[currentIndex - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                SetFocus(CtrlNames[currentIndex]);
                                return true;
                            }
                        }
                        currentIndex++;
                    }
                    return true;
                }

                #endregion
                else if (((Keys)keyData).ToString().Trim() == "Escape")
                {
                    // Escape closes the form; btnCancel is also the form's CancelButton, so the
                    // Cancel button closes it as well.
                    Close();
                    return true;
                }
                else if (((Keys)keyData).ToString().Trim() == "PageUp")
                {
                    // PageUp scrolls the grid up one row and stops at the first row. With no rows
                    // the key is consumed and does nothing.
                    if (dataGridView1.Rows.Count > 0)
                    {
                        if (dataGridView1.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else if (dataGridView1.FirstDisplayedScrollingRowIndex >= dataGridView1.Rows.Count - 1)
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex - 1;
                        }
                        else
                            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex - 1;
                    }
                    return true;
                }
                else if (((Keys)keyData).ToString().Trim() == "Next")
                {
                    // Next has the same value as PageDown. It scrolls one row down without passing
                    // the last row: with five rows and the first row shown, the new index is
                    // Math.Min(1, 4) = 1.
                    if (dataGridView1.Rows.Count > 0)
                    {
                        if (dataGridView1.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = Math.Min(dataGridView1.FirstDisplayedScrollingRowIndex + 1, dataGridView1.Rows.Count - 1);
                        }
                        else if (dataGridView1.FirstDisplayedScrollingRowIndex >= dataGridView1.Rows.Count - 1)
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;
                        }
                        else
                            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
                    }
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks back from currentIndex past hidden or disabled controls. It returns the index two
        /// places before the first usable control, which is the value SetFocus needs. Reaching
        /// index 0 gives -2, which ProcessCmdKey turns into a wrap to the last control. A usable
        /// TabPage on the way also moves its TabControl one tab to the left before the walk
        /// continues.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return (currentIndex - 2);
            }
            else
            {
                Allctrls = Controls.Find(CtrlNames[currentIndex - 1], true);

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
        /// Forces typed text to upper case and puts the caret back at the end, because replacing
        /// Text moves it to the start.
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
                Errorlog.WriteError("ChargeAccountStatement", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Moves focus to the first visible, enabled control after CurrentCtrl in CtrlNames. When
        /// the next control is hidden or disabled, CurrentCtrl becomes that control's name and the
        /// scan goes on; the names are in order, so the loop meets it next. For example, from
        /// btnGenerate the next name, btnPrint, is hidden, so CurrentCtrl becomes btnPrint and
        /// focus lands on btnPrint1. From the last name nothing happens, because no name follows
        /// it.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int tpCtr = 0, Counter = 0;
                foreach (string str in CtrlNames)
                {
                    if (str == CurrentCtrl)
                    {

                        Counter = tpCtr + 1;
                        if ((CtrlNames.Length <= Counter))
                        {
                            return;
                        }
                        Allctrls = Controls.Find(CtrlNames[Counter], true);
                        if (Allctrls[0].Name.Contains("tb"))
                        {
                            continue;
                        }
                        while (true)
                        {
                            Counter++;
                            if (Allctrls[0].Visible && Allctrls[0].Enabled)
                            {
                                if (Allctrls.Length == 1)
                                {
                                    ClsGeneral.setctrlfocus(null, Allctrls[0]);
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
                    tpCtr++;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    #region New code for Enter to next control
                    // Only Return moves focus. For the inner text box of a composite control, the
                    // parent's name is used because CtrlNames holds the composite, not its child.
                    // A SearchCombo keeps the Return while its SetCtr control is visible.
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "Controls.SearchCombo")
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
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Sets the keyboard order: btnGenerate, the hidden btnPrint, btnPrint1, then btnCancel.
        /// The date pickers and the grid are not in the list; the pickers chain through their own
        /// KeyPress handlers.
        /// </summary>
        private void EnterChange()
        {
            try
            {

                CtrlNames = new string[] { "btnGenerate", "btnPrint", "btnPrint1", "btnCancel" };
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ChargeAccountStatement", "EnterControl", ex.Message, ex);
            }
        }

        #region "EOD processing"
        /// <summary>
        /// Closes the open end-of-day batch, then ends the application. The steps run in this
        /// order: rights check, confirmation, load the newest batch row, refuse if it is missing,
        /// already closed or opened in the future, mark it closed, then the message, the receipt,
        /// the drawer and the optional backup. SMSText, Print and openCashDrawer catch their own
        /// errors, so a failure in any of them does not stop the sequence.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // ReadOnly users can view the list but cannot close a batch.
                if (Flag != "FullAccess")
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return;
                }
                string BatchDate;
                DataTable dt;
                // The date in the prompt is the server's date with the time dropped.
                DateTime dttm = ClsGeneral.ServerDate();
                dttm = dttm.Date;
                BatchDate = dttm.ToString("MM/dd/yyyy");
                if (Validation.v.MsgBoxWarningYesNo("Do you want to close, Daily Transaction for date # " + BatchDate) == DialogResult.No) return;
                this.Cursor = Cursors.WaitCursor;
                // Only the newest batch row by recordid is considered, using the same description
                // filter as the grid.
                dt = DB.GetData("Select top 1 * from POS_CashLedger where [description]='3' order by recordid desc ");
                if (dt.Rows.Count == 0)
                {
                    Validation.v.MsgBox("No daily transaction batch is open.");
                    // Returning here skips the rest of the try block, and the finally block still
                    // resets the cursor.
                    return;
                }
                if (dt.Rows.Count > 0)
                {
                    // A row already flagged closed stops here, so a second click cannot close the
                    // same batch twice.
                    if (ClsGeneral.GetDataField(dt, "IsDailyBatchClosed", 0) == "1")
                    {
                        Validation.v.MsgBox("Daily Transaction Batch already closed.!!");
                        return;
                    }
                    // A batch whose open time is later than the current time cannot be closed.
                    if (Convert.ToDateTime(ClsGeneral.GetDataField(dt, "DailyBatchOpenDate", 0)) > ClsGeneral.CurrentDateTime)
                    {
                        Validation.v.MsgBox("Batch can not be closed on '" + ClsGeneral.CurrentDateTime + "'\r\n\r\nSince last batch was opened on '" + Convert.ToDateTime(ClsGeneral.GetDataField(dt, "DailyBatchOpenDate", 0)) + "'");
                        return;
                    }
                    // A batch opened on an earlier day only triggers a warning, and the close
                    // still goes ahead. For example, a batch opened yesterday at 09:00 and closed
                    // today shows this message and is then stamped with today's time.
                    if ((Convert.ToDateTime(ClsGeneral.GetDataField(dt, "DailyBatchOpenDate", 0))).Date < ClsGeneral.CurrentDateTime.Date)
                    {
                        Validation.v.MsgBox("Batch dated on '" + Convert.ToDateTime(ClsGeneral.GetDataField(dt, "DailyBatchOpenDate", 0)) + "' is not closed yet.");
                    }
                }
                // Stamps the server time as the closing time and sets the closed flag, but only on
                // the row with the RecordID read above. DB.GetData carries the update itself.
                DB.GetData("update POS_CashLedger set DailyBatchClosedDate=getdate(),IsDailyBatchClosed = 1 where recordid=" + ClsGeneral.GetDataField(dt, "RecordID", 0));
                // Re-reads the newest row after the update to get its open and closed datetimes;
                // isnull falls back to the server time if the closed date is still empty. Both
                // values become text in the current culture's default DateTime format and are
                // passed on as the report range.
                DataTable dtdate = DB.GetData("select top 1 dailybatchopendate,isnull(dailybatchcloseddate,getdate()) as 'dailybatchcloseddate' FROM POS_CashLedger where [description]=3 order by recordid desc");
                string t1 = dtdate.Rows[0]["dailybatchopendate"].ToString().Trim();
                string t2 = dtdate.Rows[0]["dailybatchcloseddate"].ToString().Trim();
                // The text message goes out before the receipt is printed.
                SMSText(t1, t2);
                dtPrint = objBatch.GetEODHistoryData(t1, t2);
                // On this path FromTime is still empty, so the receipt's start date falls back to
                // this open date.
                Print(dtPrint, thermalprinter, Convert.ToDateTime(ClsGeneral.GetDataField(dt, "DailyBatchOpenDate", 0)));
                #region Open cash drawer
                // Drawer errors are ignored so the close finishes even when no drawer answers.
                try
                {
                    openCashDrawer(thermalprinter);
                }
                catch { }
                #endregion Open cash drawer
                if (Validation.v.MsgBoxWarningYesNo("Do You want to Backup Databse?") == DialogResult.Yes)
                {
                    Database_Backup();
                }
                Validation.v.MsgBox("Daily Transaction Batch closed.!!\r\n SelnoRa POS is now closing..!!");
                // Application.Exit ends the whole program, not only this form, once the batch is
                // closed.
                Application.Exit();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("DrateFen", "btnGenerate_Click", ex.Message, ex);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        #region Database Backup
        /// <summary>
        /// Runs the RXP_BackupDatabase_Mannual procedure, copies the file it reports into the
        /// configured backup folder, then prunes old files there. A missing or uncreatable folder
        /// only shows a message; other errors are logged without one.
        /// </summary>
        public void Database_Backup()
        {
            string BackUpPath = "";
            DataTable dt = DB.GetData("Select top 1 * from  RX_PhrmRxProsessing");
            if (dt.Rows.Count > 0)
            {
                // The path comes from the first row only. A NULL value or an empty table leaves
                // the path empty.
                BackUpPath = (dt.Rows[0]["DataBaseBackupPath"] == DBNull.Value ? "" : dt.Rows[0]["DataBaseBackupPath"].ToString());
            }

            if (BackUpPath.Trim() == "")
            {
                Validation.v.MsgBox("Database backup Path Does Not Exist.\r\n\r\n Please update Backup Path in AdvancedRx Misc Setting");
                return;
            }
            else
            {
                try
                {
                    // The folder is created if it is missing. A failure to create it is treated
                    // like an empty path.
                    if (!System.IO.Directory.Exists(BackUpPath))
                    {
                        System.IO.Directory.CreateDirectory(BackUpPath);
                    }
                }
                catch
                {
                    Validation.v.MsgBox("Database backup Path Does Not Exist.\r\n\r\n Please update Backup Path in AdvancedRx Misc Setting");
                    return;
                }

                string lastBackup = "", FileName = "";

                try
                {

                    DataTable dtbackup = null;
                    dtbackup = DB.GetDataBySPName("RXP_BackupDatabase_Mannual");

                    if (dtbackup.Rows.Count > 0)
                    {
                        // When the procedure's row has Iscopy equal to 1, its first column is read
                        // as a folder and its second as a file name, and that file is copied in
                        // under the same name. File.Copy does not overwrite, so an existing file
                        // of that name throws, and the outer catch logs the error.
                        if (dtbackup.Rows[0]["Iscopy"].ToString() == "1")
                        {
                            lastBackup = dtbackup.Rows[0][0].ToString();
                            FileName = dtbackup.Rows[0][1].ToString();

                            if (System.IO.File.Exists(lastBackup + "\\" + FileName))
                            {
                                System.IO.File.Copy(lastBackup + "\\" + FileName, BackUpPath + "\\" + FileName);
                            }
                        }
                        try
                        {
                            if (System.IO.Directory.Exists(BackUpPath))
                            {
                                System.IO.DirectoryInfo bak = new System.IO.DirectoryInfo(BackUpPath);
                                System.IO.FileInfo[] directory = bak.GetFiles();
                                // Pruning runs only when the folder holds more than 20 files, and
                                // then it removes each file last written more than 20 days ago.
                                // For example, 25 files with 7 of them older than 20 days leaves
                                // 18. A file that cannot be deleted is skipped.
                                if (directory.Length > 20)
                                {
                                    foreach (System.IO.FileInfo file in directory)
                                    {
                                        if (file.LastWriteTime < (System.DateTime.Now - new System.TimeSpan(20, 0, 0, 0)))
                                        {
                                            try
                                            {
                                                file.Delete();
                                            }
                                            catch { }


                                        }
                                    }
                                }


                            }


                        }
                        catch { }
                        // The success message appears whenever the procedure returned a row,
                        // including when Iscopy was not 1 and no copy was made.
                        Validation.v.MsgBox("Database backup taken successfully");
                    }

                }
                catch (Exception ex)
                {
                    #region "Error Handling"
                    DrateFen.BLL.Errorlog.WriteError("DrateFen", "AutomaticBackup", ex.Message, ex);
                    #endregion
                }
            }
        }
        #endregion Database Backup
        private void btnPrint_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Right-aligns an amount by its length alone. Each extra character starts the text 7 units
        /// further left, from 218 for four characters down to 169 for eleven, and any other length
        /// uses 163; the x argument is not used. For example, "12.50" has five characters and
        /// starts at 211, and "1234.50" starts at 197.
        /// </summary>
        private void AlignAmount(PrintPageEventArgs e, string amount, int x, int y)
        {
            int amt = 0;
            amt = amount.Length;
            if (amt == 4)
            {
                drawStringDoc(e, amount, 218, y);
            }
            else if (amt == 5)
            {
                drawStringDoc(e, amount, 211, y);
            }
            else if (amt == 6)
            {
                drawStringDoc(e, amount, 204, y);
            }
            else if (amt == 7)
            {
                drawStringDoc(e, amount, 197, y);
            }
            else if (amt == 8)
            {
                drawStringDoc(e, amount, 190, y);
            }
            else if (amt == 9)
            {
                drawStringDoc(e, amount, 183, y);
            }
            else if (amt == 10)
            {
                drawStringDoc(e, amount, 176, y);
            }
            else if (amt == 11)
            {
                drawStringDoc(e, amount, 169, y);
            }
            else
            {
                drawStringDoc(e, amount, 163, y);
            }
        }
        /// <summary>
        /// Uses the same length-based placement as AlignAmount, drawn in bold.
        /// </summary>
        private void drawBoldAlignAmount(PrintPageEventArgs e, string amount, int x, int y)
        {
            int amt = 0;
            amt = amount.Length;
            if (amt == 4)
            {
                drawBoldStringDoc(e, amount, 218, y);
            }
            else if (amt == 5)
            {
                drawBoldStringDoc(e, amount, 211, y);
            }
            else if (amt == 6)
            {
                drawBoldStringDoc(e, amount, 204, y);
            }
            else if (amt == 7)
            {
                drawBoldStringDoc(e, amount, 197, y);
            }
            else if (amt == 8)
            {
                drawBoldStringDoc(e, amount, 190, y);
            }
            else if (amt == 9)
            {
                drawBoldStringDoc(e, amount, 183, y);
            }
            else if (amt == 10)
            {
                drawBoldStringDoc(e, amount, 176, y);
            }
            else if (amt == 11)
            {
                drawBoldStringDoc(e, amount, 169, y);
            }
            else
            {
                drawBoldStringDoc(e, amount, 163, y);
            }
        }
        /// <summary>
        /// Draws one string in 10-point Times New Roman, black, at X, Y. A string containing \r\n
        /// draws its lines downward from Y.
        /// </summary>
        private void drawStringDoc(PrintPageEventArgs e, string str, float X, float Y)
        {
            e.Graphics.DrawString(str, new Font("Times New Roman", 10.0F), new SolidBrush(Color.Black), X, Y);
        }
        private void drawBoldStringDoc(PrintPageEventArgs e, string str, float X, float Y)
        {
            e.Graphics.DrawString(str, new Font("Times New Roman", 10.0F, System.Drawing.FontStyle.Bold), new SolidBrush(Color.Black), X, Y);
        }
        /// <summary>
        /// Builds the end-of-day text message and hands it to sendSMS. Nothing is sent when no
        /// RX_Miscellaneous row has IsSmsFacility set, or when the summary has no rows. Errors are
        /// logged and shown, and the closing continues.
        /// </summary>
        private void SMSText(string FromDate, string ToDate)
        {
            try
            {
                // The settings come from the first SMS-enabled row. SendTo is the EODMessageNo of
                // the first Pos_OtherSetting row, and missing values come back as empty strings.
                DataTable dtsms = DB.GetData("select top 1 isnull(SMSUserID,'') SMSUserID,isnull(Password,'') Password ,isnull(MsgType,'') MsgType,isnull(SMSURL,'') SMSURL,isnull(StampToSend,'') StampToSend,(select top 1 isnull(EODMessageNo,'') from Pos_OtherSetting) SendTo from RX_Miscellaneous  where IsSmsFacility=1");
                if (dtsms.Rows.Count > 0)
                {
                    DataTable dtMsg = objBatch.GetEODMessageData(FromDate, ToDate);
                    if (dtMsg.Rows.Count > 0)
                    {
                        double Cash = 0;
                        double CC = 0;
                        double Cheque = 0;
                        double CashMTD = 0;
                        double CCMTD = 0;
                        double ChequeMTD = 0;
                        // Each total counts as 0 unless it reads as numeric. These parsed values
                        // feed only the two sums; the message lines use the raw column text.
                        if (ClsGeneral.IsNumeric(Convert.ToString(dtMsg.Rows[0]["TotalCash"])))
                        {
                            Cash = Convert.ToDouble(dtMsg.Rows[0]["TotalCash"]);
                        }
                        if (ClsGeneral.IsNumeric(Convert.ToString(dtMsg.Rows[0]["TotalCC"])))
                        {
                            CC = Convert.ToDouble(dtMsg.Rows[0]["TotalCC"]);
                        }
                        if (ClsGeneral.IsNumeric(Convert.ToString(dtMsg.Rows[0]["TotalCheque"])))
                        {
                            Cheque = Convert.ToDouble(dtMsg.Rows[0]["TotalCheque"]);
                        }
                        if (ClsGeneral.IsNumeric(Convert.ToString(dtMsg.Rows[0]["TotalMTDCash"])))
                        {
                            CashMTD = Convert.ToDouble(dtMsg.Rows[0]["TotalMTDCash"]);
                        }
                        if (ClsGeneral.IsNumeric(Convert.ToString(dtMsg.Rows[0]["TotalMTDCC"])))
                        {
                            CCMTD = Convert.ToDouble(dtMsg.Rows[0]["TotalMTDCC"]);
                        }
                        if (ClsGeneral.IsNumeric(Convert.ToString(dtMsg.Rows[0]["TotalMTDCheque"])))
                        {
                            ChequeMTD = Convert.ToDouble(dtMsg.Rows[0]["TotalMTDCheque"]);
                        }
                        // Sum is today's cash, card and cheque total, and SumMTD is the same total
                        // for the month-to-date columns.
                        string Sum = Convert.ToDecimal(Cash + CC + Cheque).ToString();
                        string SumMTD = Convert.ToDecimal(CashMTD + CCMTD + ChequeMTD).ToString();


                        // add nickname if exists
                        string nickname = "";
                        // The nickname of the first rx_pharmacy row heads the message. When it is
                        // empty, the first word of the pharmacy name followed by -EOD is used
                        // instead.
                        nickname = DB.GetData("select nickname from rx_pharmacy").Rows[0]["nickname"].ToString();
                        if (nickname == "")
                        {
                            string[] letters = GlobalData.GlobalVariables.PharmacyName.Split(' ');
                            nickname = letters[0].ToString() + "-EOD" ;
                        }


                        // The message has one line per figure, each with .00 removed, so 1200.00
                        // prints as CA:1200. The month-to-date sum is appended without that
                        // removal.
                        string txt = nickname + ":" + DateTime.Now.ToShortDateString()
                          + "\r\n" + "CA:" + Convert.ToString(dtMsg.Rows[0]["TotalCash"]).Trim().Replace(".00", "") + "\r\nCC:" + Convert.ToString(dtMsg.Rows[0]["TotalCC"]).Trim().Replace(".00", "") + "\r\nCHK:" + Convert.ToString(dtMsg.Rows[0]["TotalCheque"]).Trim().Replace(".00", "") + "\r\nSum:" + Sum.Replace(".00", "") + "\r\nM CA:" + Convert.ToString(dtMsg.Rows[0]["TotalMTDCash"]).Trim().Replace(".00", "") + "\r\nM CC:" + Convert.ToString(dtMsg.Rows[0]["TotalMTDCC"]).Trim().Replace(".00", "") + "\r\nM CHK:" + Convert.ToString(dtMsg.Rows[0]["TotalMTDCheque"]).Trim().Replace(".00", "") + "\r\nM SUM:" + SumMTD;
                        // The text is cut to 160 characters, the length of a single standard SMS.
                        if (txt.Length > 160)
                        {
                            txt = txt.Substring(0, 160);
                        }
                        sendSMS(txt.Trim(), dtsms);
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("EODClosed", "SMSText", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Draws the end-of-day receipt on one print page from the first row of dtPrint; with no
        /// rows the page stays blank. Positions are fixed: labels at x 0, counts at x 125, amounts
        /// placed by AlignAmount. Most labels start with \r\n, so their text shows one line below
        /// the y passed, level with the amount drawn about 17 units lower.
        /// </summary>
        private void EODDrawString(PrintPageEventArgs e,DataTable dtPrint,DateTime EodBatchOpenDate)
        {
            try
            {
                DateTime curntdt = ClsGeneral.ServerDate();
                decimal totSales = 0;
                decimal totSalesValue = 0;
                int i = 0;
                int iPgLength = 0;

                string todate = curntdt.Date.ToString("MM/dd/yyyy");
                if (dtPrint.Rows.Count != 0)
                {
                    // The net sale count is Rx minus Rx returns plus OTC minus OTC returns, so 40
                    // - 2 + 25 - 1 gives 62. The value line applies the same signs to the matching
                    // amount columns.
                    totSales = Convert.ToDecimal(dtPrint.Rows[0]["CountRx"].ToString()) - Convert.ToDecimal(dtPrint.Rows[0]["CountRxRet"].ToString()) + Convert.ToDecimal(dtPrint.Rows[0]["CountOTC"].ToString()) - Convert.ToDecimal(dtPrint.Rows[0]["CountOTCRet"].ToString());
                    totSalesValue = Convert.ToDecimal(dtPrint.Rows[0]["TotalRxAmt"].ToString()) - Convert.ToDecimal(dtPrint.Rows[0]["TotalRxAmtRet"].ToString()) + Convert.ToDecimal(dtPrint.Rows[0]["TotalOTCAmt"].ToString()) - Convert.ToDecimal(dtPrint.Rows[0]["TotalOTCAmtRet"].ToString());
                    // Empty FromTime and ToTime, as on the closing path, fall back to the batch
                    // open date and the server's current date. The history path fills them from
                    // the clicked row instead.
                    if (FromTime == "")
                    {
                        FromTime = EodBatchOpenDate.ToString("MM-dd-yyyy");
                    }
                    if (ToTime == "")
                    {
                        ToTime = ClsDate.ServerDateTime().ToString("MM-dd-yyyy");
                    }
                    string drawString;
                    drawString = "";
                    // The header block is drawn as one multi-line string, and PadLeft pushes each
                    // value to the right of its label.
                    drawString = "\r\n" + dtPrint.Rows[0]["Name"].ToString().PadLeft(30) + "\r\n\r\n  Close Out for Register #1, Batch #1\r\n\r\n  Report Date" +
                            ClsDate.ServerDateTime().ToString("ddd,  MMM  d  yyyy").PadLeft(38) + "\r\n  Report Time" + ClsDate.ServerDateTime().ToString("HH:mm:ss tt").PadLeft(40) + "\r\n=================================\r\n" +
                            "  Start Date" + Convert.ToDateTime(FromTime).ToString("MM-dd-yyyy").PadLeft(45) +
                            "\r\n  End Date " + Convert.ToDateTime(ToTime).ToString("MM-dd-yyyy").PadLeft(45) +
                            "\r\n=================================\r\n" + "SALES SUMMARY".PadLeft(30) + "\r\n=================================";
                    drawStringDoc(e, drawString, 0, 5);
                    
                    drawString = "  Total Rx (+)";
                    drawStringDoc(e, drawString, 0, 230);

                    // Counts are padded on the left to three characters so they line up at x 125.
                    drawString = ClsGeneral.AddStringToLeft(dtPrint.Rows[0]["CountRx"].ToString(), 3, " ");
                    drawStringDoc(e, drawString, 125, 230);

                    drawString = dtPrint.Rows[0]["TotalRxAmt"].ToString().Trim();
                    AlignAmount(e, drawString, 180, 230);

                    drawString = "\r\n  Returned (-)";
                    drawStringDoc(e, drawString, 0, 230);

                    drawString = ClsGeneral.AddStringToLeft(dtPrint.Rows[0]["CountRxRet"].ToString(), 3, " ");
                    drawStringDoc(e, drawString, 125, 252);

                    drawString = dtPrint.Rows[0]["TotalRxAmtRet"].ToString().Trim();
                    AlignAmount(e, drawString, 180, 252);

                    drawString = "\r\n  Total OTC (+)";
                    drawStringDoc(e, drawString, 0, 262);

                    drawString = ClsGeneral.AddStringToLeft(dtPrint.Rows[0]["CountOTC"].ToString(), 3, " ");
                    drawStringDoc(e, drawString, 125, 279);

                    drawString = dtPrint.Rows[0]["TotalOTCAmt"].ToString().Trim();
                    AlignAmount(e, drawString, 180, 279);

                    drawString = "\r\n  Returned (-)";
                    drawStringDoc(e, drawString, 0, 280);

                    drawString = ClsGeneral.AddStringToLeft(dtPrint.Rows[0]["CountOTCRet"].ToString(), 3, " ");
                    drawStringDoc(e, drawString, 125, 298);

                    drawString = dtPrint.Rows[0]["TotalOTCAmtRet"].ToString().Trim();
                    AlignAmount(e, drawString, 180, 300);

                    drawString = "\r\n=================================";
                    drawStringDoc(e, drawString, 0, 300);

                    drawString = "\r\n  Total Sales   ";
                    drawStringDoc(e, drawString, 0, 318);

                    drawString = ClsGeneral.AddStringToLeft(totSales.ToString(), 3, " ");
                    drawStringDoc(e, drawString, 125, 335);

                    drawString = totSalesValue.ToString().Trim();
                    AlignAmount(e, drawString, 180, 335);

                    // From here the running y value iPgLength places each tender line, mostly +3
                    // for a label and +17 for its amount.
                    drawString = "\r\n=================================\r\n" + "TENDER SUMMARY".PadLeft(30) + "\r\n=================================";
                    iPgLength = 335;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = "\r\n\r\n  Opening Balance (+)";
                    iPgLength = iPgLength + 50;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalOpeningBalance"].ToString().Trim();
                    iPgLength = iPgLength + 33;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Cash (+)";
                    iPgLength = iPgLength + 2;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalCash"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Discount (-)";
                    iPgLength = iPgLength + 2;
                    drawBoldStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalDiscount"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    drawBoldAlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Credit Card (+)";
                    iPgLength = iPgLength + 3;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalCC"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);
                    #region Debit Card
                    // The Debit Card, FSA/HRA and Terminal 2 lines print only when their
                    // pos_paymenttype row is active. When a line is skipped, iPgLength does not
                    // advance and the lines after it move up.
                    DataTable dt3;
                    dt3 = DB.GetData("select isnull(active,0) as 'Active' from pos_paymenttype where [type]='T2 Debit Card'");
                    if (dt3.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dt3.Rows[0]["Active"].ToString().Trim()))
                        {
                            drawString = "\r\n  Debit Card (+)";
                            iPgLength = iPgLength + 3;
                            drawStringDoc(e, drawString, 0, iPgLength);
                            drawString = dtPrint.Rows[0]["TotalDebitCard"].ToString().Trim();
                            iPgLength = iPgLength + 17;
                            AlignAmount(e, drawString, 180, iPgLength);
                        }
                    }
                    #endregion Debit Card
                    drawString = "\r\n  Cheque (+)";
                    iPgLength = iPgLength + 1;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalCheque"].ToString().Trim();
                    iPgLength = iPgLength + 21;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Bad Debt (+)";
                    iPgLength = iPgLength + 1;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalBadDebt"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Food Stamp (+)";
                    iPgLength = iPgLength + 3;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalFoodStamp"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Coupon (+)";
                    iPgLength = iPgLength + 3;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalCoupon"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);
                    #region FSA/HRA
                    dt3 = DB.GetData("select isnull(active,0) as 'Active' from pos_paymenttype where [type]='FSA/HRA'");
                    if (dt3.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dt3.Rows[0]["Active"].ToString().Trim()))
                        {
                            drawString = "\r\n  FSA/HRA (+)";
                            iPgLength = iPgLength + 3;
                            drawStringDoc(e, drawString, 0, iPgLength);
                            drawString = dtPrint.Rows[0]["TotalFSA"].ToString().Trim();
                            iPgLength = iPgLength + 17;
                            AlignAmount(e, drawString, 180, iPgLength);
                        }
                    }
                    #endregion FSA/HRA

                    drawString = "\r\n  Rx Discrebancy (+)";
                    iPgLength = iPgLength + 3;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalRxDis"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Cash Added (+)";
                    iPgLength = iPgLength + 3;
                    drawBoldStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalCashAdded"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    drawBoldAlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Cash Picked Up (-)";
                    iPgLength = iPgLength + 3;
                    drawBoldStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalCashPickedup"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    drawBoldAlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  Lotto Cash (-)";
                    iPgLength = iPgLength + 3;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalLottoCash"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);
                    #region Terminal2
                    dt3 = DB.GetData("select isnull(active,0) as 'Active' from pos_paymenttype where [type]='Terminal2'");
                    if (dt3.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dt3.Rows[0]["Active"].ToString().Trim()))
                        {
                            drawString = "\r\n  Terminal 2 (+)";
                            iPgLength = iPgLength + 3;
                            drawStringDoc(e, drawString, 0, iPgLength);
                            drawString = dtPrint.Rows[0]["TotalTerminal2"].ToString().Trim();
                            iPgLength = iPgLength + 17;
                            AlignAmount(e, drawString, 180, iPgLength);
                        }
                    }
                    #endregion Terminal2
                    drawString = "\r\n  On Delivery Sales (+)";
                    iPgLength = iPgLength + 3;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalOnDeliverySales"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "\r\n  On Delivery Payment (+)";
                    iPgLength = iPgLength + 3;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    drawString = dtPrint.Rows[0]["TotalOnDeliveryPayment"].ToString().Trim();
                    iPgLength = iPgLength + 17;
                    AlignAmount(e, drawString, 180, iPgLength);

                    drawString = "=================================";
                    iPgLength = iPgLength + 33;
                    drawStringDoc(e, drawString, 0, iPgLength);

                    // Cash in hand is cash plus cash added minus cash picked up minus lotto cash.
                    // Cr and Dr suffixes are removed first, and minus signs are stripped from the
                    // two deducted values so they subtract. For example, 500.00 Cr + 100.00 -
                    // (-200.00 Dr) - 50.00 gives 500 + 100 - 200 - 50 = 350, printed as 350.00 Cr.
                    // The opening balance is not part of this figure.
                    decimal totCashInhand = Convert.ToDecimal(dtPrint.Rows[0]["TotalCash"].ToString().Replace("Cr", "").Replace("Dr", "").Trim()) + Convert.ToDecimal(dtPrint.Rows[0]["TotalCashAdded"].ToString().Replace("Cr", "").Replace("Dr", "").Trim()) - Convert.ToDecimal(dtPrint.Rows[0]["TotalCashPickedup"].ToString().Replace("Cr", "").Replace("Dr", "").Replace("-", "").Trim()) - Convert.ToDecimal(dtPrint.Rows[0]["TotalLottoCash"].ToString().Replace("Cr", "").Replace("-", "").Replace("Dr", "").Trim());
                    if (totCashInhand == 0)
                    {
                        drawString = "0.00 Cr";
                    }
                    else
                    {
                        drawString = string.Format("{0:0.00}", totCashInhand) + " Cr";
                    }

                    iPgLength = iPgLength + 20;
                    drawStringDoc(e, "  Total Cash In Hand : ", 0, iPgLength);
                    // "350.00 Cr" has nine characters, so AlignAmount starts it at 183.
                    AlignAmount(e, drawString, 0, iPgLength);

                    drawString = "=================================";
                    iPgLength = iPgLength + 20;
                    drawStringDoc(e, drawString, 0, iPgLength);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("EODClosed", "EODDrawString", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Shows the receipt for one past batch in a print preview. The data is loaded once into
        /// dtPrint, and the preview's PrintPage handler redraws from it each time a page is
        /// rendered.
        /// </summary>
        private void EODPreiview(string FromDate, string ToDate,DateTime EodBatchOpenDate)
        {
            DateTime sysdt;
            sysdt = ClsGeneral.ServerDate();
            // An empty ToDate, from a batch with no closing time, becomes the server date.
            if (ToDate == "")
            {
                ToDate = sysdt.ToString();
            }
            dtPrint = objBatch.GetEODHistoryData(FromDate, ToDate);
            try
            {
                PrintDocument pd = new PrintDocument();
                PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
                pd.PrintPage += new PrintPageEventHandler((s, ee) => EODDrawString(ee, dtPrint, EodBatchOpenDate));

                printPreviewDialog1.Height = 650;
                printPreviewDialog1.Width = 50;

                printPreviewDialog1.Document = pd;
                printPreviewDialog1.PrintPreviewControl.Zoom = 1.00;
                printPreviewDialog1.ShowDialog();
                pd.Dispose();
                // Clearing these after the dialog closes makes the next receipt fall back to its
                // own batch dates rather than this row's.
                FromTime = "";
                ToTime = "";
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("EODClosed", "EODPreiview", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Copies the five bytes in codes into unmanaged memory and sends them raw to the named
        /// printer. Errors are swallowed.
        /// </summary>
        private void openCashDrawer(string printername)
        {
            try
            {
                byte[] codes = new byte[] { 27, 112, 48, 55, 121 };
                IntPtr pBytes = new System.IntPtr(0);
                pBytes = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(5);
                System.Runtime.InteropServices.Marshal.Copy(codes, 0, pBytes, 5);
                RawPrinterHelper.SendBytesToPrinter(printername, pBytes, 5);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pBytes);
            }
            catch
            { }
        }
        /// <summary>
        /// Returns text of exactly length characters. Empty input gives all spaces and longer input
        /// is cut. Shorter input gets spaces inserted at index input.Length - 10, or at 0 when it
        /// has fewer than ten characters. For example, "12.50" padded to 8 gives "   12.50", and a
        /// 12-character string padded to 15 gets three spaces after its second character.
        /// </summary>
        public static string GetFixedLengthString(string input, int length)
        {
            string retValue = string.Empty;
            if (String.IsNullOrEmpty(input))
            {
                retValue = new string(' ', length);
            }
            else if (input.Length > length)
            {
                retValue = input.Substring(0, length);
            }
            else
            {
                retValue = input;
                while (retValue.Length != length)
                {
                    retValue = retValue.Insert(Math.Max(input.Length - 10, 0), " ");
                }
            }
            return retValue;
        }
        /// <summary>
        /// Prints the receipt straight to PrinterName without a dialog, with EODDrawString drawing
        /// the page from the given table.
        /// </summary>
        public void Print(DataTable dtPrint, string PrinterName, DateTime EodBatchOpenDate)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler((sender1, e) => EODDrawString(e, dtPrint, EodBatchOpenDate));
            // A blank printer name returns before printing, so no receipt is produced.
            if (PrinterName.Trim() == "") return;
            try
            {
                // A print error is only shown, so the closing sequence carries on (a printer that is
                // not installed may already fail when it is named, as under Mono).
                pd.PrinterSettings.PrinterName = PrinterName;
                pd.Print();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        #region MouseHover Event

        /// <summary>
        /// Focus changes reuse the mouse-hover handlers, so keyboard users get the same highlight
        /// as mouse users.
        /// </summary>
        private void btnGenerate_Enter(object sender, EventArgs e)
        {
            btnGenerate_MouseEnter(sender, e);
        }

        private void btnGenerate_Leave(object sender, EventArgs e)
        {
            btnGenerate_MouseLeave(sender, e);
        }

        private void btnGenerate_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnGenerate_MouseLeave(object sender, EventArgs e)
        {
            // On leaving, the button is restyled through EnabledButton using its current Enabled
            // state.
            ClsGeneral.EnabledButton((new Button[] { (Button)sender }), ((Button)sender).Enabled);
        }
        #endregion

        #region dgvSearch
        /// <summary>
        /// Clicks on the header row (index -1) and on columns other than View are ignored. A View
        /// click takes the row's hidden raw datetimes. An open batch's empty closing time gives an
        /// empty ToTime, which EODPreiview replaces with the server date and EODDrawString with the
        /// current date.
        /// </summary>
        private void dgvSearch_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    if (dataGridView1.Columns[e.ColumnIndex].Name == "View")
                    {
                        FromTime = dataGridView1.Rows[e.RowIndex].Cells["dailybatchopendate"].Value.ToString();
                        ToTime = dataGridView1.Rows[e.RowIndex].Cells["dailybatchcloseddate"].Value.ToString();
                        EODPreiview(FromTime, ToTime, Convert.ToDateTime(FromTime));
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("EOD", "dgvSearch_CellClick", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// Reloads the grid for the picker range, using the same filter as the load query.
        /// </summary>
        private void btnBenerateEOD_Click(object sender, EventArgs e)
        {
            DTEOD = DB.GetData("select row_number() over(order by POS_CashLedger.recordid desc) as 'SNo', dailybatchopendate,dailybatchcloseddate,Credit as 'Opening Amount',convert(varchar(50),dailybatchopendate,101)as 'Open Date',convert(varchar(50),dailybatchopendate,108)as 'Open Time',convert(varchar(50),dailybatchcloseddate,101)as 'Close Date',convert(varchar(50),dailybatchcloseddate,108)as 'Close Time',rx_user.Username as 'RPH',case  convert(bit,isnull(IsDailyBatchClosed,0)) when 0 then 'Not Closed' else 'Closed' end as IsDailyBatchClosed,convert(bit,IsDailyBatchClosed ) as IsDailyBatchClose,case description when 3 then 'EOD History' else 'EOD History' end as 'View' from POS_CashLedger left join rx_user on rx_user.recordid=POS_CashLedger.CreatedBy where description=3 and convert(varchar(50),dailybatchopendate,101) >= convert(datetime,convert(varchar(50),'" + dtpFrom.Value.ToString("MM/dd/yyyy") + "',101)) and convert(datetime,convert(varchar(50),dailybatchopendate,101)) <= convert(datetime,convert(varchar(50),'" + dtpTo.Value.ToString("MM/dd/yyyy") + "',101)) order by POS_CashLedger.recordid desc");
            dataGridView1.DataSource = DTEOD;
            dgvsetting();
        }
        #region Crystal report format
        CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;
        Reportview objReportview;
        /// <summary>
        /// The Print button prints the grid list, not a receipt.
        /// </summary>
        private void btnPrint_Click_1(object sender, EventArgs e)
        {
            PrintEODReport();
        }
        /// <summary>
        /// Prints the rows currently in DTEOD through CRYEOD.rpt, loaded by a relative path and so
        /// resolved against the current working directory. The pharmacy name and address come from
        /// the first row of the RX_Pharmacy join. Nothing is printed when the grid is empty.
        /// </summary>
        private void PrintEODReport()
        {
            try
            {
                if (DTEOD.Rows.Count <= 0)
                    return;

                this.Cursor = Cursors.WaitCursor;
                CRYEOD objDsRptInventory = new CRYEOD();
                crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                objReportview = new Reportview();
                DataTable dtPharmDetails = DB.GetData("SELECT  r.Name + ' - ' +' Ph : '+dbo.FormatPhoneNumber(r.Phone) as 'Name',r.Address+', ' +r.City+', '+M.Code+' - '+r.Zip as 'Address','Ph #  '+dbo.FormatPhoneNumber(r.Phone)+'   Fax #  '+dbo.FormatPhoneNumber(r.Fax) as 'City' FROM RX_Master M INNER JOIN RX_Pharmacy r ON M.RecordID = r.State ");

                objReportview.Rpt.ReportSource = objDsRptInventory;

                crReportDocument.Load("CRYEOD.rpt");
                crReportDocument.SetDataSource(DTEOD);
                crReportDocument.SetParameterValue("PhName", dtPharmDetails.Rows[0][0].ToString().ToUpper().Trim());
                crReportDocument.SetParameterValue("PhAddress", dtPharmDetails.Rows[0][1].ToString().ToUpper().Trim());
                // The date range shown on the report is read from the pickers now, which can
                // differ from the range DTEOD was loaded with if the pickers changed since.
                crReportDocument.SetParameterValue("DateRange", "Report Date :- " + dtpFrom.Value.ToShortDateString() + " To " + dtpTo.Value.ToShortDateString());
                objReportview.Rpt.ReportSource = crReportDocument;

                System.Drawing.Printing.PrintDocument pnt = new System.Drawing.Printing.PrintDocument();
                // The dialog edits printDocument1's settings, which then supply the printer name,
                // copies and page range.
                printDialog1.Document = this.printDocument1;
                int qty = 0;
                int frmpg = 0;
                int topg = 0;
                DialogResult result;
                if (PrinterName == "")
                {
                    result = printDialog1.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        PrinterName = printDocument1.PrinterSettings.PrinterName;
                        try
                        {
                            qty = printDocument1.PrinterSettings.Copies;
                            frmpg = printDocument1.PrinterSettings.FromPage;
                            topg = printDocument1.PrinterSettings.ToPage;
                            crReportDocument.PrintOptions.PrinterName = PrinterName;
                            // Copies and the page range come from the dialog.
                            crReportDocument.PrintToPrinter(qty, false, frmpg, topg);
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
                    // Later prints go straight to the printer chosen the first time.
                    crReportDocument.PrintOptions.PrinterName = PrinterName;
                    // Copies and page range reuse what the dialog last left in
                    // printDocument1.PrinterSettings.
                    crReportDocument.PrintToPrinter(printDocument1.PrinterSettings.Copies, false, printDocument1.PrinterSettings.FromPage, printDocument1.PrinterSettings.ToPage);
                }
            }
            catch (Exception err)
            {
                Validation.v.MsgBox(err.Message);
                Errorlog.WriteError("POS_BatchReport", "PrintDailyBatchReport", err.Message, err);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }

        }
        #endregion Crystal report format
        /// <summary>
        /// Sends txt using the SMS settings in dtsms through ClsGeneral.sendSMS. It returns false
        /// without a message when any of the six settings is NULL or empty. Otherwise it shows
        /// either the success text or the Msg returned by the call, and it returns true even when
        /// sending failed or threw inside the inner try.
        /// </summary>
        private bool sendSMS(string txt, DataTable dtsms)
        {
            try
            {
                if (dtsms.Rows.Count > 0)
                {
                    if (dtsms.Rows[0]["SendTo"] == DBNull.Value || dtsms.Rows[0]["SendTo"] == null || dtsms.Rows[0]["SendTo"].ToString() == "")
                    {
                        return false;
                    }
                    if (dtsms.Rows[0]["SMSUserID"] == DBNull.Value || dtsms.Rows[0]["SMSUserID"] == null || dtsms.Rows[0]["SMSUserID"].ToString() == "")
                    {
                        return false;
                    }
                    if (dtsms.Rows[0]["Password"] == DBNull.Value || dtsms.Rows[0]["Password"] == null || dtsms.Rows[0]["Password"].ToString() == "")
                    {
                        return false;
                    }
                    if (dtsms.Rows[0]["MsgType"] == DBNull.Value || dtsms.Rows[0]["MsgType"] == null || dtsms.Rows[0]["MsgType"].ToString() == "")
                    {
                        return false;
                    }
                    if (dtsms.Rows[0]["SMSURL"] == DBNull.Value || dtsms.Rows[0]["SMSURL"] == null || dtsms.Rows[0]["SMSURL"].ToString() == "")
                    {
                        return false;
                    }
                    if (dtsms.Rows[0]["StampToSend"] == DBNull.Value || dtsms.Rows[0]["StampToSend"] == null || dtsms.Rows[0]["StampToSend"].ToString() == "")
                    {
                        return false;
                    }
                    // The SendTo list is split on commas and joined again with commas before being
                    // passed on.
                    string[] numbers = Convert.ToString(dtsms.Rows[0]["SendTo"]).Split(',');
                    string Msg = "";
                    if (numbers.Length > 0)
                    {
                        string SendToNums = numbers.Aggregate((a, b) => a + "," + b);
                        try
                        {
                            // "EOD" and the two trailing arguments are passed through unchanged.
                            // Msg comes back by reference with the text shown when the call
                            // returns false.
                            if (ClsGeneral.sendSMS(Convert.ToString(dtsms.Rows[0]["SMSUserID"]), Convert.ToString(dtsms.Rows[0]["Password"]), Convert.ToString(dtsms.Rows[0]["MsgType"]), Convert.ToString(dtsms.Rows[0]["SMSURL"]), Convert.ToString(dtsms.Rows[0]["StampToSend"]), Convert.ToString(SendToNums), txt.Trim(), "EOD", 1, "0",ref Msg))
                            {
                                Validation.v.MsgBox("Text Message Sent Successfully..!!");
                            }
                            else
                            {
                                Validation.v.MsgBox(Msg);
                            }
                        }
                        catch (Exception ex)
                        {
                            Errorlog.WriteError("EODClosed", "innerforloopsendSMS", ex.Message, ex);
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Errorlog.WriteError("EODClosed", "sendSMS", e.Message, e);
                Validation.v.MsgBox(e.Message);
                return false;
            }
            return true;
        }

        #region Form Fields

        private DrateFen.CardProcess.Config config;
        /// <summary>
        /// Rows last bound to the grid; PrintEODReport prints from this table.
        /// </summary>
        DataTable DTEOD;
        /// <summary>
        /// History data for the receipt being drawn, replaced on each close or preview.
        /// </summary>
        DataTable dtPrint;

        #endregion

        /// <summary>
        /// Enter in the From picker moves to the To picker, and Enter there moves to the range
        /// button, because the pickers are outside CtrlNames.
        /// </summary>
        private void dtpFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                dtpTo.Focus();
                dtpTo.Select();
            }
        }

        private void dtpTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnBenerateEOD.Focus();
                btnBenerateEOD.Select();
            }
        }
    }
}
