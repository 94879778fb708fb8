/*
 * Provides a settings form for receipt printing: the POS printer name, how many copies of each
 * receipt kind to print, the line display pole port and message, and three signature pad flags.
 * The constructor checks user rights before building any controls. Load fills the fields from the
 * first rx_printing row and from two other tables, then sets up Enter and Tab navigation through a
 * fixed list of control names. Saving writes the printing row through BLL.Printing, writes the
 * pole settings with direct SQL, and copies the saved values into GlobalData.GlobalVariables for
 * the rest of the program.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.Utils;
using System.Drawing.Printing;

namespace DrateFen
{
    /// <summary>
    /// Form that edits the printing row, keyboard navigation included; rights are checked in the
    /// constructor, and ReadOnly access disables the save and printer-list buttons in
    /// Printing_Load.
    /// </summary>
    public class Printing : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel grrpPharmacyDetails;
        private System.Windows.Forms.Label lblPOSPrinter;
        private System.Windows.Forms.Button btnPhmySave;
        private System.Windows.Forms.Button btnPhmySaveExit;
        private System.Windows.Forms.TextBox txtPOSPrinter;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Panel groupBox1__;
        private System.Windows.Forms.TextBox txtRec;
        private System.Windows.Forms.Panel grpHeader__;
        private System.Windows.Forms.Label lblHeader__;
        private System.Windows.Forms.TextBox txtPrinter;
        private System.Windows.Forms.Label lblHarddiskno;
        private System.Windows.Forms.TextBox txtCreditReceipt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRegularReceipt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtChgAcc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDisplayPort;
        private System.Windows.Forms.TextBox txtPoleMessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblChargeAccCRprint;
        private System.Windows.Forms.TextBox txtChargeAccCCRecprint;
        private System.Windows.Forms.TextBox txtChargeAccPayRecPrint;
        private System.Windows.Forms.Label lblChargeAccPay;
        private System.Windows.Forms.CheckBox chkSigPad;
        private System.Windows.Forms.CheckBox chkDebitEsign;
        private System.Windows.Forms.CheckBox chkCcEsign;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// objPrinting carries the edited values into Add or Update, and dt holds the rx_printing
        /// rows that GetId last read.
        /// </summary>
        BLL.Printing objPrinting = new BLL.Printing();
        Validation objValidation = new Validation();
        NumericTextBox objNumericTextBox = new NumericTextBox();
        DataTable dt = new DataTable();
        BLL.Master objMaster = new BLL.Master();
        /// <summary>
        /// Holds the rights string from CheckUserRights ("FullAccess" or "ReadOnly" once the form
        /// is built); Printing_Load reads it to enable or disable the buttons.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Stores the rights result in Tag. When rights are refused, Close runs before
        /// InitializeComponent, so no child controls are ever created.
        /// </summary>
        public Printing()
        {
            Tag = CheckUserRights();
            if (((bool)Tag) == false)
            {
                Close();
            }
            else
            {
                InitializeComponent();
            }


        }

        /// <summary>
        /// Rights code "248" is looked up; any answer other than FullAccess or ReadOnly shows the
        /// not-authorized message and returns false.
        /// </summary>
        private bool CheckUserRights()
        {
            this.Flag = ClsGeneral.GetUserRights("248");
            if (this.Flag != "FullAccess" && this.Flag != "ReadOnly")
            {
                Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            return true;
        }

        #region Change Enter Control

        /// <summary>
        /// Allctrls is a scratch result that each Controls.Find call overwrites. CtrlNames is the
        /// navigation order that ChangeEnterControl fills during Load, and ProcessCmdKey and the
        /// Enter handlers both walk it.
        /// </summary>
        Control[] Allctrls;
        string[] CtrlNames;
        /// <summary>
        /// Hooks every listed control except buttons and tab pages so that Enter moves to the next
        /// name in CtrlNames. TabStop is turned off because ProcessCmdKey does the Tab moves
        /// itself.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string str in CtrlNames)
                {
                    // Find searches child containers too, since the fields sit inside panels. A
                    // name that matches no control throws at Allctrls[0], and the catch then ends
                    // the whole loop.
                    Allctrls = this.Controls.Find(str, true);
                    // Buttons and tab pages keep their normal keyboard behaviour, so Enter on a
                    // button still clicks it.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                        continue;
                    }
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                        continue;
                    }
                    // Only a unique match is hooked; names that match several controls are left
                    // alone.
                    if (Allctrls.Length == 1)
                    {
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // Text boxes also get upper-case input, and they share the empty Enter
                            // and Leave handlers.
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((System.Windows.Forms.TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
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
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            ((System.Windows.Forms.DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((System.Windows.Forms.DateTimePicker)Allctrls[0]).TabStop = false;
                        }
                        else
                        {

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
                BLL.Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }

        }

        /// <summary>
        /// Attached to text boxes, combo boxes and masked boxes but empty, so entering or leaving
        /// them does nothing extra.
        /// </summary>
        void obj_KeyDown_Enter(object sender, EventArgs e)
        {

        }

        void obj_KeyDown_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Moves focus on from the named control by sending it a fake Enter key through
        /// obj_KeyDown. The target is the control after str in CtrlNames, not str itself.
        /// ProcessCmdKey depends on this one-step offset.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0],
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0],
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0],
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0],
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0],
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                {
                    // For composite controls the inner text box is passed as sender, so
                    // obj_KeyDown finds the outer control through Parent.
                    obj_KeyDown(((Controls.SearchCombo)Allctrls[0]).TextBox1,
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1,
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0],
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0],
                        new KeyEventArgs(Keys.Enter));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(((System.Windows.Forms.DateTimePicker)Allctrls[0]),
                        new KeyEventArgs(Keys.Enter));
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }



        /// <summary>
        /// Takes over Tab and Shift+Tab so focus follows CtrlNames and wraps at both ends. Escape
        /// closes the form. Every other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int index = 0;
            int j = 0;
            // 0x100 and 0x104 are the Windows key-down and system-key-down messages, so key-up
            // messages pass straight through.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // The Keys flags enum prints Shift+Tab as "Tab, Shift". This string test tells it
                // apart from a plain Tab.
                if (((System.Object)keyData).ToString().Trim() == "Tab, Shift")
                {
                    index = 0;
                    foreach (string str in CtrlNames)
                    {
                        if (str.Equals(this.ActiveControl.Name))
                        {
                            // findPreviouscontrolIndex returns two below the previous visible
                            // control. SetFocus then lands one step further on, which is that
                            // control. Example: at txtChgAcc (index 3), with txtRegularReceipt (2)
                            // visible, j is 1; SetFocus on txtCreditReceipt moves focus on to
                            // txtRegularReceipt.
                            j = findPreviouscontrolIndex(index);
                            // -1 means the previous visible control is the first one. No name sits
                            // before it to feed SetFocus, so the first control gets focus
                            // directly.
                            if (j == -1)
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (j > -2)
                            {
                                SetFocus(CtrlNames[j]);
                            }
                            else
                            {
                                // Reached when j is -2 or lower, which comes from starting at
                                // index 0, so Shift+Tab wraps around to the last name, btnCancel.
                                setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;

                        }
                        index++;
                    }
                    // When the active control is not in CtrlNames, the Tab is still consumed and
                    // focus stays put.
                    return true;
                }
                else if (((System.Object)keyData).ToString().Trim() == "Tab")
                {
                    index = 0;
                    foreach (string str in CtrlNames)
                    {
                        if (str.Equals(this.ActiveControl.Name))
                        {
                            // On the last name, index - (Length - 1) is 0, so focus wraps to the
                            // first control. Otherwise SetFocus on the current name sends Enter,
                            // which moves to the next name.
                            if (index == CtrlNames.Length - 1)
                            {
                                setctrlfocus(this.Controls.Find(CtrlNames[index - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                                SetFocus(CtrlNames[index]);
                            return true;

                        }
                        index++;
                    }
                    return true;
                }
                else if (((System.Object)keyData).ToString().Trim() == "Escape")
                {
                    // Escape is closed here and not marked handled, so the key also goes on to the
                    // base class.
                    Close();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);


        }

        /// <summary>
        /// Walks backward from currentIndex and skips hidden or disabled controls. The result is
        /// two below the first usable earlier control, or -2 when currentIndex is 0. Example: at
        /// index 5 with index 4 hidden, it recurses to index 4, checks index 3, and returns 2.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return currentIndex - 2;
            }
            // Looks at the control one place before currentIndex.
            Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);

            if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
            {
                // A tab page is never the answer. Its TabControl is stepped back one page when it
                // can be, and the search goes on further back.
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
                // Hidden or disabled controls are passed over by recursing one place back.
                return findPreviouscontrolIndex(currentIndex - 1);
            }

        }
        /// <summary>
        /// Upper-cases the text and then puts the caret at the end, because setting Text moves it
        /// back to the start.
        /// </summary>
        private void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
                    ((TextBox)sender).Select(((System.Windows.Forms.TextBox)sender).Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    ((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.ToUpper();
                    ((MaskedTextBox)sender).Select(((System.Windows.Forms.MaskedTextBox)sender).Text.Length, 0);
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
                //Log Exception in Text file
                BLL.Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);

                //Display Clean Message To User.
                Validation.v.MsgBox(ex.Message);

            }
        }
        /// <summary>
        /// Finds CurrentCtrl in CtrlNames and focuses the next visible, enabled control; at the end
        /// of the list it does nothing.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int index = 0;
                int j = 0;
                foreach (string str in CtrlNames)
                {

                    if (str == CurrentCtrl)
                    {
                        // j is the next position. A value equal to Length means CurrentCtrl was
                        // the last name.
                        j = index + 1;
                        if (CtrlNames.Length <= j)
                        {
                            return;
                        }

                        Allctrls = this.Controls.Find(CtrlNames[j], true);
                        // Controls whose name contains "tb" are not focused at this step.
                        if (Allctrls[0].Name.Contains("tb"))
                        {
                            continue;
                        }
                        // Focus goes to the next control only when it is visible, enabled and
                        // unique; otherwise its name becomes CurrentCtrl and the foreach goes on.
                        while (true)
                        {
                            j++;
                            if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
                            {
                                if (Allctrls.Length == 1)
                                {
                                    setctrlfocus(Allctrls[0]);
                                    return;
                                }
                            }
                            else
                            {
                                // The next foreach item is this skipped control's own name, so it
                                // matches and the search moves one more place forward.
                                CurrentCtrl = Allctrls[0].Name;
                                break;
                            }
                        }

                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// TextBox and MaskedTextBox also get Select so the caret lands in them. A NumDrateFenCtrl
        /// gets no focus, and any other control uses plain Focus and Select.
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
            else if (ctrl.GetType().ToString() == ("DrateFen.Controls.SearchCombo"))
            {
                ((Controls.SearchCombo)ctrl).TextBox1.Focus();
                ((Controls.SearchCombo)ctrl).TextBox1.Select();

            }
            else if (ctrl.GetType().ToString() == ("DrateFen.Controls.NumDrateFenCtrl"))
            {

            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }
        }
        /// <summary>
        /// Reacts to Enter only. Inner text boxes of NumCtrl and SearchCombo report through their
        /// parent, because only the parent's name is in CtrlNames.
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
                        // While the SearchCombo's SetCtr is visible, Enter is left to that control
                        // and focus stays.
                        if (((Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible == false)
                        {
                            GetFocusOnNextControl(((Control)sender).Parent.Name);
                        }
                    }
                    else
                        GetFocusOnNextControl(((Control)sender).Name);
                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("ChargeAccountStatement", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// Sets the navigation order: the six text fields, then the three buttons. The signature
        /// checkboxes and the two charge-account count boxes are left out of it.
        /// </summary>
        private void ChangeEnterControl()
        {
            try
            {
                // The array size has to match the number of names assigned below.
                CtrlNames = new String[9];
                CtrlNames[0] = "txtPOSPrinter";
                CtrlNames[1] = "txtCreditReceipt";
                CtrlNames[2] = "txtRegularReceipt";
                CtrlNames[3] = "txtChgAcc";
                CtrlNames[4] = "txtDisplayPort";
                CtrlNames[5] = "txtPoleMessage";
                CtrlNames[6] = "btnPhmySave";
                CtrlNames[7] = "btnPhmySaveExit";
                CtrlNames[8] = "btnCancel";
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("Printing", "ChangeEnterControl", ex.Message, ex);
            }
        }

        /// <summary>
        /// Puts in default copy counts, loads the stored settings over them, and then sets up
        /// navigation. ChangeEnterControl runs last, after InitializeComponent has created the
        /// controls it searches for.
        /// </summary>
        private void Printing_Load(object sender, EventArgs e)
        {
            try
            {
                // These "1" defaults stay when rx_printing has no row, because BlankField does not
                // touch the count boxes.
                txtRegularReceipt.Text = "1";
                txtCreditReceipt.Text = "1";
                txtChargeAccCCRecprint.Text = "1";
                txtChargeAccPayRecPrint.Text = "1";
                txtChgAcc.Text = "1";
                // The pharmacy name is used as the tooltip title.
                GetId();
                toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                ChangeEnterControl();
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("Printing", "Printing_Load", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Done in finally so that the button state follows the rights even when loading
                // fails.
                if (this.Flag == "ReadOnly")
                {
                    this.btnPhmySave.Enabled = false;
                    this.btnPhmySaveExit.Enabled = false;

                    this.btnClear.Enabled = false;
                    ClsGeneral.EnabledButton(new Button[] { this.btnPhmySave, this.btnPhmySaveExit, this.btnClear }, false);
                }
                else
                {
                    this.btnPhmySave.Enabled = true;
                    this.btnPhmySaveExit.Enabled = true;

                    this.btnClear.Enabled = true;
                    ClsGeneral.EnabledButton(new Button[] { this.btnPhmySave, this.btnPhmySaveExit, this.btnClear }, true);
                }
            }

        }

        /// <summary>
        /// Loads the first rx_printing row into the fields. The hidden txtRec gets RecordID, and
        /// its emptiness later decides between Add and Update.
        /// </summary>
        private void GetId()
        {
            try
            {
                dt.Rows.Clear();
                // dt is replaced by the query result, so the Clear above only empties the table it
                // replaces.
                dt = BLL.DB.GetData("select * from rx_printing");

                // The pole settings come from the first RX_PhrmRxProsessing row, which is read
                // further down. When that table has no row, the read throws and ends in the catch.
                DataTable dtPharmacyPollDisplaySetting = BLL.DB.GetData("select LineDisplayPort,DisplayPollMessage from RX_PhrmRxProsessing");
                // A result with no columns is taken to mean nothing was found. A table with
                // columns but no rows blanks the printer fields.
                if (dt.Columns.Count > 0)
                {
                    if (dt.Rows.Count > 0)
                    {

                        txtRec.Text = dt.Rows[0]["RecordID"].ToString();
                        lblHarddiskno.Text = dt.Rows[0]["PrintingID"].ToString();
                        txtPOSPrinter.Text = dt.Rows[0]["POSPrinter"].ToString();
                        txtRegularReceipt.Text = dt.Rows[0]["RegRecPrintNo"].ToString().Trim();
                        txtCreditReceipt.Text = dt.Rows[0]["CCRecPrintNo"].ToString().Trim();
                        txtChargeAccCCRecprint.Text = dt.Rows[0]["ChargeAccCCRecprint"].ToString().Trim();
                        txtChargeAccPayRecPrint.Text = dt.Rows[0]["ChargeAccPayRecPrint"].ToString().Trim();

                        // isnull turns missing flags into '0', so a null column leaves its
                        // checkbox unticked.
                        DataTable dtF = BLL.DB.GetData("select top 1 isnull(IsSigPadDisplay,'0') as 'IsSigPadDisplay',isnull(IsCCSigPadDisplay,'0') as 'IsCCSigPadDisplay',isnull(IsDebitSigPadDisplay,'0') as 'IsDebitSigPadDisplay' from RX_Miscellaneous");
                        if (dtF.Rows.Count > 0)
                        {
                            // A checkbox is ticked only when the flag, after trimming, is exactly
                            // "1".
                            if (dtF.Rows[0]["IsSigPadDisplay"].ToString().Trim() == ("1")) chkSigPad.Checked = true; else chkSigPad.Checked = false;
                            if (dtF.Rows[0]["IsCCSigPadDisplay"].ToString().Trim() == ("1")) chkCcEsign.Checked = true; else chkCcEsign.Checked = false;
                            if (dtF.Rows[0]["IsDebitSigPadDisplay"].ToString().Trim() == ("1")) chkDebitEsign.Checked = true; else chkDebitEsign.Checked = false;
                        }
                        else
                        {
                            chkSigPad.Checked = false;
                            chkCcEsign.Checked = false;
                            chkDebitEsign.Checked = false;
                        }
                        // The charge-account receipt count is filled after the flags are read.
                        txtChgAcc.Text = dt.Rows[0]["ChgRecPrintNo"].ToString().Trim();

                        // An empty or blank port gives an empty text box; any other value is shown
                        // trimmed.
                        txtDisplayPort.Text = dtPharmacyPollDisplaySetting.Rows[0]["LineDisplayPort"].ToString().Trim() == "" ? "" : dtPharmacyPollDisplaySetting.Rows[0]["LineDisplayPort"].ToString().Trim();
                        txtPoleMessage.Text = dtPharmacyPollDisplaySetting.Rows[0]["DisplayPollMessage"].ToString().Trim() == "" ? "" : dtPharmacyPollDisplaySetting.Rows[0]["DisplayPollMessage"].ToString().Trim();
                    }
                    else
                    {
                        // Clears only the printer name and the hidden label; the copy counts keep
                        // their earlier values.
                        this.BlankField();
                    }
                }
                else
                {
                    // Reached when GetData returns a table without columns.
                    Validation.v.MsgBox("Pharmacy Not Found.");
                }

            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("Printing", "GetId", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Saves the form. Each copy count is kept only when ClsGeneral.IsNumeric accepts it and is
        /// otherwise saved as "1". The signature flags are written before the printing row,
        /// whatever happens to that row. The pole settings and global values are updated only after
        /// Add or Update succeeds.
        /// </summary>
        private void saveprinting()
        {
            try
            {
                int signpad = 0, ccsignpad = 0, debitsignpas = 0;
                // RecordID is set only for an existing row; a new row leaves it at whatever
                // objPrinting already holds.
                if (txtRec.Text.Trim() != "" & txtRec.Text.Trim() != null) objPrinting.RecordID = Convert.ToInt64(txtRec.Text.Trim());

                // Example: "3" is saved as "3", while "" or "abc" is saved as "1".
                if (ClsGeneral.IsNumeric(txtRegularReceipt.Text.Trim()))
                {
                    objPrinting.RegularReceiptPrint = txtRegularReceipt.Text.Trim();
                }
                else
                {
                    objPrinting.RegularReceiptPrint = "1";
                }

                if (chkSigPad.Checked)
                {
                    signpad = 1;
                }
                else
                {
                    signpad = 0;
                }
                if (chkCcEsign.Checked)
                {
                    ccsignpad = 1;
                }
                else
                {
                    ccsignpad = 0;
                }
                if (chkDebitEsign.Checked)
                {
                    debitsignpas = 1;
                }
                else
                {
                    debitsignpas = 0;
                }
                // The update has no WHERE clause, so it sets the flags on every rx_Miscellaneous
                // row. The values are only the integers 0 and 1.
                BLL.DB.GetData("update rx_Miscellaneous set IsSigPadDisplay = '" + signpad + "',IsCCSigPadDisplay='" + ccsignpad + "',IsDebitSigPadDisplay='" + debitsignpas + "' ");

                if (ClsGeneral.IsNumeric(txtCreditReceipt.Text.Trim()))
                {
                    objPrinting.CCReceiptPrint = txtCreditReceipt.Text.Trim();
                }
                else
                {
                    objPrinting.CCReceiptPrint = "1";
                }

                if (ClsGeneral.IsNumeric(txtChargeAccCCRecprint.Text.Trim()))
                {
                    objPrinting.ChargeAccCCRecprint = txtChargeAccCCRecprint.Text.Trim();
                }
                else
                {
                    objPrinting.ChargeAccCCRecprint = "1";
                }

                if (ClsGeneral.IsNumeric(txtChargeAccPayRecPrint.Text.Trim()))
                {
                    objPrinting.ChargeAccPayRecPrint = txtChargeAccPayRecPrint.Text.Trim();
                }
                else
                {
                    objPrinting.ChargeAccPayRecPrint = "1";
                }

                if (ClsGeneral.IsNumeric(txtChgAcc.Text.Trim()))
                {
                    objPrinting.ChgAccReceiptPrint = txtChgAcc.Text.Trim();
                }
                else
                {
                    objPrinting.ChgAccReceiptPrint = "1";
                }

                objPrinting.POSPrinter = txtPOSPrinter.Text.Trim();
                string str = "";
                // A loaded RecordID means Update, an empty one means Add; the same check also
                // picks the success message further down.
                if (txtRec.Text.Trim() != "" & txtRec.Text.Trim() != null)
                {
                    str = objPrinting.Update(objPrinting);
                }
                else
                {
                    str = objPrinting.Add(objPrinting);
                }

                // Success is judged by comparing the returned string to the name of Result.Sucess;
                // any other string is shown as the error.
                if (Result.Sucess.ToString() == str)
                {
                    // A blank pole message is saved as the pharmacy name.
                    string strPollMessage = (txtPoleMessage.Text == "") ? GlobalData.GlobalVariables.PharmacyName : txtPoleMessage.Text;
                    // Single quotes are doubled so the text stays inside the SQL string literals.
                    // Like the flag update, this statement has no WHERE clause.
                    BLL.DB.GetData("Update RX_PhrmRxProsessing set DisplayPollMessage= '" + (strPollMessage ?? "").Replace("'", "''") + "',LineDisplayPort= '" + txtDisplayPort.Text.Replace("'", "''") + "'");
                    GlobalData.GlobalVariables.PollMessage = strPollMessage; ;
                    if (txtRec.Text.Trim() != "" & txtRec.Text.Trim() != null)
                    {

                        Validation.v.MsgBox("updated successfully.");
                    }
                    else
                    {
                        Validation.v.MsgBox("added successfully.");
                        // Reloads from rx_printing after an add, which fills txtRec when a row
                        // exists.
                        GetId();
                    }
                    // The globals get the same numeric-or-"1" values that were saved, so other
                    // screens pick up the new settings without reading the database again.
                    GlobalData.GlobalVariables.POSPrinter = txtPOSPrinter.Text.Trim();
                    GlobalData.GlobalVariables.RegularRecPrintNo = ClsGeneral.IsNumeric(txtRegularReceipt.Text.Trim()) ? txtRegularReceipt.Text.Trim() : "1";
                    GlobalData.GlobalVariables.CCRecPrintNo = ClsGeneral.IsNumeric(txtCreditReceipt.Text.Trim()) ? txtCreditReceipt.Text.Trim() : "1";
                    GlobalData.GlobalVariables.ChgAccCCRecPrintNo = ClsGeneral.IsNumeric(txtChargeAccCCRecprint.Text.Trim()) ? txtChargeAccCCRecprint.Text.Trim() : "1";
                    GlobalData.GlobalVariables.ChgAccPaymentRecPrintNo = ClsGeneral.IsNumeric(txtChargeAccPayRecPrint.Text.Trim()) ? txtChargeAccPayRecPrint.Text.Trim() : "1";
                    GlobalData.GlobalVariables.ChgAccRecPrintNo = ClsGeneral.IsNumeric(txtChgAcc.Text.Trim()) ? txtChgAcc.Text.Trim() : "1";
                    // Focus goes back to the first field after a successful save.
                    txtPOSPrinter.Focus();
                }
                else
                {
                    //Show Error Message
                    objValidation.MsgBox(str);
                }

            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("Printing", "saveprinting", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void fillCombos()
        {

        }
        /// <summary>
        /// Clears only the printer name and the hidden label; the other fields are left unchanged.
        /// </summary>
        private void BlankField()
        {
            lblHarddiskno.Text = "";

            txtPOSPrinter.Text = "";

        }
        /// <summary>
        /// Shows the wait cursor while saving; saveprinting reports its own errors.
        /// </summary>
        private void btnPhmySave_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.saveprinting();
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("Printing", "btnPhmySave_Click", ex.Message, ex);

                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // The form is brought back to the front after the message boxes that the save may
                // show.
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Returns false and selects the POS printer box when it is blank; any exception also
        /// returns false.
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                if (txtPOSPrinter.Text.Trim() == "")
                {
                    Validation.v.MsgBox("Invaild pos printer");
                    txtPOSPrinter.Focus();
                    txtPOSPrinter.SelectAll();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                BLL.Errorlog.WriteError("Printing", "ValidateForm", ex.Message, ex);
                return false;
            }
        }


        /// <summary>
        /// Escape closes the form here as well as in ProcessCmdKey.
        /// </summary>
        private void Printing_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("Printing", "Printing_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }


        }

        /// <summary>
        /// Saves and then closes. saveprinting catches its own exceptions, so the form closes even
        /// after a save error message.
        /// </summary>
        private void btnPhmySaveExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.saveprinting();
                // The button's DialogResult is Cancel, so a modal caller sees Cancel even after a
                // save.
                this.Close();
            }
            catch (Exception ex)
            {
                BLL.Errorlog.WriteError("Printing", "btnPhmySave_Click", ex.Message, ex);

                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                this.BringToFront();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the read-only-style text box on the right with the names of installed printers, so
        /// the user can copy one into the POS printer field.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            string s = "";
            PrinterSettings pkInstalledPrinters = new PrinterSettings();
            foreach (string item in PrinterSettings.InstalledPrinters)
            {
                pkInstalledPrinters.PrinterName = item;
                // Each name is preceded by two line breaks, which leaves a blank line between
                // entries.
                s = s + "\r\n\r\n" + item;

            }
            // With no printers installed, s stays empty and the box is left as it was.
            if (!string.IsNullOrEmpty(s))
            {
                txtPrinter.Text = "Installed Printers on your system :" + "\r\n" + s;

            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by every button in the form: the hover look is applied through
        /// ClsGeneral.MouseHoverSelect.
        /// </summary>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Keyboard focus gets the same highlight as mouse hover.
        /// </summary>
        private void btnCancel_Enter(object sender, EventArgs e)
        {
            this.btnCancel_MouseEnter(sender, e);
        }

        /// <summary>
        /// Redraws the button through ClsGeneral.EnabledButton using its current Enabled state,
        /// which undoes the hover look.
        /// </summary>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        /// <summary>
        /// Losing keyboard focus clears the highlight the same way mouse leave does.
        /// </summary>
        private void btnCancel_Leave_1(object sender, EventArgs e)
        {
            this.btnCancel_MouseLeave(sender, e);
        }



        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout. The three signature checkboxes are created hidden, so saves write
        /// back the flags exactly as GetId loaded them. btnCancel is the form's CancelButton. Load
        /// and KeyDown are wired here to Printing_Load and Printing_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grrpPharmacyDetails = new System.Windows.Forms.Panel();
            this.chkDebitEsign = new System.Windows.Forms.CheckBox();
            this.chkCcEsign = new System.Windows.Forms.CheckBox();
            this.chkSigPad = new System.Windows.Forms.CheckBox();
            this.txtChargeAccPayRecPrint = new System.Windows.Forms.TextBox();
            this.txtPoleMessage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblChargeAccPay = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDisplayPort = new System.Windows.Forms.TextBox();
            this.lblChargeAccCRprint = new System.Windows.Forms.Label();
            this.txtChgAcc = new System.Windows.Forms.TextBox();
            this.txtChargeAccCCRecprint = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRegularReceipt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCreditReceipt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblHarddiskno = new System.Windows.Forms.Label();
            this.txtPrinter = new System.Windows.Forms.TextBox();
            this.txtRec = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtPOSPrinter = new System.Windows.Forms.TextBox();
            this.lblPOSPrinter = new System.Windows.Forms.Label();
            this.btnPhmySave = new System.Windows.Forms.Button();
            this.btnPhmySaveExit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1__ = new System.Windows.Forms.Panel();
            this.grpHeader__ = new System.Windows.Forms.Panel();
            this.lblHeader__ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grrpPharmacyDetails.SuspendLayout();
            this.groupBox1__.SuspendLayout();
            this.grpHeader__.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grrpPharmacyDetails
            // 
            this.grrpPharmacyDetails.Controls.Add(this.chkDebitEsign);
            this.grrpPharmacyDetails.Controls.Add(this.chkCcEsign);
            this.grrpPharmacyDetails.Controls.Add(this.chkSigPad);
            this.grrpPharmacyDetails.Controls.Add(this.txtChargeAccPayRecPrint);
            this.grrpPharmacyDetails.Controls.Add(this.txtPoleMessage);
            this.grrpPharmacyDetails.Controls.Add(this.label4);
            this.grrpPharmacyDetails.Controls.Add(this.lblChargeAccPay);
            this.grrpPharmacyDetails.Controls.Add(this.label6);
            this.grrpPharmacyDetails.Controls.Add(this.txtDisplayPort);
            this.grrpPharmacyDetails.Controls.Add(this.lblChargeAccCRprint);
            this.grrpPharmacyDetails.Controls.Add(this.txtChgAcc);
            this.grrpPharmacyDetails.Controls.Add(this.txtChargeAccCCRecprint);
            this.grrpPharmacyDetails.Controls.Add(this.label3);
            this.grrpPharmacyDetails.Controls.Add(this.txtRegularReceipt);
            this.grrpPharmacyDetails.Controls.Add(this.label1);
            this.grrpPharmacyDetails.Controls.Add(this.txtCreditReceipt);
            this.grrpPharmacyDetails.Controls.Add(this.label2);
            this.grrpPharmacyDetails.Controls.Add(this.lblHarddiskno);
            this.grrpPharmacyDetails.Controls.Add(this.txtPrinter);
            this.grrpPharmacyDetails.Controls.Add(this.txtRec);
            this.grrpPharmacyDetails.Controls.Add(this.btnClear);
            this.grrpPharmacyDetails.Controls.Add(this.txtPOSPrinter);
            this.grrpPharmacyDetails.Controls.Add(this.lblPOSPrinter);
            this.grrpPharmacyDetails.Location = new System.Drawing.Point(7, 51);
            this.grrpPharmacyDetails.Name = "grrpPharmacyDetails";
            this.grrpPharmacyDetails.Size = new System.Drawing.Size(1000, 241);
            this.grrpPharmacyDetails.TabIndex = 1;
            this.grrpPharmacyDetails.Text = "Printing";
            // 
            // chkDebitEsign
            // 
            this.chkDebitEsign.AutoSize = true;
            this.chkDebitEsign.Location = new System.Drawing.Point(400, 103);
            this.chkDebitEsign.Name = "chkDebitEsign";
            this.chkDebitEsign.Size = new System.Drawing.Size(134, 17);
            this.chkDebitEsign.TabIndex = 767564876;
            this.chkDebitEsign.Text = "Debit Card E-Signature";
            this.chkDebitEsign.UseVisualStyleBackColor = true;
            this.chkDebitEsign.Visible = false;
            // 
            // chkCcEsign
            // 
            this.chkCcEsign.AutoSize = true;
            this.chkCcEsign.Location = new System.Drawing.Point(400, 75);
            this.chkCcEsign.Name = "chkCcEsign";
            this.chkCcEsign.Size = new System.Drawing.Size(136, 17);
            this.chkCcEsign.TabIndex = 767564875;
            this.chkCcEsign.Text = "Credit Card E-Signature";
            this.chkCcEsign.UseVisualStyleBackColor = true;
            this.chkCcEsign.Visible = false;
            // 
            // chkSigPad
            // 
            this.chkSigPad.AutoSize = true;
            this.chkSigPad.Location = new System.Drawing.Point(400, 47);
            this.chkSigPad.Name = "chkSigPad";
            this.chkSigPad.Size = new System.Drawing.Size(97, 17);
            this.chkSigPad.TabIndex = 767564874;
            this.chkSigPad.Text = "Rx E-Signature";
            this.chkSigPad.UseVisualStyleBackColor = true;
            this.chkSigPad.Visible = false;
            // 
            // txtChargeAccPayRecPrint
            // 
            this.txtChargeAccPayRecPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChargeAccPayRecPrint.Location = new System.Drawing.Point(271, 154);
            this.txtChargeAccPayRecPrint.MaxLength = 50;
            this.txtChargeAccPayRecPrint.Name = "txtChargeAccPayRecPrint";
            this.txtChargeAccPayRecPrint.Size = new System.Drawing.Size(54, 20);
            this.txtChargeAccPayRecPrint.TabIndex = 767564873;
            // 
            // txtPoleMessage
            // 
            this.txtPoleMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPoleMessage.Location = new System.Drawing.Point(271, 210);
            this.txtPoleMessage.MaxLength = 50;
            this.txtPoleMessage.Name = "txtPoleMessage";
            this.txtPoleMessage.Size = new System.Drawing.Size(267, 20);
            this.txtPoleMessage.TabIndex = 767564868;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(142, 212);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 767564869;
            this.label4.Tag = "";
            this.label4.Text = "Display Pole Message";
            // 
            // lblChargeAccPay
            // 
            this.lblChargeAccPay.AutoSize = true;
            this.lblChargeAccPay.BackColor = System.Drawing.Color.Transparent;
            this.lblChargeAccPay.Location = new System.Drawing.Point(108, 154);
            this.lblChargeAccPay.Name = "lblChargeAccPay";
            this.lblChargeAccPay.Size = new System.Drawing.Size(146, 13);
            this.lblChargeAccPay.TabIndex = 767564872;
            this.lblChargeAccPay.Text = "Charge Acc Payment Recipts";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(167, 185);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 767564867;
            this.label6.Text = "Line Display Pole";
            // 
            // txtDisplayPort
            // 
            this.txtDisplayPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisplayPort.Location = new System.Drawing.Point(271, 183);
            this.txtDisplayPort.Name = "txtDisplayPort";
            this.txtDisplayPort.Size = new System.Drawing.Size(54, 20);
            this.txtDisplayPort.TabIndex = 767564866;
            // 
            // lblChargeAccCRprint
            // 
            this.lblChargeAccCRprint.AutoSize = true;
            this.lblChargeAccCRprint.BackColor = System.Drawing.Color.Transparent;
            this.lblChargeAccCRprint.Location = new System.Drawing.Point(18, 129);
            this.lblChargeAccCRprint.Name = "lblChargeAccCRprint";
            this.lblChargeAccCRprint.Size = new System.Drawing.Size(229, 13);
            this.lblChargeAccCRprint.TabIndex = 767564871;
            this.lblChargeAccCRprint.Text = "Charge Acc Credit/Debit Card Receipts to Print";
            // 
            // txtChgAcc
            // 
            this.txtChgAcc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChgAcc.Location = new System.Drawing.Point(270, 101);
            this.txtChgAcc.MaxLength = 50;
            this.txtChgAcc.Name = "txtChgAcc";
            this.txtChgAcc.Size = new System.Drawing.Size(54, 20);
            this.txtChgAcc.TabIndex = 147;
            // 
            // txtChargeAccCCRecprint
            // 
            this.txtChargeAccCCRecprint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChargeAccCCRecprint.Location = new System.Drawing.Point(270, 127);
            this.txtChargeAccCCRecprint.MaxLength = 50;
            this.txtChargeAccCCRecprint.Name = "txtChargeAccCCRecprint";
            this.txtChargeAccCCRecprint.Size = new System.Drawing.Size(54, 20);
            this.txtChargeAccCCRecprint.TabIndex = 767564870;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(109, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 13);
            this.label3.TabIndex = 146;
            this.label3.Text = "Charge A/C Receipts to Print";
            // 
            // txtRegularReceipt
            // 
            this.txtRegularReceipt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegularReceipt.Location = new System.Drawing.Point(271, 75);
            this.txtRegularReceipt.MaxLength = 50;
            this.txtRegularReceipt.Name = "txtRegularReceipt";
            this.txtRegularReceipt.Size = new System.Drawing.Size(54, 20);
            this.txtRegularReceipt.TabIndex = 144;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(83, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 13);
            this.label1.TabIndex = 145;
            this.label1.Text = "Credit/Debit Card Receipts to Print";
            // 
            // txtCreditReceipt
            // 
            this.txtCreditReceipt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditReceipt.Location = new System.Drawing.Point(271, 44);
            this.txtCreditReceipt.MaxLength = 50;
            this.txtCreditReceipt.Name = "txtCreditReceipt";
            this.txtCreditReceipt.Size = new System.Drawing.Size(54, 20);
            this.txtCreditReceipt.TabIndex = 142;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(128, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 143;
            this.label2.Text = "Regular Receipts to Print";
            // 
            // lblHarddiskno
            // 
            this.lblHarddiskno.AutoSize = true;
            this.lblHarddiskno.BackColor = System.Drawing.Color.Transparent;
            this.lblHarddiskno.Location = new System.Drawing.Point(3, 161);
            this.lblHarddiskno.Name = "lblHarddiskno";
            this.lblHarddiskno.Size = new System.Drawing.Size(72, 13);
            this.lblHarddiskno.TabIndex = 141;
            this.lblHarddiskno.Text = "Report Printer";
            this.lblHarddiskno.Visible = false;
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(562, 40);
            this.txtPrinter.Multiline = true;
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPrinter.Size = new System.Drawing.Size(321, 187);
            this.txtPrinter.TabIndex = 136;
            // 
            // txtRec
            // 
            this.txtRec.Location = new System.Drawing.Point(6, 26);
            this.txtRec.Name = "txtRec";
            this.txtRec.ReadOnly = true;
            this.txtRec.Size = new System.Drawing.Size(100, 20);
            this.txtRec.TabIndex = 133;
            this.txtRec.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(562, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(126, 25);
            this.btnClear.TabIndex = 133;
            this.btnClear.Text = "View All &Printers";
            this.toolTip1.SetToolTip(this.btnClear, "View All Printers\r\nAlt + P");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnClear.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnClear.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // txtPOSPrinter
            // 
            this.txtPOSPrinter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPOSPrinter.Location = new System.Drawing.Point(271, 13);
            this.txtPOSPrinter.MaxLength = 50;
            this.txtPOSPrinter.Name = "txtPOSPrinter";
            this.txtPOSPrinter.Size = new System.Drawing.Size(267, 20);
            this.txtPOSPrinter.TabIndex = 3;
            // 
            // lblPOSPrinter
            // 
            this.lblPOSPrinter.AutoSize = true;
            this.lblPOSPrinter.BackColor = System.Drawing.Color.Transparent;
            this.lblPOSPrinter.Location = new System.Drawing.Point(191, 15);
            this.lblPOSPrinter.Name = "lblPOSPrinter";
            this.lblPOSPrinter.Size = new System.Drawing.Size(62, 13);
            this.lblPOSPrinter.TabIndex = 8;
            this.lblPOSPrinter.Tag = "";
            this.lblPOSPrinter.Text = "POS Printer";
            // 
            // btnPhmySave
            // 
            this.btnPhmySave.Location = new System.Drawing.Point(245, 6);
            this.btnPhmySave.Name = "btnPhmySave";
            this.btnPhmySave.Size = new System.Drawing.Size(80, 27);
            this.btnPhmySave.TabIndex = 7;
            this.btnPhmySave.Text = "&Save";
            this.toolTip1.SetToolTip(this.btnPhmySave, " Save  Data\r\nAlt + S");
            this.btnPhmySave.UseVisualStyleBackColor = true;
            this.btnPhmySave.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnPhmySave.Click += new System.EventHandler(this.btnPhmySave_Click);
            this.btnPhmySave.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnPhmySave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnPhmySave.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // btnPhmySaveExit
            // 
            this.btnPhmySaveExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPhmySaveExit.Location = new System.Drawing.Point(346, 6);
            this.btnPhmySaveExit.Name = "btnPhmySaveExit";
            this.btnPhmySaveExit.Size = new System.Drawing.Size(88, 27);
            this.btnPhmySaveExit.TabIndex = 8;
            this.btnPhmySaveExit.Text = "Save && &Exit";
            this.toolTip1.SetToolTip(this.btnPhmySaveExit, "Enter Save and Exit\r\nAlt + E");
            this.btnPhmySaveExit.UseVisualStyleBackColor = true;
            this.btnPhmySaveExit.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnPhmySaveExit.Click += new System.EventHandler(this.btnPhmySaveExit_Click);
            this.btnPhmySaveExit.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnPhmySaveExit.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnPhmySaveExit.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(455, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close Form\r\nAlt + C");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave_1);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            // 
            // groupBox1__
            // 
            this.groupBox1__.Controls.Add(this.btnPhmySave);
            this.groupBox1__.Controls.Add(this.btnCancel);
            this.groupBox1__.Controls.Add(this.btnPhmySaveExit);
            this.groupBox1__.Location = new System.Drawing.Point(7, 298);
            this.groupBox1__.Name = "groupBox1__";
            this.groupBox1__.Size = new System.Drawing.Size(1000, 38);
            this.groupBox1__.TabIndex = 135;
            // 
            // grpHeader__
            // 
            this.grpHeader__.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader__.Controls.Add(this.lblHeader__);
            this.grpHeader__.Location = new System.Drawing.Point(7, 3);
            this.grpHeader__.Name = "grpHeader__";
            this.grpHeader__.Size = new System.Drawing.Size(1000, 42);
            this.grpHeader__.TabIndex = 767564882;
            // 
            // lblHeader__
            // 
            this.lblHeader__.AutoSize = true;
            this.lblHeader__.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader__.Location = new System.Drawing.Point(15, 12);
            this.lblHeader__.Name = "lblHeader__";
            this.lblHeader__.Size = new System.Drawing.Size(110, 20);
            this.lblHeader__.TabIndex = 0;
            this.lblHeader__.Text = "Printer Setting";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.grpHeader__);
            this.panel1.Controls.Add(this.grrpPharmacyDetails);
            this.panel1.Controls.Add(this.groupBox1__);
            this.panel1.Location = new System.Drawing.Point(5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1013, 666);
            this.panel1.TabIndex = 767564883;
            // 
            // Printing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1020, 672);
            this.Controls.Add(this.panel1);
            this.Name = "Printing";
            this.Text = "Printing";
            this.Load += new System.EventHandler(this.Printing_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Printing_KeyDown);
            this.grrpPharmacyDetails.ResumeLayout(false);
            this.grrpPharmacyDetails.PerformLayout();
            this.groupBox1__.ResumeLayout(false);
            this.grpHeader__.ResumeLayout(false);
            this.grpHeader__.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
