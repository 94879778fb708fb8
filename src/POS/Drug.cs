/*
 * A Windows Forms screen for maintaining drug records. It opens only for users whose rights for
 * code "12" come back as FullAccess or ReadOnly, and it fills and clears the entry tabs, lists
 * drugs through DrateFen.BLL.Drug and checks the configured mandatory fields before saving.
 * Keyboard flow is driven by the CtrlNames array. ChangeControlonEnter turns off TabStop on the
 * listed controls and hooks Enter, so ProcessCmdKey and obj_KeyDown move focus themselves by
 * walking that array, skipping hidden and disabled entries and switching tab pages on the way.
 * Allctrls is a shared scratch array that most of these methods overwrite with Controls.Find
 * results, so what it holds lasts only until the next lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Gma.UserActivityMonitor;

using DrateFen.BLL;

using GARLADORCustomControl;
using DrateFen.Utils;

namespace DrateFen.POS
{
    public partial class Drug : Form
    {
        #region member veriable
        private IContainer components = null;
        private int checksum = 0;
        private string[] quantityArr = new string[10];
        private string[] retailPriceArr = new string[10];
         private string strCopy = string.Empty;

         private Master objMaster = new Master();
         private DataTable dtEduMsg = new DataTable();
        #endregion member veriable

        #region Constructors
         /// <summary>
         /// Business-layer drug object; DisplayAll reads the drug list through its List method with
         /// an empty filter.
         /// </summary>
         private DrateFen.BLL.Drug objDrug = new DrateFen.BLL.Drug();

        /// <summary>
        /// Rights are checked before InitializeComponent, so a refused user's form never has its
        /// controls created. Tag keeps the boolean result and Close is called from inside the
        /// constructor. An exception here is shown and logged, not rethrown, so the caller still
        /// gets a form object.
        /// </summary>
        public  Drug()
        {
            try
            {
                Tag = CheckUserRights();
                if ((bool)Tag == false)
                {
                    Close();
                }
                else
                {
                    // The read-only setting on txtEMDEduMsg is applied once the controls exist;
                    // DrugSetting sets it again later.
                    InitializeComponent();
                    if (txtEMDEduMsg != null)
                        txtEMDEduMsg.ReadOnly = true;
                }
             }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug","Drug",ex.Message,ex);
            }
        }

        ~Drug()
        {
        }

        #endregion constructor

        #region UserDefineMethods
        /// <summary>
        /// iDrugId holds the current drug's RecordId as text, "0" when none is picked. Alt+F sets
        /// it from the chosen list row and resets it to "0" when the picker is dismissed without a
        /// choice.
        /// </summary>
        public string iDrugId = "0";
        public string FromRx ="0";
        public string FromSearchOnlineDrug = "0";
        public string SearchOnlineSave = "";
        public string OldRetailPrice = "";
        /// <summary>
        /// Set by CheckUserRights to the rights string it got back, so once the form is open it is
        /// "FullAccess" or "ReadOnly".
        /// </summary>
        public string Flag = "";
        public string TempDrugId = "";
        /// <summary>
        /// While this is "1", CmdDrug returns at once without switching tabs.
        /// </summary>
        private string Fromload = "";
        private string LexiDrugId = "";
        private string LexiGenProductId = "";

        /// <summary>
        /// Jumps to the tab at index 3 when the compound combo's selected entry is the item whose
        /// text is exactly "Yes".
        /// </summary>
        private void CmdDrug()
        {
            try
            {
                if (Fromload == "1")
                    return;
                if (cmbCompoundDrug.SelectedIndex == cmbCompoundDrug.FindStringExact("Yes"))
                {
                    grpDrugTab.SelectedIndex = 3;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "CmdDrug", ex.Message, ex);
            }
        }
        /// <summary>
        /// When the brand combo's entry at index 1 is selected, switches to the tab at index 1 and
        /// puts the caret in txtGenericBrand's inner TextBox1. Focus is followed by Select so the
        /// inner box also becomes the active control of its container.
        /// </summary>
        private void CmdGenric()
        {
            try
            {
                if (cmbDIBrandDrug.SelectedIndex == 1)
                {
                   grpDrugTab.SelectedIndex = 1;
                   txtGenericBrand.TextBox1.Focus();
                   txtGenericBrand.TextBox1.Select();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "CmdGenric", ex.Message, ex);
            }
        }
        /// <summary>
        /// Gives the four price and cost boxes the same SetDecimalPoint(2, 999999) setting, turns
        /// on IsValidateFired and sizes each inner textBox1 to 79 by 20. A failure on any control
        /// stops the rest and is shown and logged.
        /// </summary>
        private void Numtxtproperty()
        {
            try
            {
                txtODBPrice.SetDecimalPoint(2, 999999);
                txtODBPrice.IsValidateFired = true;
                txtODBPrice.textBox1.Width = 79;
                txtODBPrice.textBox1.Height = 20;

                txtAcquisitionCost.SetDecimalPoint(2, 999999);
                txtAcquisitionCost.IsValidateFired = true;
                txtAcquisitionCost.textBox1.Width = 79;
                txtAcquisitionCost.textBox1.Height = 20;

                txtDIFedMacPrice.SetDecimalPoint(2, 999999);
                txtDIFedMacPrice.IsValidateFired = true;
                txtDIFedMacPrice.textBox1.Width = 79;
                txtDIFedMacPrice.textBox1.Height = 20;

                txtUnitCost.SetDecimalPoint(2, 999999);
                txtUnitCost.IsValidateFired = true;
                txtUnitCost.textBox1.Width = 79;
                txtUnitCost.textBox1.Height = 20;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "Numtxtproperty", ex.Message, ex);
            }
        }

        #region User Rights
        /// <summary>
        /// Asks ClsGeneral for the rights string for code "12". Any value other than "FullAccess"
        /// or "ReadOnly" shows the refusal message and returns false; an exception also returns
        /// false, so a failed lookup never opens the form.
        /// </summary>
        private bool CheckUserRights()
        {
             try
            {
                Flag = ClsGeneral.GetUserRights("12");
                if (Flag != "FullAccess" && Flag != "ReadOnly")
                {
                    Validation.v.MsgBox("You are not authorised to open th form..!!. \r\nPlease contact your administrator");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "CheckUserRights", ex.Message, ex);
                return false;
            }
        }
        #endregion User Rights

        #region Changeenter

        /// <summary>
        /// Walks CtrlNames once and prepares each named control for form-driven navigation.
        /// Handlers are added with +=, so a second call would subscribe every handler twice and
        /// Enter would move focus twice. Removing TabStop stops the framework's own Tab order from
        /// running, leaving ProcessCmdKey in charge of Tab.
        /// </summary>
        private void ChangeControlonEnter()
        {
            try
            {
                foreach (string str in CtrlNames)
                {
                    // Controls.Find with true searches nested containers such as tab pages and
                    // group boxes, so controls on every tab are found by name.
                    if (str != null )
                        Allctrls = this.Controls.Find(str, true);

                    // A name that matches no control is skipped.
                    if (Allctrls.Length == 0)
                        continue;

                    // Buttons and tab pages stay in CtrlNames as stops in the order but get no
                    // handlers. A name shorter than three characters makes Substring throw, which
                    // ends the whole loop in the catch below.
                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                        continue;

                    if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                        continue;

                    // Only a name that resolves to exactly one control is wired.
                    if (Allctrls.Length == 1)
                    {
                        // The match is on the exact runtime type name, so a subclass of any listed
                        // type falls to default and gets no handlers.
                        switch (Allctrls[0].GetType().ToString())
                        {
                            // Plain text, combo and masked boxes also get the Enter and Leave
                            // highlight handlers; only TextBox is forced to upper case here.
                            case "System.Windows.Forms.TextBox":
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                                Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                                ((TextBox)Allctrls[0]).CharacterCasing = CharacterCasing.Upper;
                                break;
                            case "System.Windows.Forms.ComboBox":
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                                Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                                break;
                            case "System.Windows.Forms.MaskedTextBox":
                                Allctrls[0].TabStop = false;
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].Enter += new EventHandler(obj_KeyDown_Enter);
                                Allctrls[0].Leave += new EventHandler(obj_KeyDown_Leave);
                                break;
                            // For the composite controls the handlers go on the inner text box,
                            // since that box, not the wrapper, receives the keystrokes.
                            case "DrateFen.Controls.SearchCombo":
                                ((Controls.SearchCombo)Allctrls[0]).TextBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((Controls.SearchCombo)Allctrls[0]).TextBox1.TabStop = false;
                                ((Controls.SearchCombo)Allctrls[0]).TextBox1.CharacterCasing = CharacterCasing.Upper;
                                break;
                            case "DrateFen.Controls.NumGARLADORCtrl":
                                ((Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.TabStop = false;
                                break;
                            // Date pickers, check boxes and GARLADOR.Date get only the Enter-key
                            // handler and no highlight.
                            case "System.Windows.Forms.DateTimePicker":
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].TabStop = false;
                                break;
                            case "System.Windows.Forms.CheckBox":
                                Allctrls[0].KeyDown += new KeyEventHandler(obj_KeyDown);
                                Allctrls[0].TabStop = false;
                                break;
                            case "GARLADOR.Date":
                                ((Date)Allctrls[0]).KeyDown += new KeyEventHandler(obj_KeyDown);
                                ((Date)Allctrls[0]).TabStop = false;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Drug", "ChangeControlonEnter", ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks the sender up again by name and gives the first match the current-control back
        /// colour from ClsGeneral.
        /// </summary>
        void obj_KeyDown_Enter(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronCurrentControl(Allctrls[0]);
        }

        /// <summary>
        /// Restores the normal back colour on the control being left.
        /// </summary>
        void obj_KeyDown_Leave(object sender, EventArgs e)
        {
            Allctrls = this.Controls.Find(((Control)sender).Name, true);
            if (Allctrls.Length > 0)
                ClsGeneral.setctrlbackcoloronControl(Allctrls[0]);

        }
        /// <summary>
        /// Acts as if Enter were pressed on the named control, so focus lands on the control after
        /// it in CtrlNames, not on the named one. Callers pass the index before their target for
        /// that reason. A name with no match makes Allctrls[0] throw, and the catch shows and logs
        /// it.
        /// </summary>
        private void SetFocus(string str)
        {
            try
            {
                Allctrls = this.Controls.Find(str, true);
                // Buttons and tab pages have no Enter handler of their own, so they are sent
                // straight through obj_KeyDown, which steps on from their name.
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "btn")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                if (Allctrls[0].Name.Substring(0, 3).ToLower().Trim() == "tab")
                {
                    obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                    return;
                }
                // Every case simulates the same Enter; the composite controls pass their inner box
                // so obj_KeyDown sees the wrapper as Parent and steps from the wrapper's name.
                switch (Allctrls[0].GetType().ToString())
                {
                    case "System.Windows.Forms.TextBox":
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        break;
                    case "System.Windows.Forms.ComboBox":
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        break;
                    case "System.Windows.Forms.MaskedTextBox":
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        break;
                    case "DrateFen.Controls.SearchCombo":
                        obj_KeyDown(((Controls.SearchCombo)Allctrls[0]).TextBox1, new KeyEventArgs(Keys.Enter));
                        break;
                    case "DrateFen.Controls.NumGARLADORCtrl":
                        obj_KeyDown(((Controls.NumGARLADORCtrl)Allctrls[0]).textBox1, new KeyEventArgs(Keys.Enter));
                        break;
                    case "System.Windows.Forms.DateTimePicker":
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        break;
                    case "System.Windows.Forms.CheckBox":
                        obj_KeyDown(Allctrls[0], new KeyEventArgs(Keys.Enter));
                        break;
                    case "GARLADOR.Date":
                        obj_KeyDown((Date)Allctrls[0], new KeyEventArgs(Keys.Enter));
                        break;

                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("Drug", "ChangeControlonEnter", ex.Message, ex);

            }
        }

        /// <summary>
        /// Intercepts keys before the focused control sees them. Returning true consumes the key;
        /// anything not handled falls to the base class. Tab and Shift+Tab always return true, even
        /// when the active control is not in CtrlNames, so the framework's own tabbing never runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int i = 0;
            int PrevCtrlindex = 0;
            // 256 and 260 are the Win32 key-down and system key-down messages; Alt combinations
            // arrive as the second.
            if (msg.Msg == 256 || msg.Msg == 260)
            {
                // Keys flags format as comma-joined names, so Shift+Tab prints as "Tab, Shift".
                if (keyData.ToString().Trim() == "Tab, Shift")
                {
                    i = 0;
                    foreach (string str in CtrlNames)
                    {
                        if (this.ActiveControl != null && str.Equals(this.ActiveControl.Name))
                        {
                            // The returned value is one before the previous usable control. With
                            // the active control at index 5 and index 4 usable, it returns 3, and
                            // SetFocus(CtrlNames[3]) steps forward to 4. A return of -1 means
                            // index 0 is the target and is focused directly; -2 means nothing
                            // earlier is usable, so focus wraps to the last name.
                            PrevCtrlindex = findPreviouscontrolIndex(i);
                            if (PrevCtrlindex == -1)
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[0], true)[0]);
                            }
                            else if (PrevCtrlindex > -2)
                            {
                                SetFocus(CtrlNames[PrevCtrlindex]);
                            }
                            else
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(CtrlNames[CtrlNames.Length - 1], true)[0]);
                            }
                            return true;
                        }
                        i = i + 1;
                    }
                    return true;
                }

                else if (keyData.ToString().Trim() == "Tab")
                {

                    // i counts the non-empty names passed before the match; SetFocus on that name
                    // moves focus to the entry after the active one.
                    i = 0;
                    foreach (string str in CtrlNames)
                    {
                      // Null and empty names are skipped before comparing, since str.Equals on a
                      // null name would throw.
                      if(  str==null)
                          continue;

                        if (str == "")
                            continue;
                        if (this.ActiveControl != null && str.Equals(this.ActiveControl.Name))
                        {
                            // Leaving btnDisplay wraps to the drug description on tabPage1 while
                            // either the compound type combo or the description box is visible;
                            // otherwise it goes to the search box.
                            if (cmbCompoundType.Visible)
                            {
                                if (str == "btnDisplay")
                                {
                                    grpDrugTab.SelectedTab = tabPage1;
                                    txtDIDrugDesc.Focus();
                                    txtDIDrugDesc.SelectAll();
                                    return true;
                                }
                            }
                            else if (txtDIDrugDesc.Visible)
                            {
                                if (str == "btnDisplay")
                                {
                                    grpDrugTab.SelectedTab = tabPage1;
                                    txtDIDrugDesc.Focus();
                                    txtDIDrugDesc.SelectAll();
                                    return true;
                                }
                            }
                            else
                            {
                                if (str == "btnDisplay")
                                {
                                    txtSearch.TextBox1.Focus();
                                    return true;
                                }
                            }

                            // At the last counted entry, focus wraps to the first: i - (Length -
                            // 1) is 0 there, e.g. 19 - 19 with 20 names.
                            if (i == (CtrlNames.Length - 1))
                            {
                                ClsGeneral.setctrlfocus(this.Controls.Find(str, true)[0], this.Controls.Find(CtrlNames[i - (CtrlNames.Length - 1)], true)[0]);
                                return true;
                            }
                            SetFocus(CtrlNames[i]);
                            return true;

                        }
                        i = i + 1;
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "F, Alt")
                {
                        // Alt+F opens a serial-number picker only while the drug list is shown and
                        // has rows. MaxRowCount is the grid's row count.
                        if (dgvList.Rows.Count > 0 && dgvList.Visible)
                        {
                            objSearchPopUp = new SearchPopUp();
                            ClsGeneral.MDIFormSetting(objSearchPopUp);
                            objSearchPopUp.MaxRowCount = dgvList.Rows.Count;
                            ClsGeneral.BackGroundPopup(objSearchPopUp);
                            // Flag "1" means a serial number was chosen. Every row whose SNo cell
                            // text equals it sets iDrugId and calls loaddrug; the loop does not
                            // stop at the first match.
                            if (objSearchPopUp.Flag == "1")
                            {
                                foreach (DataGridViewRow dr in dgvList.Rows)
                                {
                                    if (objSearchPopUp.SNo == dr.Cells["SNo"].Value.ToString())
                                    {
                                        iDrugId = dr.Cells["RecordId"].Value.ToString();


                                        loaddrug();
                                    }
                                }
                            }
                            else
                            {
                                // Without a choice, the current drug id goes back to "0" and the
                                // caret moves to the generic/brand search box.
                                iDrugId = "0";
                                txtGenericBrand.TextBox1.Focus();
                                txtGenericBrand.TextBox1.Select();
                            }
                        }
                        // Runs after the list branch whenever the brand/generic grid is visible
                        // with rows, so one Alt+F can do both.
                        if (dgvBrandGenDrug.Rows.Count > 0 && dgvBrandGenDrug.Visible)
                        {
                            GetBrandGenericRemove();
                        }

                    return true;
                }
                else if (keyData.ToString().Trim() == "PageUp")
                {
                    // PageUp scrolls the list up one row and pins it at 0 at the top. Both
                    // non-zero branches subtract one.
                    if (dgvList.Rows.Count > 0)
                    {
                        if (dgvList.FirstDisplayedScrollingRowIndex <= 0)
                        {
                             dgvList.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else
                            if (dgvList.FirstDisplayedScrollingRowIndex >= dgvList.Rows.Count - 1)
                            {
                                 dgvList.FirstDisplayedScrollingRowIndex = dgvList.FirstDisplayedScrollingRowIndex - 1;
                            }
                            else
                            {
                                 dgvList.FirstDisplayedScrollingRowIndex = dgvList.FirstDisplayedScrollingRowIndex - 1;
                            }
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "Next")
                {
                    // This branch handles the key whose name prints as Next, the same value as
                    // PageDown. It scrolls one row down, clamped to the last row: with 10 rows and
                    // row 0 first, Math.Min(1, 9) gives 1.
                    if (dgvList.Rows.Count > 0)
                    {
                        if (dgvList.FirstDisplayedScrollingRowIndex <= 0)
                        {
                            dgvList.FirstDisplayedScrollingRowIndex = Math.Min(dgvList.FirstDisplayedScrollingRowIndex + 1, dgvList.Rows.Count - 1);
                        }
                        else
                            if (dgvList.FirstDisplayedScrollingRowIndex >= dgvList.Rows.Count - 1)
                            {
                                dgvList.FirstDisplayedScrollingRowIndex = dgvList.Rows.Count - 1;
                            }
                            else
                            {
                                dgvList.FirstDisplayedScrollingRowIndex = dgvList.FirstDisplayedScrollingRowIndex + 1;
                            }
                    }
                    return true;
                }
                else if (keyData.ToString().Trim() == "G, Alt")
                {
                    grpDrugTab.SelectedIndex = 0;
                    return true;
                }
                else if (keyData.ToString().Trim() == "P, Alt")
                {
                    grpDrugTab.SelectedIndex = 1;
                    return true;
                }
                else if (keyData.ToString().Trim() == "O, Alt")
                {
                    grpDrugTab.SelectedIndex = 2;
                    return true;
                }
                else if (keyData.ToString().Trim() == "I, Alt")
                {
                    grpDrugTab.SelectedIndex = 3;
                    return true;
                }
                else if (keyData.ToString().Trim() == "Escape")
                {
                    // Escape closes the form and consumes the key.
                    Close();
                   
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Walks back from currentIndex through CtrlNames and returns two less than the index it
        /// stops at, for the SetFocus step-forward trick. Hidden or disabled controls are passed
        /// over by recursing. A TabPage entry moves its TabControl one tab back, if not already on
        /// the first, and is passed over as well. Reaching index 0 returns -2 whichever way it is
        /// reached.
        /// </summary>
        private int findPreviouscontrolIndex(int currentIndex)
        {
            if (currentIndex == 0)
            {
                return currentIndex - 2;
            }
            Allctrls = this.Controls.Find(CtrlNames[currentIndex - 1], true);
            // A name with no matching control makes Allctrls[0] throw here.
            if (!Allctrls[0].Visible || !Allctrls[0].Enabled)
            {
                return findPreviouscontrolIndex(currentIndex - 1);
            }
            if (Allctrls[0].GetType().ToString() == "System.Windows.Forms.TabPage")
            {
                if (((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex > 0)
                {
                    ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex = ((TabControl)((TabPage)Allctrls[0]).Parent).SelectedIndex - 1;
                }
                return findPreviouscontrolIndex(currentIndex - 1);
            }
            return currentIndex - 2;
        }

        /// <summary>
        /// Upper-cases the sender's text and puts the caret at the end, so an edit in the middle of
        /// the text leaves the caret after the last character. Senders of any type not named in the
        /// switch are left unchanged.
        /// </summary>
        void obj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                switch (sender.GetType().ToString())
                {
                    case "System.Windows.Forms.TextBox":
                        ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
                        ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
                        break;
                    case "System.Windows.Forms.MaskedTextBox":
                        ((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.ToUpper();
                        ((MaskedTextBox)sender).Select(((MaskedTextBox)sender).Text.Length, 0);
                        break;
                    case "DrateFen.Controls.SearchCombo":
                        ((Controls.SearchCombo)sender).TextBox1.Text = ((Controls.SearchCombo)sender).TextBox1.Text.ToUpper();
                        ((Controls.SearchCombo)sender).TextBox1.Select(((Controls.SearchCombo)sender).TextBox1.Text.Length, 0);
                        break;
                    // This case reads the control in Allctrls[0], not the sender.
                    case "DrateFen.Controls.NumGARLADORCtrl":
                        ((Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text = ((Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text.ToUpper();
                        ((Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Select(((Controls.NumGARLADORCtrl)Allctrls[0]).textBox1.Text.Length, 0);
                        break;
                    default:
                        break;
                }

            }
            catch(Exception ex)
            {
                // Errors here are logged before being shown, unlike most handlers in this form.
                Errorlog.WriteError("Drug", "obj_TextChanged", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Moves focus to the first visible, enabled control after CurrentCtrl in CtrlNames. It
        /// does this by renaming CurrentCtrl to each skipped entry so a later pass of the same
        /// foreach matches it. For names [a, b(hidden), c] starting at a: b is hidden, CurrentCtrl
        /// becomes b, the next pass matches b and focuses c.
        /// </summary>
        private void GetFocusOnNextControl(string CurrentCtrl)
        {
            try
            {
                int counter1 = 0;
                int counter2 = 0;
                foreach (string str in CtrlNames)
                {
                    if (str == CurrentCtrl)
                    {
                        // Enter in txtSNo1 keeps focus there whenever the box holds text.
                        if (str == "txtSNo1")
                        {
                            if (txtSNo1.Text.Trim() != "")
                            {
                                return;
                            }

                        }

                        // counter1 is the position of the matched name, so counter2 is the entry
                        // after it; at the end of the list the method returns and focus stays.
                        counter2 = counter1 + 1;
                        if (CtrlNames.Length <= counter2)
                            return;

                        Allctrls = this.Controls.Find(CtrlNames[counter2], true);
                        if (Allctrls.Length == 0)
                            continue;

                        // A tab-page entry brings that page forward so the controls on it can take
                        // focus. CurrentCtrl is then set to the page's name so the next pass steps
                        // past it.
                        if (Allctrls[0].Name.ToLower().Substring(0, 3).ToLower().Trim() == "tab")
                        {
                            
                            ((TabControl)Allctrls[0].Parent).SelectedTab = (TabPage)Allctrls[0];
                            CurrentCtrl = this.Controls.Find(CtrlNames[counter2], true)[0].Name;
                            counter1++;
                            continue;
                        }
                        // The loop body always leaves on its first pass: it either focuses the
                        // control or hands its name on as the new CurrentCtrl.
                        while (true)
                        {
                            counter2++;
                            if (Allctrls[0].Visible && Allctrls[0].Enabled)
                            {
                                if (Allctrls.Length == 1)
                                {
                                    // setctrlfocus gets both the control being left and the
                                    // control to focus.
                                    ClsGeneral.setctrlfocus(this.Controls.Find(str, true)[0], Allctrls[0]);
                                    return;
                                }
                                CurrentCtrl = Allctrls[0].Name;
                                break;
                            }
                            else
                            {
                                CurrentCtrl = Allctrls[0].Name;
                                break;
                            }
                        }
                    }
                    counter1++;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Drug", "GetFocusOnNextControl", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);

            }

        }
        /// <summary>
        /// Only Enter moves focus; every other key passes through untouched.
        /// </summary>
        void obj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                // For a numeric wrapper's inner box the step is taken from the wrapper's name, the
                // one listed in CtrlNames.
                if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.NumGARLADORCtrl")
                {
                    GetFocusOnNextControl(((Control)sender).Parent.Name);
                    return;
                }
                else if (((Control)sender).Parent.GetType().ToString() == "DrateFen.Controls.SearchCombo")
                {
                    try
                    {
                        // While the search combo's SetCtr is visible, Enter does not move focus.
                        // If reading SetCtr throws, focus moves on as if it were hidden.
                        if (((Controls.SearchCombo)((Control)sender).Parent).SetCtr.Visible == false)
                        {
                            GetFocusOnNextControl(((Control)sender).Parent.Name);
                            return;
                        }
                    }
                    catch
                    {
                        GetFocusOnNextControl(((Control)sender).Parent.Name);
                        return;
                    }
                    return;
                }
                // Ordinary controls step from their own name.
                GetFocusOnNextControl(((Control)sender).Name);

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Drug", "obj_KeyDown", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }

        }
        #endregion Changeenter
        string path = "";
        string ImageName = "";
        string sourcePath = "";
        string targetPath = "";
        string ImageName_final = "";
        OpenFileDialog filetoopen = new OpenFileDialog();
        private string ChkRdb = "";

        private bool flageduevent = true;

        private GARLADORDrugDBService obj = null;
        private string CmpoundUpdateID = "";
        private bool IsCmpoundUpdate = false;
        private string ImgPath = "";
        private string AddNewDocumnet = "";
        private bool EventBinded = false;
        private string PicBoxName = "";
        private string EditFileName = "";
        private DataTable dt = null;
        private string FileName = "";
        private int ImgPnlLocX = 0;
        private int ImgPnlLocY = 0;

        #region search

        private void chkRetailPrice()
        {
            try
            {
            }
            catch
            {
            }
        }
        #endregion search

        /// <summary>
        /// Makes the education message box read-only and tells the two drug pickers and the search
        /// box which kind of lookup they serve. Errors here are shown in a plain message box and
        /// not logged.
        /// </summary>
        private void DrugSetting()
        {
            try
            {
                if (txtEMDEduMsg != null)
                    txtEMDEduMsg.ReadOnly = true;
                
                txtGenericBrand.CtrlType = "Drug";
                txtCDDNamePId1.CtrlType = "Drug";
                txtSearch.CtrlType = "alldrug";
                // Names the columns the search box keeps hidden from the user.
                txtSearch.HidenMember = "RecordID,NDC_ProductID,AWP,IsGeneric,SigInfo";
             }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Fills the combos whose items carry a value (unit, refill expiry, control class, …).</summary>
        private void fillComboBox()
        {
            try
            {
                // Values are a mix of strings and ints because BindCombo's Value column holds
                // objects; the "Select" row's value differs per combo ("0", "", 0 or the
                // DrugClass.Select name).
                BindCombo(cmbDIUnitOfMes, "Select", "0", "EA", "124", "GM", "125", "ML", "126");
                BindCombo(cmbRifillExp, "Select", "", "12 Month", "12", "6 Month", "6", "NO VALIDITY", "0");
                // The control-class combo uses each DrugClass name as both its text and its value.
                BindCombo(cmbDIControlClass, "Select", DrugClass.Select.ToString(), DrugClass.Regular.ToString(), DrugClass.Regular.ToString(),
                    DrugClass.Controlled.ToString(), DrugClass.Controlled.ToString(), DrugClass.Narcotics.ToString(), DrugClass.Narcotics.ToString());
                BindCombo(cmdIntervention, "Select", 0, "M0 - Prescriber consulted", "M0", "R0 - Pharmacist consulted", "R0", "P0 - Patient consulted", "P0");
                BindCombo(cmbCompoundType, "Select", 0, "Capsule", "1", "Cream", "2", "Solution", "3", "Suspension", "4");
                BindCombo(cmbunlistedcompound, "Select", 0, "Unlisted compound", "1");
                // The supply combo gets its own table with an int Value column instead of going
                // through BindCombo.
                cmbDrugSupply.DisplayMember = "Text";
                cmbDrugSupply.ValueMember = "Value";
                DataTable supply = new DataTable();
                supply.Columns.Add("Text");
                supply.Columns.Add("Value", typeof(int));
                supply.Rows.Add("Select", 0);
                supply.Rows.Add("Supply Item", 1);
                cmbDrugSupply.DataSource = supply;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "fillComboBox", ex.Message, ex);
            }
        }

        /// <summary>Binds text/value pairs to a combo; a "Select" value of 0 is what BlankField resets to.</summary>
        private static void BindCombo(ComboBox cmb, params object[] textValue)
        {
            // Builds a two-column table from alternating text and value arguments; an odd trailing
            // argument is dropped because a pair needs i + 1 to exist. Five arguments give two
            // rows. DisplayMember and ValueMember are set before DataSource so the first binding
            // already uses them.
            DataTable dt = new DataTable();
            dt.Columns.Add("Text");
            dt.Columns.Add("Value", typeof(object));
            for (int i = 0; i + 1 < textValue.Length; i += 2)
                dt.Rows.Add(textValue[i], textValue[i + 1]);
            cmb.DisplayMember = "Text";
            cmb.ValueMember = "Value";
            cmb.DataSource = dt;
        }

        /// <summary>Clears the compound tab: the ingredient rows, the entry boxes and the totals.</summary>
        private void ClearCompoundDetail()
        {
            try
            {
                // Unbinds the ingredient grid and resets every compound amount to "0.00".
                dgvCompound.DataSource = null;
                txtCompoundTime.Text = "0.00";
                txtChargePerMin.Text = "0.00";
                txtSubTotal.Text = "0.00";
                txtMarkUp.Text = "0.00";
                txtTotalMin.Text = "0.00";
                txtTotalMixtureCost.Text = "0.00";
                // CmpdField runs only when both compound combos have items, which is the case once
                // fillComboBox has bound them.
                if (cmbCompoundType.Items.Count > 0 && cmbunlistedcompound.Items.Count > 0)
                    CmpdField();
            }
            catch (Exception ex)
            {
                // Failures here are logged but not shown to the user.
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "ClearCompoundDetail", ex.Message, ex);
            }
        }

        /// <summary>Clears the brand/generic link tab.</summary>
        private void clearGenDrug()
        {
            try
            {
                // Clears both the text and the Tag of the generic/brand picker and hides the
                // serial-number box with its labels.
                txtGenericBrand.TextBox1.Text = "";
                txtGenericBrand.Tag = "";
                dgvBrandGenDrug.DataSource = null;
                txtSNo1.Text = "";
                label25.Visible = false;
                txtSNo1.Visible = false;
                lblBrandDrug.Visible = false;
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "clearGenDrug", ex.Message, ex);
            }
        }

        /// <summary>Clears the price rules (cash, ODB, other) and the intervention fees.</summary>
        private void clearPriceChart()
        {
            try
            {
                // SelectedIndex 0 is set only on combos that have items, since setting it on an
                // empty combo throws.
                foreach (ComboBox cmb in new[] { cmbPriceForCash, cmbPriceForCash1, cmbPriceForODB, cmbPriceForODB1, cmbPriceForOther, cmbPriceForOther1 })
                    if (cmb.Items.Count > 0) cmb.SelectedIndex = 0;
                txtPriceForCash.Text = "";
                txtPriceForODB.Text = "";
                txtPriceForOther.Text = "";
                txtInteven.Text = "";
                txtInteven1.Text = "";
                chkzeromarkup.Checked = false;
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "clearPriceChart", ex.Message, ex);
            }
        }

        /// <summary>The drug list's look: a Select column, amounts right, inactive drugs marked.</summary>
        private void DGvSetting()
        {
            try
            {
                // Needs RecordId, SNo and Drug Name columns in the list table; a missing one
                // throws and is only logged.
                ClsGeneral.DgvSetting(dgvList, true, "Pkg Size,Acq Cost,QOH", "SNo,Status");
                dgvList.Columns["RecordId"].Visible = false;
                dgvList.Columns["SNo"].Width = 40;
                dgvList.Columns["Drug Name"].Width = 250;
                DgvSNoChangeColor("Active");
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "DGvSetting", ex.Message, ex);
            }
        }

        /// <summary>Lists every drug that is not deleted.</summary>
        private void DisplayAll()
        {
            try
            {
                // An empty filter asks the business layer for the full list.
                dtSource = objDrug.List("");
                dgvList.DataSource = dtSource;
                // The grid, its label and the serial-number box are shown only when rows came
                // back; column settings are applied only then.
                dgvList.Visible = dtSource.Rows.Count > 0;
                label66.Visible = dgvList.Visible;
                txtSNo.Visible = dgvList.Visible;
                if (dgvList.Visible)
                    DGvSetting();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "DisplayAll", ex.Message, ex);
            }
        }

        private void btnDisplayAll_Click(object sender, EventArgs e)
        {
            // Clearing the search text and Tag before reusing the search handler turns it into a
            // search with no filter.
            txtSearch.TextBox1.Text = "";
            txtSearch.Tag = "";
            btnSearch_Click(sender, e);
        }

        /// <summary>Save and Save &amp; Exit: the mandatory fields first, then SaveDrug.</summary>
        private void btnDISave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved while a configured mandatory field is empty.
                if (!MandatoryFilled())
                    return;
                // If SaveDrug throws, the catch shows the error and the success message is
                // skipped.
                SaveDrug(sender, e);
                Validation.v.MsgBox("Drug saved successfully..!!");
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "btnDISave_Click", ex.Message, ex);
            }
        }

        /// <summary>Refuses the save, naming the first empty field of ClsGeneral.MandatioryCtlName.</summary>
        private bool MandatoryFilled()
        {
            // names and captions are parallel arrays: the caption at an index is used in the
            // message for the control at the same index.
            string[] names = { "txtDIDrugDesc", "txtDIProductID", "txtPackageSize", "cmbDIDrugType", "cmbDIUnitOfMes", "cmbDIControlClass" };
            string[] captions = { "drug name", "NDC", "package size", "drug type", "unit of measure", "control class" };
            for (int i = 0; i < names.Length; i++)
            {
                // Both sides are wrapped in commas so only whole names match. With
                // "txtDIDrugDesc,cmbDIDrugType" configured, ",cmbDIDrugType," is found, but a
                // longer name that merely begins with a listed one would not be.
                if (("," + ClsGeneral.MandatioryCtlName + ",").IndexOf("," + names[i] + ",") < 0)
                    continue;
                // Each listed name must exist on the form; otherwise [0] throws and
                // btnDISave_Click's catch reports it.
                Control ctl = Controls.Find(names[i], true)[0];
                // A combo counts as empty at index 0, the "Select" row, or -1; a numeric control
                // is judged by its inner box; anything else by its trimmed Text.
                bool empty = ctl is ComboBox ? ((ComboBox)ctl).SelectedIndex <= 0
                    : ctl is DrateFen.Controls.NumGARLADORCtrl ? ((DrateFen.Controls.NumGARLADORCtrl)ctl).textBox1.Text.Trim() == ""
                    : ctl.Text.Trim() == "";
                if (empty)
                {
                    // Combos get "Please select", the rest "Please enter", followed by the
                    // caption.
                    Validation.v.MsgBox((ctl is ComboBox ? "Please select " : "Please enter ") + captions[i] + "..!!");
                    // The first tab is brought forward before focusing the empty control, and the
                    // first empty field found stops the check.
                    grpDrugTab.SelectedIndex = 0;
                    ClsGeneral.setctrlfocus(ctl);
                    return false;
                }
            }
            return true;
        }

        #endregion UserDefineMethods
    }
}
