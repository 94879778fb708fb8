/*
 * Lists receipt ledger rows for a date range, and optionally a numeric bill number, in a grid,
 * then reprints or previews one chosen receipt through POS_Payment. Loading sets both dates to the
 * server date, reads the POS printer name, registers the keyboard-navigation names and runs the
 * first search. A grid click marks one row's Select cell, and a click in its Preview cell previews
 * that row. The Receipt Print button instead prints the first selected row whose Description
 * contains "Bill No". The bill number is the fourth space-separated word of that Description, and
 * a first word of "returned" sends the print down the return-bill path.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using static DrateFen.Validation;
using DrateFen.BLL;
using DrateFen.Utils;
using System.Drawing;
using TemplateParser;
using DrateFen.BLL.POS;
using System.Data;
using System.Drawing.Printing;
namespace DrateFen.POS.POSReports
{
    public partial class ReprintReceipt : Form
    {
        #region "Private Declarations"

        /// <summary>
        /// Scratch result of the latest Controls.Find call; many methods overwrite it, so its value
        /// is only meaningful right after the Find that filled it.
        /// </summary>
        Control[] Allctrls;
        /// <summary>
        /// Ordered names used for Tab, Shift+Tab and Return navigation; it must be filled (by
        /// EnterChange on load) before ProcessCmdKey enumerates it for a Tab key.
        /// </summary>
        string[] CtrlNames;

        /// <summary>
        /// Result of the last GetReceiptReprint call and the grid's DataSource when rows were
        /// found.
        /// </summary>
        DataTable dt = null;
        POSParent obj_Parent;
        POS_Payment objPayment;
        /// <summary>
        /// Cash-drawer pulses are sent only while this is above zero.
        /// </summary>
        private int paidcashcounter = 0;

        DrateFen.BLL.POS.RxPOSOpeningBalence objBatch = new DrateFen.BLL.POS.RxPOSOpeningBalence();
        String queryReprint = "";
        private String StrPrint = "";
        /// <summary>
        /// Receipt line text and running total rebuilt by GetBill on every call; both are reset at
        /// its start.
        /// </summary>
        private String strcount = "";
        private double total = 0;
        /// <summary>
        /// Bill number picked by PrintReceipt or cleared by a grid click; reset to empty after each
        /// print so a later Print click with no valid selection reports "No Record Selected."
        /// </summary>
        private string BillNumber = "";
        public string thermalprinter = "";
        /// <summary>
        /// Space-split Description of the chosen row; its first word decides return versus sale.
        /// </summary>
        private string[] BillNoArr = null;
        #endregion

        public ReprintReceipt()
        {
            Tag = true;
            InitializeComponent();
        }

        #region "Form Load,Close"

        /// <summary>
        /// Order matters here: EnterChange sets CtrlNames before any key handling needs it, and the
        /// dates are set before getdata reads them for the query.
        /// </summary>
        private void ReprintReceipt_Load(object sender, EventArgs e)
        {
            try
            {
                EnterChange();
                Icon = Properties.Resources.Pos;
                dtpFrom.Value =ClsDate.ServerDateTime();
                dtpTo.Value = ClsDate.ServerDateTime();
                // Only the first rx_printing row is read; an empty table leaves thermalprinter as
                // "".
                DataTable dts = DrateFen.BLL.DB.GetData("SELECT * from rx_printing");
                if (dts.Rows.Count > 0)
                {
                    thermalprinter = dts.Rows[0]["POSPrinter"].ToString();
                }
                getdata();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox( ex.Message);

            }
            finally
            {
                // Runs even after an error, so the From date always gets the focus when the form
                // opens.
                dtpFrom.Focus();
                dtpFrom.Select();
            }
        }

        #endregion

        #region "Change Control on Enter and Down key"

        /// <summary>
        /// Set Event on all Controls
        /// </summary>
        void ChangeControlonEnter()
        {
            try
            {
                // Names beginning with "btn" or "tab" are left untouched; any other name that
                // matches exactly one control of a listed type gets a KeyDown handler and TabStop
                // off, so Tab and Return go through ProcessCmdKey and obj_KeyDown instead of the
                // default tab order. Substring(0, 3) needs every name to be at least three
                // characters long.
                foreach (String str in CtrlNames)
                {
                    Allctrls = this.Controls.Find(str, true);
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                    {

                    }
                    else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                    {
                    }
                    else if (Allctrls.Length == 1)
                    {
                        if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
                        {
                            // Text boxes also get upper-case entry and the current-control back
                            // colour on Enter and Leave.
                            Allctrls[0].TabStop = false;
                            Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                            Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                            Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                        }
                        else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                        {
                            ((DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((DateTimePicker)Allctrls[0]).TabStop = false;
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
                            ((DateTimePicker)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                            ((DateTimePicker)Allctrls[0]).TabStop = false;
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
               
                // Any failure while wiring is shown and logged, and the remaining names are not
                // processed.
                Validation.v.MsgBox( ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// set BackColor on Current Control On enter 
        /// </summary>        
        void obj_KeyDown_Enter(Object sender, EventArgs e)
        {
            // The sender is looked up again by name, and the first match gets the highlight
            // colour; controls sharing a name would all resolve to the first one.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// set BackColor on Control on Leave event
        /// </summary>
        void obj_KeyDown_Leave(Object sender, EventArgs e)
        {
            // Restores the normal back colour for the control that lost focus.
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);
        }

        /// <summary>
        /// set Focus on Button
        /// </summary>
        /// <param name="str"></param>
        void SetFocus(string str)
        {
            // Moves forward by sending a synthetic Return for the named control to obj_KeyDown,
            // which then focuses the control after it in CtrlNames. For composite controls the
            // inner text box is sent, so obj_KeyDown sees the composite as its Parent.
            try
            {
                Allctrls = this.Controls.Find(str, true);
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TextBox")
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
                    obj_KeyDown(((Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Return));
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
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                else if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                {
                    obj_KeyDown((DateTimePicker)Allctrls[0], new KeyEventArgs(Keys.Return));
                }
                
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox( ex.Message);
                Errorlog.WriteError("ChargeAccountStatement", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// Move Focus of current control on Next Control 
        /// necessary to set TapStop property to false for all Textboxes
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles key-down messages, 0x100 (WM_KEYDOWN) and 0x104 (WM_SYSKEYDOWN), before the
            // focused control does. Returning true consumes the key.
            Control cnt;
            int index = 0;
            int Serchindex = 0;
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                // Keys.ToString gives "Tab, Shift" for Shift+Tab. If the active control is not in
                // CtrlNames, no branch runs and the key is still swallowed.
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    index = 0;
                    foreach (String str in CtrlNames)
                    {
                        if (str.Equals(this.ActiveControl.Name))
                        {
                            // findPreviouscontrolIndex returns the index two before the target,
                            // because SetFocus then steps forward by one. With the three buttons,
                            // Shift+Tab on btnCancel (index 2) returns 0, SetFocus("btnGenerate")
                            // advances, and btnPrint gets focus. On btnPrint it returns -1, so
                            // btnGenerate is focused directly. On btnGenerate it returns -2, which
                            // wraps to the last name.
                            Serchindex = findPreviouscontrolIndex(index);
                            if (Serchindex == -1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (Serchindex > -2)
                            {
                                SetFocus(CtrlNames[Serchindex]);
                            }
                            else
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;
                        }
                        else
                        {
                        }
                        index = index + 1;

                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Tab")
                {
                    index = 0;
                    foreach (String str in CtrlNames)
                    {
                        if (str.Equals(this.ActiveControl.Name))
                        {
                            // At the last name, index - (Length - 1) is 0, so Tab wraps to the
                            // first control. Otherwise SetFocus on the current name moves to the
                            // next one; from btnGenerate (index 0) that reaches btnPrint.
                            if (index == CtrlNames.Length - 1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[index - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            SetFocus(CtrlNames[index]);
                            return true;

                        }
                        else
                        {
                        }
                        index = index + 1;

                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes the form from any control.
                    Close();
                    return true;
                }
                else if (keyData.ToString().Trim() == "PageUp")
                {
                    // PageUp scrolls the grid one row back, clamped at row 0.
                    if (dgvSearch.Rows.Count > 0)
                    {
                        if (dgvSearch.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else if (dgvSearch.FirstDisplayedScrollingRowIndex < (dgvSearch.Rows.Count - 1))
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = (dgvSearch.FirstDisplayedScrollingRowIndex - 1);
                        }
                        else
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = (dgvSearch.FirstDisplayedScrollingRowIndex - 1);
                        }
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Next")
                {
                    // "Next" is Keys.Next, the Page Down key; it scrolls one row forward and pins
                    // the last row once that row is reached.
                    if (dgvSearch.Rows.Count > 0)
                    {
                        if (dgvSearch.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = (dgvSearch.FirstDisplayedScrollingRowIndex + 1);
                        }
                        else if (dgvSearch.FirstDisplayedScrollingRowIndex < (dgvSearch.Rows.Count - 1))
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = (dgvSearch.FirstDisplayedScrollingRowIndex + 1);
                        }
                        else
                        {
                            dgvSearch.FirstDisplayedScrollingRowIndex = dgvSearch.Rows.Count - 1;
                        }
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Find Previous Control Index
        /// </summary>
        /// <param name="currentIndex"></param>
        /// <returns></returns>
        int findPreviouscontrolIndex(int currentIndex)
        {
            // Returns currentIndex - 2 for the first visible, enabled control found before
            // currentIndex, matching the forward step that SetFocus adds. Hidden or disabled
            // controls are skipped by recursing one index back, and a tab page also moves its
            // TabControl to the previous tab first. Reaching index 0 yields -2, which
            // ProcessCmdKey treats as "wrap to the last control".
            if (currentIndex == 0)
            {
                return (currentIndex - 2);
            }
            else
            {
                Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
                if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
                {
                    if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
                    {
                        if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                        {
                            ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                        }
                        return ((findPreviouscontrolIndex(currentIndex - 1)));
                    }
                    else
                    {
                        return (currentIndex - 2);
                    }
                }
                else
                {
                    return ((findPreviouscontrolIndex(currentIndex - 1)));
                }
            }
        }

        /// <summary>
        /// Uses To change lowercase to UpperCase 
        /// </summary>
        void obj_TextChanged(object sender, EventArgs e)
        {
            // Writing Text back resets the caret, so each branch moves the caret to the end to let
            // typing continue.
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
                Errorlog.WriteError("ChargeAccountStatement", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox( ex.Message);
            }
        }

        /// <summary>
        /// Move Focus of current control on Next Control 
        /// </summary>
        /// <param name="CurrentCtrl"></param>
        void GetFocusOnNextControl(string CurrentCtrl)
        {
            // Finds CurrentCtrl in CtrlNames and focuses the next name if it is visible and
            // enabled and matches exactly one control. If that control is hidden or disabled,
            // CurrentCtrl becomes its name and the break lets the outer loop match it at the next
            // index and try the name after it, so runs of hidden controls are skipped. Past the
            // last name nothing moves.
            try
            {
                int index = 0;
                int NextIndex = 0;
                foreach (String str in CtrlNames)
                {
                    if (str == CurrentCtrl)
                    {
                        NextIndex = index + 1;
                        if (NextIndex <= CtrlNames.Length - 1)
                        {
                            Allctrls = this.Controls.Find(CtrlNames[NextIndex], true);
                            // A next name containing "tb" is not focused by this method.
                            if (Allctrls[0].Name.Contains("tb"))
                            {
                                continue;
                            }
                            while (true)
                            {
                                NextIndex++;
                                if (Allctrls[0].Visible == true && Allctrls[0].Enabled == true)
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
                        else
                        {
                            return;
                        }
                    }
                    index = index + 1;
                }
               
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ChargeAccountStatement", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox( ex.Message);
            }
        }

        /// <summary>
        /// Move Focus of current control on Next Control on Down key Move Focus on Next
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return moves focus. For composite controls, the parent's name is what
                // appears in CtrlNames.
                if (e.KeyCode == Keys.Return)
                {
                    if (((Control)sender).Parent.GetType().ToString() == "GARLADORCustomControl.NumCtrl")
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                    }
                    else if (((Control)sender).Parent.GetType().ToString() == "Controls.SearchCombo")
                    {
                        // While the search combo's SetCtr list is visible, Return is left to the
                        // combo and focus stays put.
                        if (((Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible == false)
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
                Validation.v.MsgBox( ex.Message);
            }
        }
        #endregion

        #region "Enter Change"
        void EnterChange()
        {
            try
            {
                // Only the three buttons take part in keyboard cycling; the date pickers and the
                // bill box keep their normal behaviour.
                CtrlNames = new String[] {"btnGenerate", "btnPrint", "btnCancel"};
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox( ex.Message);
                Errorlog.WriteError("GARLADOR.ChargeAccountStatement", "EnterControl", ex.Message, ex);
            }
        }
        #endregion

        #region "DataGridView settings"
        void dgvsetting()
        {
            // Expects the columns named below in the GetReceiptReprint result; a missing name
            // throws when the setting is applied.
            ClsGeneral.DgvSetting(dgvSearch, true, "Debit,Credit","SNo,Preview");
            dgvSearch.Columns["Select"].HeaderText = "";
            dgvSearch.Columns["Select"].Width = 20;
            dgvSearch.Columns["SNo"].HeaderText = "";
            dgvSearch.Columns["SNo"].Width = 25;
            dgvSearch.Columns["Date"].Width = 100;
            dgvSearch.Columns["RPH"].Width = 90;
            dgvSearch.Columns["Description"].Width = 180;
            dgvSearch.Columns["Debit"].Width = 50;
            dgvSearch.Columns["Credit"].Width = 60;
            dgvSearch.Columns["Pay Mode"].Width = 120;
            // Total, createddate, batchdesc and ItemNo are hidden but must stay in the data,
            // because PrintReceipt reads ItemNo and batchdesc from the row cells.
            dgvSearch.Columns["Total"].Visible = false;
            dgvSearch.Columns["createddate"].Visible = false;
            dgvSearch.Columns["batchdesc"].Visible = false;
            dgvSearch.Columns["ItemNo"].Visible = false;
            dgvSearch.Columns["Preview"].Width = 60;
            dgvSearch.Columns["Preview"].HeaderText = "";


            // Colours each Preview cell so it stands out as the cell that triggers a preview.
            foreach (DataGridViewRow rw in dgvSearch.Rows)
            {
                rw.Cells["Preview"].Style.ForeColor = Color.Black;
                rw.Cells["Preview"].Style.BackColor = Color.Green;
            }
        }
        #endregion


        /// <summary>
        /// Builds a plain-text receipt for BillNo from the first table returned by
        /// POSParent.GetBillData, or returns "" when that table has no rows. Store name, address
        /// and phone come from the first row. The printed date is the current server date, and the
        /// sales name is the global Rph value.
        /// </summary>
        public String GetBill(String BillNo)
        {
            try
            {
                DataTable dt;
                String item = string.Empty;
                 obj_Parent = new POSParent();
                DataSet ds = obj_Parent.GetBillData(BillNo);
                total = 0;
                strcount = "";
                if (ds.Tables[0].Rows.Count != 0)
                {

                    dt = ds.Tables[0];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        item = "";
                        // Descriptions are wrapped every 12 characters so they stay in the
                        // description column of a narrow receipt.
                        item = stringNewLine(dt.Rows[i]["description"].ToString(), 12);
                        strcount = strcount + " "+ Convert.ToInt32(i+1) + ".\t "+item+"\t$ "+dt.Rows[i]["TotalAmount"].ToString()+"\r\n";

                        // For rows of 5.00 and 2.50, total becomes 7.5, and the format below
                        // prints it as "7.50".
                        total = total + Convert.ToDouble(dt.Rows[i]["TotalAmount"].ToString());
                    }

                    string tt = string.Format("{0:0.00}", decimal.Parse(total.ToString()));
                    StrPrint = "\t" + dt.Rows[0]["Name"].ToString() + "\r\n\t" + dt.Rows[0]["Address"].ToString() + "\r\n\t" + dt.Rows[0]["City"].ToString()+" "+ dt.Rows[0]["State"].ToString()+" "+ dt.Rows[0]["Zip"].ToString()+ "\r\n\r\n\tPh.:" + PhoneString(dt.Rows[0]["Phone"].ToString())+"\r\n\r\n\r\nBill No.:"+BillNo+"\t\tSales :"+GlobalData.GlobalVariables.Rph+"\r\nDate    :"+ClsDate.ServerDateTime().ToString("MM/dd/yyyy")+"\r\n \r\nS.No. \t Description\t Amount\r\n"+strcount+"\r\n\t\t      _____________\r\n\t Total \t\t$ "+tt+"\r\n\r\nTotal Item :"+dt.Rows.Count+"\r\n\r\nThank you for shopping \r\n@"+dt.Rows[0]["Name"].ToString()+"\r\nPlease Visit Again.";

                return StrPrint;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                // Exceptions reach the caller unchanged; nothing is logged here.
                throw;
            }
        }

        #region "Get All Reprint Receipt Report Data"

        /// <summary>
        /// Getting all reprint receipts records which details are display 
        /// On a datagridview set as per our requirement
        /// </summary>
        void getdata()
        {
            try
            {
                // Dates go to the query as MM/dd/yyyy strings. A bill number is passed only if it
                // is numeric; any other text is sent as "", so the search falls back to the date
                // range alone.
                dt = objBatch.GetReceiptReprint(dtpFrom.Value.ToString("MM/dd/yyyy"), dtpTo.Value.ToString("MM/dd/yyyy"), ClsGeneral.IsNumeric(txtBillNo.Text.Trim()) ? txtBillNo.Text.Trim() : "");
                if (dt.Rows.Count > 0)
                {
                    // Column settings are applied only after binding, because dgvsetting refers to
                    // the bound column names.
                    dgvSearch.DataSource = dt;
                    dgvSearch.Visible = true;
                    dgvsetting();
                }
                else
                {
                    // An empty result hides the grid but leaves its previous DataSource bound.
                    Validation.v.MsgBox("Data not found");
                    dgvSearch.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox( ex.Message);
            }
            finally
            {
                // Focus goes back to the From date after every search, including a failed one.
                dtpFrom.Focus();
                dtpFrom.Select();
            }
        }
        #endregion


        #region "Button Generate,Reprint,Cancel Events"
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            getdata();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // RowIndex 0 means "use the Select checkboxes" rather than a specific row.
            PrintReceipt("",0);
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes and turns null into "", so a value such as O'Neil becomes
            // O''Neil inside the quoted SQL literals below.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// A non-empty Preview sends the bill to "printpreview" instead of the POS printer.
        /// RowIndex 0 scans for the first checked row whose Description contains "Bill No", so a
        /// Preview click on the first grid row also goes through that scan. Any other index reads
        /// that row directly.
        /// </summary>
        private void PrintReceipt(string Preview,int RowIndex)
        {
            try
            {
                string itemnos = "";
                string BatchDesc = "";
                if (RowIndex == 0)
                {
                    foreach (DataGridViewRow dr in dgvSearch.Rows)
                    {
                        if (Convert.ToBoolean(dr.Cells["Select"].Value) == true)
                        {
                            if (dr.Cells["Description"].Value.ToString().Contains("Bill No"))
                            {
                                // The bill number is taken as the fourth space-separated word. A
                                // Description with fewer than four words throws here, and the
                                // error is caught, logged and shown.
                                BillNoArr = dr.Cells["Description"].Value.ToString().Split(' ');
                                BillNumber = BillNoArr[3];
                                itemnos = dr.Cells["ItemNo"].Value.ToString();
                                BatchDesc = dr.Cells["batchdesc"].Value.ToString();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (dgvSearch.Rows[RowIndex].Cells["Description"].Value.ToString().Contains("Bill No"))
                    {
                        BillNoArr = dgvSearch.Rows[RowIndex].Cells["Description"].Value.ToString().Split(' ');
                        BillNumber = BillNoArr[3];
                        itemnos = dgvSearch.Rows[RowIndex].Cells["ItemNo"].Value.ToString();
                        BatchDesc = dgvSearch.Rows[RowIndex].Cells["batchdesc"].Value.ToString();
                    }
                }
                    // BillNumber stays "" when no row qualifies, which leads to the "No Record
                    // Selected." message.
                    if (BillNumber != "")
                    {
                    string billtype = "";
                    objPayment = new POS_Payment();
                    if (BillNoArr != null)
                    {
                        // The first Description word decides the receipt type, case-insensitively;
                        // anything other than "returned" prints as a sale.
                        if (BillNoArr[0].ToString().ToLower() == "returned")
                        {
                            billtype = "RETURN";
                        }
                        else
                        {
                            billtype = "SALES";
                        }
                    }
                    else
                    {
                        billtype = "SALES";
                    }
                    if (billtype == "RETURN")
                    {
                        DataTable dtReturnItems = null;
                        if (BatchDesc != "")
                        {
                            // Collects the pos_posdetail record ids for items that the cash ledger
                            // ties to this bill and batch, joined with commas through FOR XML
                            // PATH. SUBSTRING from position 2 drops the leading comma, so ",11,12"
                            // becomes "11,12".
                            dtReturnItems = DrateFen.BLL.DB.GetData("SELECT SUBSTRING((SELECT ',' + convert(varchar(max),s.recordid) FROM pos_posdetail s " +
                                  "   where s.posid = '" + SqlText(BillNumber) + "' and s.RxUniqueID in (select itemno from pos_cashledger where BillNo = '" + SqlText(BillNumber) + "' and BatchDesc = '" + SqlText(BatchDesc) + "') FOR XML PATH('')),2,200000) AS IDS ");
                            if (dtReturnItems.Rows.Count > 0)
                            {
                                if (Preview == "")
                                    objPayment.GetBillReturn(BillNumber, dtReturnItems.Rows[0]["IDS"].ToString(), billtype, GlobalData.GlobalVariables.POSPrinter, true, BatchDesc);
                                else
                                    objPayment.GetBillReturn(BillNumber, dtReturnItems.Rows[0]["IDS"].ToString(), billtype, "printpreview", true, BatchDesc);
                            }
                        }
                        else
                        {
                            // Without a batch, only the single detail row whose RxUniqueID equals
                            // the row's ItemNo is reprinted, using its RecordID.
                            DataTable dtItems = DrateFen.BLL.DB.GetData("select * from POS_PosDetail where posid = '" + SqlText(BillNumber) + "' and RxUniqueID = '" + SqlText(itemnos) + "'");
                            if (dtItems.Rows.Count > 0)
                            {
                                if (Preview == "")
                                    objPayment.GetBillReturn(BillNumber, dtItems.Rows[0]["RecordID"].ToString(), billtype, GlobalData.GlobalVariables.POSPrinter, true,"");
                                else
                                    objPayment.GetBillReturn(BillNumber, dtItems.Rows[0]["RecordID"].ToString(), billtype, "printpreview", true, "");
                            }
                        }
                    }
                    else
                    {
                        if (Preview == "")
                            objPayment.GetBill(BillNumber, billtype, GlobalData.GlobalVariables.POSPrinter, true);
                        else
                            objPayment.GetBill(BillNumber, billtype, "printpreview", true);
                    }
                    // Clearing the number keeps a later Print click from reprinting this bill when
                    // nothing else is selected.
                    BillNumber = "";
                }
                    else
                    {
                        Validation.v.MsgBox("No Record Selected.");
                        return;
                    }
            }
            catch (Exception ex)
            {
                // Errors from both Print and Preview are logged under the btnPrint_Click name.
                Errorlog.WriteError("ReprintReceiptReport", "btnPrint_Click", ex.Message, ex);
                Validation.v.MsgBox( ex.Message);
            }
        }

        /// <summary>
        /// Draws the whole string once, bold and centred, inside the default printable area of one
        /// page; text beyond that area is not carried to another page. A blank printer name prints
        /// nothing, and print errors are shown rather than thrown.
        /// </summary>
        public void Print(string str, string PrinterName, string fontname, int size)
        {
            if (PrinterName.Trim() == "")
                return;

            PrintDocument p = new PrintDocument();
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            p.PrintPage += delegate (object sender1, PrintPageEventArgs e1)
                {
                    e1.Graphics.DrawString ( str, new Font ( fontname, size, FontStyle.Bold ), new SolidBrush ( Color.Black ),
                                                new RectangleF ( 0, 0, p.DefaultPageSettings.PrintableArea.Width, p.DefaultPageSettings.PrintableArea.Height ), stringFormat );
                };
            p.PrinterSettings.PrinterName = PrinterName;
            try
            {
                p.Print();
            }
            catch (Exception myException)
            {
                Validation.v.MsgBox( myException.Message);
            }
        }

        private void openCashDrawer(string printername)
        {
            try
            {
                // The drawer command is sent only when paidcashcounter is above zero.
                if (paidcashcounter > 0)
                {
                    byte[] bytes = { 27, 112, 48, 55, 121 };
                    IntPtr pUnmanagedBytes = new IntPtr(0);
                    // The five command bytes are copied into unmanaged memory because
                    // RawPrinterHelper takes a pointer and length, and the block is freed after
                    // sending. Any exception is swallowed, so a failure leaves no trace.
                    pUnmanagedBytes = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(5);
                    System.Runtime.InteropServices.Marshal.Copy(bytes, 0, pUnmanagedBytes, 5);
                    RawPrinterHelper.SendBytesToPrinter(printername, pUnmanagedBytes, 5);
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pUnmanagedBytes);
                }
            }
            catch { }
        }

        public string stringNewLine(string InputText, int digits)
        {
            // Inserts "\r\n\t\t" after each run of `digits` characters so the wrapped text lines
            // up under the description column. For a 20-character text and digits 12, count is 1
            // and the break goes after character 12, leaving 8 characters on the second line.
            int count = InputText.Length / digits;

            for (int i = 1; i <= count; i++)
            {
                if (InputText.Length > digits * i)
                {
                    InputText = InputText.Insert(digits * i, "\r\n\t\t");
                }
            }
            return InputText;
        }

        public string PhoneString(string phoneNo)
        {
            // Only 10-character numbers are formatted: "5551234567" becomes "555-1234567" after
            // the first insert and then "555-123-4567", since the first dash shifts the second
            // position to 7. Other lengths come back unchanged.
            if (phoneNo.Length == 10)
            {
                phoneNo = phoneNo.Insert(3, "-");
                phoneNo = phoneNo.Insert(7, "-");
            }
            return phoneNo;
        }

        #region "Mouse & Key Events"
        /// <summary>
        /// Keyboard focus reuses the hover styling; the designer wires these handlers to all three
        /// buttons, not only Generate.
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
            // Restores the button's normal look according to its current Enabled state.
            ClsGeneral.EnabledButton(new Button[] { (Button)sender }, ((Button)sender).Enabled);
        }
        #endregion

        private void dgvSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // Header clicks (row -1) are ignored.
                if (e.RowIndex > -1)
                {
                    BillNumber = "";
                    foreach (DataGridViewRow rw in dgvSearch.Rows)
                    {
                        // When the clicked row was not already checked, every row is unchecked and
                        // recoloured, giving a single selection. If it was already checked, other
                        // checked rows stay as they are.
                        if (Convert.ToBoolean(dgvSearch.Rows[e.RowIndex].Cells["Select"].Value) == false)
                        {
                            dgvSearch.Rows[rw.Index].Cells["Select"].Value = false;
                            dgvSearch.Rows[rw.Index].Cells["Select"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                            dgvSearch.Rows[rw.Index].Cells["SNo"].Style.BackColor = ClsGeneral.GridSNoEmptyColor;
                        }
                    }
                    dgvSearch.Rows[e.RowIndex].Cells["Select"].Value = true;
                    dgvSearch.Rows[e.RowIndex].Cells["Select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                    dgvSearch.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                    // Only a click in the Preview column opens the preview; other cells just
                    // select the row.
                    if (dgvSearch.Columns[e.ColumnIndex].Name == "Preview")
                    {
                        PrintReceipt("Preview", e.RowIndex);
                    }
                }
            }
            catch(Exception ex)
            {
                Errorlog.WriteError("ReprintReceipt", "dgvSearch_CellClick", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void txtBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter (char 13) searches only when the box has text. Non-numeric text still runs
                // the date-only search, because getdata drops it.
                if (e.KeyChar == (char)13)
                {
                    if (txtBillNo.Text.Trim() != "")
                    {
                        getdata();
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ReprintReceipt", "txtBillNo_KeyPress", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
