/*
 * Runs a small borderless cash entry form that records a lotto amount and remark through
 * RxPOSOpeningBalence.ProcessLottoBalance, tagged with GlobalVariables.UserRID and
 * GlobalVariables.RPH_RecordID. On load, EnterChange fills CtrlNames with the keyboard order and
 * ChangeControlonEnter hooks Enter handling onto the text boxes, so pressing Enter moves focus to
 * the next entry in that list instead of acting on the form. ProcessCmdKey sends Tab, Shift+Tab
 * and Escape through the same list, reusing obj_KeyDown, SetFocus and GetFocusOnNextControl. The
 * navigation methods share the Allctrls field for Controls.Find results and depend on CtrlNames
 * being filled first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GlobalData;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Drawing.Printing;
using DrateFen.BLL;
using DrateFen.BLL.POS;

namespace DrateFen.POS
{
    public partial class POS_Lotto : Form
    {
        /// <summary>
        /// Holds the latest Controls.Find result; several navigation methods overwrite it, so its
        /// contents are only meaningful right after the Find that filled it.
        /// </summary>
        Control[] Allctrls;
        /// <summary>
        /// Keyboard order of control names, filled by EnterChange; a control's position here
        /// decides where Enter, Tab and Shift+Tab move focus. It is null until the Load handler
        /// runs.
        /// </summary>
        private string[] CtrlNames;
        /// <summary>
        /// Receives the POSPrinter value from the first rx_printing row in the Load handler; it
        /// stays empty when that table has no rows.
        /// </summary>
        string thermalprinter = "";

        public POS_Lotto()
        {
            Tag = true;
            InitializeComponent();
        }
        private void POS_Lotto_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                panel5.BackColor = Color.Chocolate;
                this.Icon = Properties.Resources.Pos;

                // EnterChange must run before any Tab or Enter handling, because ProcessCmdKey and
                // GetFocusOnNextControl walk CtrlNames, which EnterChange creates.
                EnterChange();

                DataTable dtrx = DB.GetData("SELECT * from rx_printing");

                if (dtrx.Rows.Count > 0)
                {
                    thermalprinter = dtrx.Rows[0]["POSPrinter"].ToString();
                }
            
                txtAmount.Focus();
                txtAmount.Select();
            }
            catch (Exception ex)
            {
                // A failure here, including the database read, is shown to the user and the form
                // stays open with whatever setup finished before the exception.
                Validation.v.MsgBox(ex.Message);
            }
        }
        #region "Enter Key Event"

        /// <summary>Funtion to switch Enter Key functionality as TAB functioanlity
        /// Enter Key As TAB
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                // Each name is looked up with child search on, since the fields sit inside panel4
                // within panel5 rather than directly on the form.
                foreach (string CtrlName in CtrlNames)
                {

                    Allctrls = this.Controls.Find(CtrlName, true);
                    // Names starting with btn or tab get no handlers, so in this form only
                    // txtAmount and txtRemark are wired; the buttons are reached through
                    // ProcessCmdKey and GetFocusOnNextControl instead. A name shorter than three
                    // characters makes Substring throw, ending the loop in the catch.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else
                    {
                        // Handlers are attached only when exactly one control carries the name;
                        // duplicate names are left as they are.
                        if (Allctrls.Length == 1)
                        {
                            // Matching is on the exact runtime type name, so a subclass of TextBox
                            // or ComboBox falls through every branch and gets no handlers.
                            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                // TabStop is turned off so the built-in tab order does not compete
                                // with the CtrlNames order; the Enter and Leave hooks recolour the
                                // field through ClsGeneral, and upper casing makes typed text
                                // capitals.
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                                Allctrls[0].Enter += new System.EventHandler(obj_KeyDown_Enter);
                                Allctrls[0].Leave += new System.EventHandler(obj_KeyDown_Leave);
                                ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                                Allctrls[0].Enter += new System.EventHandler(obj_KeyDown_Enter);
                                Allctrls[0].Leave += new System.EventHandler(obj_KeyDown_Leave);
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                            {
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                                Allctrls[0].Enter += new System.EventHandler(obj_KeyDown_Enter);
                                Allctrls[0].Leave += new System.EventHandler(obj_KeyDown_Leave);
                            }
                            else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                            {
                                ((global::DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                                ((global::DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                                ((global::DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                            }
                            else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                            {
                                ((global::GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                                ((global::GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.TabStop = false;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                            {
                                // Date pickers and check boxes get only the Enter-key handler,
                                // without the colour hooks on Enter and Leave.
                                Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                                Allctrls[0].TabStop = false;
                            }
                            else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                            {
                                Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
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
        private void obj_KeyDown_Enter(System.Object sender, System.EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }
        /// <summary>
        /// Like the Enter hook above, the sender is looked up again by name before ClsGeneral
        /// restores the normal background.
        /// </summary>
        private void obj_KeyDown_Leave(System.Object sender, System.EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        /// <summary>
        /// Does not focus the named control itself: it simulates Enter on it, so obj_KeyDown moves
        /// focus to the control after it in CtrlNames. Tab and Shift+Tab rely on this by passing
        /// the index just before the intended target.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    this.obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    this.obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                else
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                    {
                        this.obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        return;
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                    {
                        this.obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        return;
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                    {
                        this.obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        return;
                    }
                    else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                    {
                        // The inner text box is passed because obj_KeyDown resolves composite
                        // controls through the sender's Parent name.
                        this.obj_KeyDown(((global::DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter));
                        return;
                    }
                    else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        this.obj_KeyDown(((global::GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Enter));
                        return;
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                    {
                        this.obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        return;
                    }
                    else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        this.obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Intercepts keys before the focused control sees them, which lets Tab follow CtrlNames
        /// even though TabStop is off on the wired fields.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int currentIndex = 0;
            int index = 0;


            // 0x100 and 0x104 are the Win32 WM_KEYDOWN and WM_SYSKEYDOWN messages; other messages
            // go straight to the base class.
            if (msg.Msg == 0x100 || msg.Msg == 0x104) //keydown message is sent to control
            {
                //if Shift key pressed   
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    // Finds the active control's position, then findPreviouscontrolIndex picks a
                    // target. -1 means the previous usable control is entry 0, focused directly
                    // because SetFocus only reaches the control after a given index. Example: from
                    // btnSave (index 2) the result is 0, and SetFocus on txtAmount moves focus on
                    // to txtRemark.
                    currentIndex = 0;
                    foreach (string CtrlName in CtrlNames)
                    {
                        if (CtrlName.Equals(this.ActiveControl.Name))
                        {
                            index = findPreviouscontrolIndex(currentIndex);
                            if (index == -1)
                            {
                                //if current focus is at 1st control
                                setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (index == -2)
                            {
                                //if current ctrl is the first one set focus to last ctrl
                                setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            else
                            {
                                SetFocus(CtrlNames[index]);
                            }
                            return true;
                        }
                        currentIndex++;
                    }
                    // When the active control is not in CtrlNames, the key is still consumed and
                    // focus does not move.
                    return true;
                }
                //if Tab key pressed
                else if (keyData.ToString().Trim() == "Tab")
                {
                    // Tab: SetFocus on the current name simulates Enter, moving to the next usable
                    // control. Example: Tab on txtRemark (index 1) lands on btnSave.
                    currentIndex = 0;
                    foreach (string CtrlName in CtrlNames)
                    {

                        if (CtrlName.Equals(this.ActiveControl.Name))
                        {

                            if (currentIndex == CtrlNames.Length - 1)
                            {

                                // At the last entry focus wraps to the first; currentIndex minus
                                // (Length - 1) is always 0 here.
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlName, true)[0], this.Controls.Find(CtrlNames[currentIndex - (CtrlNames.Length - 1)], true)[0]);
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
                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes the form directly and the key is reported as handled.
                    this.Close();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Returns an index one below the control that should get focus, because the caller hands
        /// it to SetFocus, which moves to the next control. Index 0 gives -2, meaning wrap to the
        /// last entry; a usable entry 0 as predecessor gives -1. Hidden or disabled predecessors
        /// are skipped by recursing one step back, and when all are skipped the result is also -2.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                //set focus at last control
                return currentIndex - 2;
            }
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        // A TabPage predecessor switches its TabControl to the previous tab and is
                        // then skipped like a hidden control.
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



        private void obj_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Upper-cases the text, then puts the caret at the end, since rewriting Text moves
                // it away from where typing continues.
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
                    ((global::DrateFen.Controls.SearchCombo)sender).TextBox1.Text = ((global::DrateFen.Controls.SearchCombo)sender).TextBox1.Text.ToUpper();
                    ((global::DrateFen.Controls.SearchCombo)sender).TextBox1.Select(((global::DrateFen.Controls.SearchCombo)sender).TextBox1.Text.Length, 0);
                }
                else if (sender.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {


                    ((global::GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text = ((global::GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                    ((global::GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Select(((global::GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Moves focus forward from CurrentCtrl in CtrlNames without wrapping: at the last entry it
        /// returns with focus unchanged, as the Tab branch handles wrapping itself.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int index = 0;
                int nextcontrolIndex = 0;
                foreach (string CtrlName in CtrlNames)
                {
                    if (CtrlName == CurrentCtrl)
                    {

                        nextcontrolIndex = index + 1;
                        if (CtrlNames.Length <= nextcontrolIndex)
                        {
                            return;
                        }

                        Allctrls = this.Controls.Find(CtrlNames[nextcontrolIndex], true);
                        if (Allctrls[0].Name.Contains("tb"))
                        {
                            continue;
                        }
                        nextcontrolIndex++;

                        if (Allctrls[0].Visible && Allctrls[0].Enabled)
                        {

                            if (Allctrls.Length == 1)
                            {
                                // found the next control to be focused

                                {

                                    // ClsGeneral.setctrlfocus receives the control being left
                                    // together with the target.
                                    ClsGeneral.setctrlfocus(this.Controls.Find(CtrlName, true)[0], Allctrls[0]);
                                    return;
                                }
                            }
                            
                        }
                        else
                        {
                            // A hidden or disabled target becomes the new CurrentCtrl, so the next
                            // loop pass matches it and tries the entry after it. Example: if
                            // txtRemark were disabled, Enter on txtAmount would pass over it and
                            // land on btnSave.
                            CurrentCtrl = Allctrls[0].Name;
                        }
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// For SearchCombo and NumCtrl the inner text box is focused, the same child that carries
        /// the Enter-key handler; any other type gets Focus and Select directly.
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
                ((global::DrateFen.Controls.SearchCombo)ctrl).TextBox1.Focus();
                ((global::DrateFen.Controls.SearchCombo)ctrl).TextBox1.Select();
            }
            else if (ctrl.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
            {
                ((global::GARLADORCustomControl.NumCtrl)ctrl).textBox1.Focus();
                ((global::GARLADORCustomControl.NumCtrl)ctrl).textBox1.Select();
            }
            else
            {
                ctrl.Focus();
                ctrl.Select();
            }
        }

        /// <summary>
        /// Only Enter is acted on. For a handler on the inner text box of a NumCtrl or SearchCombo,
        /// the parent's name is used, because CtrlNames lists the composite control, not its child.
        /// </summary>
        private void obj_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        this.GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else
                    {
                        if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                        {
                            // While the SearchCombo's SetCtr is visible, Enter does not move
                            // focus.
                            if (((global::DrateFen.Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible == false)
                            {
                                this.GetFocusOnNextControl(((Control)sender).Parent.Name);
                            }
                        }
                        else
                        {
                            this.GetFocusOnNextControl(((Control)sender).Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }
        #endregion

        #region "Enter Change"
        /// <summary>
        /// Set tag as per form(To Set Enter as TAB)
        /// </summary>
        private void EnterChange()
        {
            try
            {
                // This order is the keyboard order for Enter, Tab and Shift+Tab; a field left out
                // of it gets no Enter handling, and Tab pressed on it does nothing.
                CtrlNames = new string[] { "txtAmount", "txtRemark", "btnSave", "btnCancel" };
                // Set on ClsGeneral itself, so it holds the value from whichever form set it last.
                ClsGeneral.MandatioryCtlName = "txtAmount";
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Keyboard focus on a button reuses the hover look; the designer wires btnCancel to these
        /// same four handlers too, so they act on whichever button is the sender.
        /// </summary>
        private void btnSave_Enter(object sender, EventArgs e)
        {
            btnSave_MouseEnter(sender, e);
        }

        private void btnSave_Leave(object sender, EventArgs e)
        {
            btnSave_MouseLeave(sender, e);
        }

        private void btnSave_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnSave_MouseLeave(object sender, EventArgs e)
        {
            // Restores the button's look through EnabledButton, passing the button's current
            // Enabled value.
            ClsGeneral.EnabledButton(new [] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The amount check accepts zero and any positive decimal; a negative value shows
            // Invalid Amount, while text Convert.ToDecimal cannot parse throws and goes to the
            // catch. Example: 12.50 is saved, -5 is refused, abc is logged and shown.
            try
            {
                //-----Table Process Start-----//

                if (txtAmount.Text != null && txtAmount.Text != "" && Convert.ToDecimal(txtAmount.Text) >= 0)
                {
                    DrateFen.BLL.POS.RxPOSOpeningBalence RxPOSOpeningBalenceBAL = new DrateFen.BLL.POS.RxPOSOpeningBalence();

                    RxPOSOpeningBalenceBAL.CreatedBy = GlobalVariables.UserRID;
                    // PickUpBalance gets the text as typed, not the decimal checked above.
                    RxPOSOpeningBalenceBAL.PickUpBalance = txtAmount.Text;
                    RxPOSOpeningBalenceBAL.Remark = txtRemark.Text;
                    // The object is passed to its own ProcessLottoBalance together with
                    // GlobalVariables.RPH_RecordID.
                    bool result = RxPOSOpeningBalenceBAL.ProcessLottoBalance(RxPOSOpeningBalenceBAL,GlobalVariables.RPH_RecordID);

                    // The fields are cleared only when ProcessLottoBalance returned true. A
                    // message is shown when it returns false.
                    if (result)
                    {
                        Validation.v.MsgBox("Transaction Saved Successfully");
                        txtAmount.Text = "";
                        txtRemark.Text = "";
                    }
                    else
                    {
                        Validation.v.MsgBox("Transaction Not Saved..!!");
                    }
                    txtAmount.Focus();
                    txtAmount.Select();
                }
                else
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtAmount.Focus();
                    txtAmount.Select();
                    // The finally block still runs after this return.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a non-numeric amount, are written through Errorlog before
                // being shown.
                Errorlog.WriteError("POS_Lotto", "btnSave_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                // Runs on every path, so the amount box always ends up focused with its whole text
                // selected, overriding the Select calls above; after a successful save that text
                // is empty.
                txtAmount.Focus();
                txtAmount.SelectAll();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form the same way Escape does in ProcessCmdKey.
            this.Close();
        }
    }
}
