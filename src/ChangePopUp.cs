/*
 * Shows a fixed-size "Change Due" popup whose panel flashes between two color schemes once a
 * second, with Ok and Cancel buttons that both only close the form. On Load, EnterChange fills
 * CtrlNames, the ordered list of control names that drives a custom keyboard navigation.
 * ProcessCmdKey catches Tab, Shift+Tab and Escape and walks CtrlNames, while Enter in a wired
 * control advances through obj_KeyDown and GetFocusOnNextControl. Allctrls is one shared scratch
 * array that every lookup overwrites with a Controls.Find result, so it only holds what the most
 * recent lookup found. Focus colors, button styling and the actual focus moves are handed to
 * ClsGeneral helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Security.Principal;
using GlobalData;
using DrateFen.BLL;
using DrateFen.Utils;

namespace DrateFen
{
    /// <summary>
    /// Both buttons carry DialogResult.Cancel and are the form's AcceptButton and CancelButton, so
    /// when shown with ShowDialog the caller gets Cancel from either button.
    /// </summary>
    public class ChangePopUp : Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds the result of the latest Controls.Find(name, true) call; each navigation method
        /// reassigns it before reading index 0.
        /// </summary>
        private Control[] Allctrls;
        /// <summary>
        /// Navigation order, by control Name; stays null until EnterChange runs, and ProcessCmdKey
        /// iterates it for Tab and Shift+Tab.
        /// </summary>
        private string[] CtrlNames;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns the timer and the tooltip, so disposing it here also stops
        /// the blink timer.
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
        /// The timer is enabled here, so the flashing starts as soon as the message loop runs, with
        /// no call from Load; both buttons share the Enter, Leave and mouse handlers named after
        /// btnAccept.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Salmon;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(1, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(432, 100);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkCyan;
            this.label1.Location = new System.Drawing.Point(122, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Change Due";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(232, 40);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 27);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnClose, "Close Form\r\nAlt + C");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnAccept_MouseLeave_1);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            this.btnClose.Leave += new System.EventHandler(this.btnAccept_Leave_1);
            this.btnClose.Enter += new System.EventHandler(this.btnAccept_Enter_1);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnAccept_MouseEnter_1);
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAccept.Location = new System.Drawing.Point(114, 40);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(92, 27);
            this.btnAccept.TabIndex = 19;
            this.btnAccept.Text = "&Ok";
            this.toolTip1.SetToolTip(this.btnAccept, "Close Form\r\nAlt + O");
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.MouseLeave += new System.EventHandler(this.btnAccept_MouseLeave_1);
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click_1);
            this.btnAccept.Leave += new System.EventHandler(this.btnAccept_Leave_1);
            this.btnAccept.Enter += new System.EventHandler(this.btnAccept_Enter_1);
            this.btnAccept.MouseEnter += new System.EventHandler(this.btnAccept_MouseEnter_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAccept);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Location = new System.Drawing.Point(1, 154);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(432, 100);
            this.panel2.TabIndex = 1;
            // 
            // ChangePopUp
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(433, 291);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ChangePopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ChangePopUp_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        # region Initialization 
        public ChangePopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For each name in CtrlNames it finds the control in any nested container and, by its
        /// exact runtime type name, attaches KeyDown, Enter and Leave handlers and clears TabStop
        /// so that only ProcessCmdKey moves focus on Tab. Example: "btnAccept".Substring(0, 3) is
        /// "btn", so it is skipped, and with the current list of two buttons nothing is wired.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string ctrlname in CtrlNames)
                {
                    Allctrls = this.Controls.Find(ctrlname, true);
                    // Substring(0, 3) needs a name of at least three characters, and Allctrls[0]
                    // needs at least one match; either failure throws and lands in the catch
                    // below.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn") { continue; }
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab") { continue; }
                    // A name that matches more than one control is left unwired.
                    if (Allctrls.Length == 1)
                    {
                        // Types are compared by full name string, so a subclass of TextBox does
                        // not enter this branch.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            Allctrls[0].TabStop = false;
                            // Handlers are added with +=, so calling this method twice attaches
                            // each handler twice.
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper; //for change casing.//

                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);

                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                           
                        }
                        else if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                        {
                            ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                            ((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper; //for change casing.//
                        }
                        else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                        {
                            ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.TabStop = false;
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
                            ((DateTimePicker)Allctrls[0]).KeyDown += new System.Windows.Forms.KeyEventHandler(obj_KeyDown);
                            ((DateTimePicker)Allctrls[0]).TabStop = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception ends the whole loop, so names after the failing one stay
                // unwired.
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// Finds the control again by the sender's Name and gives the first match to ClsGeneral for
        /// the current-control background color; the Leave handler below restores it.
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }
        #endregion


        #region "TAB/TEXTED/LEAVE/ENTER/INDEX ETC"

        /// <summary>
        /// Does not focus the named control itself: it simulates an Enter key on it through
        /// obj_KeyDown, which then moves focus to the next usable entry after it. SearchCombo and
        /// NumCtrl pass their inner text box, so obj_KeyDown's Parent check maps the key back to
        /// the container's name, which is what CtrlNames holds.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                // A name with no match gives an empty array, and the index below then throws into
                // the catch.
                Allctrls = this.Controls.Find(str, true);

                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn") { obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter)); return; }
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab") { obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter)); return; }

                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter)); return;
                }
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter)); return;
                }
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter)); return;
                }
                if (Allctrls[0].GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    obj_KeyDown(((DrateFen.Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter)); return;
                }
                if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                    obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Enter)); return;
                }
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter)); return;
                }
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter)); return;
                }
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Enter)); return;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Patient", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs before the focused control sees the key; 0x100 and 0x104 are WM_KEYDOWN and
        /// WM_SYSKEYDOWN, and returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int currentIndex = 0;
            int previousIdex = 0;


            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // When there is combination of keys pressed//

                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    currentIndex = 0;

                    // Finds the active control's position by name; if the active control is not in
                    // CtrlNames the loop ends and the key is still swallowed.
                    foreach (string currentCtrlName in CtrlNames)
                    {
                        if (currentCtrlName.Equals(this.ActiveControl.Name))
                        {
                            // The returned value is one less than the index of the previous usable
                            // entry. Example with [a, b, c] and c active: b is usable, so 0 comes
                            // back, and SetFocus(a) simulates Enter on a, which lands on b.
                            previousIdex = findPreviouscontrolIndex(currentIndex);

                            // -1 means the previous usable entry is index 0, and there is no
                            // earlier entry to simulate Enter on, so index 0 gets focus directly.
                            if (previousIdex == -1)
                            {

                                Control ctlPreControl = this.Controls.Find(CtrlNames[0], true)[0];

                                setctrlfocus(ctlPreControl);
                            }
                            else if (previousIdex > -2)
                            {
                                SetFocus(CtrlNames[previousIdex]);
                            }
                            else
                            {
                                // -2 or less means the search ran off the start of the list, so
                                // focus wraps to the last entry.
                                Control ctlPreControl = this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0];
                                setctrlfocus(ctlPreControl);
                            }
                            return true;
                        }
                        currentIndex += 1;
                    }
                    return true;
                }
                //When key pressed is Tab key//
                if (keyData.ToString().Trim() == "Tab")
                {
                    // Same index search as Shift+Tab, but moving forward.
                    currentIndex = 0;

                    foreach (string currentCtrlName in CtrlNames)
                    {
                        if (currentCtrlName.Equals(this.ActiveControl.Name))
                        {
                            // On the last entry the focus wraps: currentIndex - (Length - 1) is 0
                            // here; with the two buttons, index 1 gives 1 - 1 = 0, so Tab on
                            // btnClose goes to btnAccept.
                            if (currentIndex == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(currentCtrlName, true)[0], this.Controls.Find(CtrlNames[currentIndex - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            else
                            {
                                // Passing the current name makes SetFocus simulate Enter on it,
                                // which advances focus to the following entry.
                                SetFocus(CtrlNames[currentIndex]);
                                return true;
                            }
                        }
                        currentIndex += 1;
                    }
                    return true;
                }
                // Escape closes the form here, so it never reaches the CancelButton handling.
                if (keyData.ToString().Trim() == "Escape")
                {
                    this.Close();
                    return true;
                }

            }

            // Every other key, Enter included, keeps the default handling, so Enter still triggers
            // AcceptButton.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Looks at the entry just before currentIndex and recurses backward past hidden or
        /// disabled entries; recursion depth is at most currentIndex, and index 0 yields -2.
        /// Example: with [a, b, c] and b hidden, starting at 2 recurses to 1, finds a usable and
        /// returns -1.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {


            if (currentIndex == 0) { return currentIndex - 2; }

            Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
            if (Allctrls[0].Visible && Allctrls[0].Enabled)
            {

                // For a TabPage entry, its parent TabControl is stepped back one page when
                // possible, and the search continues before it instead of stopping on the page.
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

        /// <summary>
        /// Upper-cases the text of the sender and puts the caret at the end, because assigning Text
        /// moves the caret back to the start.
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
                DrateFen.BLL.Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Scans CtrlNames for CurrentCtrl and focuses the entry after it through
        /// ClsGeneral.setctrlfocus(from, to). There is no wrap at the end of the list; wrapping is
        /// done only by the Tab branch of ProcessCmdKey. Example with the buttons: a match on
        /// "btnAccept" finds "btnClose", which is visible and unique, so focus moves to it.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int CurrentCtrlIndex = 0;
                int NextCtrlIndex = 0;

                foreach (string ctrlname in CtrlNames)
                {
                    if (ctrlname == CurrentCtrl)
                    {
                        NextCtrlIndex = CurrentCtrlIndex + 1;
                        // The current control is the last entry, so nothing is focused.
                        if (CtrlNames.Length <= NextCtrlIndex) return;
                        Allctrls = this.Controls.Find(CtrlNames[NextCtrlIndex], true);
                        if (Allctrls[0].Name.Contains("tb"))
                        {
                            continue;
                        }
                        else
                        {
                            while (true)
                            {
                                NextCtrlIndex = NextCtrlIndex + 1;
                                // Only a visible, enabled control with exactly one name match
                                // receives focus.
                                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                {
                                    if (Allctrls.Length == 1)
                                    {
                                        ClsGeneral.setctrlfocus(this.Controls.Find(ctrlname, true)[0], Allctrls[0]);
                                        return;
                                    }
                                }
                                else
                                {
                                    // A hidden or disabled next entry becomes the new CurrentCtrl,
                                    // so the next pass of the foreach matches it and tries the
                                    // entry after it. Example: [a, b, c] with b hidden and Enter
                                    // on a ends on c.
                                    CurrentCtrl = Allctrls[0].Name;
                                    break;
                                }
                            }
                        }



                    }
                    CurrentCtrlIndex = CurrentCtrlIndex + 1;



                }
            }


            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }

        }

        /// <summary>
        /// Composite controls take focus through their inner text box, and other controls directly;
        /// both Focus and Select are called for each. Used by the Shift+Tab paths that do not go
        /// through SetFocus.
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
        /// Only Enter is handled. A key coming from the inner text box of a NumCtrl or SearchCombo
        /// moves on from the parent's name, since CtrlNames lists the containers and not their
        /// inner boxes.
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
                        if (!((DrateFen.Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible)// since on till a searchget is open, it must not go to the next control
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
                // Logged first, then shown, which is the reverse of ChangeControlonEnter's order.
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "obj_KeyDown", ex.Message, ex);

                Validation.v.MsgBox(ex.Message);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Sets the navigation order to Ok then Cancel and wires the listed controls; the trailing
        /// comma in the initializer adds no entry.
        /// </summary>
        private void EnterChange()
        {
            CtrlNames = new string[] {
            "btnAccept",
            "btnClose",
            
            };
            // MandatioryCtlName is static state on ClsGeneral, so clearing it here affects
            // anything else that reads it.
            ClsGeneral.MandatioryCtlName = "";
            ChangeControlonEnter();
        }
        #endregion

        #region Blink Color 

        /// <summary>
        /// The starting Salmon panel is not DarkBlue, so the first tick gives DarkBlue with Cyan
        /// text, the next gives Yellow with Black, and the two then alternate every 1000 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (panel1.BackColor == Color.DarkBlue)
            {
                panel1.BackColor = Color.Yellow;
                label1.ForeColor = Color.Black;
            }
            else
            {
                panel1.BackColor = Color.DarkBlue;
                label1.ForeColor = Color.Cyan;
            }
        }

        #endregion
        #region Form Controls Events


        /// <summary>
        /// EnterChange runs first so that CtrlNames is filled before Tab or Shift+Tab reach
        /// ProcessCmdKey; the other steps then style both buttons, set the icon and put the
        /// pharmacy name in the tooltip title.
        /// </summary>
        private void ChangePopUp_Load(object sender, EventArgs e)
        {
            EnterChange();

            ClsGeneral.BtnSetting(btnAccept);
            ClsGeneral.BtnSetting(btnClose);
            this.Icon = DrateFen.Properties.Resources.Pos;
            toolTip1.ToolTipTitle = GlobalVariables.PharmacyName;
            btnAccept.Focus();

        }
        #endregion


        #region BUTTON EVENTS 


        /// <summary>
        /// Keyboard focus reuses the mouse-hover style, so a focused button looks like a hovered
        /// one; both buttons share this handler.
        /// </summary>
        private void btnAccept_Enter_1(object sender, EventArgs e)
        {
            btnAccept_MouseEnter_1(sender, e);
        }

        private void btnAccept_Leave_1(object sender, EventArgs e)
        {
            btnAccept_MouseLeave_1(sender, e);
        }

        private void btnAccept_MouseEnter_1(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        /// <summary>
        /// Restores the normal look through ClsGeneral.EnabledButton, passing the button's current
        /// Enabled state.
        /// </summary>
        private void btnAccept_MouseLeave_1(object sender, EventArgs e)
        {
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }

        private void btnAccept_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }


}
