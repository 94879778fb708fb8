/*
 * Shows and prints point-of-sale line sales for a date range, split into taxed and untaxed lines.
 * The constructor checks user rights before any control is built. On load the start date is moved
 * back a month and Enter-key navigation is wired over the names in CtrlNames. Generate runs
 * getdata, which fills the two grids and tab titles from pos_posdetail and sets istrue, so tab
 * changes recompute the totals panel through Taxabletotal or getNOnTaxtotal, which share the Total
 * fields. Print sends the selected tab's grid table to a TaxReport; Print Sale Tax Report queries
 * a one-row summary of taxed lines for a TaxReportNew. Both print paths keep the first printer
 * chosen in PrinterName and skip the dialog after that.
 */
#region

using System.Data;
#endregion

namespace DrateFen.POS.POSReports
{
    using Controls;
    using GlobalData;
    using BLL;
    using Properties;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class SalesTaxReports : Form
    {
        /// <summary>
        /// The rights check runs before InitializeComponent, so a refused user gets the message
        /// before any control exists. In that case Close is called, the designer controls stay null
        /// and Load never fills them.
        /// </summary>
        public SalesTaxReports()
        {
            try
            {

                // Tag keeps the boxed bool from CheckUserRights, and the cast on the next line
                // relies on it being a bool.
                this.Tag = this.CheckUserRights();
                if (!(bool)this.Tag)
                {
                    Close();
                }
                else
                {
                    
                    this.InitializeComponent();
                }
            }
            catch (Exception exception)
            {

                // Exceptions from the check or from InitializeComponent end here: the message is
                // shown and logged, and the form object is still returned to the caller.
                Validation.v.MsgBox(exception.Message);
                Errorlog.WriteError("GetStatus", "GetStatus", exception.Message, exception);
            }
        }

        /// <summary>
        /// Holds the rights string returned for this screen. Only "FullAccess" and "ReadOnly" let
        /// the constructor go on. It is public, so other code can read it after construction.
        /// </summary>
        public string Flag = "";
        /// <summary>
        /// Scratch result of Controls.Find, shared by every navigation method. Each call overwrites
        /// it, so its content only holds for the name looked up just before.
        /// </summary>
        Control[] Allctrls;
        /// <summary>
        /// Enter-key order, filled by EnterChange. GetFocusOnNextControl and
        /// findPreviouscontrolIndex index into it, so reordering the names changes where Enter
        /// moves.
        /// </summary>
        string[] CtrlNames;

        private bool CheckUserRights()
        {
            try
            {
                // The screen code is passed as written, and the returned string is compared
                // literally, case included.
                this.Flag = ClsGeneral.GetUserRights("271");
                // Any other value, an empty string for example, is refused.
                if ((this.Flag != "FullAccess") && (this.Flag != "ReadOnly"))
                {
                    Validation.v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                Validation.v.MsgBox(exception.Message);
                Errorlog.WriteError("GetStatus", "CheckUserRights", exception.Message, exception);
                // An exception counts as a refusal, so the constructor then closes the form.
                return false;
            }
        }

        /// <summary>
        /// this for changeing the enter key to tab key
        /// and also change the border color for All text box and Combo box
        /// this method should call on form load event
        /// and the control name pass to CtrlNames Variable
        /// </summary>
        private void ChangeControlonEnter()
        {
            string CurrCtrlName;
            try
            {
                // Each name is looked up with a recursive Find, so controls inside panel1__ are
                // found. A name with no match leaves Allctrls empty; Allctrls[0] then throws and
                // the catch ends the whole loop.
                foreach (string CurCtrlName in CtrlNames)//here we passing control name
                //individually to a string called CurCtrlName
                {

                    CurrCtrlName = CurCtrlName; //namewe are passing are different

                    // control so we need to fing the control on form
                    //and than pass the control to objcontrol
                    Allctrls = this.Controls.Find(CurrCtrlName, true);

                    //check the object is button?if yes we no need to proceed
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {
                        // Names starting with "btn" or "tab" in any case are skipped, so the four
                        // buttons in CtrlNames get no handlers. Substring(0, 3) needs names of at
                        // least three characters.
                        continue;
                    }
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                        continue;
                    }
                    //check control is inside the panel 
                    if (Allctrls.Length ==1)
                    {
                        // Types are matched by their full type name string, so a subclass of
                        // TextBox matches no branch. With the current CtrlNames only dtpFrom and
                        // dtpTo get this far, and both take the DateTimePicker branch.
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // Turning TabStop off takes the control out of Tab-key order, which
                            // leaves moving on to Enter through obj_KeyDown.
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += this.obj_KeyDown;
                            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                            // The Enter and Leave handlers recolor the control through ClsGeneral
                            // as focus arrives and goes.
                            Allctrls[0].Enter += this.obj_KeyDown_Enter;
                            Allctrls[0].Leave += this.obj_KeyDown_Leave;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.ComboBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += this.obj_KeyDown;
                            Allctrls[0].Enter += this.obj_KeyDown_Enter;
                            Allctrls[0].Leave += this.obj_KeyDown_Leave;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.MaskedTextBox")
                        {
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += this.obj_KeyDown;
                            Allctrls[0].Enter += this.obj_KeyDown_Enter;
                            Allctrls[0].Leave += this.obj_KeyDown_Leave;
                        }
                        else if (Allctrls[0].GetType().ToString() == "Controls.SearchCombo")
                        {
                            ((SearchCombo)Allctrls[0]).TextBox1.KeyDown += this.obj_KeyDown;
                            ((SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                            ((SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                        }
                        else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                        {
                            ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.KeyDown += this.obj_KeyDown;
                            ((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1.TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            // Date pickers and check boxes get only the Enter-key handler and keep
                            // their colors.
                            Allctrls[0].KeyDown += this.obj_KeyDown;
                            Allctrls[0].TabStop = false;
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            Allctrls[0].KeyDown += this.obj_KeyDown;
                            Allctrls[0].TabStop = false;
                        }
                       
                    }
                }
            }
            catch (Exception exception)
            {
                Validation.v.MsgBox(exception.Message);
                Errorlog.WriteError("Patient", "ChangeControlonEnter", exception.Message, exception);
            }
        }
        /// <summary>
        /// for textbox change colour to yellow
        /// this function should be called from changeControl on Enter
        /// </summary>
        private void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            // The sender is looked up again by name. If two controls share a name, the first match
            // is recolored.
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// for textbox change colour to white
        /// this function should be called from changeControl on Leave
        /// </summary>
        private void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            // Same lookup as on Enter, resetting the color through ClsGeneral.
            Allctrls = Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        /// <summary>
        /// for setting Focus  on control
        /// </summary>
        /// <param name="str">the control name should pass</param>
        private void SetFocus(string str)
        {
            try
            {

                // Focus is not put on the named control itself. A synthetic Return is fed to
                // obj_KeyDown, so focus lands on the entry after str in CtrlNames:
                // SetFocus("dtpFrom") ends with dtpTo focused.
                Allctrls = Controls.Find(str, true);
                //check the object is button?if yes we no need to proceed
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    // For buttons and tab controls the control itself is the sender, so the move
                    // starts from its own place in CtrlNames.
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;

                }

                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;

                }
                if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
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
                    // The inner TextBox1 is passed, so obj_KeyDown sees the SearchCombo as Parent,
                    // uses its name and applies the SetCtr visibility check.
                    obj_KeyDown(((SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Return));
                     return;
                }
                else if (Allctrls[0].GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                {
                     obj_KeyDown(((GARLADORCustomControl.NumCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Return));
                     return;
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                    return;
                }
                 else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.CheckBox")
                 {
                      // A type that matches no branch is left alone.
                      obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                     return;
                 }


            }
            catch (Exception exception)
            {
                Validation.v.MsgBox(exception.Message);
                Errorlog.WriteError("Patient", "ChangeControlonEnter", exception.Message, exception);
            }
        }

        /// <summary>
        /// This is to return the control to which defined in 
        /// control array not to a 
        /// control invisbile one
        /// </summary>
        /// <param name="currentIndex"></param>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            // At the first entry the result is -2.
            if (currentIndex == 0) //if its the first control
            {
                return currentIndex - 2; // return 2 values less
            }
            else
            {
                // The entry before currentIndex is checked. If it is visible, enabled and not a
                // TabPage, the result is currentIndex - 2: with currentIndex 3 and CtrlNames[2]
                // visible, 1 comes back.
                Allctrls = Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible && Allctrls[0].Enabled)
                {

                    // A visible TabPage entry moves its TabControl back one tab, unless it is
                    // already on the first, and the search goes on one entry lower.
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                        }
                        return findPreviouscontrolIndex(currentIndex - 1);
                    }
                    else
                        return currentIndex - 2;
                }
                else
                {
                    // Hidden or disabled entries are skipped by recursion, one step lower each
                    // time, until a usable entry or index 0 is reached.
                    return this.findPreviouscontrolIndex(currentIndex - 1);
                }

            }
        }


        /// <summary>
        /// To change the keycontrol values to upper always
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e"> EventArgs</param>
        private void obj_TextChanged(object sender, EventArgs e) //changing the values to upper
        {

            try
            {
                // The text is upper-cased and the caret is put back at the end, so typing goes on
                // after the last character once Text has been replaced.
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
            catch (Exception exception)
            {

                Errorlog.WriteError("PharmacyInfo", "obj_TextChanged", exception.Message, exception);
                Validation.v.MsgBox(exception.Message);
            }

        }



        /// <summary>
        /// For passing the focus to next control in  ctrlnames.
        /// so please make sure when we work with the ctrlnames 
        /// nro need to double check the locations of control that 
        /// we pass
        /// </summary>
        /// <param name="CurrentCtrl">string of current control</param>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                // IntC tracks the position of each name. When CurrentCtrl matches, the entry after
                // it is the target: "dtpTo" sits at 1, so "btnGenerate" at 2 gets focus. The last
                // name has no next entry, so Enter there moves nothing.
                int IntC = 0;
                int CtrlIndex = 0;
                foreach (string Ctrl in CtrlNames)
                {
                    if (Ctrl == CurrentCtrl)
                    {
                        CtrlIndex = IntC + 1;  //get the current index of the control in ctrlnames

                        if (CtrlNames.Length > CtrlIndex)
                        {
                            Allctrls = Controls.Find(CtrlNames[CtrlIndex], true);

                            // Targets whose name contains "tb" are left as they are, and focus
                            // does not move.
                            if (Allctrls[0].Name.Contains("tb"))
                            {
                                //do nothing
                            }
                            else
                            {
                                while (true)// for passing the focus to next contro
                                {
                                    CtrlIndex++;
                                    // A visible, enabled target found exactly once gets focus
                                    // through setctrlfocus.
                                    if (Allctrls[0].Visible && Allctrls[0].Enabled)
                                    {
                                        if (Allctrls.Length == 1)//check the control is inside a panel
                                        {
                                            setctrlfocus(Allctrls[0]);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // For a hidden or disabled target, CurrentCtrl takes its
                                        // name. The next pass of the foreach then matches it and
                                        // tries the entry after it: if btnGenerate were disabled,
                                        // Enter on dtpTo would focus btnPrintSummary.
                                        CurrentCtrl = Allctrls[0].Name; //if control invisible we have to find another one
                                        break;
                                    }//end of if of allcrl[0].visible
                                }//end while

                            }
                        }//end of if ctrlnames.length>ctrlindex
                    }//end of if cecking currentctrl
                    IntC = IntC + 1;
                }
            }
            catch (Exception exception)
            {
                // The log labels are as written and are shared with other handlers.
                Errorlog.WriteError("ProcessRx", "GetFocusOnNextControl", exception.Message, exception);
                Validation.v.MsgBox(exception.Message);
            }
        }


        /// <summary>
        /// to set focus on control
        /// </summary>
        /// <param name="ctrl"></param>
        private void setctrlfocus(Control ctrl)
        {
            // For composite controls the inner text box gets focus, so typed keys go there. Other
            // types, such as DateTimePicker and Button, are focused directly.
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
                ((SearchCombo)ctrl).TextBox1.Focus();
                ((SearchCombo)ctrl).TextBox1.Select();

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
        /// this is main event we are passing the focus
        /// considering the return key is pressed
        /// please note that its activated when the return key
        /// is pressed any control so the KeyPress event should
        /// not be used with it
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return acts. For keys from a NumCtrl's or SearchCombo's inner box the
                // parent's name is used, because CtrlNames holds outer control names.
                if (e.KeyCode == Keys.Return)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "Controls.SearchCombo")
                    {
                        // A SearchCombo moves on only while its SetCtr is hidden, so Return while
                        // SetCtr shows stays in the combo.
                        if (!((SearchCombo)((Control)sender).Parent).SetCtr.Visible)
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
            catch (Exception exception)

            {

                Errorlog.WriteError("ProcessRx", "obj_KeyDown", exception.Message, exception);
                Validation.v.MsgBox(exception.Message);
            }

        }

        private void EnterChange()
        {
            try
            {
                // The listed order is the Enter order: dtpFrom, then dtpTo, then btnGenerate. The
                // buttons are listed so that Return on dtpTo can land on Generate. They get no
                // handlers, so Return on a focused button is left to the Button's own click.
                CtrlNames = new string[]
                        {
                            "dtpFrom",
                            "dtpTo",
                            "btnGenerate",
                            "btnPrintSummary",
                            "btnPrintSaleTaxReport",
                            "btnCancel"
                        };

                // Set on ClsGeneral as one comma-separated string before the wiring runs.
                ClsGeneral.MandatioryCtlName = "txtInsPlanCode,txtInsPlanBin";
                // Must follow the assignment of CtrlNames, because ChangeControlonEnter loops over
                // it.
                this.ChangeControlonEnter();

            }
            catch (Exception exception)
            {

                Errorlog.WriteError("InsurancePlan", "EnterChange", exception.Message, exception);
                Validation.v.MsgBox(exception.Message);
            }
        }
       
        /// <summary>
        /// Totals for whichever tab was last computed. getdata, both total methods and the tab
        /// handler reset or overwrite them, so they never hold both sets at once.
        /// </summary>
        double TotalQty = 0;
        double TotalPrice = 0;
        double TotalTax = 0;
        double TotalDiscount = 0;
        private void SalesTaxReports_Load(object sender, EventArgs e)
        {
            // The start date moves back one month and loses its time part: 03/31 14:30 becomes
            // 02/28 or 02/29 at 00:00, because AddMonths clamps to the month's last day. dtpTo
            // keeps the value the picker was created with.
            dtpFrom.Value = dtpFrom.Value.AddMonths(-1).Date;


            // Runs after InitializeComponent, so Controls.Find can see the named controls.
            EnterChange();
            // The totals panel stays hidden until getdata finds rows in either set.
            pnlTotal.Visible = false;
            Icon = Resources.Pos;
            this.btnGenerate.Focus();
            this.btnGenerate.Select();

        }
        private void dgvsetting()
        {
            // Runs only when the grid has rows. The column names are the aliases from getdata's
            // query, so renaming an alias there makes these lookups return null and throw.
            if (dgvTaxable.Rows.Count > 0)
            {
                // The arguments are passed as written to ClsGeneral's shared grid formatter.
                ClsGeneral.DgvSetting(dgvTaxable, false, "Price", "Tax,Qty,SNo,Discount");
                // The grid font keeps its family at 6.75 points.
                dgvTaxable.DefaultCellStyle.Font = new Font(dgvTaxable.DefaultCellStyle.Font.FontFamily, 6.75f, FontStyle.Regular);

                dgvTaxable.Columns["SNo"].Width = 35;
                dgvTaxable.Columns["BillNo"].Width = 50;
                dgvTaxable.Columns["Item"].Width = 300;
                dgvTaxable.Columns["Price"].Width = 70;
                dgvTaxable.Columns["Price"].HeaderText = "Amount";
                dgvTaxable.Columns["Discount"].Width = 70;
                dgvTaxable.Columns["Date"].Width = 90;
                dgvTaxable.Columns["Tax"].Width = 70;
                // Only the header text names a rate; the query reads Tax as stored.
                dgvTaxable.Columns["Tax"].HeaderText = "Tax (13%)";


                dgvTaxable.Columns["Qty"].Width = 70;
                // Date's width is set twice, and this later 70 is the one that stays.
                dgvTaxable.Columns["Date"].Width = 70;

            }
        }

        private void dgvsetting1()
        {
            if (dgvNonTaxable.Rows.Count > 0)
            {
                ClsGeneral.DgvSetting(dgvNonTaxable, false, "Price", "Tax,Qty,SNo,Discount");

                dgvNonTaxable.DefaultCellStyle.Font = new Font(dgvNonTaxable.DefaultCellStyle.Font.FontFamily, 6.75f, FontStyle.Regular);

                // Automatic column sizing is turned off here so the widths set below stay as
                // given.
                dgvNonTaxable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                dgvNonTaxable.Columns["SNo"].Width = 35;
                dgvNonTaxable.Columns["BillNo"].Width = 50;
                dgvNonTaxable.Columns["Item"].Width = 450;
                dgvNonTaxable.Columns["Price"].Width = 73;
                dgvNonTaxable.Columns["Price"].HeaderText = "Amount";
                dgvNonTaxable.Columns["Discount"].Width = 70;
                dgvNonTaxable.Columns["Date"].Width = 105;

                dgvNonTaxable.Columns["Tax"].Width = 90;
                dgvNonTaxable.Columns["Tax"].HeaderText = "Tax (13%)";
                dgvNonTaxable.Columns["Qty"].Width = 70;
            }
        }
        DataTable dtSaleTax;
        DataTable dtNonTaxable;

        bool istrue = false;
        private void getdata(bool IsShowMsg)
        {
            try
            {
                // Tab changes recompute totals only while istrue is set. It is cleared when the
                // untaxed query returns nothing or when an exception occurs.
                istrue = true;
                Cursor.Current = Cursors.WaitCursor;
                string sdate = dtpFrom.Value.ToString("MM/dd/yyyy").Trim();
                string edate = dtpTo.Value.ToString("MM/dd/yyyy").Trim();
                // CreatedDate is turned into text style 101 and back, which drops the time, so
                // both ends cover whole days: from 03/01 to 03/31 includes a line at 03/31 18:00.
                // SNo numbers rows by descending recordid. The aliases feed the grids, the totals
                // and DirectPrintReport.
                string query = @"select row_number() over (order by recordid desc ) as 'SNo', Posid as 'BillNo',[Description] as 'Item', Qty, TotalAmount as 'Price',Discount,isnull(Tax,'0.00') as 'Tax', convert(varchar,CreatedDate,101) as 'Date' from pos_posdetail where convert(datetime,convert(varchar,CreatedDate,101)) between convert(datetime,'" + sdate + "') and convert(datetime,'" + edate + "')";
                // Taxed set: lines whose Tax, with NULL read as '0', differs from '0.00'.
                dtSaleTax =  DB.GetData(query + " and isnull(Tax,'0') !='0.00'");
                // When rows are found, the panel is shown, the grid is bound, the tab title gets
                // the count and totals are computed once.
                if (dtSaleTax.Rows.Count > 0)
                {
                    pnlTotal.Visible = true;
                    dgvTaxable.DataSource = dtSaleTax;
                    tabSalesTax.TabPages[0].Text = "Taxable Items (" + dtSaleTax.Rows.Count + ")";
                    dgvsetting();
                    Taxabletotal();
                }
                else
                {
                    // With nothing found, the grid is unbound and dtSaleTax is nulled, so
                    // Taxabletotal does nothing for this set.
                    dgvTaxable.DataSource = null;
                    tabSalesTax.TabPages[0].Text = "Taxable Items (0)";
                    dtSaleTax = null;
                }



                // The equality filter is the complement of the taxed one, so each line of the
                // range lands in exactly one of the two sets.
                string Nontaxabledata = " and isnull(Tax,'0') ='0.00'";

                dtNonTaxable = new DataTable();
                dtNonTaxable = DB.GetData(query + Nontaxabledata);
                if (dtNonTaxable.Rows.Count > 0)
                {
                    pnlTotal.Visible = true;
                    dgvNonTaxable.Visible = true;
                    dgvNonTaxable.DataSource = dtNonTaxable;
                    // The count comes from the default view, which has no filter set in this code,
                    // so it equals the row count.
                    tabSalesTax.TabPages[1].Text = "Non-Taxable Items (" + dtNonTaxable.DefaultView.ToTable().Rows.Count + ")";
                    dgvsetting1();
                }
                else
                {
                    dgvNonTaxable.DataSource = null;
                    dgvNonTaxable.Visible = false;
                    tabSalesTax.TabPages[1].Text = "Non-Taxable Items (0)";
                    // With no untaxed rows, focus goes back to dtpFrom and istrue is cleared, so
                    // later tab switches leave the totals panel as it is.
                    dtpFrom.Focus();
                    dtNonTaxable = null;
                    istrue = false;
                }
                // Totals are reset and recomputed for the tab now selected. This overwrites the
                // taxed totals computed above, so the panel matches the visible tab.
                TotalQty = 0;
                TotalPrice = 0;
                TotalTax = 0;
                TotalDiscount = 0;
                if (tabSalesTax.SelectedIndex == 0)
                {
                    Taxabletotal();
                }
                if (tabSalesTax.SelectedIndex == 1)
                {
                    getNOnTaxtotal();
                }
                // The message appears only when both grids are empty and the caller asked for it;
                // Generate passes true.
                if (dgvTaxable.Rows.Count <= 0 && dgvNonTaxable.Rows.Count <= 0)
                {
                    if (IsShowMsg)
                        Validation.v.MsgBox("No Record Found");
                }
            }
            catch (Exception ex)
            {
                istrue = false;
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("Sale Tax Report", "Getdata", ex.Message, ex);
            }
            finally
            {

                // The cursor is restored on success and on failure.
                Cursor.Current = Cursors.Default;
            }


        }


        public void Taxabletotal()
        {
            try
            {
                // With no table or no rows nothing happens, and the labels keep their previous
                // text.
                if (dtSaleTax != null && dtSaleTax.Rows.Count > 0)
                {

                    TotalQty = 0;
                    TotalPrice = 0;
                    TotalTax = 0;
                    TotalDiscount = 0;

                    // The labels are cleared before summing. If a conversion throws midway, they
                    // stay blank and only the message shows.
                    labTaxTotal.Text = "";
                    labPriceTotal.Text = "";
                    labQtyTotal.Text = "";
                    labTotalDiscount.Text = "";
                    // labBilltotal gets the line count, though the designer keeps it hidden.
                    labBilltotal.Text = dtSaleTax.Rows.Count.ToString();
                    for (int i = 0; i < dtSaleTax.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(dtSaleTax.Rows[i]["Qty"].ToString()))
                        {
                            TotalQty += Convert.ToDouble(dtSaleTax.Rows[i]["Qty"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dtSaleTax.Rows[i]["Price"].ToString()))
                        {
                            TotalPrice += Convert.ToDouble(dtSaleTax.Rows[i]["Price"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dtSaleTax.Rows[i]["Tax"].ToString()))
                        {
                            TotalTax += Convert.ToDouble(dtSaleTax.Rows[i]["Tax"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dtSaleTax.Rows[i]["Discount"].ToString()))
                        {
                            TotalDiscount += Convert.ToDouble(dtSaleTax.Rows[i]["Discount"].ToString());
                        }
                    }


                    // Two decimals each: quantities 2 and 3 show 5.00, and prices 12.5 and 7.25
                    // show 19.75.
                    labQtyTotal.Text = string.Format("{0:0.00}", TotalQty);
                    labPriceTotal.Text = string.Format("{0:0.00}", TotalPrice);
                    labTaxTotal.Text = string.Format("{0:0.00}", TotalTax);
                    labTotalDiscount.Text = string.Format("{0:0.00}", TotalDiscount);

                    // Blue marks computed values, where the designer's initial text is navy.
                    labTotalDiscount.ForeColor = Color.Blue;
                    labQtyTotal.ForeColor = Color.Blue;
                    labPriceTotal.ForeColor = Color.Blue;
                    labTaxTotal.ForeColor = Color.Blue;
                    labBilltotal.ForeColor = Color.Blue;
                   

                }
            }
            catch (Exception exception)
            {

                Validation.v.MsgBox(exception.Message);
            }
        }
        private void getNOnTaxtotal()
        {
            try
            {

                // Same summing as Taxabletotal over dtNonTaxable, but the labels are not cleared
                // first. A row that fails to convert leaves the previous tab's totals in place.
                if (dtNonTaxable != null && dtNonTaxable.Rows.Count > 0)
                {

                    labBilltotal.Text = dtNonTaxable.Rows.Count.ToString();
                    TotalQty = 0;
                    TotalPrice = 0;
                    TotalTax = 0;
                    TotalDiscount = 0;
                    for (int i = 0; i < dtNonTaxable.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(dtNonTaxable.Rows[i]["Qty"].ToString()))
                        {
                            TotalQty += Convert.ToDouble(dtNonTaxable.Rows[i]["Qty"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dtNonTaxable.Rows[i]["Price"].ToString()))
                        {
                            TotalPrice += Convert.ToDouble(dtNonTaxable.Rows[i]["Price"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dtNonTaxable.Rows[i]["Tax"].ToString()))
                        {
                            TotalTax += Convert.ToDouble(dtNonTaxable.Rows[i]["Tax"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dtNonTaxable.Rows[i]["Discount"].ToString()))
                        {
                            TotalDiscount += Convert.ToDouble(dtNonTaxable.Rows[i]["Discount"].ToString());
                        }
                    }
                    labQtyTotal.Text = string.Format("{0:0.00}", TotalQty);
                    labPriceTotal.Text = string.Format("{0:0.00}", TotalPrice);
                    labTaxTotal.Text = string.Format("{0:0.00}", TotalTax);
                    labTotalDiscount.Text = string.Format("{0:0.00}", TotalDiscount);


                    labTotalDiscount.ForeColor = Color.Blue;
                    labQtyTotal.ForeColor = Color.Blue;
                    labPriceTotal.ForeColor = Color.Blue;
                    labTaxTotal.ForeColor = Color.Blue;
                    labBilltotal.ForeColor = Color.Blue;
                }
            }
            catch (Exception exception)
            {

                Validation.v.MsgBox(exception.Message);
            }
        }
        /// <summary>
        /// Closes the form without printing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handler of the "Print Sale Tax Report" button; the summary is built in
        /// PrintSaleTaxReport.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PrintSaleTaxReport();

            }
            catch (Exception exception)
            {


                Validation.v.MsgBox(exception.Message);
                Errorlog.WriteError("Rx_Esign", "btnPrint_Click", exception.Message, exception);

            }
            finally
            {
                // Arrow cursor and dtpFrom selected afterwards, whether printing worked or not.
                Cursor.Current = Cursors.Arrow;
                dtpFrom.Select();
            }
        }


        # region "MouseEvents"

        /// <summary>
        /// to set focus at enter of button
        /// </summary>
        private void btnPrint_Enter(object sender, EventArgs e)
        {
            // Keyboard focus gets the same look as mouse hover. All four buttons share these
            // handlers.
            btnPrint_MouseEnter(sender, e);
        }


        /// <summary>
        /// to show button after leave
        /// </summary>
        private void btnPrint_Leave(object sender, EventArgs e)
        {
            btnPrint_MouseLeave(sender, e);
        }

        /// <summary>
        /// To set focus on mouse onver
        /// </summary>
        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            // The sender is cast to Button, so these handlers only suit buttons.
            ClsGeneral.MouseHoverSelect((Button)sender);
        }


        /// <summary>
        /// to show button after mouse hover out
        /// </summary>
        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {

            // The look is reset according to the button's current Enabled state.
            ClsGeneral.EnabledButton(new[] { (Button)sender }, ((Button)sender).Enabled);
        }
        #endregion
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Passing true lets getdata show "No Record Found" when both sets are empty.
            getdata(true);
        }

        private void btnPrint_Click_1(object sender, EventArgs e)
        {

        }

        private void NonTaxable_Click(object sender, EventArgs e)
        {

        }

        private void tabSalesTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only after a getdata that found untaxed rows. With two tabs, exactly one branch
            // runs.
            if (istrue)
            {
                TotalQty = 0;
                TotalPrice = 0;
                TotalTax = 0;
                TotalDiscount = 0;
                if (tabSalesTax.SelectedIndex == 0)
                {
                    Taxabletotal();

                }
                if (tabSalesTax.SelectedIndex == 1)
                {
                    getNOnTaxtotal();
                }
            }
        }

        private void SalesTaxReports_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 27 is Escape, which closes the form.
            if (e.KeyValue == 27)
            {
                Close();
            }
        }
        /// <summary>
        /// Created with the form. Each print sets its Rpt.ReportSource, last to the ReportDocument
        /// that is printed.
        /// </summary>
        Reportview objReportview = new Reportview();
        /// <summary>
        /// Empty until a first print after the dialog. Both print paths share it, so a printer
        /// chosen for one report is reused by the other without asking while the form stays open.
        /// </summary>
        string PrinterName = "";
        private void btnPrintSummary_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // "&Print" sends the selected tab's grid table to the report.
                DirectPrintReport();

            }
            catch (Exception exception)
            {


                Validation.v.MsgBox(exception.Message);
                Errorlog.WriteError("Rx_Esign", "btnPrint_Click", exception.Message, exception);

            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
                dtpFrom.Select();
            }
           
        }
        /// <summary>
        /// Report objects are replaced on each print.
        /// </summary>
        DSTaxReportNew dsNew;
        CrystalDecisions.CrystalReports.Engine.ReportDocument crReportDocument;
        TaxReportNew objRptNew;
        private void PrintSaleTaxReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                dsNew = new DSTaxReportNew();
                DataTable datatable;
                string Title = "";
                // Only the Taxable tab is handled; on Non-Taxable this returns with no message.
                if (tabSalesTax.SelectedIndex == 0)
                {

                    // Grid rows are required, but the summary is queried again with the current
                    // picker dates, so it follows dates changed since the last Generate.
                    if (dgvTaxable.Rows.Count > 0)
                    {

                        string sdate = dtpFrom.Value.ToString("MM/dd/yyyy").Trim();
                        string edate = dtpTo.Value.ToString("MM/dd/yyyy").Trim();
                        // Builds one summary row. NoOfSales counts distinct PosId and NoOfItems
                        // counts lines; counts and sums cover the taxed lines of the range, and
                        // with no taxed line the result is empty. TotalNetSale is
                        // TotalAmount minus Discount, and TotalCustomerPrice adds Tax: 100.00 -
                        // 10.00 = 90.00, then 90.00 + 11.70 = 101.70.
                        datatable = DB.GetData(@"select  ROW_NUMBER() over (Order by NoOfItems desc) as 'SNo',*,(convert(money,isnull(TotalAmount,'0')) - convert(money,isnull(Discount,'0'))) as 'TotalNetSale',(convert(money,isnull(TotalAmount,'0')) - convert(money,isnull(Discount,'0'))) + convert(money,isnull(Tax,'0')) as 'TotalCustomerPrice' from (select top 1 (select count(distinct PosId) from POS_PosDetail where isnull(Tax,'0') !='0.00' and convert(datetime,convert(varchar,CreatedDate,101)) between convert(datetime,'" + sdate + @"') and convert(datetime,'" + edate + @"')) as 'NoOfSales',(select count(PosId) from POS_PosDetail where isnull(Tax,'0') !='0.00' and convert(datetime,convert(varchar,CreatedDate,101)) between convert(datetime,'" + sdate + "') and convert(datetime,'" + edate + @"')) as 'NoOfItems',(select SUM(CONVERT(money,isnull(TotalAmount,'0'))) from POS_PosDetail where isnull(Tax,'0') !='0.00' and convert(datetime,convert(varchar,CreatedDate,101)) between convert(datetime,'" + sdate + "') and convert(datetime,'" + edate + @"'))  as 'TotalAmount',(select SUM(CONVERT(money,isnull(Discount,'0'))) from POS_PosDetail where isnull(Tax,'0') !='0.00' and convert(datetime,convert(varchar,CreatedDate,101)) between convert(datetime,'" + sdate + "') and convert(datetime,'" + edate + @"')) as 'Discount',(select SUM(CONVERT(money,isnull(Tax,'0'))) from POS_PosDetail where isnull(Tax,'0') !='0.00' and convert(datetime,convert(varchar,CreatedDate,101)) between convert(datetime,'" + sdate + "') and convert(datetime,'" + edate + @"')) as 'Tax' from POS_PosDetail where isnull(Tax,'0') !='0.00' and convert(datetime,convert(varchar,CreatedDate,101)) between convert(datetime,'" + sdate + "') and convert(datetime,'" + edate + @"') and isnull(Tax,'0') !='0.00')  abc ");
                        Title = "Taxable Item Sales Report";
                    }
                    else
                    {
                        Validation.v.MsgBox("No Record Found..!!");
                        dtpFrom.Focus();
                        dtpFrom.Select();
                        return;
                    }
                }
                else
                {
                    return;
                }
                // With no taxed line in the range the summary has no rows and the message shows.
                if (datatable.Rows.Count > 0)
                {
                    // Merged into the first table of the typed dataset; columns that table lacks
                    // are dropped by MissingSchemaAction.Ignore.
                    dsNew.Tables[0].Merge(datatable, true, MissingSchemaAction.Ignore);
                    crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // The typed report is bound and refreshed, then its FileName is loaded into a
                    // plain ReportDocument that gets the same data and the four parameters. The
                    // plain document is the one printed.
                    objRptNew = new TaxReportNew();
                    objRptNew.SetDataSource(dsNew);
                    objReportview.Rpt.ReportSource = objRptNew;
                      objRptNew.Refresh();
                    crReportDocument.Load(objRptNew.FileName);

                    crReportDocument.SetDataSource(dsNew);
                    // The parameter names must match those defined in the report. The range text
                    // uses both picker dates in MM/dd/yyyy.
                    crReportDocument.SetParameterValue("ReportDateRange", "Report Date : " + dtpFrom.Value.ToString("MM/dd/yyyy") + " To " + dtpTo.Value.ToString("MM/dd/yyyy"));
                    crReportDocument.SetParameterValue("PHName", GlobalVariables.PharmacyName);
                    crReportDocument.SetParameterValue("PHAddress", POSGlobal.PharmacyInfo);
                    crReportDocument.SetParameterValue("ReportTitle", Title);
                    objReportview.Rpt.ReportSource = crReportDocument;
                    // The first print asks through the dialog; Cancel prints nothing and leaves
                    // PrinterName empty.
                    if (PrinterName == "")
                    {
                        printDialog1.Document = printDocument1;
                        DialogResult result = printDialog1.ShowDialog();
                        if (result == DialogResult.OK)
                        {

                            // Copies and page range are read from printDocument1 after the dialog,
                            // and PrintToPrinter gets collate false.
                            int Copies = printDocument1.PrinterSettings.Copies;
                            int FromPage = printDocument1.PrinterSettings.FromPage;
                            int ToPage = printDocument1.PrinterSettings.ToPage;

                            PrinterName = printDocument1.PrinterSettings.PrinterName;
                            try
                            {
                                crReportDocument.PrintOptions.PrinterName = PrinterName;
                                crReportDocument.PrintToPrinter(Copies, false, FromPage, ToPage);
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
                        // Later prints skip the dialog and reuse the copies and page range left in
                        // printDocument1 by the last dialog. Errors here reach the outer catch
                        // with PrinterName still set.
                        printDialog1.Document = printDocument1;
                        int Copies = printDocument1.PrinterSettings.Copies;
                        int FromPage = printDocument1.PrinterSettings.FromPage;
                        int ToPage = printDocument1.PrinterSettings.ToPage;
                        crReportDocument.PrintOptions.PrinterName = PrinterName;
                        crReportDocument.PrintToPrinter(Copies, false, FromPage, ToPage);
                    }

                }
                else
                {
                    Validation.v.MsgBox("No Record Found..!!");
                    dtpFrom.Focus();
                    dtpFrom.Select();
                    return;

                }





            }
            catch (Exception ex)
            {

                // Any other failure is shown as a message only.
                Validation.v.MsgBox(ex.Message);
            }

        }
        DSTaxReport ds;
        TaxReport objRpt;
        private void DirectPrintReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ds = new DSTaxReport();
                DataTable datatable;
                string Title = "";
                // The grid of the selected tab is printed from its bound DataTable, which getdata
                // built. It therefore reflects the dates of the last Generate, not the current
                // pickers.
                if (tabSalesTax.SelectedIndex == 0)
                {
                    if (dgvTaxable.Rows.Count > 0)
                    {
                        // The DataSource is the DataTable set in getdata; the row check above
                        // means it is bound.
                        datatable = (DataTable)dgvTaxable.DataSource;
                        Title = "Taxable Item Sales Report";
                    }
                    else
                    {
                        Validation.v.MsgBox("No Record Found..!!");
                        dtpFrom.Focus();
                        dtpFrom.Select();
                        return;
                    }
                }
                else if (tabSalesTax.SelectedIndex == 1)
                {

                    if (dgvNonTaxable.Rows.Count > 0)
                    {
                        datatable = (DataTable)dgvNonTaxable.DataSource;
                        Title = "Non-Taxable Item Sales Report";
                    }
                    else
                    {
                        Validation.v.MsgBox("No Record Found..!!");
                        dtpFrom.Focus();
                        dtpFrom.Select();
                        return;
                    }
                }
                else
                {
                    return;
                }
                if (datatable.Rows.Count > 0)
                {

                    // Grid columns with no match in DSTaxReport's first table are dropped by the
                    // merge.
                    ds.Tables[0].Merge(datatable, true, MissingSchemaAction.Ignore);
                    crReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // Same load-then-parameter sequence as in PrintSaleTaxReport, with the
                    // TaxReport layout and the title of the chosen tab.
                    objRpt = new TaxReport();
                    objRpt.SetDataSource(ds);
                    objReportview.Rpt.ReportSource = objRpt;
                    objRpt.Refresh();
                    crReportDocument.Load(objRpt.FileName);

                    crReportDocument.SetDataSource(ds);
                    crReportDocument.SetParameterValue("ReportDateRange", "Report Date : " + dtpFrom.Value.ToString("MM/dd/yyyy") + " To " + dtpTo.Value.ToString("MM/dd/yyyy"));
                    crReportDocument.SetParameterValue("PHName", GlobalVariables.PharmacyName);
                    crReportDocument.SetParameterValue("PHAddress", POSGlobal.PharmacyInfo);
                    crReportDocument.SetParameterValue("ReportTitle", Title);
                    objReportview.Rpt.ReportSource = crReportDocument;
                    // Same printer handling as in PrintSaleTaxReport, sharing its PrinterName and
                    // printDocument1 settings.
                    if (PrinterName == "")
                    {
                        printDialog1.Document = printDocument1;
                        DialogResult result = printDialog1.ShowDialog();
                        if (result == DialogResult.OK)
                        {

                            int Copies = printDocument1.PrinterSettings.Copies;
                            int FromPage = printDocument1.PrinterSettings.FromPage;
                            int ToPage = printDocument1.PrinterSettings.ToPage;

                            PrinterName = printDocument1.PrinterSettings.PrinterName;
                            try
                            {
                                crReportDocument.PrintOptions.PrinterName = PrinterName;
                                crReportDocument.PrintToPrinter(Copies, false, FromPage, ToPage);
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
                        printDialog1.Document = printDocument1;
                        int Copies = printDocument1.PrinterSettings.Copies;
                        int FromPage = printDocument1.PrinterSettings.FromPage;
                        int ToPage = printDocument1.PrinterSettings.ToPage;
                        crReportDocument.PrintOptions.PrinterName = PrinterName;
                        crReportDocument.PrintToPrinter(Copies, false, FromPage, ToPage);
                    }

                }
                else
                {
                    Validation.v.MsgBox("No Record Found..!!");
                    dtpFrom.Focus();
                    dtpFrom.Select();
                    return;

                }





            }
            catch (Exception ex)
            {

                // Failures are shown as a message only; PrinterName keeps whatever value it had.
                Validation.v.MsgBox(ex.Message);
            }

        }
    }
}
