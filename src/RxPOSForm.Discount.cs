/*
 * Recalculates every sale row in the grid for a percentage discount typed into txtDisUpdate, and
 * handles the form's other events: the discount button, the lotto, access-code and cash-pickup
 * popups, switching between barcode and SKU entry, on-delivery payment, and a polling loop.
 * UpdateDisc copies each row into shared fields (dept, Category, Qty, UnitPrice, DisType,
 * DisAmount, Tax) and then writes "$ "-formatted strings back into the same row.
 * btnOnDelivery_Click saves the bill if it has no number yet, then prints receipts and resets the
 * form. timer1 and backgroundWorker1 take turns, so SynolinDataUpdate runs off the UI thread with
 * at most one call in flight.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DrateFen.BLL;
using DrateFen.SelnoRaWebservices;

namespace DrateFen
{
    public partial class RxPOSForm : System.Windows.Forms.Form
    {
        #region "---------------function------------"
        /// <summary>
        /// Works out, for each grid row, Amount = Qty × UnitPrice, the discount, the tax and the
        /// new Total, and writes them back over the row's cells. Example: Qty 2 at $5.00 with a 10
        /// % discount and an 8 % rate gives Amount 10.00, DiscAmt 1.00, then 9.00 + TaxAmt 0.72 =
        /// Total $9.72.
        /// </summary>
        private void UpdateDisc()
        {
            if (dgvRecords.Rows.Count > 0)
            {
                for (int i = 0; i < dgvRecords.Rows.Count; i++)
                {
                    // The discount is a percentage and must lie between 0 and 100 inclusive. Text
                    // that is not a number throws here, and btnDisAdd_Click catches it, logs it
                    // and shows the message.
                    if (Convert.ToDecimal(txtDisUpdate.textBox1.Text) < Convert.ToDecimal(0) || Convert.ToDecimal(txtDisUpdate.textBox1.Text) > Convert.ToDecimal(100))
                    {
                        Validation.v.MsgBox("Invalid Discount..!!");
                        txtDisUpdate.textBox1.Focus();
                        txtDisUpdate.textBox1.Select();
                        return;
                    }

                    string trnxType = "0";
                    string RxRecordID = (dgvRecords.Rows[i].Cells["RxRecordID"].Value).ToString();
                    string Desc = (dgvRecords.Rows[i].Cells["Description"].Value).ToString();
                    // Only rows whose department is "rx" use this cell's value, stripped of "$",
                    // with the row total to work out the tax rate. Other departments replace it
                    // with a rate looked up below.
                    trnxType = (dgvRecords.Rows[i].Cells["Tax"].Value).ToString().Replace("$", "").Trim();
                    // Total is read before the row is overwritten, because the rx branch needs the
                    // old total to recover the tax rate.
                    decimal Totall = Convert.ToDecimal(dgvRecords.Rows[i].Cells["Total"].Value.ToString().Replace("$", "").Trim());
                    this.dept = (dgvRecords.Rows[i].Cells["Department"].Value).ToString();
                    this.Category = (dgvRecords.Rows[i].Cells["Category"].Value).ToString();
                    this.Qty = Convert.ToInt32(dgvRecords.Rows[i].Cells["Qty"].Value.ToString());
                    this.DisType = "%";
                    this.UnitPrice = Convert.ToDecimal(dgvRecords.Rows[i].Cells["Unit Price"].Value.ToString().Replace("$", "").Trim());
                    this.DisAmount = Convert.ToDecimal(txtDisUpdate.textBox1.Text.Trim());

                    // If ResetBill fails, the loop stops at once. Rows already handled keep their
                    // new values and the rest stay as they were.
                    if (!ResetBill())
                        return;
                    decimal Amount = 0;
                    decimal Total = 0;
                    decimal DiscAmt = 0;
                    decimal TaxAmt = 0;

                    Amount = Qty * UnitPrice;
                    // The department decides where the tax rate comes from. A one-click item takes
                    // it from its item record, any other non-rx department takes it from
                    // GetTaxInDept, and rx rows derive it from their own old tax and total.
                    if (this.dept.ToLower().Trim() != "rx")
                    {
                        if (this.Category.Trim() == "oneclick")
                        {
                            DataTable dt = new DataTable();
                            dt = DB.GetData("Select isnull(Discount,'0.00') as 'DiscountEligibleAmt',isnull(DiscountableItem,0) as 'DiscountableItem',isnull(FoodStamp,0) as 'FoodStamp',isnull(Coupons,0) as 'Coupons',isnull(FSAType,0) as 'FSAType',* from pos_oneclickItem where is_active = 1  order by itemname");
                            // A one-click item is matched by comparing its Recordid with the
                            // department text. The query above reads all active one-click items,
                            // and only the first match's tax column is used.
                            DataRow[] dr = dt.Select("Recordid = '" + dept.Trim() + "'");
                            if (dr.Length > 0)
                            {
                                trnxType = dr[0]["tax"].ToString();
                            }
                        }
                        else
                        {
                            trnxType = Convert.ToString(GetTaxInDept(dept));
                        }
                    }
                    else
                    {
                        // The Tax cell holds a dollar amount, not a rate, so the rate is rebuilt
                        // as tax × 100 / (total − tax). Example: a total of $10.80 with $0.80 tax
                        // gives 0.80 × 100 / 10.00 = 8 %. A zero base gives rate "0", which avoids
                        // dividing by zero.
                        decimal prevTax = ClsGeneral.IsNumeric(trnxType) ? Convert.ToDecimal(trnxType) : 0;
                        trnxType = (Totall - prevTax) != 0 ? Convert.ToString((prevTax * 100) / (Totall - prevTax)) : "0";
                    }

                    // Any rate text that does not parse becomes 0, so the row is charged no tax.
                    if (!ClsGeneral.IsNumeric(trnxType))
                    {
                        trnxType = "0";
                    }

                    Tax = Convert.ToDecimal(trnxType);

                    // The discount is taken off before tax, so tax is charged on the discounted
                    // amount.
                    DiscAmt = (Amount * DisAmount) / 100;
                    Total = Amount - DiscAmt;
                    if (Tax > 0)
                    {
                        TaxAmt = (Total * Tax) / 100;
                    }
                    Total = Total + TaxAmt;

                    if (i < 0)
                    {
                        dgvRecords.Rows.Add();
                        {
                            i = dgvRecords.Rows.Count - 1;
                        }
                    }

                    // Department, category, description and record id are written back along with
                    // the new figures, so the row keeps its identity after the update.
                    dgvRecords.Rows[i].Cells["Department"].Value = this.dept;
                    dgvRecords.Rows[i].Cells["Category"].Value = this.Category.Trim();
                    dgvRecords.Rows[i].Cells["Qty"].Value = this.Qty;
                    dgvRecords.Rows[i].Cells["Unit Price"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(UnitPrice));
                    dgvRecords.Rows[i].Cells["Amount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Amount));
                    dgvRecords.Rows[i].Cells["Total"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(Total));
                    dgvRecords.Rows[i].Cells["Discount"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(DiscAmt));
                    dgvRecords.Rows[i].Cells["Tax"].Value = "$ " + string.Format("{0:0.00}", Convert.ToDouble(TaxAmt)).ToString();
                    dgvRecords.Rows[i].Cells["DisType"].Value = DisType;
                    dgvRecords.Rows[i].Cells["DisAmount"].Value = "$ " + DisAmount;
                    dgvRecords.Rows[i].Cells["Description"].Value = Desc.Trim();
                    dgvRecords.Rows[i].Cells["RxRecordID"].Value = RxRecordID.Trim().ToString();

                    // Both calls run once per row inside the loop, not once after it.
                    AddDatainTextBoxOTC();
                    VisibleFalseControl();
                }
            }
            else
            {
                Validation.v.MsgBox("No Record Found..!!");
            }
        }
        #endregion
        #region "------------Events -------------------"
        /// <summary>
        /// Empty discount text does nothing. Any exception thrown during the update is logged under
        /// "POS Form" and shown to the user, and the finally block always puts the cursor back.
        /// </summary>
        private void btnDisAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDisUpdate.textBox1.Text == "")
                    return;

                this.Cursor = Cursors.WaitCursor;
                UpdateDisc();
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "btnDisAdd_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                setcursor();
            }
        }
        /// <summary>
        /// IsLocked is set while the lotto popup is opened and cleared afterwards, and the
        /// last-action time is refreshed. button13 and button14 follow the same pattern.
        /// </summary>
        private void BtnLotto_Click(object sender, EventArgs e)
        {
            ClsGeneral.IsLocked = true;

            DrateFen.POS.POS_Lotto obj = new POS.POS_Lotto();
            ClsGeneral.FormSetting(obj);
            obj.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ClsGeneral.BackGroundBlackPopup(obj);

            ClsGeneral.LastActionDatetime = DateTime.Now;
            ClsGeneral.IsLocked = false;
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }
        private void txtDisUpdate_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns true when the discount is too large, which is the opposite sense of what the
        /// name suggests. It only checks when pos_othersetting has IsConsiderDisc = 1; then
        /// txtDiscount, with empty read as 0, must not exceed DiscountAllowed. On any exception it
        /// shows the error and returns false.
        /// </summary>
        private bool CheckDiscountValidAmount()
        {
            try
            {
                DataTable dtTemp = DB.GetData("select isnull(IsConsiderDisc,0) as 'IsDiscount',isnull(DiscountAllowed,'0') as 'DiscountAmt'  from pos_othersetting");
                if (dtTemp.Rows.Count > 0)
                {
                    if (dtTemp.Rows[0]["IsDiscount"].ToString().Trim() == "1")
                    {
                        string tmpdisc = txtDiscount.Text;
                        if (tmpdisc == "")
                            tmpdisc = "0";

                        if (Convert.ToDecimal(tmpdisc) > Convert.ToDecimal(dtTemp.Rows[0]["DiscountAmt"].ToString().Trim()))
                        {
                            Validation.v.MsgBox("Discount not allowed more than $ " + dtTemp.Rows[0]["DiscountAmt"].ToString().Trim());
                            txtDiscount.Focus();
                            txtDiscount.SelectAll();
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("POS Form", "CheckDiscountValidAmount", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                txtDiscount.Focus();
                txtDiscount.SelectAll();
                return false;
            }
        }

        /// <summary>
        /// Checked means barcode entry: the barcode box is shown and cleared, and AcceptButton is
        /// removed so Enter does not click search. Unchecked shows the SKU box and makes Enter
        /// click btn__Search.
        /// </summary>
        private void chkBarcode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBarcode.Checked)
            {
                txtItem.Visible = true;
                txtItemSku.Visible = false;
                txtItem.TextBox1.Text = "";
                txtItem.Tag = "";
                txtItem.Focus();
                txtItem.Select();

                this.AcceptButton = null;
            }
            else
            {
                this.AcceptButton = btn__Search;
                txtItem.Visible = false;
                txtItemSku.Visible = true;
                txtItemSku.Text = "";
                setcursor();
            }
        }
        /// <summary>
        /// Drops the form's references to the payment device objects when the window closes.
        /// </summary>
        private void RxPOSForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            UPED = null;
            m_Device = null;
        }

        #region "-----------Onclick Cash, Onclick Delivery---------"
        private void btnOnDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvRecords.Rows.Count <= 0)
                {
                    Validation.v.MsgBox("No record found..!!");
                    setcursor();
                    return;
                }

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The whole pay amount is taken as paid on delivery, so Remaining is pay amount
                // minus that and the save-and-print branch below runs when it comes out zero or
                // less.
                OnDeliveryPaid = Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Replace("'", "").Trim());
                lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - OnDeliveryPaid).ToString());

                if (Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()) <= 0)
                {
                    {
                        // A bill number of "0" or empty means the sale has not been stored yet.
                        // GetPosData fills the parent object and InsertPos saves it as "CASH",
                        // setting BillNumber through ref. Printing only goes ahead after a
                        // successful save.
                        if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
                        {
                            if (!GetPosData())
                                return;

                            if (!objPOSParent.InsertPos(objPOSParent, ref BillNumber, "CASH", 1))
                            {
                                Validation.v.MsgBox("Payment could not be saved..!!\r\nPlease try again");
                                System.Windows.Forms.Cursor.Current = Cursors.Arrow;
                                return;
                            }
                        }

                        objPay = new POS_Payment();

                        objPay.OnDeliveryPaid = OnDeliveryPaid;
                        objPay.Balance = Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Replace("'", "").Trim());
                        // RegularRecPrintNo sets how many receipts print. When it is empty exactly
                        // one is printed, and "0" prints none.
                        if (GlobalData.GlobalVariables.RegularRecPrintNo != "")
                        {
                            for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.RegularRecPrintNo); i++)
                            {
                                objPay.GetBill(BillNumber, "SALES", thermalprinter, false);
                            }
                        }
                        else
                        {
                            objPay.GetBill(BillNumber, "SALES", thermalprinter, false);
                        }

                        AfterPaymentSettings("OnDelivery", BillNumber);

                        // Cleared so the next sale starts with no on-delivery amount.
                        OnDeliveryPaid = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DrateFen.BLL.Errorlog.WriteError("RxPOSForm", "btnOnDelivery_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                txtItem.Focus();
                txtItem.Select();
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Runs on backgroundWorker1's thread. It reads the pharmacy name and NCPDP from the first
        /// RX_Pharmacy row and the interval and other info from the SelnoRaWebService module
        /// config, then asks the web service for pending active queries for this pharmacy. Any
        /// exception ends the call without a message.
        /// </summary>
        private void SynolinDataUpdate()
        {
            string strPharmaName = "";
            string strPharmaNCPDP = "";
            string strServiceStartTime = "";
            string strOtherInfo = "";
            try
            {
                DataTable dtPharmadt = DB.GetData("Select * from RX_Pharmacy");
                if (dtPharmadt.Rows.Count > 0)
                {
                    strPharmaName = dtPharmadt.Rows[0]["Name"].ToString().ToUpper();
                    strPharmaNCPDP = dtPharmadt.Rows[0]["NCPDP"].ToString().ToUpper();
                }

                DataTable dtTemp = DB.GetData("select * from mModuleConfig where ModuleName = 'SelnoRaWebService'");
                if (dtTemp.Rows.Count > 0)
                {
                    strServiceStartTime = dtTemp.Rows[0]["servicestimeinterval"].ToString();
                    strOtherInfo = dtTemp.Rows[0]["otherInfo"].ToString();
                }

                // The service client is created on first use and then reused on later ticks.
                if (SelnoRaServiceRef == null)
                    SelnoRaServiceRef = new SelnoRaWebService();

                long ncpdpValue;
                // The NCPDP is only put into the query text after it parses as a long, so nothing
                // but a number is added to the SQL. When it is missing or not numeric, no request
                // is made.
                if (strPharmaNCPDP != "" && long.TryParse(strPharmaNCPDP.Trim(), out ncpdpValue))
                {
                    DataTable dtData = SelnoRaServiceRef.GetRetailData(ClsGeneral.EncodePassword("select Q.Query,E.* from dbo.SelnoRaDBExecuted E left join SelnoRaDBQueries Q on Q.Recordid = E.QueryID where isnull(E.isexecuted,0) = 0 and  isnull(E.Active,0) = 1 and E.ncpdp = " + ncpdpValue + " order by Q.Recordid"), strServiceStartTime, strOtherInfo);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// The timer is stopped before the worker starts. RunWorkerAsync throws if the worker is
        /// still busy, and backgroundWorker1_RunWorkerCompleted turns the timer back on once the
        /// work ends.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }

        #endregion
        #region "--------- Labour Time ----------"
        private void button14_Click(object sender, EventArgs e)
        {
            ClsGeneral.IsLocked = true;

            AccesCodeNew obj = new AccesCodeNew();
            ClsGeneral.MDIFormSetting(obj);
            obj.StartPosition = FormStartPosition.CenterScreen;
            ClsGeneral.BackGroundBlackPopup(obj);

            ClsGeneral.LastActionDatetime = DateTime.Now;
            ClsGeneral.IsLocked = false;
        }
        private void button13_Click(object sender, EventArgs e)
        {
            ClsGeneral.IsLocked = true;

            CashPickUp obj = new CashPickUp();
            ClsGeneral.FormSetting(obj);
            obj.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ClsGeneral.BackGroundBlackPopup(obj);

            ClsGeneral.LastActionDatetime = DateTime.Now;
            ClsGeneral.IsLocked = false;
        }
        #endregion

        private void btn__QtyCount_Click(object sender, EventArgs e)
        {

        }
        private void __panel3_Paint(object sender, PaintEventArgs e)
        {

        }
        private void __groupBox5_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// A change to the pay amount runs the same handler as editing the amount to collect, so
        /// both stay in step.
        /// </summary>
        private void lblPayAmount_TextChanged(object sender, EventArgs e)
        {
            txtAmountToCollect_TextChanged(sender, e);
        }
        /// <summary>
        /// Gives the button its large hover look while it has focus, and btn__SelectAll_Leave
        /// removes it.
        /// </summary>
        private void btn__SelectAll_Enter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelectBig((Button)sender);
        }

        private void btn__SelectAll_Leave(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverLeaveBig((Button)sender);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            SynolinDataUpdate();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer1.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, not from the
        /// finalizer, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
