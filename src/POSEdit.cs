/*
 * Lets the user return items from an existing POS bill. A bill number typed into txtBillNo is
 * loaded by getdata: table 0 of GetPOSData fills the upper grid and table 1 fills the "Returned
 * Items" grid. btnEdit_Click_1 checks that the cash batch is open and totals the ticked lines. It
 * then hands the shared POSParent, the printer and the card-device settings to a POS_Payment
 * popup, and only when that popup reports a payment does it print the return slip, record each
 * line and silently reload the bill. Keyboard movement goes through CtrlNames, set on Load, which
 * ProcessCmdKey, SetFocus and GetFocusOnNextControl use to step forward and back past hidden
 * controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;
using DrateFen.BLL.POS;
using static DrateFen.Validation;
using DrateFen.Controls;
using DrateFen.CardProcess;
using DrateFen.Utils;
using SIM;

namespace DrateFen
{
    public partial class POSEdit : Form
    {
        /// <summary>
        /// POS business object created in the constructor and handed to every POS_Payment as
        /// obj_Parent. btnEdit sets its AmountToCollect to the return total before the popup opens,
        /// and getdata and the per-line updates also go through it.
        /// </summary>
        public BLL.POS.POSParent objPOSParent;

        public decimal ReturnAmt = 0;
        /// <summary>
        /// Card-device and signature-pad settings are public so the code opening this form can fill
        /// them in. btnEdit copies them onto each new POS_Payment, passing UPED_Payment only when
        /// it is not null and m_Device_Payment only when PinPadType is "OCXDevice".
        /// </summary>
        public Charge UPED_Payment;
        public AxDevice.AxOCXDevice m_Device_Payment;
        public string EsignDeviceID = "";
        public string EsignDeviceName = "";
        public string PinPadType = "";
        public string PcChargeVersion = "";
        public bool IsPinPadInit = false;
        public bool IsVerifoneSwiper = false;

        /// <summary>
        /// Rows of rx_printing, read on the first confirmed return and reused for the life of the
        /// form; the POSPrinter value of the first row becomes thermalprinter.
        /// </summary>
        private DataTable tempPrinterdt;
        /// <summary>
        /// Payment popup of the latest return; a new one is built for each return, so no popup
        /// state carries over from one return to the next.
        /// </summary>
        private POS_Payment objPayment;
        private string thermalprinter;

        /// <summary>
        /// objPOSParent has no initializer, so the null test always creates a fresh POSParent for
        /// each form. Any exception while the controls are built is shown and logged rather than
        /// thrown to the caller.
        /// </summary>
        public POSEdit()
        {
            if (objPOSParent == null) objPOSParent = new BLL.POS.POSParent();
            try
            {
                this.Tag = true;
                if (!(bool)this.Tag)
                {
                    this.Close();
                }
                else
                {
                    this.InitializeComponent();
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GetStatus", "GetStatus", ex.Message, ex);
            }
        }

        #region UserDefined Function

        /// <summary>
        /// Scratch holder for the latest Controls.Find result, overwritten by each lookup. The code
        /// then reads element 0, so a name that matches no control throws IndexOutOfRangeException,
        /// which is shown and logged where a catch surrounds the lookup.
        /// </summary>
        System.Windows.Forms.Control[] Allctrls;
        /// <summary>
        /// Focus order for Tab, Shift+Tab and Enter navigation. EnterChange sets it during Load,
        /// and it is null before then.
        /// </summary>
        string[] CtrlNames;
        
        /// <summary>
        /// Change the event and assign new event on all controls
        /// </summary>
        private void ChangeControlonEnter()
        {
            // Goes through CtrlNames and wires keyboard handling onto each named control found
            // anywhere in the form. Names starting with "btn" or "tab" are skipped, so with the
            // current list only txtBillNo and txtSNo get handlers; buttons are still reached
            // through ProcessCmdKey. Types are matched on the full runtime type name, so a
            // subclass of TextBox gets nothing. Handlers are added with +=, so running this twice
            // would fire each one twice; Load runs it once.
            try
            {
                foreach (string item in CtrlNames)
                {
                    Allctrls = Controls.Find(item, true);

                    // Tests the first three characters of the name; a name shorter than three
                    // characters makes Substring throw, and the catch below handles it.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                        continue;
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                        continue;
                    }


                    if (Allctrls.Length == 1)
                    {
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {

                            // TabStop is turned off because Tab is handled in ProcessCmdKey from
                            // CtrlNames and Enter moves on through obj_KeyDown. The Enter and
                            // Leave hooks pass the control to the ClsGeneral colour helpers, and
                            // CharacterCasing makes typed letters capitals.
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
                            ((SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                            ((SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                        }
                        else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                        {
                            ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            // DateTimePicker and CheckBox controls get only the Enter-key move and
                            // lose TabStop; they get no Enter or Leave colour hooks.
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            ((DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((DateTimePicker)Allctrls[0]).TabStop = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }



        }
        /// <summary>
        /// Focus-enter hook added by ChangeControlonEnter. It finds the control by the sender's
        /// name and hands the first match to ClsGeneral.setctrlbackcoloronCurrentControl, while the
        /// Leave hook below hands it to setctrlbackcoloronControl.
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

        /// <summary>
        /// Does not focus the named control itself. Every branch simulates Enter on it through
        /// obj_KeyDown, which moves focus to the control after it in CtrlNames. ProcessCmdKey
        /// relies on this by passing the index one before the target. For SearchCombo and NumCtrl
        /// the inner text box is sent, so that obj_KeyDown resolves the outer name from its parent.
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
                else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                {
                    obj_KeyDown(((SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter));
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
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Enter));
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }
        /// <summary>
        /// Intercepts key-down messages (256 is WM_KEYDOWN, 260 is WM_SYSKEYDOWN) before the
        /// focused control sees them. Tab and Shift+Tab walk CtrlNames, Escape closes the form, and
        /// PageUp and PageDown scroll the upper grid one row. Each of these returns true so the key
        /// goes no further; any other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (msg.Msg == 256 || msg.Msg == 260)
            {
                int i = 0, PreIndex = 0;

                // Shift+Tab;;;;Tab Within Group
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    // Finds the active control in CtrlNames and asks findPreviouscontrolIndex for
                    // the index one before the nearest visible previous control. A result of -1
                    // means that control is index 0, which SetFocus can't reach since it steps
                    // forward, so it is focused directly. A result of -2 means nothing usable lies
                    // before it, so focus wraps to the last name. Example: from btnEdit (3) the
                    // hidden txtSNo is passed over, 0 comes back, and SetFocus on txtBillNo lands
                    // on btnSearch.
                    i = 0;

                    foreach (string item in CtrlNames)
                    {
                        if (item.Equals(this.ActiveControl.Name))
                        {
                            PreIndex = findPreviouscontrolIndex(i);

                            if (PreIndex == -1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (PreIndex > -2)
                            {
                                SetFocus(CtrlNames[PreIndex]);
                            }
                            else
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }

                            break;
                        }
                        i++;
                    }
                    // When the active control's name is not in CtrlNames, a grid for example,
                    // nothing moves but the key is still swallowed.
                    return true;
                }
                    // Tab
                else if (keyData.ToString().Trim() == "Tab")
                {
                    // From the last name, focus wraps to CtrlNames[0], since i minus (Length-1) is
                    // 0. Otherwise SetFocus on the current name moves to the next visible control.
                    i = 0;

                    foreach (string item in CtrlNames)
                    {
                        if (item.Equals(this.ActiveControl.Name))
                        {
                            if (i == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[i - (CtrlNames.Length - 1)], true)[0]);
                            }
                            else
                            {
                                SetFocus(CtrlNames[i]);
                            }
                            break;
                        }
                        i++;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes at once, with the same result as btnClose, which is also the
                    // form's CancelButton.
                    this.Close();
                    return true;
                }
                else if (keyData.ToString().Trim() == "PageUp")
                {
                    // Moves the first visible row of the upper grid back by one and stays at 0 at
                    // the top; the middle branch and the last-row branch both subtract one.
                    if (dgvDisplayPrint.Rows.Count > 0)
                    {
                        if (dgvDisplayPrint.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvDisplayPrint.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else if (dgvDisplayPrint.FirstDisplayedScrollingRowIndex >= dgvDisplayPrint.Rows.Count - 1)
                        {
                            dgvDisplayPrint.FirstDisplayedScrollingRowIndex = dgvDisplayPrint.FirstDisplayedScrollingRowIndex - 1;
                        }
                        else
                        {
                            dgvDisplayPrint.FirstDisplayedScrollingRowIndex = dgvDisplayPrint.FirstDisplayedScrollingRowIndex - 1;
                        }
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Next")
                {
                    // "Next" is the Keys name shared with PageDown. Moves the first visible row
                    // forward by one, never past the last row: with 5 rows at index 0 it becomes
                    // min(1, 4) = 1, and at index 4 it stays 4.
                    if (dgvDisplayPrint.Rows.Count > 0)
                    {
                        if (dgvDisplayPrint.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvDisplayPrint.FirstDisplayedScrollingRowIndex = Math.Min(dgvDisplayPrint.FirstDisplayedScrollingRowIndex + 1, dgvDisplayPrint.Rows.Count - 1);
                        }
                        else if (dgvDisplayPrint.FirstDisplayedScrollingRowIndex >= dgvDisplayPrint.Rows.Count - 1)
                        {
                            dgvDisplayPrint.FirstDisplayedScrollingRowIndex = dgvDisplayPrint.Rows.Count - 1;
                        }
                        else
                        {
                            dgvDisplayPrint.FirstDisplayedScrollingRowIndex = dgvDisplayPrint.FirstDisplayedScrollingRowIndex + 1;
                        }
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks back from currentIndex to the nearest visible, enabled control and returns that
        /// control's index minus one, the value SetFocus needs to land on it. Hidden or disabled
        /// controls are skipped by recursion. A TabPage switches its TabControl to the previous tab
        /// and is passed over as well. A call with 0 returns -2, meaning nothing was found.
        /// Example: if CtrlNames[1] is visible and currentIndex is 2, the result is 0.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return currentIndex - 2;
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
        /// Upper-cases the sender's text and puts the caret at the end, so typing carries on after
        /// the last character instead of jumping to the start.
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
                    ((SearchCombo)sender).TextBox1.Text = ((SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((SearchCombo)sender).TextBox1.Select(((SearchCombo)sender).TextBox1.Text.Length, 0);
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
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// For Moving next control on enter key
        /// </summary>
        /// <param name="CurrentCtrl">Assign current control name </param>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            // Finds CurrentCtrl in CtrlNames and focuses the next control if it is visible and
            // enabled. If that control is hidden or disabled, CurrentCtrl is renamed to it and the
            // foreach keeps going, so a later pass matches that name and tries the control after
            // it. Example: from btnSearch the hidden txtSNo becomes CurrentCtrl, and btnEdit is
            // focused one pass later. From the last name nothing moves.
            try
            {
                int Index = 0;
                int NextIndex = 0;
                foreach (string item in CtrlNames)
                {
                    if (item == CurrentCtrl)
                    {
                        NextIndex = Index + 1;

                        if (CtrlNames.Length <= NextIndex)
                        {
                            return;
                        }
                        else
                        {
                            Allctrls = Controls.Find(CtrlNames[NextIndex], true);

                            // A next control whose name contains "tb" is not focused from here,
                            // and CurrentCtrl keeps its old value.
                            if (Allctrls[0].Name.Contains("tb"))
                            {
                                continue;
                            }

                            while (true)
                            {
                                NextIndex++;

                                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                {
                                    if (Allctrls.Length == 1)
                                    {
                                        ClsGeneral.setctrlfocus(Allctrls[0]);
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
                    Index++;
                }

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "GetFocusOnNextControl", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// For automatic change through key enter
        /// </summary>
        /// <param name="sender">Assign current c\control object with all its details</param>
        /// <param name="e">Assign current keyboard key object</param>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter moves focus; other keys are left to the control. For the inner text box
            // of a NumCtrl or SearchCombo the outer control's name is used, because that is the
            // name CtrlNames holds. A SearchCombo moves on only while its SetCtr part is hidden,
            // so while SetCtr shows, Enter stays with the combo.
            try
            {
                //Checking enter key is presses or is it tab key
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "Controls.SearchCombo")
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
                Errorlog.WriteError("ChargeAccountStatement", "obj_KeyDown", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Control Arrangement of enter change
        /// </summary>
        private void EnterChange()
        {
            // This order is the Tab and Enter order. txtSNo is hidden in the designer, so
            // navigation passes over it while it stays hidden. This must run before any Tab key is
            // handled, because ProcessCmdKey iterates CtrlNames.
            try
            {
                CtrlNames = new string[] { "txtBillNo", "btnSearch", "txtSNo", "btnEdit", "btnClose" };
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.ChargeAccountStatement", "EnterControl", ex.Message, ex);
            }
        }
        #endregion
        #region Form Events
        private void POSEdit_Load(object sender, EventArgs e)
        {
            // Builds the navigation list and hooks, then puts the cursor in the bill number box.
            // The icon set in the designer is replaced by the Pos icon from the project resources.
            try
            {
                this.EnterChange();
                this.txtBillNo.Focus();
                this.txtBillNo.Select();
                this.Icon = Properties.Resources.Pos;

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSEdit", "POSEdit_Load", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// Locks every column from index 1 onward, leaving column 0 editable.
        /// </summary>
        private void ReadOnly()
        {
            for (int i = 1; i < dgvDisplayPrint.Columns.Count; i++)
            {
                dgvDisplayPrint.Columns[i].ReadOnly = true;
            }
        }
        private void SetDisplayPrintColumnWidth()
        {
            // Expects the columns Select, Description, Qty, U.Price, Dis, Tax, Amt, rxid and
            // rxuniqueid in the bound table. A missing column throws; the message is shown and
            // logged, and the settings made before it stay in place. ClsGeneral.DgvSetting gets
            // the Qty-to-Amt names first, then widths and captions are fixed here. rxid and
            // rxuniqueid are hidden but stay in the grid.
            try
            {
                ClsGeneral.DgvSetting(dgvDisplayPrint, true, "Qty,U.Price,Dis,Tax,Amt", "");
                dgvDisplayPrint.Columns["Select"].Width = 30;
                dgvDisplayPrint.Columns["Description"].Width = 240;
                dgvDisplayPrint.Columns["Qty"].Width = 45;
                dgvDisplayPrint.Columns["U.Price"].Width = 55;
                dgvDisplayPrint.Columns["Dis"].Width = 55;
                dgvDisplayPrint.Columns["Tax"].Width = 45;
                dgvDisplayPrint.Columns["Amt"].Width = 60;
                dgvDisplayPrint.ColumnHeadersVisible = true;
                dgvDisplayPrint.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvDisplayPrint.Columns["Select"].HeaderText = "";
                dgvDisplayPrint.Columns["U.Price"].HeaderText = "Price";
                dgvDisplayPrint.Columns["Amt"].HeaderText = "Amount";
                dgvDisplayPrint.Columns["Dis"].HeaderText = "Discount";
                dgvDisplayPrint.Columns["rxid"].Visible = false;
                dgvDisplayPrint.Columns["rxuniqueid"].Visible = false;

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSEdit", "SetDisplayPrintColumnWidth", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }
        private void SetDGVColWidth()
        {
            // Applies the same layout to the returned-items grid, without the header visibility
            // and centring settings used for the upper grid.
            try
            {
                ClsGeneral.DgvSetting(dgvDisplayPrint1, true, "Qty,U.Price,Dis,Tax,Amt", "");
                dgvDisplayPrint1.Columns["Select"].Width = 30;
                dgvDisplayPrint1.Columns["Description"].Width = 240;
                dgvDisplayPrint1.Columns["Qty"].Width = 45;
                dgvDisplayPrint1.Columns["U.Price"].Width = 55;
                dgvDisplayPrint1.Columns["Dis"].Width = 55;
                dgvDisplayPrint1.Columns["Tax"].Width = 45;
                dgvDisplayPrint1.Columns["Amt"].Width = 60;
                dgvDisplayPrint1.Columns["Select"].HeaderText = "";
                dgvDisplayPrint1.Columns["U.Price"].HeaderText = "Price";
                dgvDisplayPrint1.Columns["Amt"].HeaderText = "Amount";
                dgvDisplayPrint1.Columns["Dis"].HeaderText = "Discount";
                dgvDisplayPrint1.Columns["rxid"].Visible = false;
                dgvDisplayPrint1.Columns["rxuniqueid"].Visible = false;

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSEdit", "SetDGVColWidth", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        private void UnVisibleColumn()
        {
            // Hides the key and status columns, but only on grids that have a data source. The
            // columns stay in the rows, so btnEdit can still read PosDetailRecordId and PosId from
            // the upper grid.
            try
            {
                if (dgvDisplayPrint.DataSource != null)
                {
                    dgvDisplayPrint.Columns["PosId"].Visible = false;
                    dgvDisplayPrint.Columns["PosDetailRecordId"].Visible = false;
                    dgvDisplayPrint.Columns["ReturnStatus"].Visible = false;
                }
                if (dgvDisplayPrint1.DataSource != null)
                {

                    dgvDisplayPrint1.Columns["PosId"].Visible = false;
                    dgvDisplayPrint1.Columns["PosDetailRecordId"].Visible = false;
                    dgvDisplayPrint1.Columns["ReturnStatus"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSEdit", "UnVisibleColumn", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Loads one bill into both grids, and an empty table clears its grid. Dashes are removed
        /// before parsing, so "10-234" searches bill 10234; text that isn't a whole number throws,
        /// and that message shows even when msg is false. msg only decides whether "Record not
        /// found" and "Invalid Bill No" appear, so btnEdit passes false for its silent reload.
        /// grpReturn is made visible when returns exist and is never hidden here.
        /// </summary>
        private void getdata(bool msg)
        {
            try
            {
                try
                {
                    if (txtBillNo.Text != "")
                    {
                        int billno = Convert.ToInt32(txtBillNo.Text.Replace("-", ""));
                        DataSet dsDetail = objPOSParent.GetPOSData(billno);
                        // Both tables are checked together, so a bill whose lines were all
                        // returned still loads and shows only the lower grid.
                        if (dsDetail.Tables[0].Rows.Count + dsDetail.Tables[1].Rows.Count > 0)
                        {
                            if (dsDetail.Tables[0].Rows.Count != 0)
                            {
                                dgvDisplayPrint.DataSource = dsDetail.Tables[0];
                                SetDisplayPrintColumnWidth();
                                txtBillNo.Focus();
                                txtBillNo.Select();
                            }
                            else
                            {
                                dgvDisplayPrint.DataSource = null;
                            }

                            if (dsDetail.Tables[1].Rows.Count != 0)
                            {
                                grpReturn.Visible = true;
                                dgvDisplayPrint1.DataSource = dsDetail.Tables[1];
                                txtBillNo.Focus();
                                txtBillNo.Select();
                                SetDGVColWidth();
                            }
                            else
                            {
                                dgvDisplayPrint1.DataSource = null;
                            }
                            // Runs after both data sources are settled, because it hides columns
                            // only on grids that are bound.
                            UnVisibleColumn();
                        }
                        else
                        {
                            if (msg)
                                v.MsgBox("Record not found..!!");
                            dgvDisplayPrint.DataSource = null;
                            dgvDisplayPrint1.DataSource = null;
                            txtBillNo.Focus();
                            txtBillNo.Select();
                        }
                    }
                    else
                    {
                        if (msg)
                            v.MsgBox("Invalid Bill No");
                        txtBillNo.Focus();
                        txtBillNo.Select();
                    }
                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("POSEdit", "btnSearch_Click", ex.Message, ex);
                    v.MsgBox(ex.Message);
                }
            }

            finally
            {

            }

        }
        /// <summary>
        /// The Search button, the form's AcceptButton and Enter in txtBillNo all end here with
        /// messages turned on.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {            
                getdata(true);
        }

        /// <summary>
        /// Sums the Amt cell of every row whose Select cell is true; an unset (null) Select cell
        /// counts as not ticked. Example: two ticked rows of 10.50 and 4.25 give 14.75. If a cell
        /// can't be converted, the error is shown and the sum gathered so far is returned.
        /// </summary>
        private decimal calculateRetAmt()
        {
            decimal amt = 0;
            try
            {
                for (int i = 0; i < dgvDisplayPrint.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvDisplayPrint.Rows[i].Cells["Select"].Value))
                    {
                        amt = amt + Convert.ToDecimal(dgvDisplayPrint.Rows[i].Cells["Amt"].Value.ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSEdit", "calculateRetAmt", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
            return amt;
        }

        /// <summary>
        /// Reads isdailybatchclosed from the newest POS_CashLedger row whose Description is '3',
        /// and only the text "1" counts as closed. A failing query returns false, so btnEdit treats
        /// an unreadable ledger as a closed batch and refuses the return.
        /// </summary>
        private bool IsBatchOpen()
        {
            try
            {
                string oo = DB.GetDataField("select top 1 isnull(isdailybatchclosed,0) isdailybatchclosed from POS_CashLedger where [Description] = '3' order by recordid desc  ", "isdailybatchclosed", 0);
                return (oo == "1" ? false : true);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The total is taken before any check, so the same figure appears in the confirmation and
        /// becomes AmountToCollect. The batch must be open, at least one line must be ticked, both
        /// confirmations must be accepted and the popup must report a payment. Nothing is written
        /// to the bill until all of these pass.
        /// </summary>
        private void btnEdit_Click_1(object sender, EventArgs e)
        {
            try {
            string pospushid = "0";
            decimal tRetAmt = 0;
            tRetAmt = calculateRetAmt();
            if (!IsBatchOpen())
            {
                v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
                return;
            }
            if (dgvDisplayPrint.Rows.Count > 0)
            {
                // ClsGeneral.GetCheckedDetail builds the PosDetailRecordId list of ticked rows,
                // and every ",0" is removed from it. A list that is empty or just "0" counts as
                // nothing selected. The same list is later passed to GetBillReturn for the slip.
                string tpos0 = ClsGeneral.GetCheckedDetail(dgvDisplayPrint, "Select", "PosDetailRecordId").Replace(",0", "");
                if (tpos0.Length > 0 && tpos0.Trim() != "0" && tpos0.Trim() != "")
                {
                    if (v.MsgBoxWarningYesNo("Do you want to return the selected Item ?") == DialogResult.Yes)
                    {
                        if (v.MsgBoxWarningYesNo("Total return amount is " + tRetAmt + ", Continue ?") == DialogResult.Yes)
                        {
                            // The bill id is taken from the first row and written back to
                            // txtBillNo, so the reload after the return fetches this bill by that
                            // id.
                            pospushid = dgvDisplayPrint.Rows[0].Cells["POSID"].Value.ToString();
                            txtBillNo.Text = pospushid;

                            // Loaded once per form. If rx_printing has no rows, thermalprinter
                            // keeps its previous value, which is null on the first return.
                            if (tempPrinterdt == null) tempPrinterdt = DB.GetData("SELECT * from rx_printing");
                            if(tempPrinterdt.Rows.Count > 0)
                            {
                                thermalprinter = tempPrinterdt.Rows[0]["POSPrinter"].ToString();
                            }
                            
                            // One new id ties this return together: the popup gets it as
                            // BatchDesc, and each updatePOSData call below gets the same value.
                            string newBatchDescNo = ClsGeneral.GenerateUniqueStringId().ToString();
                            objPayment = new POS_Payment();
                            objPayment.ReturnDGV = dgvDisplayPrint;
                            objPOSParent.AmountToCollect = tRetAmt;
                            objPayment.obj_Parent = objPOSParent;
                            objPayment.BatchDesc = newBatchDescNo;
                            objPayment.IsReturnedTransaction = true;
                            objPayment.ReturnedBillNumber = pospushid;
                            objPayment.thermalprinter = thermalprinter;
                            objPayment.EsignDeviceID = EsignDeviceID;
                            objPayment.EsignDeviceName = EsignDeviceName;
                            objPayment.PinPadType = PinPadType;
                            objPayment.PcChargeVersion = PcChargeVersion;
                            objPayment.IsPinPadInit = IsPinPadInit;
                            objPayment.IsVerifoneSwiper = IsVerifoneSwiper;

                            if (UPED_Payment != null)
                            {
                                objPayment.UPED_Payment = UPED_Payment;
                            }
                            if (PinPadType == "OCXDevice")
                            {
                                objPayment.m_Device_Payment = m_Device_Payment;
                            }

                            // IspaymentMaid and PaymentMaidMode are read as soon as this call
                            // returns. Any IspaymentMaid value other than 1 leaves the bill
                            // untouched and only puts focus back.
                            ClsGeneral.BackGroundPopup(objPayment);

                            if (objPayment.IspaymentMaid == 1)
                            {
                                // RegularRecPrintNo sets how many return slips print: "2" prints
                                // two, "0" prints none and an empty value prints one. A
                                // non-numeric value throws to the catch, which skips the line
                                // updates below.
                                if (GlobalData.GlobalVariables.RegularRecPrintNo != "")
                                {
                                    for (int tt = 0; tt < Convert.ToInt32(GlobalData.GlobalVariables.RegularRecPrintNo);tt++)
                                    {
                                        objPayment.GetBillReturn(pospushid, tpos0, "RETURN", thermalprinter, false, "");
                                    }
                                }
                                else
                                {
                                    objPayment.GetBillReturn(pospushid, tpos0, "RETURN", thermalprinter, false, "");
                                }
                                

                                // A payment mode containing "chargeacc" in any letter case gives
                                // flag "1" for every recorded row; any other mode gives "0".
                                string isChargeFlag = "0";
                                if (objPayment.PaymentMaidMode.ToLower().Contains("chargeacc"))
                                {
                                    isChargeFlag = "1";
                                }

                                // Each ticked row is recorded with its own Amt, the logged-in
                                // user's id, the payment mode and the shared batch id; unticked
                                // rows are left alone.
                                for (int i = 0; i < dgvDisplayPrint.Rows.Count; i++)
                                {
                                    if (Convert.ToBoolean(dgvDisplayPrint.Rows[i].Cells["Select"].Value))
                                        objPOSParent.updatePOSData(dgvDisplayPrint.Rows[i].Cells["PosDetailRecordId"].Value.ToString(), dgvDisplayPrint.Rows[i].Cells["PosId"].Value.ToString(), Convert.ToInt32(GlobalVariables.UserRID), Convert.ToDecimal(dgvDisplayPrint.Rows[i].Cells["Amt"].Value.ToString()), objPayment.PaymentMaidMode, isChargeFlag, newBatchDescNo,GlobalVariables.RPH_RecordID);
                                }
                                // Both grids are unbound before the silent reload so that getdata
                                // rebuilds them from the database.
                                dgvDisplayPrint.DataSource = null;
                                dgvDisplayPrint1.DataSource = null;
                                getdata(false);
                            }

                            txtBillNo.Focus();
                            txtBillNo.Select();
                        }
                    }
                }
                else
                {
                    // Shown when the grid has rows but none is ticked; the outer else shows the
                    // same text for an empty grid.
                    v.MsgBox("No record selected");
                    txtBillNo.Focus();
                    txtBillNo.Select();
                }
            }
            else
            {
                v.MsgBox("No record selected");
                txtBillNo.Focus();
                txtBillNo.Select();
            }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSEdit", "btnEdit_Click_1", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Closes the form; Escape and the CancelButton setting reach the same result.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            try
            {
                this.Close();

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSEdit", "btnClose_Click_1", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        

        /// <summary>
        /// Enter runs the search with messages on, then tries to move to txtSNo; while txtSNo is
        /// hidden, those focus calls have no effect.
        /// </summary>
        private void txtBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSearch_Click(sender, new EventArgs());
                txtSNo.Focus();
                txtSNo.Select();
            }
        }
       

        /// <summary>
        /// A click on any cell of a row toggles that row's Select tick, so the whole row acts as
        /// the check box, and header clicks (row -1) are ignored. The cast needs Select to be a
        /// check-box column whose formatted value is a bool.
        /// </summary>
        private void dgvDisplayPrint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if ((bool)dgvDisplayPrint.Rows[e.RowIndex].Cells["Select"].FormattedValue)
            {
                dgvDisplayPrint.Rows[e.RowIndex].Cells["Select"].Value = false;
            }
            else
            {
                dgvDisplayPrint.Rows[e.RowIndex].Cells["Select"].Value = true;
            }
        }

        /// <summary>
        /// Applies the same whole-row toggle to the returned-items grid, again ignoring header
        /// clicks.
        /// </summary>
        private void dgvDisplayPrint1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if ((bool)dgvDisplayPrint1.Rows[e.RowIndex].Cells["Select"].FormattedValue)
            {
                dgvDisplayPrint1.Rows[e.RowIndex].Cells["Select"].Value = false;
            }
            else
            {
                dgvDisplayPrint1.Rows[e.RowIndex].Cells["Select"].Value = true;
            }
        }

        /// <summary>
        /// Enter hands the typed entry and the upper grid to ClsGeneral.MultipleSearchSN0. When it
        /// returns true, the text is selected, ready for the next entry; when false, focus returns
        /// to the bill number. Nothing happens when the grid is empty or hidden.
        /// </summary>
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (dgvDisplayPrint.Rows.Count > 0 && dgvDisplayPrint.Visible)
                {
                    if (ClsGeneral.MultipleSearchSN0(txtSNo, dgvDisplayPrint))
                    {
                        txtSNo.Focus();
                        txtSNo.SelectAll();
                    }
                    else
                    {
                        txtBillNo.Focus();
                        txtBillNo.Select();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Keyboard focus reuses the mouse hover handlers, so a button reached by Tab gets the same
        /// treatment as one under the mouse. All three buttons share these four handlers, despite
        /// the btnClose names.
        /// </summary>
        private void btnClose_Enter(object sender, EventArgs e)
        {
            btnClose_MouseEnter(sender, e);
        }

        private void btnClose_Leave(object sender, EventArgs e)
        {
            btnClose_MouseLeave(sender, e);
        }

        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// On leave, hands the button and its current Enabled value to ClsGeneral.EnabledButton, so
        /// a button that is disabled at that moment is passed as disabled.
        /// </summary>
        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }
    }
}
