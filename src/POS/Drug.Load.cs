/*
 * Sets up the drug maintenance form when it loads and holds its small field and key handlers.
 * Drug_Load fills combo boxes, sizes the inner text boxes of custom controls and wires print and
 * leave events. Its finally block then picks add, edit or read-only mode from Flag, FromRx,
 * iDrugId and GlobalData values, and loads a stored drug when one is named. ChangeControlEnter
 * runs near the end of that block and fills the shared CtrlNames field before calling
 * ChangeControlonEnter, which takes no arguments. The remaining handlers put defaults into blank
 * quantity fields, copy the acquisition cost into the other cost boxes, switch between the search
 * grid and the tabs, and change tabs with Shift+F7, F8 and F9.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Data.OleDb;
using DrateFen.Utils;
using DrateFen.BLL;
using DrateFen.CardProcess;
using System.Xml.XPath;
using DrawingT = System.Drawing.Text;
#region Update .net
#endregion .net
namespace DrateFen.POS
{
    public partial class Drug : Form
    {

        #region Change Control on Enter
        /// <summary>
        /// Builds the ordered list of control names in the CtrlNames field, then hands it to
        /// ChangeControlonEnter. It also records the comma-separated names of the required fields
        /// in ClsGeneral.MandatioryCtlName.
        /// </summary>
        private void ChangeControlEnter()
        {
            try
            {
                // The array has 127 slots, but only 122 names are written below (indices 0 to
                // 121), so the last five entries stay null.
                CtrlNames = new string[127];
                int I;
                I = 0;
                CtrlNames[I] = "txtDIDrugDesc"; I = I + 1;
                CtrlNames[I] = "txtDIManufacturer"; I = I + 1;
                CtrlNames[I] = "txtDIProductID"; I = I + 1;
                CtrlNames[I] = "txtPackageSize"; I = I + 1;
                CtrlNames[I] = "cmbDIUnitOfMes"; I = I + 1;
                CtrlNames[I] = "cmbRifillExp"; I = I + 1;
                CtrlNames[I] = "cmbDIDrugType"; I = I + 1;
                CtrlNames[I] = "cmbDIControlClass"; I = I + 1;
                CtrlNames[I] = "chkIsFormulary"; I = I + 1;
                CtrlNames[I] = "txtDILot"; I = I + 1;
                CtrlNames[I] = "txtBarcode"; I = I + 1;
                CtrlNames[I] = "txtAcquisitionCost"; I = I + 1;
                CtrlNames[I] = "txtUnitCost"; I = I + 1;
                CtrlNames[I] = "txtUPC"; I = I + 1;
                CtrlNames[I] = "cmdIntervention"; I = I + 1;
                CtrlNames[I] = "txtODBPrice"; I = I + 1;
                CtrlNames[I] = "chkzeromarkup"; I = I + 1;
                CtrlNames[I] = "cmbPriceForCash"; I = I + 1;
                CtrlNames[I] = "txtPriceForCash"; I = I + 1;
                CtrlNames[I] = "cmbPriceForCash1"; I = I + 1;
                CtrlNames[I] = "txtInteven"; I = I + 1;
                CtrlNames[I] = "txtInteven1"; I = I + 1;
                CtrlNames[I] = "cmbPriceForODB"; I = I + 1;
                CtrlNames[I] = "txtPriceForODB"; I = I + 1;
                CtrlNames[I] = "cmbPriceForODB1"; I = I + 1;
                CtrlNames[I] = "txtSchedule"; I = I + 1;
                CtrlNames[I] = "cmbPriceForOther"; I = I + 1;
                CtrlNames[I] = "txtPriceForOther"; I = I + 1;
                CtrlNames[I] = "cmbPriceForOther1"; I = I + 1;
                CtrlNames[I] = "DtpLotExpDate"; I = I + 1;
                CtrlNames[I] = "txtQuickSearchDrug"; I = I + 1;
                CtrlNames[I] = "chkPrintEduMsg"; I = I + 1;
                CtrlNames[I] = "txtDICurrentQtyOnHand"; I = I + 1;
                CtrlNames[I] = "btnUpdateQtyOnHand"; I = I + 1;
                CtrlNames[I] = "cmbDIBrandDrug"; I = I + 1;
                CtrlNames[I] = "cmbDrugSupply"; I = I + 1;
                CtrlNames[I] = "txtDIMinQtyOnHand"; I = I + 1;
                CtrlNames[I] = "txtDrugMaxQty"; I = I + 1;
                CtrlNames[I] = "cmbCompoundDrug"; I = I + 1;
                CtrlNames[I] = "cmbDIActiveDrug"; I = I + 1;
                CtrlNames[I] = "txtSiginfo"; I = I + 1;
                CtrlNames[I] = "cmbFSAType"; I = I + 1;
                CtrlNames[I] = "txtTherapeuticClass"; I = I + 1;
                CtrlNames[I] = "txtRemark"; I = I + 1;
                CtrlNames[I] = "txtSideEffect"; I = I + 1;
                CtrlNames[I] = "txtColor"; I = I + 1;
                CtrlNames[I] = "txtBackColor"; I = I + 1;
                CtrlNames[I] = "txtShape"; I = I + 1;
                CtrlNames[I] = "txtImprint"; I = I + 1;
                CtrlNames[I] = "txtBackID"; I = I + 1;
                CtrlNames[I] = "txtdrugstrength"; I = I + 1;
                CtrlNames[I] = "txtDrugDosageForm"; I = I + 1;
                CtrlNames[I] = "txtDrugRoute"; I = I + 1;
                CtrlNames[I] = "cmbDrugUpdate"; I = I + 1;
                CtrlNames[I] = "cmbpriceupdate"; I = I + 1;
                CtrlNames[I] = "cmbsupplier"; I = I + 1;
                CtrlNames[I] = "txtCoating"; I = I + 1;
                CtrlNames[I] = "txtPotUnitCode"; I = I + 1;
                CtrlNames[I] = "tabPage3"; I = I + 1;
                CtrlNames[I] = "txtGenericBrand"; I = I + 1;
                CtrlNames[I] = "btnSaveBrandDrug"; I = I + 1;
                CtrlNames[I] = "btnRemove"; I = I + 1;
                CtrlNames[I] = "txtSNo1"; I = I + 1;
                CtrlNames[I] = "tabPage4"; I = I + 1;
                CtrlNames[I] = "tabPage5"; I = I + 1;
                CtrlNames[I] = "cmbCBase"; I = I + 1;
                CtrlNames[I] = "txtCDDNamePId1"; I = I + 1;
                CtrlNames[I] = "txtDinNo"; I = I + 1;
                CtrlNames[I] = "txtCPack"; I = I + 1;
                CtrlNames[I] = "txtCVolume"; I = I + 1;
                CtrlNames[I] = "txtCStrength"; I = I + 1;
                CtrlNames[I] = "txtCForm"; I = I + 1;
                CtrlNames[I] = "txtQuantity1"; I = I + 1;
                CtrlNames[I] = "txtCUnitCost"; I = I + 1;
                CtrlNames[I] = "txtCSubTotal"; I = I + 1;
                CtrlNames[I] = "btnCmdAdd"; I = I + 1;
                CtrlNames[I] = "btnCmdDelete"; I = I + 1;
                CtrlNames[I] = "btnCDClear"; I = I + 1;
                CtrlNames[I] = "cmbunlistedcompound"; I = I + 1;
                CtrlNames[I] = "cmbCompoundType"; I = I + 1;
                CtrlNames[I] = "txtCompoundTime"; I = I + 1;
                CtrlNames[I] = "txtChargePerMin"; I = I + 1;
                CtrlNames[I] = "txtSubTotal"; I = I + 1;
                CtrlNames[I] = "txtMarkUp"; I = I + 1;
                CtrlNames[I] = "txtTotalMin"; I = I + 1;
                CtrlNames[I] = "txtTotalMixtureCost"; I = I + 1;
                CtrlNames[I] = "tabPage2"; I = I + 1;
                CtrlNames[I] = "txtCW1"; I = I + 1;
                CtrlNames[I] = "txtCW2"; I = I + 1;
                CtrlNames[I] = "txtCW3"; I = I + 1;
                CtrlNames[I] = "txtCW4"; I = I + 1;
                CtrlNames[I] = "txtCW5"; I = I + 1;
                CtrlNames[I] = "txtFW1"; I = I + 1;
                CtrlNames[I] = "txtFW2"; I = I + 1;
                CtrlNames[I] = "txtFW3"; I = I + 1;
                CtrlNames[I] = "txtFW4"; I = I + 1;
                CtrlNames[I] = "txtFW5"; I = I + 1;
                CtrlNames[I] = "btnDISaveExit"; I = I + 1;
                CtrlNames[I] = "btnDISave"; I = I + 1;
                CtrlNames[I] = "btnPrintEdu"; I = I + 1;
                CtrlNames[I] = "btnExportcompound"; I = I + 1;
                CtrlNames[I] = "btnPrintCompoundInfo"; I = I + 1;
                CtrlNames[I] = "btnDrugPriceHistory"; I = I + 1;
                CtrlNames[I] = "btnUpdateFromOLDB"; I = I + 1;
                CtrlNames[I] = "btnDICancel"; I = I + 1;
                CtrlNames[I] = "txtSearch"; I = I + 1;
                CtrlNames[I] = "cmbSDrugType"; I = I + 1;
                CtrlNames[I] = "cmbSGeneric"; I = I + 1;
                CtrlNames[I] = "cmbSStatus"; I = I + 1;
                CtrlNames[I] = "btnSearch"; I = I + 1;
                CtrlNames[I] = "btnDisplayAll"; I = I + 1;
                CtrlNames[I] = "btnClose"; I = I + 1;
                CtrlNames[I] = "btnSelectAll"; I = I + 1;
                CtrlNames[I] = "btnUnselectAll"; I = I + 1;
                CtrlNames[I] = "btnExport"; I = I + 1;
                CtrlNames[I] = "btnUpdateDrugFromOnline"; I = I + 1;
                CtrlNames[I] = "btnActive"; I = I + 1;
                CtrlNames[I] = "btnInactive"; I = I + 1;
                CtrlNames[I] = "txtSNo"; I = I + 1;
                CtrlNames[I] = "btnAdd"; I = I + 1;
                CtrlNames[I] = "btnEdit"; I = I + 1;
                CtrlNames[I] = "btnDisplay";
                // Runs only once CtrlNames is complete. It reads the list from the field, not from
                // a parameter, so it must not be called before the array is filled.
                ChangeControlonEnter();
            }
            catch (Exception ex)
            {
                // If anything fails, the user sees the message and the error is logged under this
                // form and method name; the method does not rethrow.
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "ChangeControlEnter", ex.Message, ex);
            }
            // This sits outside the try block, so the required-field list is set even if building
            // CtrlNames threw.
            ClsGeneral.MandatioryCtlName = "txtDIDrugDesc,txtDIProductID,txtPackageSize,cmbDIDrugType,cmbDIUnitOfMes,cmbDIControlClass";
        }
        #endregion

        #region Method for Captured Image
        private void GetMonoGraphImage(object MonoImage)
        {
        }
        #endregion
        #region Equals two drug cost
        /// <summary>
        /// Fills the compound line's unit cost from the drug chosen in the search combo named
        /// txtCDDNamePId plus i. It also rewrites the quantity box. When no drug is chosen, it
        /// resets both fields to zero.
        /// </summary>
        private void costcalculate(int i)
        {
            // The catch at the end is empty, so any failure leaves the two text boxes as they
            // were. That includes a missing control, a null Tag or a bad conversion.
            try
            {
                Decimal QTY = 0;
                long ItemId = 0;
                // The chosen drug's record id is kept in the combo's Tag, not in its text;
                // Controls.Find searches child containers too because of the true argument.
                string ItemdrugId = ((DrateFen.Controls.SearchCombo)this.Controls.Find("txtCDDNamePId" + i.ToString() + "", true)[0]).Tag.ToString();
                // An empty Tag means no drug is chosen, and the else branch zeroes the quantity
                // and unit cost.
                if (ItemdrugId != "")
                {
                    // Hyphens are stripped from the id and single quotes are doubled before it is
                    // put inside the SQL literal. isnull turns missing costs into 0 so the
                    // conversions below get a number.
                    DataTable dt = DrateFen.BLL.DB.GetData("select pkg_Size,isnull(Acquisition_Cost,'0') as 'Acquisition_Cost',isnull(UnitCost,'0') as 'UnitCost' from rx_drug where recordid = '" + ItemdrugId.Replace("-", "").Replace("'", "''") + "'");
                    if (dt.Rows.Count > 0)
                    {
                        decimal cost = Convert.ToDecimal(dt.Rows[0]["Acquisition_Cost"].ToString());
                        decimal Unitcost = Convert.ToDecimal(dt.Rows[0]["UnitCost"].ToString());
                        // A blank or non-numeric quantity leaves QTY at 0. Then no unit cost is
                        // computed and the box is rewritten as "0".
                        if (txtQuantity1.Text.Trim() != "" && ClsGeneral.IsNumeric(txtQuantity1.Text.Trim()))
                            QTY = Convert.ToDecimal(txtQuantity1.Text.Trim());


                        decimal pkgQTY = 0;
                        // The package size is used only when it is numeric; otherwise pkgQTY is 0.
                        if (dt.Rows[0]["pkg_Size"].ToString().Trim() != "" && ClsGeneral.IsNumeric(dt.Rows[0]["pkg_Size"].ToString().Trim()))
                            pkgQTY = Convert.ToDecimal(dt.Rows[0]["pkg_Size"].ToString().Trim());
                        else
                            pkgQTY = 0;




                        // The unit cost is filled only when a quantity was entered.
                        if (QTY != 0)
                        {
                            // A stored unit cost wins. Only when it is 0 or less is a per-unit
                            // cost derived from the acquisition cost.
                            if (Unitcost > 0)
                            {
                                txtCUnitCost.Text = Unitcost.ToString("#.##");
                            }
                            else
                            {
                                // Acquisition cost is for a whole package. For example, a cost of
                                // 30 with a package size of 12 gives 2.5, which the "#.##" format
                                // shows as "2.5". Note that "#.##" prints no leading zero, so 0.25
                                // shows as ".25".
                                cost = (cost / pkgQTY);

                                txtCUnitCost.Text = cost.ToString("#.##");
                            }

                        }
                        // decimal keeps the scale that was typed, so "5.000" parses to 5.000 and
                        // is shown as "5.00", while "5" stays "5".
                        txtQuantity1.Text = QTY.ToString().Replace(".000", ".00");


                    }


                }
                else
                {
                    txtQuantity1.Text = "0";
                    txtCUnitCost.Text = "0.00";
                }
            }
            catch { }
        }
        #endregion

        #region code to set Max length of text box
        /// <summary>
        /// Limits the package size entry to 50 characters, through the inner text box of the custom
        /// control.
        /// </summary>
        private void setMaxLengthOfControls()
        {
            txtPackageSize.textBox1.MaxLength = 50;
        }

        #endregion
        #region Handles

        /// <summary>
        /// Sets up the form in a fixed order: look and print events, search grids and combos,
        /// default selections, event wiring, then button states. The finally block picks the mode
        /// and loads a drug if one is named.
        /// </summary>
        private void Drug_Load(object sender, EventArgs e)
        {

            #region
            try
            {
                // FromRx is set to "Add" here, before the finally block tests it for "Add" or
                // "AddSearchOnline".
                FromRx = "Add";

                // An HTML hex colour string; ColorConverter turns it into a Color for the group
                // box background.
                String WebLink = "#BDCED6";



                ColorConverter converter = new ColorConverter();
                grpBox6.BackColor = (Color)converter.ConvertFromString(WebLink);
                txtQuantity1.Width = txtQuantity1.Width;


                // A new PrintDocument is created on each load. Its two events are routed to the
                // form's education-print methods, which receive only the event arguments.
                printDoc1 = new PrintDocument();

                // Each page render is passed to PrintDrugEducation_Event.
                printDoc1.PrintPage += (button1, Mye) =>
                {
                    PrintDrugEducation_Event(Mye);

                };

                // Setup before printing starts is passed to printDocument1_BeginPrint.
                printDoc1.BeginPrint += (button1, Mye) =>
                {
                    printDocument1_BeginPrint(Mye);

                };

                // Updating quantity on hand stays disabled until something else turns it on.
                btnUpdateQtyOnHand.Enabled = false;
                txtSearch.CtrlType = "alldrug";
                // Several custom controls wrap an inner text box. Its width is set to the outer
                // control's width so the text area fills the control.
                txtGenericBrand.TextBox1.Width = txtGenericBrand.Width;
                txtDrugMaxQty.textBox1.Width = txtDrugMaxQty.Width;
                txtSearch.TextBox1.Width = txtSearch.Width;
                SearchOnlineSave = "";
                txtPackageSize.textBox1.Width = txtPackageSize.Width;
                cmbEduLanguage.SelectedIndex = 0;
                cmdIntervention.DropDownWidth = 280;
                #region Call Search Grid Setting
                // Grid and combo setup for the search and brand/generic lists. SNo is checked
                // first so DgvSetting runs only if that column exists on dgvBrandGenDrug.
                DrugSetting();
                CmdDrug();
                if (dgvBrandGenDrug.Columns["SNo"] != null)
                {
                    ClsGeneral.DgvSetting(dgvBrandGenDrug, false, "", "");
                }
                dgvList.Visible = false;
                CmdGenric();
                DtGeneric();

                #endregion
                Numtxtproperty();
                // Sets the default first item in each search filter and price combo. The
                // active-drug combo starts on its second item instead.
                cmbSDrugType.SelectedIndex = 0;
                cmbSGeneric.SelectedIndex = 0;
                cmbSStatus.SelectedIndex = 0;
                cmbPriceForCash.SelectedIndex = 0;
                cmbPriceForCash1.SelectedIndex = 0;
                cmbPriceForODB.SelectedIndex = 0;
                cmbPriceForODB1.SelectedIndex = 0;
                cmbPriceForOther.SelectedIndex = 0;
                cmbPriceForOther1.SelectedIndex = 0;
                cmbDIDrugType.SelectedIndex = 0;
                cmbDIBrandDrug.SelectedIndex = 0;
                cmbCompoundDrug.SelectedIndex = 0;
                cmbDIActiveDrug.SelectedIndex = 1;
                cmbCBase.SelectedIndex = 0;
                txtCDDNamePId1.TextBox1.Width = txtCDDNamePId1.Width;

                chkPrintEduMsg.Checked = false;
                lblIsFormulary.Checked = false;
                // Tooltips carry the pharmacy name from the global settings as their title.
                toolTip1.ToolTipTitle = GlobalData.GlobalVariables.PharmacyName;
                lblDIListPriceUpdate.Visible = false;
                txtDIDrugDesc.Focus();
                txtDIDrugDesc.SelectAll();
                cmbDrugUpdate.DropDownWidth = 300;
                cmbpriceupdate.DropDownWidth = 300;
                cmbsupplier.SelectedIndex = 0;
                cmbDrugUpdate.SelectedIndex = 0;
                cmbpriceupdate.SelectedIndex = 0;
                txtDIRec.Enabled = false;
                #region  Bing Function and Event
                // Blank quantity fields are turned into "0" when focus leaves them, through the
                // handlers further down.
                this.txtDICurrentQtyOnHand.Leave += new EventHandler(txtDICurrentQtyOnHand_Leave);
                this.txtDIMinQtyOnHand.Leave += new EventHandler(txtDIMinQtyOnHand_Leave);
                // Shift+F7, F8 and F9 change tabs through grpDrugTab_KeyDown.
                grpDrugTab.KeyDown += new KeyEventHandler(grpDrugTab_KeyDown);
                // The loop runs once, for i = 1. It attaches the compound-line leave handler to
                // both the quantity box and the first ingredient search combo, then zeroes the
                // line's cost and quantity.
                for (int i = 1; i <= 1; i++)
                {
                    try
                    {
                        txtQuantity1.Leave += new EventHandler(txtQuantity1_Leave);
                        ((DrateFen.Controls.SearchCombo)this.Controls.Find("txtCDDNamePId" + i.ToString() + "", true)[0]).Leave += new EventHandler(txtQuantity1_Leave);

                        txtCUnitCost.Text = "0.00";
                        txtQuantity1.Text = "0.00";
                        txtCDDNamePId1.TextBox1.Width = txtCDDNamePId1.Width;
                        // This fixed width replaces the width set on the line above.
                        txtCDDNamePId1.TextBox1.Width = 168;
                    }
                    catch { }

                }
                txtAcquisitionCost.textBox1.Width = txtAcquisitionCost.Width;
                txtUnitCost.textBox1.Width = txtUnitCost.Width;
                txtODBPrice.textBox1.Width = txtODBPrice.Width;
                txtDIFedMacPrice.textBox1.Width = txtDIFedMacPrice.Width;
                #endregion

                // Combos are filled before BlankField clears the entry fields, so the form starts
                // empty but with lists ready.
                fillComboBox();
                BlankField();
                lstboxPriceCode.Visible = false;

                #region
                // Default state before the finally block: Add is highlighted and enabled, Edit is
                // disabled, and Display is enabled.
                btnAdd.BackColor = Color.LightBlue;
                btnEdit.Enabled = false;
                Button[] btnCol = new Button[1];
                btnCol[0] = btnEdit;
                ClsGeneral.EnabledButton(btnCol, false);
                btnCol = new Button[2];
                btnCol[0] = btnAdd;
                btnCol[1] = btnDisplay;

                ClsGeneral.EnabledButton(btnCol, true);
                ClsGeneral.SelectedButton(btnAdd);

                #endregion
                #region  Method to Call to get Drug From Temp Drug on 2nd Window and Onlne from Edit
                // A drug id passed in as TempDrugId is loaded through LoadDrugfromTempDrug. Both
                // null and empty mean there is nothing to load.
                if (TempDrugId != "" && TempDrugId != null)
                {
                    LoadDrugfromTempDrug(TempDrugId);
                }
                #endregion
                cmbunlistedcompound.DropDownWidth = 200;
                cmbRxNetDrug.SelectedIndex = 0;
                label25.Visible = false;
                txtSNo1.Visible = false;
                // An empty or "0" iDrugId means a new drug, so quantity on hand starts at "0.00".
                if (iDrugId == "" || iDrugId == "0")
                {
                    txtDICurrentQtyOnHand.Text = "0.00";
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Load errors are shown and logged, but the finally block below still sets buttons
                // and may load a drug.
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "Drug_Load", ex.Message, ex);
            }
            finally
            {
                // Flag "ReadOnly" disables save, save-and-exit and print. Any other value enables
                // them, both directly and through ClsGeneral.EnabledButton.
                if (Flag == "ReadOnly")
                {
                    btnDISave.Enabled = false;
                    btnDISaveExit.Enabled = false;
                    btnPrint.Enabled = false;
                    Button[] btnCol = new Button[3];
                    btnCol[0] = btnDISave;
                    btnCol[1] = btnDISaveExit;
                    btnCol[2] = btnPrint;
                    ClsGeneral.EnabledButton(btnCol, false);
                }
                else
                {
                    btnDISave.Enabled = true;
                    btnDISaveExit.Enabled = true;
                    btnPrint.Enabled = true;
                    Button[] btnCol = new Button[3];
                    btnCol[0] = btnDISave;
                    btnCol[1] = btnDISaveExit;
                    btnCol[2] = btnPrint;
                    ClsGeneral.EnabledButton(btnCol, true);
                }

                // Add modes. A real iDrugId (not empty, not "0") opens that drug in edit mode;
                // otherwise the form stays in add mode.
                if (FromRx == "Add" || FromRx == "AddSearchOnline")
                {
                    if (iDrugId != "" && iDrugId != "0")
                    {
                        // The drug is loaded only if its record exists and IsFormula is 0 or null.
                        // In either case the form switches to edit buttons.
                        DataTable v_codedt = DrateFen.BLL.DB.GetData("select * from rx_drug where recordid = '" + iDrugId.Replace("'", "''") + "' and isnull(IsFormula,'0') = 0 ");
                        if (v_codedt.Rows.Count > 0)
                        {
                            loaddrug();
                        }
                        txtDIDrugDesc.Focus();
                        btnAdd.Visible = true;
                        btnDisplay.Visible = true;
                        btnDISave.Visible = true;
                        btnEdit.Visible = true;
                        Button[] btnCol = new Button[3];
                        btnCol[0] = btnAdd;
                        btnCol[1] = btnDisplay;
                        btnCol[2] = btnEdit;
                        ClsGeneral.EnabledButton(btnCol, true);
                        ClsGeneral.SelectedButton(btnEdit);
                    }
                    else
                    {
                        btnAdd.Visible = true;
                        btnEdit.Visible = true;
                        btnDisplay.Visible = true;
                        btnDISave.Visible = true;

                        // Only plain "Add" mode copies the global drug name into the description;
                        // "AddSearchOnline" leaves it as set elsewhere.
                        if (FromRx == "Add")
                            txtDIDrugDesc.Text = GlobalData.GlobalVariables.Drug_Name;
                        Button[] btnCol1 = new Button[1];
                        btnCol1[0] = btnEdit;
                        ClsGeneral.EnabledButton(btnCol1, false);

                        Button[] btnCol = new Button[2];
                        btnCol[0] = btnAdd;
                        btnCol[1] = btnDisplay;
                        ClsGeneral.EnabledButton(btnCol, true);
                        ClsGeneral.SelectedButton(btnAdd);
                    }
                }
                else if (GlobalData.GlobalVariables.DrugRID_2 != "")
                {
                    txtDIDrugDesc.Text = GlobalData.GlobalVariables.Drug_Name;
                    iDrugId = GlobalData.GlobalVariables.DrugRID_2;
                    DataTable v_codedt = DrateFen.BLL.DB.GetData("select * from rx_drug where recordid = '" + iDrugId.Replace("'", "''") + "' and isnull(IsFormula,'0') = 0 ");
                    if (v_codedt.Rows.Count > 0)
                    {
                        loaddrug();
                    }
                    Button[] btnCol = new Button[3];
                    btnCol[0] = btnAdd;
                    btnCol[1] = btnDisplay;
                    btnCol[2] = btnEdit;
                    ClsGeneral.EnabledButton(btnCol, true);
                    ClsGeneral.SelectedButton(btnEdit);
                }
                txtUnitCost.textBox1.Width = txtUnitCost.Width;
                txtODBPrice.textBox1.Width = txtODBPrice.Width;
                // These steps run on every load, after mode selection, whether or not loading
                // failed.
                setPotentialUnitCode();
                txtDIDrugDesc.Focus();
                txtDIDrugDesc.Select();
                // CtrlNames and the required-field list are rebuilt here, after the controls and
                // mode are set up.
                ChangeControlEnter();
                // A blank unit cost defaults to the acquisition cost.
                if (txtUnitCost.textBox1.Text == "") txtUnitCost.textBox1.Text = txtAcquisitionCost.textBox1.Text;
                #region Get Zero Markup True/false
                // The cash, ODB and other price combos and text boxes can be edited only while the
                // zero-markup box is checked.
                if (chkzeromarkup.Checked)
                {
                    cmbPriceForCash.Enabled = true;
                    cmbPriceForCash1.Enabled = true;
                    cmbPriceForODB.Enabled = true;
                    cmbPriceForODB1.Enabled = true;
                    cmbPriceForOther.Enabled = true;
                    cmbPriceForOther1.Enabled = true;
                    txtPriceForCash.Enabled = true;
                    txtPriceForODB.Enabled = true;
                    txtPriceForOther.Enabled = true;
                }
                else
                {
                    cmbPriceForCash.Enabled = false;
                    cmbPriceForCash1.Enabled = false;
                    cmbPriceForODB.Enabled = false;
                    cmbPriceForODB1.Enabled = false;
                    cmbPriceForOther.Enabled = false;
                    cmbPriceForOther1.Enabled = false;
                    txtPriceForCash.Enabled = false;
                    txtPriceForODB.Enabled = false;
                    txtPriceForOther.Enabled = false;
                }
                #endregion
            }

        }
        #endregion
        //Adding for Accept button
        #region
        private void SetDefault(Button myDefaultBtn)
        {
            try
            {
                // Makes the given button the form's AcceptButton, so pressing Enter clicks it.
                AcceptButton = myDefaultBtn;

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "SetDefault", ex.Message, ex);
            }
        }
        #endregion

        #region Qty on hand and min qty on hand
        /// <summary>
        /// Puts "0" into a minimum quantity that was left completely empty. Spaces or other text
        /// are kept as they are.
        /// </summary>
        public void txtDIMinQtyOnHand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDIMinQtyOnHand.Text == string.Empty)
                {
                    txtDIMinQtyOnHand.Text = "0";
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "txtDIMinQtyOnHand_Leave", ex.Message, ex);
            }

        }
        #endregion
        #region code to validate TextBox
        /// <summary>
        /// Same rule for current quantity on hand: only an empty string becomes "0".
        /// </summary>
        public void txtDICurrentQtyOnHand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDICurrentQtyOnHand.Text == string.Empty)
                {
                    txtDICurrentQtyOnHand.Text = "0";
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "txtDICurrentQtyOnHand_Leave", ex.Message, ex);
            }

        }
        /// <summary>
        /// An empty drug name shows a message and puts focus back on the field. Whitespace alone
        /// counts as a name here.
        /// </summary>
        public void txtDIDrugDesc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDIDrugDesc.Text == string.Empty)
                {
                    Validation.v.MsgBox("Invalid Drug name..!!");
                    txtDIDrugDesc.Focus();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "txtDIDrugDesc_Leave", ex.Message, ex);
            }

        }
        public void txtPackageSize_Leave(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Whenever focus leaves this field, any values already typed in unit cost, ODB price and
        /// federal MAC price are overwritten.
        /// </summary>
        public void txtDIDrugAWP_Leave(object sender, EventArgs e)
        {
            try
            {
                //Copy Acquisition cost value to the other cost controls.
                txtUnitCost.textBox1.Text = txtAcquisitionCost.textBox1.Text;
                txtODBPrice.textBox1.Text = txtAcquisitionCost.textBox1.Text;
                txtDIFedMacPrice.textBox1.Text = txtAcquisitionCost.textBox1.Text;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "txtDIDrugAWP_Leave", ex.Message, ex);
            }
        }
        #endregion
        #region  code to Check Keydown
        public void btnDIRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F12 moves focus to the remarks box; other keys are ignored.
                if (e.KeyCode == Keys.F12)
                {
                    txtRemark.Focus();
                    txtRemark.Focus();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "btnDIRemarks_KeyDown", ex.Message, ex);
            }
        }
        #endregion
        #region code to select Datagrid row and Drug selecton grid

        /// <summary>
        /// Closes the search grid and returns to the tabs. A record id in txtDIRec means a drug was
        /// picked, so the form switches to edit mode and getData loads it. Otherwise the form goes
        /// back to add mode.
        /// </summary>
        private void dgvList_escapeGrid(object sender, EventArgs e)
        {
            try
            {
                grpSearch.Visible = false;
                grpDrugTab.Visible = true;

                if (txtDIRec.Text != "")
                {
                    rdbDrugDisplay.Checked = false;
                    rdbDrugAdd.Checked = false;
                    rdbDrugEdit.Enabled = true;
                    btnEdit.Enabled = true;
                    ClsGeneral.EnabledButton(new Button[] { btnAdd, btnDisplay, btnEdit }, true);
                    btnDisplay.BackColor = Color.Empty;
                    rdbDrugEdit.Checked = true;
                    grpDrugTab.Visible = true;
                    grpDrugTab.Visible = true;
                    grpSearch.Visible = false;
                    rdbDrugEdit.Checked = true;
                    getData();
                }
                else
                {
                    rdbDrugAdd.Checked = true;
                    rdbDrugDisplay.Checked = false;
                    rdbDrugEdit.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "dgvList_escapeGrid", ex.Message, ex);
            }
        }
        /// <summary>
        /// Switches the form to edit mode and shows the tabs, like the picked-drug branch above,
        /// but without hiding the search panel or loading data.
        /// </summary>
        private void visibleDrug()
        {
            try
            {
                rdbDrugEdit.Enabled = true;
                btnEdit.Enabled = true;
                ClsGeneral.EnabledButton(new Button[] { btnAdd, btnDisplay, btnEdit }, true);
                btnDisplay.BackColor = Color.Empty;
                rdbDrugEdit.Checked = true;
                grpDrugTab.Visible = true;
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "visibleDrug", ex.Message, ex);
            }
        }
        /// <summary>
        /// ImageLocation is typed as object, and its ToString() is used as the file path.
        /// </summary>
        private void setDrugImage(object ImageLocation)
        {
            // The file is read on the worker thread; the picture box is set on the form's own thread.
            Image image = Image.FromFile(ImageLocation.ToString());
            // BeginInvoke queues the assignment on the form's thread and returns without waiting.
            BeginInvoke((MethodInvoker)delegate { pbDrgImg.Image = image; });
        }
        /// <summary>
        /// Tab shortcuts depend on the current tab and only react with Shift held. F7 goes to tab 0
        /// from any tab but 0. F8 goes to tab 1 from tabs 0, 2, 3 and 4. F9 goes to tab 2 from tabs
        /// 0, 1 and 3, to tab 3 from tabs 2 and 4, and to tab 4 from tab 5. Any other key does
        /// nothing.
        /// </summary>
        public void grpDrugTab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (grpDrugTab.SelectedIndex == 0)
                {

                    if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F8)
                    {
                        grpDrugTab.SelectedIndex = 1;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        grpDrugTab.SelectedIndex = 2;
                    }

                }
                else if (grpDrugTab.SelectedIndex == 1)
                {

                    if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                    {
                        grpDrugTab.SelectedIndex = 0;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        grpDrugTab.SelectedIndex = 2;
                    }

                }
                else if (grpDrugTab.SelectedIndex == 2)
                {
                    if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                    {
                        grpDrugTab.SelectedIndex = 0;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        grpDrugTab.SelectedIndex = 3;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F8)
                    {
                        grpDrugTab.SelectedIndex = 1;
                    }

                }
                else if (grpDrugTab.SelectedIndex == 3)
                {
                    if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                    {
                        grpDrugTab.SelectedIndex = 0;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F8)
                    {
                        grpDrugTab.SelectedIndex = 1;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        grpDrugTab.SelectedIndex = 2;
                    }

                }
                else if (grpDrugTab.SelectedIndex == 4)
                {
                    if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                    {
                        grpDrugTab.SelectedIndex = 0;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F8)
                    {
                        grpDrugTab.SelectedIndex = 1;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        grpDrugTab.SelectedIndex = 3;
                    }

                }
                else if (grpDrugTab.SelectedIndex == 5)
                {
                    if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                    {
                        grpDrugTab.SelectedIndex = 0;
                    }
                    else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        grpDrugTab.SelectedIndex = 4;
                    }
                }
            }
            catch (Exception ex)
            {
                // Key handling errors are shown and logged; the key event still reaches the
                // control as usual.
                Validation.v.MsgBox((ex.Message));
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "grpDrugTab_KeyDown", ex.Message, ex);
            }
        }
        #endregion
    }
}
