/*
 * Builds sale lines in the form's dgvRecords grid from several sources: the category popup for
 * department and Rx items, the tax popup for one-click items, one-click catalog rows read from
 * pos_oneclickItem, Rx data rows, or a bare Rx cost. Each fill method first calls ResetBill and
 * stops if it returns false. It then computes amount, discount, tax and total in decimal and
 * writes a new or existing grid row, with money stored as "$ 0.00" strings. After the row is
 * written it calls AddDatainTextBoxOTC and then VisibleFalseControl, and a finally block calls
 * setcursor to clear and refocus the entry boxes. Several of these methods overwrite the
 * form-level Qty and Tax members as they run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DrateFen.Utils;
using DrateFen.BLL;
using GlobalData;
using System.Data.SqlClient;
using static DrateFen.Validation;
using TemplateParser;
using System.Runtime.InteropServices;
using System.Net.Mail;
using DrateFen.Controls;

namespace DrateFen
{
    public partial class RxPOSForm : Form
    {

        #region private void FillOTCData(POS_Category frm, string deptname, string deptID, int rowid)

        /// <summary>
        /// Adds or replaces a department line from the POS_Category popup, taxing it at the rate
        /// GetTaxInDept returns for deptID after the discount is taken. Example: Qty 2 at 5.00
        /// gives Amount 10.00; a 10 percent discount takes off 1.00, leaving 9.00; an 8 percent tax
        /// adds 0.72, for a Total of 9.72. A rowid below zero appends a row, and any other value
        /// overwrites that row in place.
        /// </summary>
        private void FillOTCData(POS_Category frm, string deptname, string deptID, int rowid)
        {
            try
            {

                // When ResetBill returns false the method leaves before touching the grid, but the
                // finally block still resets the entry boxes.
                if (!ResetBill()) return;

                // Qty is a form-level member, so this quantity stays set after the method returns.
                Qty = frm.Quentity;


                decimal UnitPrice = 0;
                decimal Amount = 0;
                decimal DiscountAmount = 0;
                decimal Total = 0;
                decimal TaxAmount = 0;

                // Convert.ToDecimal throws on non-numeric text; the catch then logs and shows the
                // message, and no row is added because the throw comes before Rows.Add.
                UnitPrice = Convert.ToDecimal(frm.txtAmount.textBox1.Text);
                Amount = Qty * UnitPrice;
                // Sets the form-level Tax, which the code below uses as a percentage rate rather
                // than an amount.
                Tax = GetTaxInDept(deptID);

                if (frm.DiscountAmount > 0)
                {


                    // Both branches take the popup's amount as entered; the next statement decides
                    // whether it means dollars or percent.
                    DiscountAmount = frm.DiscountType == "$" ? frm.DiscountAmount : frm.DiscountAmount;


                }

                // A "$" type keeps DiscountAmount as a fixed dollar figure, and any other type
                // treats it as a percent of Amount. If no positive discount was entered,
                // DiscountAmount is still 0, so both paths give 0.
                DiscountAmount = frm.DiscountType == "$" ? DiscountAmount : ((Amount * DiscountAmount) / 100);

                Total = Amount - DiscountAmount;

                if (Tax > 0)
                {
                    // Tax is charged on the discounted total, not on the gross Amount; a Tax of 0
                    // or below leaves TaxAmount at 0.
                    TaxAmount = (Total * Tax) / 100;

                }
                Total = Total + TaxAmount;

                // A rowid below zero means append: the new row is the last one, so its index is
                // Count - 1.
                if (rowid < 0)
                {
                    dgvRecords.Rows.Add();
                    rowid = dgvRecords.Rows.Count - 1;
                }


                dgvRecords.Rows[rowid].Cells["Department"].Value = deptID;
                dgvRecords.Rows[rowid].Cells["Category"].Value = frm.CategoryID;
                dgvRecords.Rows[rowid].Cells["Qty"].Value = Qty;
                // Money cells hold strings, not numbers: each decimal goes through double and
                // "{0:0.00}", so 9.72 is stored as "$ 9.72".
                dgvRecords.Rows[rowid].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Amount));

                dgvRecords.Rows[rowid].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Total));
                dgvRecords.Rows[rowid].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(DiscountAmount));
                dgvRecords.Rows[rowid].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(TaxAmount));
                dgvRecords.Rows[rowid].Cells["DisType"].Value = frm.DiscountType;
                // Unlike the formatted money cells, this keeps the popup's raw discount, in
                // dollars or percent according to DisType, after "$ " with no two-decimal format,
                // e.g. "$ 10".
                dgvRecords.Rows[rowid].Cells["DisAmount"].Value = "$ " + frm.DiscountAmount;
                // A null CategoryName becomes an empty string, giving e.g. "Dept - "; deptname
                // must not be null, since Trim is called on it.
                dgvRecords.Rows[rowid].Cells["Description"].Value = deptname.Trim() + " - " + (frm.CategoryName == null ? "" : frm.CategoryName.Trim());
                // Each department line gets a freshly generated id in RxRecordID, while
                // OTCRecordID repeats the department id.
                dgvRecords.Rows[rowid].Cells["RxRecordID"].Value = ClsGeneral.GenerateUniqueStringId();
                dgvRecords.Rows[rowid].Cells["OTCRecordID"].Value = deptID;
                // Department lines set all five of these flag columns to the string "0".
                dgvRecords.Rows[rowid].Cells["FSAType"].Value = "0";
                dgvRecords.Rows[rowid].Cells["Coupons"].Value = "0";
                dgvRecords.Rows[rowid].Cells["FoodStamp"].Value = "0";
                dgvRecords.Rows[rowid].Cells["DiscountableItem"].Value = "0";
                dgvRecords.Rows[rowid].Cells["DiscountEligibleAmt"].Value = "0";


                // Runs only after every cell is written, so it sees the completed line.
                AddDatainTextBoxOTC();

                // Re-applies the grid column layout after the row change.
                VisibleFalseControl();
            }
            catch (Exception Ex)
            {
                // A failure after Rows.Add leaves the partly filled row in the grid; the error is
                // logged under the form and method name and shown to the user.
                BLL.Errorlog.WriteError("POS Form", "FillOTCData", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                // Runs after success, failure or an early return inside the try, so the input
                // boxes are cleared and focused for the next entry.
                setcursor();
            }

        }

        /// <summary>
        /// Applies the grid layout after rows change. It passes the money and quantity columns and
        /// "Select" to ClsGeneral.DgvSetting, hides the id, category, discount-detail and flag
        /// columns, centres the header text, sets widths and makes Select editable.
        /// </summary>
        void VisibleFalseControl()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvRecords, true, "Qty,Unit Price,Discount,Tax,Amount,Total", "Select");
                // Hidden columns keep their values, since only their display changes, so the fill
                // methods still write to them.
                dgvRecords.Columns["Department"].Visible = false;
                dgvRecords.Columns["Category"].Visible = false;
                dgvRecords.Columns["DisAmount"].Visible = false;
                dgvRecords.Columns["DisType"].Visible = false;
                dgvRecords.Columns["OTCRecordID"].Visible = false;
                dgvRecords.Columns["RxRecordID"].Visible = false;
                dgvRecords.Columns["RxStatus"].Visible = false;
                dgvRecords.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvRecords.Columns["FSAType"].Visible = false;
                dgvRecords.Columns["FoodStamp"].Visible = false;
                dgvRecords.Columns["Coupons"].Visible = false;
                dgvRecords.Columns["DiscountableItem"].Visible = false;
                dgvRecords.Columns["DiscountEligibleAmt"].Visible = false;

                SetDisplayPrintColumnWidth();
                // EndEdit commits any cell edit in progress before the Select column's ReadOnly
                // flag is changed.
                dgvRecords.EndEdit();
                // Set last, after DgvSetting and the width call, so the Select column ends up
                // editable whatever state those calls leave.
                dgvRecords.Columns["Select"].ReadOnly = false;
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "VisibleFalseControl", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }


        #endregion

        #region private void SetOneClickTax(POSTax frm, string deptname, string deptID, int rowid)

        /// <summary>
        /// Adds or replaces a one-click line from the POSTax popup and saves the popup's tax rate
        /// onto the pos_oneclickItem record named by deptID. Tax is applied to frm.CurrentAmount
        /// with no discount arithmetic: a CurrentAmount of 20.00 at Tax 5 gives TaxAmount 1.00 and
        /// Total 21.00. The Amount and Discount cells show frm.Amount and frm.DiscountAmount as the
        /// popup supplies them.
        /// </summary>
        private void SetOneClickTax(POSTax frm, string deptname, string deptID, int rowid)
        {
            try
            {
                if (!ResetBill()) return;

                // This conversion runs before the numeric check, so a non-numeric CurrentAmount
                // lands in the catch.
                decimal Amount = Convert.ToDecimal(frm.CurrentAmount);
                decimal TaxAmount = 0;

                // A non-numeric record id ends the method here, with no database write and no row.
                if (!ClsGeneral.IsNumeric(deptID)) return;

                // The update runs before the tax text is checked, so the record receives frm.Tax
                // as given; both FillOneClickData overloads later read this tax column back.
                BLL.DB.GetData("update pos_oneclickItem set tax='" + frm.Tax + "' where Recordid = '" + deptID.Trim() + "'");


                string TaxStr = frm.Tax.ToString();

                // Tax text that is not numeric is treated as 0 for this line only; the value
                // already written to the database stays as it was.
                if (!ClsGeneral.IsNumeric(TaxStr))
                {
                    TaxStr = "0";
                }

                Tax = Convert.ToDecimal(TaxStr);

                if (Tax > 0)
                {
                    TaxAmount = (Amount * Tax) / 100;

                }
                Amount = Amount + TaxAmount;

                if (rowid < 0)
                {
                    dgvRecords.Rows.Add();
                    rowid = dgvRecords.Rows.Count - 1;
                }


                // Department and OTCRecordID both hold the one-click record id, and Category is
                // the literal "oneclick", the same tag the catalog fills use.
                dgvRecords.Rows[rowid].Cells["Department"].Value = deptID;
                dgvRecords.Rows[rowid].Cells["Category"].Value = "oneclick";
                dgvRecords.Rows[rowid].Cells["Qty"].Value = frm.Quentity;
                dgvRecords.Rows[rowid].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(frm.Amount));

                dgvRecords.Rows[rowid].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Amount));
                dgvRecords.Rows[rowid].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(frm.DiscountAmount));
                dgvRecords.Rows[rowid].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(TaxAmount));
                dgvRecords.Rows[rowid].Cells["DisType"].Value = frm.DiscountType;
                dgvRecords.Rows[rowid].Cells["DisAmount"].Value = "$ " + frm.DiscountAmount;
                dgvRecords.Rows[rowid].Cells["Description"].Value = deptname.Trim();
                dgvRecords.Rows[rowid].Cells["RxRecordID"].Value = ClsGeneral.GenerateUniqueStringId();
                dgvRecords.Rows[rowid].Cells["OTCRecordID"].Value = deptID;

                AddDatainTextBoxOTC();

                VisibleFalseControl();
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "FillOTCData", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        #endregion

        #region private void FillrxData(POS_Category frm, string deptname, string deptID, int rowid)

        /// <summary>
        /// Adds or replaces an Rx line from the POS_Category popup, using the same discount rule as
        /// department lines but with no tax. The local Tax declared below shadows the form-level
        /// Tax, so the Tax cell is always "$ 0.00" and the form-level rate keeps its value.
        /// Example: Qty 1 at 30.00 with a 5-dollar discount gives a Total of 25.00.
        /// </summary>
        private void FillrxData(POS_Category frm, string deptname, string deptID, int rowid)
        {
            try
            {


                if (!ResetBill()) return;

                Qty = frm.Quentity;


                decimal UnitPrice = 0;
                decimal Amount = 0;
                decimal DiscountAmount = 0;
                decimal Total = 0;
                decimal Tax = 0;


                UnitPrice = Convert.ToDecimal(frm.txtAmount.textBox1.Text);
                Amount = Qty * UnitPrice;

                if (frm.DiscountAmount > 0)
                {


                    // Takes the popup amount either way; the next step settles dollars versus
                    // percent.
                    DiscountAmount = frm.DiscountType == "$" ? frm.DiscountAmount : frm.DiscountAmount;


                }

                // Example: an Amount of 30.00 with a "%" type and 10 gives a discount of 3.00 and
                // a Total of 27.00.
                DiscountAmount = frm.DiscountType == "$" ? DiscountAmount : ((Amount * DiscountAmount) / 100);


                Total = Amount - DiscountAmount;

                if (rowid < 0)
                {
                    dgvRecords.Rows.Add();
                    rowid = dgvRecords.Rows.Count - 1;
                }


                dgvRecords.Rows[rowid].Cells["Department"].Value = deptID;
                // Category is the literal "Rx" while Department keeps deptID.
                dgvRecords.Rows[rowid].Cells["Category"].Value = "Rx";
                dgvRecords.Rows[rowid].Cells["Qty"].Value = Qty;
                dgvRecords.Rows[rowid].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Amount));

                dgvRecords.Rows[rowid].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Total));
                dgvRecords.Rows[rowid].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(DiscountAmount));
                dgvRecords.Rows[rowid].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Tax));
                dgvRecords.Rows[rowid].Cells["DisType"].Value = frm.DiscountType;
                dgvRecords.Rows[rowid].Cells["DisAmount"].Value = "$ " + frm.DiscountAmount;
                dgvRecords.Rows[rowid].Cells["Description"].Value = deptname.Trim();
                dgvRecords.Rows[rowid].Cells["RxRecordID"].Value = ClsGeneral.GenerateUniqueStringId();
                dgvRecords.Rows[rowid].Cells["OTCRecordID"].Value = deptID;


                AddDatainTextBoxOTC();

                VisibleFalseControl();
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "FillOTCData", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        #endregion

        #region private void FillOneClickData(POS_Category frm, string deptname, string deptID, int rowid)

        /// <summary>
        /// Adds or replaces a one-click line priced from the popup, with the tax rate read from the
        /// item's active pos_oneclickItem row. When inventory management is on, the method refuses
        /// the line if Qty_In_Hand is below the popup quantity. The discount is applied before tax,
        /// as in FillOTCData.
        /// </summary>
        private void FillOneClickData(POS_Category frm, string deptname, string deptID, int rowid)
        {
            try
            {

                if (!ResetBill()) return;

                Qty = frm.Quentity;

                decimal UnitPrice = 0;
                decimal Amount = 0;
                decimal DiscountAmount = 0;
                decimal Total = 0;
                decimal TaxAmount = 0;

                UnitPrice = Convert.ToDecimal(frm.txtAmount.textBox1.Text);
                Amount = Qty * UnitPrice;

                // This check comes after the price is parsed, so a bad price fails in the catch
                // before it is reached.
                if (!ClsGeneral.IsNumeric(deptID)) return;

                // The isnull aliases put defaults on the discount and flag columns, so those
                // fields are never DBNull in the result; only an active row with this Recordid is
                // returned.
                DataTable dtMyOneClickMaster = BLL.DB.GetData("Select isnull(Discount,'0.00') as 'DiscountEligibleAmt',isnull(DiscountableItem,0) as 'DiscountableItem',isnull(FoodStamp,0) as 'FoodStamp',isnull(Coupons,0) as 'Coupons',isnull(FSAType,0) as 'FSAType',* from pos_oneclickItem where is_active = 1 and Recordid = '" + deptID.Trim() + "' order by itemname");

                if (GlobalVariables.IsManagePOSInventory)
                {
                    // Rows[0] assumes the query found an active row; with none, the indexer throws
                    // and the catch shows the message. A Qty_In_Hand of 3 against a Qty of 5 shows
                    // the stock message, and no row is added.
                    if (Convert.ToDouble(dtMyOneClickMaster.Rows[0]["Qty_In_Hand"].ToString()) < Qty)
                    {
                        v.MsgBox("This Item Has not Qty In Hand \r\n\r\nItem Name : " + dtMyOneClickMaster.Rows[0]["ItemName"].ToString() + "\r\nQOH : " + dtMyOneClickMaster.Rows[0]["Qty_In_Hand"].ToString());
                        setcursor();
                        return;
                    }
                }

                DataRow[] foundRows;
                // Picks the row that matches the id; when none matches, the tax stays "0".
                foundRows = dtMyOneClickMaster.Select("Recordid = '" + deptID.Trim() + "'");
                string TaxStr = "0";
                if (foundRows.Length > 0)
                {
                    TaxStr = foundRows[0]["tax"].ToString();
                }

                if (!ClsGeneral.IsNumeric(TaxStr))
                {
                    TaxStr = "0";
                }

                Tax = Convert.ToDecimal(TaxStr);



                if (frm.DiscountAmount > 0)
                {


                    DiscountAmount = frm.DiscountType == "$" ? frm.DiscountAmount : frm.DiscountAmount;


                }

                DiscountAmount = frm.DiscountType == "$" ? DiscountAmount : ((Amount * DiscountAmount) / 100);

                Total = Amount - DiscountAmount;

                if (Tax > 0)
                {
                    // Example: a Total of 9.00 at Tax 8 gives a TaxAmount of 0.72 and a final
                    // Total of 9.72.
                    TaxAmount = (Total * Tax) / 100;

                }
                Total = Total + TaxAmount;

                if (rowid < 0)
                {
                    dgvRecords.Rows.Add();
                    rowid = dgvRecords.Rows.Count - 1;
                }


                dgvRecords.Rows[rowid].Cells["Department"].Value = deptID;
                dgvRecords.Rows[rowid].Cells["Category"].Value = "oneclick";
                dgvRecords.Rows[rowid].Cells["Qty"].Value = Qty;
                dgvRecords.Rows[rowid].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Amount));

                dgvRecords.Rows[rowid].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Total));
                dgvRecords.Rows[rowid].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(DiscountAmount));
                dgvRecords.Rows[rowid].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(TaxAmount));
                dgvRecords.Rows[rowid].Cells["DisType"].Value = frm.DiscountType;
                dgvRecords.Rows[rowid].Cells["DisAmount"].Value = "$ " + frm.DiscountAmount;
                dgvRecords.Rows[rowid].Cells["Description"].Value = deptname.Trim();

                AddDatainTextBoxOTC();

                VisibleFalseControl();
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "FillOTCData", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        /// <summary>
        /// Adds a one-click line from catalog data for RecordID, defaulting to one unit at the
        /// stored price with no discount. The caller may supply dtMyOneClickMaster; otherwise the
        /// active row is loaded. When POSGlobal.IsManualOTCPriceUpdate is "1", the POS_Category
        /// popup lets the user change price, quantity and discount, and cancelling it adds nothing.
        /// The row also copies the item's FSAType, Coupons, FoodStamp, DiscountableItem and
        /// DiscountEligibleAmt.
        /// </summary>
        private void FillOneClickData(string RecordID, string deptname, DataTable dtMyOneClickMaster = null)
        {
            // These guards sit before the try, so returning here skips the finally and the entry
            // boxes keep their text.
            if (!ResetBill()) return;

            // An empty department name adds nothing.
            if (deptname == "")
            {
                return;
            }
            try
            {

                if (!ClsGeneral.IsNumeric(RecordID)) return;

                // A table the caller supplies is used as given and need not be filtered; the
                // Select below picks out the RecordID row.
                if (dtMyOneClickMaster == null)
                    dtMyOneClickMaster = BLL.DB.GetData("Select isnull(Discount,'0.00') as 'DiscountEligibleAmt',isnull(DiscountableItem,0) as 'DiscountableItem',isnull(FoodStamp,0) as 'FoodStamp',isnull(Coupons,0) as 'Coupons',isnull(FSAType,0) as 'FSAType',* from pos_oneclickItem where is_active = 1 and Recordid = '" + RecordID.Trim() + "' order by itemname");

                if (GlobalVariables.IsManagePOSInventory)
                {
                    // The stock check runs only when Qty_In_Hand holds a numeric value; blank or
                    // non-numeric stock lets the line through.
                    if (dtMyOneClickMaster.Rows[0]["Qty_In_Hand"].ToString() != "" && ClsGeneral.IsNumeric(dtMyOneClickMaster.Rows[0]["Qty_In_Hand"].ToString()))
                    {

                        // A scan sells one unit: the check weighs that unit, not the last line's Qty.
                        Qty = 1;
                        // A QOH of 0 blocks the item, and any value of 1 or more passes.
                        if (Convert.ToDouble(dtMyOneClickMaster.Rows[0]["Qty_In_Hand"].ToString()) < Qty)
                        {
                            v.MsgBox("This Item Has not Qty In Hand \r\n\r\nItem Name : " + dtMyOneClickMaster.Rows[0]["ItemName"].ToString() + "\r\nQOH : " + dtMyOneClickMaster.Rows[0]["Qty_In_Hand"].ToString());
                            setcursor();
                            return;
                        }
                    }
                }

                DataRow[] foundRows;
                // With no matching row, price and tax stay "0" here, but the later reads of
                // foundRows[0] throw into the catch.
                foundRows = dtMyOneClickMaster.Select("Recordid = '" + RecordID.Trim() + "'");
                string TaxStr = "0";
                string PriceStr = "0";

                if (foundRows.Length > 0)
                {
                    PriceStr = foundRows[0]["Price"].ToString();
                    TaxStr = foundRows[0]["tax"].ToString();
                }

                // The default line is one unit; the manual-price popup may replace it.
                Qty = 1;
                // rowid starts at -1, so this overload always appends a new row.
                int rowid = -1;
                string DisType = "$";
                decimal DisAmount = 0;




                if (POSGlobal.IsManualOTCPriceUpdate == "1")
                {
                    POS_Category frm = new POS_Category();
                    frm.txtAmount.textBox1.Focus();
                    // The popup opens pre-filled with the catalog price after "$" and spaces are
                    // stripped, e.g. "$ 4.50" becomes "4.50".
                    frm.txtAmount.textBox1.Text = Convert.ToDecimal(foundRows[0]["Price"].ToString().ToString().Replace("$", "").Trim()).ToString();
                    ClsGeneral.BackGroundPopup(frm);
                    // Only an OkPressed value of 1 takes the popup values; anything else returns,
                    // and the finally still resets the entry boxes.
                    if (frm.OkPressed == 1)
                    {
                        PriceStr = frm.txtAmount.textBox1.Text;
                        Qty = Convert.ToInt32(frm.Quentity);
                        DisType = frm.DiscountType;
                        DisAmount = frm.DiscountAmount;
                    }
                    else
                    {
                        return;
                    }
                }

                if (!ClsGeneral.IsNumeric(TaxStr))
                {
                    TaxStr = "0";
                }

                // Non-numeric price or tax text from the catalog or the popup becomes 0, so the
                // line is priced at 0.00 rather than failing.
                if (!ClsGeneral.IsNumeric(PriceStr))
                {
                    PriceStr = "0";
                }

                decimal UnitPrice = 0;
                decimal Amount = 0;
                decimal DiscountAmount = 0;
                decimal Total = 0;
                decimal TaxAmount = 0;
                UnitPrice = Convert.ToDecimal(PriceStr);
                Amount = Qty * UnitPrice;
                Tax = Convert.ToDecimal(TaxStr);
                if (DisAmount > 0)
                {
                    DiscountAmount = DisType == "$" ? DisAmount : DisAmount;
                }
                // Example: a price of 4.00, Qty 3 and a "%" discount of 25 give Amount 12.00, a
                // discount of 3.00 and 9.00; a Tax of 10 adds 0.90, for a Total of 9.90.
                DiscountAmount = DisType == "$" ? DiscountAmount : ((Amount * DiscountAmount) / 100);
                Total = Amount - DiscountAmount;
                if (Tax > 0)
                {
                    TaxAmount = (Total * Tax) / 100;

                }
                Total = Total + TaxAmount;

                if (rowid < 0)
                {
                    dgvRecords.Rows.Add();
                    rowid = dgvRecords.Rows.Count - 1;
                }

                dgvRecords.Rows[rowid].Cells["Department"].Value = RecordID;
                dgvRecords.Rows[rowid].Cells["Category"].Value = "oneclick";
                dgvRecords.Rows[rowid].Cells["Qty"].Value = Qty;
                dgvRecords.Rows[rowid].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Amount));
                dgvRecords.Rows[rowid].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Total));
                dgvRecords.Rows[rowid].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(DiscountAmount));
                dgvRecords.Rows[rowid].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(TaxAmount));
                dgvRecords.Rows[rowid].Cells["DisType"].Value = DisType;
                // This cell gets the decimal itself, without the "$ " prefix the other fill
                // methods put on it.
                dgvRecords.Rows[rowid].Cells["DisAmount"].Value = DisAmount;
                dgvRecords.Rows[rowid].Cells["Description"].Value = deptname.Trim();
                dgvRecords.Rows[rowid].Cells["RxRecordID"].Value = ClsGeneral.GenerateUniqueStringId();
                dgvRecords.Rows[rowid].Cells["OTCRecordID"].Value = RecordID;
                // With the query above, null flags arrive as 0 and a null discount as 0.00;
                // FoodStamp is also trimmed.
                dgvRecords.Rows[rowid].Cells["FSAType"].Value = foundRows[0]["FSAType"].ToString();
                dgvRecords.Rows[rowid].Cells["Coupons"].Value = foundRows[0]["Coupons"].ToString();
                dgvRecords.Rows[rowid].Cells["FoodStamp"].Value = foundRows[0]["FoodStamp"].ToString().Trim();
                dgvRecords.Rows[rowid].Cells["DiscountableItem"].Value = foundRows[0]["DiscountableItem"].ToString();
                dgvRecords.Rows[rowid].Cells["DiscountEligibleAmt"].Value = foundRows[0]["DiscountEligibleAmt"].ToString();

                AddDatainTextBoxOTC();

                VisibleFalseControl();
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "FillOTCData", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        /// <summary>
        /// Clears txtItemSku and txtItem's text and Tag, then focuses txtItem when chkBarcode is
        /// checked and txtItemSku otherwise. The fill methods call it from finally, so input resets
        /// after success, an error or an early return inside their try.
        /// </summary>
        private void setcursor()
        {
            txtItemSku.Text = "";
            txtItem.TextBox1.Text = "";
            txtItem.Tag = "";
            if (chkBarcode.Checked)
            {
                txtItem.TextBox1.Focus();
                txtItem.TextBox1.Select();
            }
            else
            {
                txtItemSku.Focus();
                txtItemSku.Select();
            }
        }

        /// <summary>
        /// Adds or replaces an Rx line from a data row, taking Qty, Unit Price, SKU, Description,
        /// RxStatus and FSAType from drRx. No discount or tax is applied: the Discount and Tax
        /// cells are fixed at "$ 0.00" and DisType is "$". A column missing from drRx throws into
        /// the catch.
        /// </summary>
        private void FillOTCDataForRx(DataRow drRx, string deptname, string deptID, int rowid, string RxID)
        {
            try
            {

                if (!ResetBill()) return;

                // Convert.ToInt32 throws on a non-numeric or DBNull Qty, so no row is added in
                // that case.
                Qty = Convert.ToInt32(drRx["Qty"]);

                decimal UnitPrice = 0;

                // A non-numeric unit price falls back to 0.00 instead of failing.
                if (ClsGeneral.IsNumeric(drRx["Unit Price"].ToString().Trim()))
                {
                    UnitPrice = Convert.ToDecimal(drRx["Unit Price"].ToString().Trim());
                }

                if (rowid < 0)
                {
                    dgvRecords.Rows.Add();
                    rowid = dgvRecords.Rows.Count - 1;
                }

                dgvRecords.Rows[rowid].Cells["Department"].Value = "Rx";
                dgvRecords.Rows[rowid].Cells["Category"].Value = "Rx";
                // RxRecordID holds the SKU here, not a generated id.
                dgvRecords.Rows[rowid].Cells["RxRecordID"].Value = drRx["SKU"].ToString();
                dgvRecords.Rows[rowid].Cells["Qty"].Value = drRx["Qty"].ToString();
                dgvRecords.Rows[rowid].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(0));
                dgvRecords.Rows[rowid].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(0));
                dgvRecords.Rows[rowid].Cells["DisType"].Value = "$";
                dgvRecords.Rows[rowid].Cells["DisAmount"].Value = "$ 0.00";
                dgvRecords.Rows[rowid].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Description"].Value = drRx["Description"].ToString();
                dgvRecords.Rows[rowid].Cells["RxStatus"].Value = drRx["RxStatus"].ToString();

                // Food Stamp

                dgvRecords.Rows[rowid].Cells["FSAType"].Value = drRx["FSAType"].ToString();
                dgvRecords.Rows[rowid].Cells["Coupons"].Value = "0";
                dgvRecords.Rows[rowid].Cells["FoodStamp"].Value = "0";
                dgvRecords.Rows[rowid].Cells["DiscountableItem"].Value = "0";
                dgvRecords.Rows[rowid].Cells["DiscountEligibleAmt"].Value = "0";
                //End


                dgvRecords.EndEdit();

                AddDatainTextBoxOTC();

                VisibleFalseControl();

                // Cleared here and again by setcursor in the finally block.
                txtItemSku.Text = "";
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "FillOTCDataForRx", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        /// <summary>
        /// Adds or replaces a single-unit Rx line priced at Cost, with the description "Rx#",
        /// RxRecordID "0", the fixed RxStatus "9" and every flag set to "0". A non-numeric Cost
        /// gives 0.00. Example: a Cost of " 12.5 " is trimmed to "12.5" and shows as "$ 12.50" in
        /// Unit Price, Amount and Total.
        /// </summary>
        private void FillRxWithCost(int rowid, string Cost)
        {
            try
            {
                if (!ResetBill()) return;

                Qty = 1;

                decimal UnitPrice = 0;
                if (ClsGeneral.IsNumeric(Cost.Trim()))
                {
                    UnitPrice = Convert.ToDecimal(Cost.Trim());
                }
                if (rowid < 0)
                {
                    dgvRecords.Rows.Add();
                    rowid = dgvRecords.Rows.Count - 1;
                }

                dgvRecords.Rows[rowid].Cells["Department"].Value = "Rx";
                dgvRecords.Rows[rowid].Cells["Category"].Value = "Rx";
                dgvRecords.Rows[rowid].Cells["RxRecordID"].Value = "0";
                dgvRecords.Rows[rowid].Cells["Qty"].Value = "1";
                dgvRecords.Rows[rowid].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(0));
                dgvRecords.Rows[rowid].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(0));
                dgvRecords.Rows[rowid].Cells["DisType"].Value = "$";
                dgvRecords.Rows[rowid].Cells["DisAmount"].Value = "$ 0.00";
                dgvRecords.Rows[rowid].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                dgvRecords.Rows[rowid].Cells["Description"].Value = "Rx#";
                dgvRecords.Rows[rowid].Cells["RxStatus"].Value = "9";

                // Food Stamp

                dgvRecords.Rows[rowid].Cells["FSAType"].Value = "0";
                dgvRecords.Rows[rowid].Cells["Coupons"].Value = "0";
                dgvRecords.Rows[rowid].Cells["FoodStamp"].Value = "0";
                dgvRecords.Rows[rowid].Cells["DiscountableItem"].Value = "0";
                dgvRecords.Rows[rowid].Cells["DiscountEligibleAmt"].Value = "0";
                //End


                dgvRecords.EndEdit();

                AddDatainTextBoxOTC();

                VisibleFalseControl();
                txtItemSku.Text = "";
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "FillRxWithCost", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
            finally
            {
                setcursor();
            }
        }

        #endregion

        #region private void AddOTCRow(POS_Category frm, string deptname, string deptID, int rowid)

        /// <summary>
        /// Delegates to FillOTCData with the same arguments and logs anything that escapes under
        /// the name AddOTCRow.
        /// </summary>
        private void AddOTCRow(POS_Category frm, string deptname, string deptID, int rowid)
        {
            try
            {
                FillOTCData(frm, deptname, deptID, rowid);
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "AddOTCRow", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// Clears the subtotal and amount-to-collect boxes and blanks the quantity count button's
        /// text; errors are logged and shown rather than thrown.
        /// </summary>
        private void txtClear()
        {
            try
            {
                txtSubTotal.Clear();
                txtAmountToCollect.Clear();
                btn__QtyCount.Text = "";
            }
            catch (Exception Ex)
            {
                BLL.Errorlog.WriteError("POS Form", "txtClear", Ex.Message, Ex);
                Validation.v.MsgBox(Ex.Message);
            }
        }
    }
}
