/*
 * Shows point-of-sale batch entries for a chosen date range, with totals per payment mode, and
 * prints them either as a grid print preview or as a Crystal report. Loading the form and clicking
 * Generate both fetch rows through objBatch.GetBatchData, using MM/dd/yyyy text from the two
 * pickers. When rows come back they are bound to the grid, calculateTotal fills the payment totals
 * and their labels, and dgvsetting sizes the columns and sums the discounts. The total fields are
 * shared state that PrintDailyBatchReport later reads, so a print reflects the last successful
 * generate. Keyboard navigation follows the name order in CtrlNames: EnterChange sets that order,
 * and ProcessCmdKey handles Tab, Shift+Tab, Escape and the page keys.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.Properties;
using DrateFen.BLL;
using System.Runtime.InteropServices;


namespace DrateFen
{
    public partial class POS_BatchReport : Form
    {
        #region properties

        /// <summary>
        /// Batch rows from the last load or Generate. PrintDailyBatchReport checks its row count
        /// and hands it to the Crystal report as the data source.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Supplies the batch rows through GetBatchData, given the from and to dates as MM/dd/yyyy
        /// strings.
        /// </summary>
        DrateFen.BLL.POS.RxPOSOpeningBalence objBatch = new DrateFen.BLL.POS.RxPOSOpeningBalence();
        /// <summary>
        /// Scratch result of Controls.Find, shared by the navigation methods. Each lookup
        /// overwrites it, so it is only meaningful right after the call that set it.
        /// </summary>
        Control[] Allctrls;
        /// <summary>
        /// Names of the controls in keyboard order. EnterChange sets it during Load, and
        /// ProcessCmdKey and the focus helpers iterate it, so it must be set before any key
        /// handling runs.
        /// </summary>
        string[] CtrlNames;
        /// <summary>
        /// Access level returned for right "274". Only "FullAccess" and "ReadOnly" let the form
        /// open.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// The payment totals below are zeroed and rebuilt by calculateTotal on each successful
        /// generate, except DiscountTotal, which dgvsetting rebuilds from the grid. The Crystal
        /// report parameters are built from these fields.
        /// </summary>
        private decimal CCTotal = 0;
        private decimal DebitTotal = 0;
        private decimal ChkTotal = 0;
        private decimal CashTotal = 0;
        private decimal ChangeTotal = 0;
        private decimal DiscountTotal = 0;
        /// <summary>
        /// Scratch result of DataTable.Select, reused for each payment-mode lookup in
        /// calculateTotal.
        /// </summary>
        DataRow[] drSelect;
        /// <summary>
        /// Rows of rx_printing read on Load. Only the first row's POSPrinter value is used.
        /// </summary>
        DataTable tempdt;
        /// <summary>
        /// Comma-joined names of the columns PrintReport hid for a print. printDocument1_EndPrint
        /// makes those columns visible again.
        /// </summary>
        private string AllVisibleColumns = "";
        public string thermalprinter = "";
        /// <summary>
        /// Printer chosen in the first successful print dialog. While it is empty,
        /// PrintDailyBatchReport shows the dialog; once it is set, later prints go straight to that
        /// printer.
        /// </summary>
        private string PrinterName = "";

        /// <summary>
        /// Created anew on each PrintDailyBatchReport call, then loaded from the .rpt file and
        /// filled with data and parameters.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;
        Reportview objReportview;

        #endregion

        #region Initialize

        public POS_BatchReport()
        {
            // Tag keeps the bool result of the rights check. The check runs before
            // InitializeComponent, so a refused user triggers Close and the return skips building
            // the controls.
            this.Tag = CheckUserRights();
            if ((bool)this.Tag == false)
            {
                this.Close();
                return;
            }
            InitializeComponent();
        }
        /// <summary>
        /// Returns true only for the two accepted access levels. Any other value, including an
        /// empty one, shows a message and returns false. An exception is shown, logged and also
        /// treated as a refusal.
        /// </summary>
        private bool CheckUserRights()
        {
            try
            {
                Flag = ClsGeneral.GetUserRights("274");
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
                Errorlog.WriteError("Admin Setup", "CheckUserRights", ex.Message, ex);
                return false;
            }
        }

        #endregion 

        #region keyPressEvents

        private void ChangeControlonEnter()
        {
            try
            {
                // Each name is searched for in the whole control tree, nested panels included,
                // because the second argument of Find is true.
                foreach (string strName in CtrlNames)
                {
                    Allctrls = this.Controls.Find(strName, true);
                    // Names starting with btn or tab get no Enter-key wiring, so buttons keep
                    // their normal click behaviour. A name with no match leaves Allctrls empty,
                    // and Allctrls[0] then throws, so the catch ends the loop with a message.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                        continue;
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                        continue;
                    }
                    // Handlers are attached only when the name matches exactly one control.
                    if (Allctrls.Length == 1)
                    {
                        // Type names are compared as strings. Each branch sets TabStop false so
                        // that Tab is left to ProcessCmdKey, and attaches obj_KeyDown so that
                        // Return moves focus to the next entry in CtrlNames. For this form only
                        // dtpFrom and dtpTo get here, and they take the DateTimePicker branch.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            ((TextBox)(Allctrls[0])).TabStop = false;
                            ((TextBox)(Allctrls[0])).KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((TextBox)(Allctrls[0])).CharacterCasing = CharacterCasing.Upper;
                            // Enter and Leave switch the highlight back colour while the text box
                            // has focus.
                            Allctrls[0].Enter += new System.EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new System.EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            ((DateTimePicker)(Allctrls[0])).KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((DateTimePicker)(Allctrls[0])).TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                        {
                            ((ComboBox)(Allctrls[0])).TabStop = false;
                            ((ComboBox)(Allctrls[0])).KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((ComboBox)(Allctrls[0])).Enter += new System.EventHandler(obj_KeyDown_Enter);
                            ((ComboBox)(Allctrls[0])).Leave += new System.EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            ((MaskedTextBox)(Allctrls[0])).TabStop = false;
                            ((MaskedTextBox)(Allctrls[0])).KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((MaskedTextBox)(Allctrls[0])).Enter += new System.EventHandler(obj_KeyDown_Enter);
                            ((MaskedTextBox)(Allctrls[0])).Leave += new System.EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                        {
                            ((Controls.SearchCombo)(Allctrls[0])).TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((Controls.SearchCombo)(Allctrls[0])).TextBox1.TabStop = false;
                            ((Controls.SearchCombo)(Allctrls[0])).TextBox1.CharacterCasing = CharacterCasing.Upper;
                        }
                        else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                        {
                            ((GARLADORCustomControl.NumCtrl)(Allctrls[0])).textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((GARLADORCustomControl.NumCtrl)(Allctrls[0])).textBox1.TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            ((DateTimePicker)(Allctrls[0])).KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((DateTimePicker)(Allctrls[0])).TabStop = false;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", Ex.Message, Ex);
            }
        }
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // The sender is found again by name anywhere in the form, and the current-control
            // colour is applied to the control found.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);

        }

        /// <summary>
        /// Does not focus the named control. It simulates Return on that control, or on the inner
        /// text box of a composite control, so obj_KeyDown moves focus to the usable entry after it
        /// in CtrlNames. ProcessCmdKey depends on this: to reach entry i it calls SetFocus on entry
        /// i-1.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                {
                    obj_KeyDown(((Controls.SearchCombo)(Allctrls[0])).TextBox1, new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    obj_KeyDown(((GARLADORCustomControl.NumCtrl)(Allctrls[0])).textBox1, new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(((DateTimePicker)(Allctrls[0])), new KeyEventArgs(Keys.Return));
                    return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(((DateTimePicker)(Allctrls[0])), new KeyEventArgs(Keys.Return));
                    return;
                }



            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", Ex.Message, Ex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            int iIndex = 0;
            int iPrevindex = 0;
            // 0x100 and 0x104 are the Windows key-down and system key-down messages. Every other
            // message goes straight to the base class.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // Keys flags format as "Tab, Shift" for Shift+Tab. The active control is looked up
                // in CtrlNames, and focus moves to the usable entry before it, wrapping to the
                // last entry from the first.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    iIndex = 0;
                    foreach (String ctrl in CtrlNames)
                    {
                        if (ctrl.Equals(this.ActiveControl.Name) == true)
                        {
                            // Example on this form: from btnPrint (index 4), the previous entry
                            // btnPrintSummary is hidden, so the helper goes on to btnGenerate and
                            // returns 1. SetFocus("dtpTo") then moves focus forward to
                            // btnGenerate.
                            iPrevindex = findPreviouscontrolIndex(iIndex);
                            // A result of -1 means the previous usable entry is index 0. SetFocus
                            // cannot reach index 0 by moving forward, so the first control is
                            // focused directly.
                            if (iPrevindex == -1)
                            {
                                ClsGeneral.setctrlfocus(null, this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (iPrevindex == -2)
                            {
                                // A result of -2 means the active control is the first entry, so
                                // focus wraps to the last name, btnCancel on this form.
                                ClsGeneral.setctrlfocus(null, this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            else
                            {
                                SetFocus(CtrlNames[iPrevindex]);
                            }
                            return true;
                        }
                        ++iIndex;
                    }
                    // The key is consumed even when the active control is not in CtrlNames, so Tab
                    // never falls through to default handling.
                    return true;

                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    // Plain Tab. From the last entry, focus wraps to index 0, since iIndex -
                    // (Length - 1) is 0 there. Otherwise SetFocus on the current name moves focus
                    // forward, for example from dtpFrom to dtpTo.
                    iIndex = 0;
                    foreach (String ctrl in CtrlNames)
                    {
                        if (ctrl.Equals(this.ActiveControl.Name) == true)
                        {
                            if (iIndex == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(null, this.Controls.Find(CtrlNames[iIndex - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                SetFocus(CtrlNames[iIndex]);
                                return true;
                            }
                        }
                        ++iIndex;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes the form from any control.
                    this.Close();
                    return true;
                }
                else if (keyData.ToString().Trim() == "PageUp")
                {
                    // PageUp scrolls the grid up one row, stopping at row 0. It is consumed even
                    // when the grid is empty.
                    if (dgvBatchCash.Rows.Count > 0)
                    {
                        if (dgvBatchCash.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else if (dgvBatchCash.FirstDisplayedScrollingRowIndex >= dgvBatchCash.Rows.Count - 1)
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = dgvBatchCash.FirstDisplayedScrollingRowIndex - 1;
                        }
                        else
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = dgvBatchCash.FirstDisplayedScrollingRowIndex - 1;
                        }
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Next")
                {
                    // Keys.PageDown and Keys.Next share a value, and the name compared is "Next".
                    // It scrolls the grid down one row, capped at the last row index.
                    if (dgvBatchCash.Rows.Count > 0)
                    {
                        if (dgvBatchCash.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = Math.Min(dgvBatchCash.FirstDisplayedScrollingRowIndex + 1, dgvBatchCash.Rows.Count - 1);
                        }
                        else if (dgvBatchCash.FirstDisplayedScrollingRowIndex >= dgvBatchCash.Rows.Count - 1)
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = dgvBatchCash.Rows.Count - 1;
                        }
                        else
                        {
                            dgvBatchCash.FirstDisplayedScrollingRowIndex = dgvBatchCash.FirstDisplayedScrollingRowIndex + 1;
                        }
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private int findPreviouscontrolIndex(int currentIndex)
        {
            // Returns the index just before the previous usable control, because SetFocus moves
            // forward by one. Example: from index 3, if entry 2 is visible and enabled the result
            // is 1. Hidden or disabled entries are skipped by recursing with a smaller index.
            // Reaching index 0 gives -2, which the caller treats as wrap to the last entry.
            if (currentIndex == 0)
            {
                return currentIndex - 2;
            }
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        // When the previous entry is a TabPage, its TabControl is stepped back one
                        // tab, unless it is already on the first, and the search continues before
                        // it.
                        if (((TabControl)((TabPage)(Allctrls[0])).Parent).SelectedIndex > 0)
                        {
                            ((TabControl)((TabPage)(Allctrls[0])).Parent).SelectedIndex = ((TabControl)((TabPage)(Allctrls[0])).Parent).SelectedIndex - 1;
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
        private void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Rewrites the sender's text in upper case and puts the caret at the end, so
                // typing continues after the last character.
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
                    ((GARLADORCustomControl.NumCtrl)(Allctrls[0])).textBox1.Text = ((GARLADORCustomControl.NumCtrl)(Allctrls[0])).textBox1.Text.ToUpper();
                    ((GARLADORCustomControl.NumCtrl)(Allctrls[0])).textBox1.Select(((GARLADORCustomControl.NumCtrl)(Allctrls[0])).textBox1.Text.Length, 0);
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "obj_TextChanged", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }

        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int iindex = 0;
                int currentindex = 0;
                // Finds CurrentCtrl in CtrlNames and focuses the next entry when it is visible and
                // enabled.
                foreach (String ctrl in CtrlNames)
                {
                    if (ctrl == CurrentCtrl)
                    {
                        currentindex = iindex + 1;
                        // The last entry has no next one, so focus stays where it is.
                        if (CtrlNames.Length <= currentindex)
                        {
                            return;
                        }

                        Allctrls = this.Controls.Find(CtrlNames[currentindex], true);
                        if (Allctrls[0].Name.Contains("tb"))
                        {
                            continue;
                        }
                        while (true)
                        {
                            currentindex = currentindex + 1;
                            // A hidden or disabled next control becomes the new CurrentCtrl. The
                            // outer loop's next pass then matches it and looks one entry further.
                            // Example: from btnGenerate, the hidden btnPrintSummary is passed over
                            // and btnPrint gets focus.
                            if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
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
                    ++iindex;
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "GetFocusOnNextControl", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }

        }

        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return moves focus; other keys keep their normal effect.
                if (e.KeyCode != Keys.Return)
                    return;

                // For a text box inside a NumCtrl or SearchCombo, the parent's name is used, since
                // that is the name listed in CtrlNames.
                if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    GetFocusOnNextControl(((Control)sender).Parent.Name);
                }
                else if (((Control)sender).Parent.GetType().ToString() == "Controls.SearchCombo")
                {
                    // In a SearchCombo, Return moves on only while its SetCtr is hidden. While
                    // SetCtr shows, Return is left to the combo.
                    if (((Controls.SearchCombo)(((Control)sender).Parent)).SetCtr.Visible == false)
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                }
                else
                {
                    GetFocusOnNextControl(((Control)sender).Name);
                }
            }
            catch (Exception Ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "obj_KeyDown", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }

        private void EnterChange()
        {
            try
            {
                // The keyboard order for this form. btnPrintSummary stays in the list while
                // hidden; the visibility checks in the navigation methods pass over it. CtrlNames
                // must be set before ChangeControlonEnter runs.
                CtrlNames = new string[] { "dtpFrom", "dtpTo", "btnGenerate", "btnPrintSummary", "btnPrint", "btnCancel" };
                ChangeControlonEnter();
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("GARLADOR.ChargeAccountStatement", "EnterControl", Ex.Message, Ex);
            }
        }

        #endregion

        private void calculateTotal(string fromDate, string toDate)
        {
            try
            {
                // Labels and totals are cleared first, so modes missing from this range show 0
                // rather than the previous run's values.
                lblCash.Text = "0";
                lblCC.Text = "0";
                lblChange.Text = "0";
                lblCheck.Text = "0";
                lblTotal.Text = "0";

                CCTotal = 0;
                ChkTotal = 0;
                CashTotal = 0;
                ChangeTotal = 0;
                DebitTotal = 0;

                // Sums pos_payment per PaymentType, leaving out returned rows; a null isreturned
                // counts as not returned. Converting CreatedDate to style 101 text and back to
                // datetime drops the time, so both dates are compared by whole day. Single quotes
                // in the date text are doubled so the text stays inside the SQL literal. Amounts
                // come back as varchar and are parsed with Convert.ToDecimal.
                string Query = "select PaymentType,convert(varchar(max), sum(convert(money, amount))) as 'Amount' from pos_payment where isnull(isreturned,0)!='1' and convert(datetime,convert(varchar(15),CreatedDate,101)) >='" + fromDate.Replace("'", "''") + "' and convert(datetime,convert(varchar(15),CreatedDate,101)) <=' " + toDate.Replace("'", "''") + "' group by PaymentType";
                // Ledger net per Paymentmodedesc is the sum of Credit minus the sum of Debit,
                // leaving out rows whose description is '1', over the same day range.
                string Query1 = "select Paymentmodedesc,convert(varchar(max), (sum(convert(money, Credit))-sum(convert(money, debit)))) as 'Amount' from pos_cashledger where description !='1'and convert(datetime,convert(varchar(15),CreatedDate,101)) >='" + fromDate.Replace("'", "''") + "' and convert(datetime,convert(varchar(15),CreatedDate,101)) <=' " + toDate.Replace("'", "''") + "' group by Paymentmodedesc";
                DataTable dt = DB.GetData(Query);
                DataTable dt1 = DB.GetData(Query1);
                drSelect = dt.Select("PaymentType='CASH'");
                // GROUP BY gives at most one row per mode, so Length == 1 means the mode is
                // present. A missing mode adds nothing.
                if (drSelect.Length == 1)
                {
                    CashTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt1.Select("Paymentmodedesc='CASH'");
                if (drSelect.Length == 1)
                {
                    CashTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='CHEQUE'");
                if (drSelect.Length == 1)
                {
                    ChkTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt1.Select("Paymentmodedesc='Cheque'");
                if (drSelect.Length == 1)
                {
                    ChkTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                // Credit card combines the plain CC type, each card-brand type and the ledger
                // CreditCard net. CCReturned is then subtracted.
                drSelect = dt.Select("PaymentType='CC'");
                if (drSelect.Length == 1)
                {
                    CCTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='CC-AmericanExpress'");
                if (drSelect.Length == 1)
                {
                    CCTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='CC-Visa'");
                if (drSelect.Length == 1)
                {
                    CCTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='CC-Master'");
                if (drSelect.Length == 1)
                {
                    CCTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='CC-Maestro'");
                if (drSelect.Length == 1)
                {
                    CCTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='CC-Other'");
                if (drSelect.Length == 1)
                {
                    CCTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }
                drSelect = dt1.Select("Paymentmodedesc='CreditCard'");
                if (drSelect.Length == 1)
                {
                    CCTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='CCReturned'");
                if (drSelect.Length == 1)
                {
                    CCTotal -= Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }

                drSelect = dt.Select("PaymentType='DebitCard'");
                if (drSelect.Length == 1)
                {
                    DebitTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }
                drSelect = dt1.Select("Paymentmodedesc='DebitCard'");
                if (drSelect.Length == 1)
                {
                    DebitTotal += Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }
                drSelect = dt.Select("PaymentType='CHANGE'");
                if (drSelect.Length == 1)
                {
                    // Change is assigned rather than added, then folded into cash below. Example:
                    // payment CASH 120.00, ledger CASH 30.00 and a CHANGE row of -15.00 give
                    // CashTotal 135.00.
                    ChangeTotal = Convert.ToDecimal(drSelect[0][1].ToString().Trim());
                }
                CashTotal +=  ChangeTotal;
                // Any minus sign is removed from the total's text, so each label shows the amount
                // without its sign. Example: a ChangeTotal of -15.00 displays as 15.00.
                lblCash.Text =  string.Format("{0:0.00}", CashTotal.ToString().Replace("-", ""));
                lblCC.Text =    string.Format("{0:0.00}", CCTotal.ToString().Replace("-", ""));
                lblDebit.Text = string.Format("{0:0.00}", DebitTotal.ToString().Replace("-", ""));
                lblChange.Text =  string.Format("{0:0.00}", ChangeTotal.ToString().Replace("-", ""));
                lblCheck.Text = string.Format("{0:0.00}", ChkTotal.ToString().Replace("-", ""));
                lblCC.ForeColor = Color.Red;
                lblDebit.ForeColor = Color.Red;
                lblCash.ForeColor = Color.Red;
                lblChange.ForeColor = Color.Red;
                lblCheck.ForeColor = Color.Red;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("DrateFen.POS_BatchReport", "calculateTotal", ex.Message, ex); 
            }
        }

        private void LabelFalseSetting(bool show)
        {
            // Shows or hides the six caption and value pairs: credit card, debit card, cheque,
            // change, discount and cash. lblTotal and label6 are not touched and stay as the
            // designer set them.
            label3.Visible = show;
            lblCC.Visible = show;

            label9.Visible = show;
            lblDebit.Visible = show;

            label4.Visible = show;
            lblCheck.Visible = show;
            label7.Visible = show;
            lblChange.Visible = show;
            label8.Visible = show;
            lblDiscount.Visible = show;
            label5.Visible = show;
            lblCash.Visible = show;
        }

        private void POS_BatchReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Width is set in code, overriding the designer sizes.
                dtpFrom.Width = 90;
                dtpTo.Width = 90;
                // Navigation wiring must come before any key press reaches ProcessCmdKey, which
                // reads CtrlNames.
                EnterChange();
                // Totals stay hidden until a fetch returns rows.
                LabelFalseSetting(false);

                tempdt = DrateFen.BLL.DB.GetData("SELECT * from rx_printing");
                if (tempdt.Rows.Count > 0)
                {
                    thermalprinter = tempdt.Rows[0]["POSPrinter"].ToString();
                }

                this.Icon = Resources.Pos;
                // Both pickers start at the server's current date, so the first report covers that
                // one day.
                dtpFrom.Value = ClsDate.ServerDateTime();
                dtpTo.Value = ClsDate.ServerDateTime();
                dt = objBatch.GetBatchData(dtpFrom.Value.ToString("MM/dd/yyyy"), dtpTo.Value.ToString("MM/dd/yyyy"));
                if (dt.Rows.Count > 0)
                {
                    LabelFalseSetting(true);
                    calculateTotal(dtpFrom.Value.ToString("MM/dd/yyyy"), dtpTo.Value.ToString("MM/dd/yyyy"));
                    dgvBatchCash.DataSource = dt;
                    dgvBatchCash.Visible = true;
                    // dgvsetting also colours the opening-balance rows and recomputes the discount
                    // total.
                    dgvsetting();
                    setColor();
                }
                else
                {
                    // With no rows, the grid is hidden and the totals labels stay hidden from the
                    // earlier call.
                    Validation.v.MsgBox("Data not found");
                    dgvBatchCash.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("DrateFen.POS_BatchReport", "POS_BatchReport_Load", ex.Message, ex); 
            }
            finally
            {
                // Runs whether the load succeeded or failed, so the From picker always has focus
                // when the form opens.
                dtpFrom.Focus();
                dtpFrom.Select();
            }
        }

        /// <summary>
        /// Binds the table and applies the column layout. btnGenerate_Click uses it after
        /// calculateTotal.
        /// </summary>
        private void formatTableData(DataTable dt)
        {
            dgvBatchCash.DataSource = dt;
            dgvBatchCash.Visible = true;
            dgvsetting();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as Load, run for the dates currently in the pickers.
                dt = objBatch.GetBatchData(dtpFrom.Value.ToString("MM/dd/yyyy"), dtpTo.Value.ToString("MM/dd/yyyy"));
                if (dt.Rows.Count > 0)
                {
                    LabelFalseSetting(true);
                    calculateTotal(dtpFrom.Value.ToString("MM/dd/yyyy"), dtpTo.Value.ToString("MM/dd/yyyy"));
                    formatTableData(dt);
                }
                else
                {
                    // Hiding the labels matters here, because an earlier generate may have shown
                    // them.
                    LabelFalseSetting(false);
                    Validation.v.MsgBox("Data not found");
                    dgvBatchCash.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("DrateFen.POS_BatchReport", "btnGenerate_Click", ex.Message, ex); 
            }
            finally
            {
                dtpFrom.Focus();
                dtpFrom.Select();
            }          

        }

        public void setColor()
        {
            try
            {
                foreach (DataGridViewRow rowCount in dgvBatchCash.Rows)
                {
                    // Rows whose Description equals "opening bal set", ignoring case, get a light
                    // green background.
                    if (dgvBatchCash.Rows[rowCount.Index].Cells["Description"].Value.ToString().ToLower() == "opening bal set")
                    {
                        dgvBatchCash.Rows[rowCount.Index].DefaultCellStyle.BackColor = Color.LightGreen;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are passed to the caller. dgvsetting's catch shows them, and a call
                // made directly from Load lands in Load's catch.
                throw ex;
            }
        }

        private void dgvsetting()
        {
            try
            {
                // The grid columns below are looked up by name, so the table from GetBatchData
                // must contain SNo, Date, RPH, Description, Debit, Credit, Discount, Pay Mode,
                // Total and CreatedDate. A missing name throws, and the catch shows the message.
                ClsGeneral.DgvSetting(dgvBatchCash, false, "Debit,Credit,Discount", "SNo");
                dgvBatchCash.Columns["SNo"].HeaderText = "";
                dgvBatchCash.Columns["SNo"].Width  = 25;
                dgvBatchCash.Columns["Date"].Width = 70;
                dgvBatchCash.Columns["RPH"].Width  = 60;
                dgvBatchCash.Columns["Description"].Width = 210;
                dgvBatchCash.Columns["Debit"].Width = 30;
                dgvBatchCash.Columns["Credit"].Width = 30;
                dgvBatchCash.Columns["Discount"].Width = 40;
                dgvBatchCash.Columns["Pay Mode"].Width = 240;      
                // Total and CreatedDate stay in the data but are hidden from view.
                dgvBatchCash.Columns["Total"].Visible = false;
                dgvBatchCash.Columns["CreatedDate"].Visible = false;
                setColor();

                // The discount total is rebuilt from the grid rows each time the grid is set up.
                DiscountTotal = 0;
                lblDiscount.Text = "0";
                string val;
                foreach (DataGridViewRow rowCount in dgvBatchCash.Rows)
                {
                    // Discounts on rows whose Description contains "Returned Bill" are subtracted,
                    // and all others are added; a blank cell counts as 0. Example: discounts of
                    // 5.00 and 2.50 on sales and 1.00 on a returned bill give 6.50.
                    if (dgvBatchCash.Rows[rowCount.Index].Cells["Description"].Value.ToString().Trim().Contains("Returned Bill"))
                    {
                        val = dgvBatchCash.Rows[rowCount.Index].Cells["Discount"].Value.ToString().Trim();
                        if (val == "")
                            val = "0";
                        DiscountTotal -= Convert.ToDecimal(val);
                    }
                    else
                    {
                        val = dgvBatchCash.Rows[rowCount.Index].Cells["Discount"].Value.ToString().Trim();
                        if (val == "")
                            val = "0";
                        DiscountTotal += Convert.ToDecimal(val);
                    }
                }
                // Unlike the other totals, the sign is kept here, and the value is formatted to
                // two decimals.
                lblDiscount.Text = string.Format("{0:0.00}", DiscountTotal);
                lblDiscount.ForeColor = Color.Red;
                
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dgvBatchCash.Rows.Count > 0)
            {
                // Lets the user pick up to five grid columns in a popup. If the popup returns an
                // empty selection, nothing is printed.
                PrintSelectPopup pspobj = new PrintSelectPopup();
                pspobj.originalGRDView = dgvBatchCash;
                ClsGeneral.MDIFormSetting(pspobj);
                pspobj.maxcolallowed = 5;
                ClsGeneral.BackGroundPopup(pspobj);
                if (pspobj.selectedcolumns == "") return;
                try
                {
                    PrintReport(pspobj.selectedcolumns); //seleced column
                }
                catch (Exception ex)
                {
                    Validation.v.MsgBox(ex.Message);
                }
            }
            else
            {
                Validation.v.MsgBox("Record Not Found..!!");
            }
        }

        private void PrintReport(string visiblecolumns)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Each visible column whose name is not found in the selection text is hidden and
                // recorded, so printDocument1_EndPrint can show it again.
                AllVisibleColumns = "";
                foreach (DataGridViewColumn gridColumn in dgvBatchCash.Columns)
                {
                    //Invisible those remaining columns       
                    if (dgvBatchCash.Columns[gridColumn.Name].Visible == true)
                    {
                        if (visiblecolumns.Contains(gridColumn.Name) == false)
                        {
                            dgvBatchCash.Columns[gridColumn.Name].Visible = false;
                            AllVisibleColumns = AllVisibleColumns + gridColumn.Name + ",";
                        }
                    }
                }
                // Prepares printDocument1 to draw the grid under the title "Daily Batch Report".
                // printDocument1_PrintPage then draws the pages.
                ClsGeneral.DgvPrinting(dgvBatchCash, printDocument1, "Daily Batch Report", "", "");

                // The preview renders the document through printDocument1's handlers, so PrintPage
                // and EndPrint run for it.
                PrintPreviewDialog objprintpre = new PrintPreviewDialog();
                objprintpre.Document = printDocument1;
                objprintpre.Width = 850; objprintpre.Height = 600;
                objprintpre.PrintPreviewControl.Zoom = 1.0;
                ClsGeneral.BackGroundPopup(objprintpre);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ChargeAccountStatement", "PrintReport", ex.Message, ex);
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // Draws as much of the prepared grid as fits on this page. A true result asks the
                // print system for another page.
                bool more = ClsGeneral.MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
                if (more == true)
                    e.HasMorePages = true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }

        }

        private void btnGenerate_Enter(object sender, EventArgs e)
        {
            // Keyboard focus gets the same styling as mouse hover, and losing focus the same
            // styling as the mouse leaving. The Button casts hold because the designer attaches
            // these handlers only to buttons.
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
            // Leaving restores the look that matches the button's current Enabled state.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            foreach (DataGridViewColumn gridColumn in dgvBatchCash.Columns)
            {
                if(dgvBatchCash.Columns[gridColumn.Name].Visible==false)
                {
                    // Only columns whose names appear in AllVisibleColumns are shown again.
                    // Columns that were already hidden before the print stay hidden.
                    if (AllVisibleColumns.Contains(gridColumn.Name))
                    {
                        dgvBatchCash.Columns[gridColumn.Name].Visible = true;
                    }
                }
            }
        }

        public void Print(string str, string PrinterName, string fontname, int size)
        {
            System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();

            // A blank printer name returns before anything is printed.
            if (PrinterName.Trim() == "")
                return;

            p.PrinterSettings.PrinterName = PrinterName;
            // Prints the whole string as one page on a new PrintDocument, wrapped inside a
            // rectangle the size of the default printable area. Print errors are shown in a
            // message.
            p.PrintPage += delegate(object sender1, System.Drawing.Printing.PrintPageEventArgs e1)
            {
                e1.Graphics.DrawString(str, new System.Drawing.Font(fontname, size), new SolidBrush(System.Drawing.Color.Black), new RectangleF(0, 0, p.DefaultPageSettings.PrintableArea.Width, p.DefaultPageSettings.PrintableArea.Height));
            };
            try
            {
                p.Print();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void openCashDrawer(string printername)
        {
            try
            {
                // Copies these five fixed bytes into unmanaged memory and sends them unchanged to
                // the named printer through RawPrinterHelper. The memory is freed after the send,
                // and any exception is ignored.
                Byte[] cashDrawerOpenString = new Byte[] {0x1b,0x70,48,55,121 };


                IntPtr pUnmanagedBytes = new IntPtr(0);
                pUnmanagedBytes = Marshal.AllocCoTaskMem(5);
                Marshal.Copy(cashDrawerOpenString, 0, pUnmanagedBytes, 5);
                RawPrinterHelper.SendBytesToPrinter(printername, pUnmanagedBytes, 5);
                Marshal.FreeCoTaskMem(pUnmanagedBytes);
            }
            catch
            {
            }
        }

        private void btnPrint_Click_1(object sender, EventArgs e)
        {
            PrintDailyBatchReport();
        }

        private void PrintDailyBatchReport()
        {
            try
            {
                // Needs dt from an earlier load or Generate. With no rows, nothing is printed.
                if (dt.Rows.Count > 0)
                {
                    Cursor = Cursors.WaitCursor;
                    DailyBatchCRYReport cry = new DailyBatchCRYReport();

                    crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    objReportview = new Reportview();

                    // The header comes from the pharmacy record joined to RX_Master for the state
                    // description. Only the first row is read, so with no rows Rows[0] throws and
                    // the outer catch reports it.
                    DataTable dtPharmInfo = DB.GetData("SELECT  r.Name + ' - ' +' Ph : '+dbo.FormatPhoneNumber(r.Phone) as 'Name'," +
                                                            "r.Address+', ' +r.City+', '+M.Description+' - '+r.Zip as 'Address'," +
                                                            "'Ph #  '+dbo.FormatPhoneNumber(r.Phone)+'   Fax #  '+dbo.FormatPhoneNumber(r.Fax) as 'City' " +
                                                            "FROM RX_Master M INNER JOIN RX_Pharmacy r ON M.RecordID = r.State ");
                    objReportview.Rpt.ReportSource = cry;

                    // The report layout is loaded by a relative file name, then filled with the
                    // batch rows.
                    crReportDocument.Load("DailyBatchCRYReport.rpt");
                    crReportDocument.SetDataSource(dt);
                    // Text parameters carry the date range, pharmacy name and address, and the
                    // credit card, cheque, change and cash totals with any minus sign removed.
                    crReportDocument.SetParameterValue("DateRange", "Report Date : " + dtpFrom.Value.ToString("MM/dd/yyyy") + " To " + dtpTo.Value.ToString("MM/dd/yyyy"));
                    crReportDocument.SetParameterValue("PhName", dtPharmInfo.Rows[0][0].ToString().ToUpper().Trim());
                    crReportDocument.SetParameterValue("PhAddress", dtPharmInfo.Rows[0][1].ToString().ToUpper().Trim());                    
                    crReportDocument.SetParameterValue("creditcard", "Credit Card : " + CCTotal.ToString().Replace("-", "").Trim());
                    crReportDocument.SetParameterValue("cheque", "Cheque : " + ChkTotal.ToString().Replace("-", "").Trim());
                    crReportDocument.SetParameterValue("change", "Change : " + ChangeTotal.ToString().Replace("-", "").Trim());
                    crReportDocument.SetParameterValue("cash", "Cash : " + CashTotal.ToString().Replace("-", "").Trim());
                    objReportview.Rpt.ReportSource = crReportDocument;

                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    // The dialog edits printDocument1's settings, so the printer, copies and page
                    // range chosen there are read back from printDocument1.PrinterSettings.
                    printDialog1.Document = printDocument1;
                    int copies = 0;
                    int frompage = 0;
                    int topage = 0;
                    DialogResult res;

                    if (PrinterName == "")
                    {
                        res = printDialog1.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            PrinterName = printDocument1.PrinterSettings.PrinterName;
                            try
                            {
                                copies = printDocument1.PrinterSettings.Copies;
                                frompage = printDocument1.PrinterSettings.FromPage;
                                topage = printDocument1.PrinterSettings.ToPage;
                                crReportDocument.PrintOptions.PrinterName = PrinterName;
                                // Collation is passed as false, with the copies and page range
                                // taken from the dialog.
                                crReportDocument.PrintToPrinter(copies, false, frompage, topage);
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
                        // The copies and page range come from printDocument1's settings as last
                        // set in the dialog.
                        crReportDocument.PrintToPrinter(printDocument1.PrinterSettings.Copies, false, printDocument1.PrinterSettings.FromPage, printDocument1.PrinterSettings.ToPage);
                    }
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox(Ex.Message);
                Errorlog.WriteError("POS_BatchReport", "PrintDailyBatchReport", Ex.Message, Ex);
            }
            finally
            {
                // The cursor is reset whether the print succeeded, failed or was cancelled.
                Cursor = Cursors.Arrow;
            }
        }

    }

}
