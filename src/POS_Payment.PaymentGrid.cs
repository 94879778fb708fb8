/*
 * Handles the payment-method grid on the point-of-sale payment form: it checks which tender types
 * may be combined, opens an entry panel for the clicked grid row with the outstanding amount
 * filled in, and edits the cash box from an on-screen keypad. It also records change due, resets
 * food-stamp rows, sends card payments to the right processing routine, and fetches and prints
 * bills using a few string and drawing helpers. The grid rows hold a "Type" text and an "Amount
 * Paid" text such as "$ 12.50", and amounts are parsed back out of the labels' text. The
 * cell-click handler sets CardType, and the card OK button reads it, so a card row must be clicked
 * before OK.
 */
namespace DrateFen
{
    using DrateFen.BLL;
    using DrateFen.BLL.POS;
    using DrateFen.Controls;
    using AxDevice;
    using POS;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
	using GARLADORCustomControl;
    using GlobalData;

    public partial class POS_Payment : Form
    {
        /// <summary>
        /// Returns false and shows a message when adding a payment of PayType would mix a charge
        /// account with any other tender already in dgvDisplayPrint1. It returns true otherwise.
        /// Spaces are removed from PayType first, so "Debit Card" is tested as "DebitCard".
        /// DGVPatient is hidden on every call.
        /// </summary>
        private bool ValidatePayMode(string PayType)
        {
            PayType = PayType.Replace(" ", "").Trim();
            DGVPatient.Visible = false;

            // Each total gathers the "Amount Paid" cells of one kind of row, with "$" and spaces
            // stripped before the decimal conversion.
            decimal CashAmount = 0;
            decimal CreditCardAmount = 0;
            decimal CheuqeAmount = 0;
            decimal ChargeAmount = 0;
            decimal debitcardamount = 0;
            decimal fsaamount = 0;
            decimal Terminal2Amount = 0;
			   
            // A later row of the same type overwrites the earlier amount rather than adding to it,
            // except that "Credit Card" and "T2 Credit Card" rows are added into one total, as are
            // "debitcard" and "T2 Debit Card" rows.
            foreach (DataGridViewRow r in dgvDisplayPrint1.Rows)
            {
                if (r.Cells["Type"].Value.ToString().Trim().ToLower() == "Cash".ToLower())
                {
                    CashAmount = Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower() == "fsa/hra".ToLower())
                {
                    fsaamount = Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower().Replace(" ", "") == "CreditCard".ToLower())
                {
                    CreditCardAmount += Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower() == "Cheque".ToLower())
                {
                    CheuqeAmount = Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower() == "ChargeAccount".ToLower())
                {
                    ChargeAmount = Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower().Replace(" ", "") == "debitcard".ToLower())
                {
                    debitcardamount += Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }               
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower() == "Terminal2".ToLower())
                {
                    Terminal2Amount = Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower().Replace(" ", "") == "T2CreditCard".ToLower())
                {
                    CreditCardAmount += Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
                else if (r.Cells["Type"].Value.ToString().Trim().ToLower().Replace(" ", "") == "T2DebitCard".ToLower())
                {
                    debitcardamount += Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
                }
            }

            // This is a substring test against the literal list, so any normalized type that
            // appears inside the list takes this branch. A type such as "Charge Acc" normalizes to
            // "chargeacc" and falls through to the charge-account checks below.
            if("cash,creditcard,cheque,debitcard,fsa/hra,terminal2,t2debitcard,t2creditcard".Contains(PayType.ToLower().Trim()))
            {
                if (ChargeAmount > 0)
                {
                    Validation.v.MsgBox("'" + PayType + "' transaction is not allowed with 'Charge Account' ");
                    return false;
                }
            }
            else if ("chargeacc".Contains(PayType.ToLower().Trim()))
            {
                // The checks run in a fixed order, and only the first tender found with a positive
                // amount is reported.
                if (CashAmount > 0)
                {
                    Validation.v.MsgBox("'Charge Account' transaction is not allowed with 'Cash'");
                    return false;
                }
                if (CreditCardAmount > 0)
                {
                    Validation.v.MsgBox("'Charge Account' transaction is not allowed with 'Credit Card'");
                    return false;
                }
                if (CheuqeAmount > 0)
                {
                    Validation.v.MsgBox("'Charge Account' transaction is not allowed with 'Cheque'");
                    return false;
                }
                if (debitcardamount > 0)
                {
                    Validation.v.MsgBox("'Charge Account' transaction is not allowed with 'Debit Card'");
                    return false;
                }
                if (fsaamount > 0)
                {
                    Validation.v.MsgBox("'Charge Account' transaction is not allowed with 'FSA/HRA'");
                    return false;
                }
                if (Terminal2Amount > 0)
                {
                    Validation.v.MsgBox("'Charge Account' transaction is not allowed with 'Terminal2'");
                    return false;
                }
            }

            
            return true;
        }

        /// <summary>
        /// Handling this event stops the grid from showing its own error dialog. Setting Cancel
        /// asks the grid to cancel the operation that failed.
        /// </summary>
        private void dgvRecords_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Payment", "dgvRecords_DataError", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Maps a short card type ("credit", "debit", "cash", "fsa") to the panel label passed to
        /// setpanell, after clearing the forced checkbox. Any other value changes only the
        /// checkbox. The card branches of the cell-click handler use "cash" to fall back to the
        /// cash panel when the card device is not ready.
        /// </summary>
        private void SetCardAgain(string MyCardType)
        {
            chkForced.Checked = false;
            if (MyCardType.ToLower() == "credit")
            {
                setpanell("credit card");
            }
            else if (MyCardType.ToLower() == "debit")
            {
                setpanell("debit card");
            }
            else if (MyCardType.ToLower() == "cash")
            {
                setpanell("cash");
            }
            else if (MyCardType.ToLower() == "fsa")
            {
                setpanell("fsa/hra");
            }
        }

        /// <summary>
        /// Opens the entry panel that matches the clicked row's Type and fills it with the amount
        /// still owed. The "Select" column is ignored. Any exception, including one from a click
        /// with no valid row, is logged and shown as a message.
        /// </summary>
        private void dgvRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDisplayPrint1.Columns[e.ColumnIndex].Name != "Select")
                {
                    // Pay amount and remaining are rebuilt from the parent's AmountToCollect
                    // before every branch. For example, AmountToCollect 25.00 with gridtotal 10.00
                    // gives a remaining of 15.00, which the branches then copy into their amount
                    // box.
                    lblPayAmount.Text = "$ " + obj_Parent.AmountToCollect.ToString();
                    lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - gridtotal).ToString());
                   
                    
                    if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "cash")
                    {
                        SetPanel(pnlCash, "cash", txtCashAmount);
                        // Cash is the only branch that passes the remaining and pay amounts
                        // through AmtRoundoff, so its prefill and labels can differ from the raw
                        // figure the other branches use.
                        txtCashAmount.Text = string.Format("{0:0.00}", decimal.Parse(AmtRoundoff(lblRemaining.Text.Replace("$", "").Trim())));
                        lblPayAmount.Text = "$ " + string.Format("{0:0.00}", decimal.Parse(AmtRoundoff(obj_Parent.AmountToCollect.ToString()))); ;
                        lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(AmtRoundoff(lblPayAmount.Text.Replace("$", "").Trim())) - gridtotal).ToString());                        

                        // When the grid already holds more than the pay amount, remaining is
                        // negative, and the prefill is replaced by 0 instead of a negative tender.
                        if (Convert.ToDecimal(txtCashAmount.Text) < 0)
                        {
                            txtCashAmount.Text = "0";
                        }
                        txtCashAmount.Focus();
                        txtCashAmount.Select();
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "Terminal2".ToLower())
                    {
                        SetPanel(plnTerminal2, "Terminal2", txtCashAmount);
                        txtterminalcash.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtterminalcash.Text) < 0)
                        {
                            txtterminalcash.Text = "0";
                        }
                        txtterminalcash.Focus();
                        txtterminalcash.Select();
                        // The card-type combo goes back to its first entry each time a Terminal2
                        // row is opened.
                        cmbCardtype.SelectedIndex = 0;
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "T2 Credit Card".ToLower())
                    {
                        // For a T2 credit row only the credit radio and card-type combo are shown.
                        // The T2 debit branch below does the opposite and hides the combo.
                        radDebitcard.Visible = false;
                        radCreditcard.Checked = true;
                        radDebitcard.Checked = false;
                        cmbCardtype.Visible = true;
                        radCreditcard.Visible = true;
                        SetPanel(plnTerminal2, "T2 Credit Card", txtCashAmount);
                        txtterminalcash.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtterminalcash.Text) < 0)
                        {
                            txtterminalcash.Text = "0";
                        }
                        txtterminalcash.Focus();
                        txtterminalcash.Select();
                        cmbCardtype.SelectedIndex = 0;
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "T2 Debit Card".ToLower())
                    {
                        radCreditcard.Visible = false;
                        cmbCardtype.Visible = false;
                        radDebitcard.Visible = true;
                        radDebitcard.Checked = true;
                        radCreditcard.Checked = false;
                        SetPanel(plnTerminal2, "T2 Debit Card", txtCashAmount);
                        txtterminalcash.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtterminalcash.Text) < 0)
                        {
                            txtterminalcash.Text = "0";
                        }
                        txtterminalcash.Focus();
                        txtterminalcash.Select();
                        cmbCardtype.SelectedIndex = 0;
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "Coupon".ToLower())
                    {
                        SetPanel(pnlCash, "Coupon", txtCashAmount);
                        txtCashAmount.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtCashAmount.Text) < 0)
                        {
                            txtCashAmount.Text = "0";
                        }
                        txtCashAmount.Focus();
                        txtCashAmount.Select();
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "Food Stamp".ToLower())
                    {
                        SetPanel(pnlCash, "Food Stamp", txtCashAmount);
                        txtCashAmount.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtCashAmount.Text) < 0)
                        {
                            txtCashAmount.Text = "0";
                        }
                        txtCashAmount.Focus();
                        txtCashAmount.Select();
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "credit card")
                    {
                        // With a VeriFone swiper whose pin pad has not initialized, the handler
                        // warns, switches to the cash panel and returns before CardType is set.
                        if (IsVerifoneSwiper && !IsPinPadInit)
                        {
                            Validation.v.MsgBox("Device could not be initialized..!!");
                            SetCardAgain("cash");
                            return;
                        }
                       
                        // CardType is what btnCCOk_Click_1 later reads to choose the processing
                        // routine.
                        CardType = "credit";

                        Reset("cc");
                        SetPanel(pnlCC, "Credit Card", txtCCAmt);
                        txtCCAmt.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtCCAmt.Text) < 0)
                        {
                            txtCCAmt.Text = "0";
						}
						txtCard.Text = "";
						chkForced.Checked = false;
                        txtCard.Focus();
                        txtCard.Select();
                        // This assumes txtPatient.Tag holds a value; a null Tag throws here and
                        // the catch reports it.
                        GetBillInfo(txtPatient.Tag.ToString());
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "FSA/HRA".ToLower())
                    {
                        if (IsVerifoneSwiper && !IsPinPadInit)
                        {
                            Validation.v.MsgBox("Device could not be initialized..!!");
                            SetCardAgain("cash");
                            return;
                        }
                        CardType = "fsa";
                        Reset("cc");
                        SetPanel(pnlCC, "FSA/HRA", txtCCAmt);
                        // FSAAmount is capped at the remaining amount, then the prescription
                        // amount is capped at FSAAmount, and the health-care box receives the
                        // difference. For example, remaining 30, FSA 50 and Rx 40 become 30, 30
                        // and 0, while remaining 30, FSA 20 and Rx 5 give 20, 5 and 15.
                        if (decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()) < decimal.Parse(FSAAmount.Replace("$", "").Trim()))
                        {
                             FSAAmount = lblRemaining.Text.Replace("$", "").Trim();
                        }
                        if (decimal.Parse(FSAAmount.Replace("$", "").Trim()) < decimal.Parse(FSAPrescriptionAmount.Replace("$", "").Trim()))
                        {
                            FSAPrescriptionAmount = FSAAmount.Replace("$", "").Trim();
                        }
                        txtCCAmt.Text = string.Format("{0:0.00}", decimal.Parse(FSAAmount.Replace("$", "").Trim()));
                        txtRxAmt.Text = string.Format("{0:0.00}", decimal.Parse(FSAPrescriptionAmount.Replace("$", "").Trim()));
                        txtHealthCareAmt.Text = string.Format("{0:0.00}", decimal.Parse(FSAAmount.Replace("$", "").Trim()) - decimal.Parse(FSAPrescriptionAmount.Replace("$", "").Trim()));

                        if (Convert.ToDecimal(txtCCAmt.Text) < 0)
                        {
                            txtCCAmt.Text = "0";
						}
						txtCard.Text = "";
						chkForced.Checked = false;
                        txtCard.Focus();
                        txtCard.Select();
                        GetBillInfo(txtPatient.Tag.ToString());
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "debit card")
                    {
                        if (IsVerifoneSwiper && !IsPinPadInit)
                        {
                            Validation.v.MsgBox("Device could not be initialized..!!");
                            SetCardAgain("cash");
                            return;
                        }
                        
                        CardType = "debit";
                        Reset("cc");
                        SetPanel(pnlCC, "Debit Card", txtCCAmt);
                        txtCCAmt.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtCCAmt.Text) < 0)
                        {
                            txtCCAmt.Text = "0";
                        }
                        txtCard.Text = "";
                        txtCard.Focus();
                        txtCard.Select();
                        chkForced.Checked = false;
                    }               
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "food stamp")
                    {
                        SetPanel(pnlFoodStamp, "Food Stamp", txtFSAmt);
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "ebt card")
                    {
                        SetPanel(pnlFoodStamp, "EBT Card", txtFSAmt);
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "cheque")
                    {
                        SetPanel(pnlCheck, "cheque", txtCheckAmount);
                        txtCheckAmount.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtCheckAmount.Text) < 0)
                        {
                            txtCheckAmount.Text = "0";
                        }
                        txtCheckAmount.Focus();
                        txtCheckAmount.Select();
                    }
                    else if (((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim().ToLower() == "chargeaccount")
                    {
                        SetPanel(pnlChargeAcc, "chargeaccount", txtChargeAccAmt);
                        txtChargeAccAmt.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                        if (Convert.ToDecimal(txtChargeAccAmt.Text) < 0)
                        {
                            txtChargeAccAmt.Text = "0";
                        }
                        txtChargeAccAmt.Focus();
                        txtChargeAccAmt.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS Form", "dgvRecords_CellClick", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
        /// <summary>
        /// Keypad digit handler. The "." button is accepted only when the cash box has no point
        /// yet, so at most one decimal point is typed. Any other button text is inserted as it
        /// stands.
        /// </summary>
        private void btn1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (((Button)sender).Text.Trim().Contains("."))
                {
                    if (!txtCashAmount.Text.Trim().Contains("."))
                    {
                        SetData(((Button)sender).Text);
                    }
                }
                else
                {
                    SetData(((Button)sender).Text);
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Category", "btn1_Click_1", ex.Message, ex);
            }
        }
        /// <summary>
        /// Replaces the current selection in the cash box with input at the caret, then puts the
        /// caret just after it. For example, text "12.5" with the caret at 4 and input "0" becomes
        /// "12.50" with the caret at 5.
        /// </summary>
        private void SetData(string input)
        {
            try
            {
                int selectionStart = Convert.ToInt32(txtCashAmount.SelectionStart);
                txtCashAmount.Text = txtCashAmount.Text.Remove(selectionStart, txtCashAmount.SelectedText.Length);
                if (txtCashAmount.Name == "txtQty")
                {
                    if (txtCashAmount.Text.Trim() == "0") txtCashAmount.Text = "";
                    input = input.Replace(".", "");
                    if (txtCashAmount.Text.Length > txtCashAmount.MaxLength) return;
                }
                // Insert throws if the index is past the text length, so an empty box always
                // inserts at position 0.
                if (txtCashAmount.Text.Trim() == "" && selectionStart > 0) selectionStart = 0;
                txtCashAmount.Text = txtCashAmount.Text.Insert(selectionStart, input.ToString());
                txtCashAmount.Focus();
                txtCashAmount.Select(selectionStart + input.Length, 0);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Category", "SetData", ex.Message, ex);
            }
        }
        /// <summary>
        /// Used by the preset dollar buttons. It sets the cash box to the parsed amount and commits
        /// it at once through CashOK. If the text does not parse, the exception is caught and
        /// shown, and nothing is committed.
        /// </summary>
        private void AddData(string input)
        {
            try
            {
                txtCashAmount.Text = Convert.ToDecimal(input).ToString();
                CashOK();
                txtCashAmount.Focus();
                txtCashAmount.Select(txtCashAmount.Text.Length, 0);
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Category", "AddData", ex.Message, ex);
            }
        }
        private void Dolller_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The button text carries a "$", which is removed first, so "$ 20" becomes "20".
                AddData(((Button)sender).Text.Replace("$", "").Trim());
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Category", "btn1_Click_1", ex.Message, ex);
            }
        }
        /// <summary>
        /// Deletes the character before the caret. The index is clamped at 0, so with the caret at
        /// the start the first character is removed instead. For example, "45.6" with the caret at
        /// 4 becomes "45." with the caret at 3, and "45" with the caret at 0 becomes "5".
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtCashAmount.Text.Length > 0)
                {
                    int selectionStart = txtCashAmount.SelectionStart - 1;
                    if (selectionStart < 0) selectionStart = 0;
                    txtCashAmount.Text = txtCashAmount.Text.Remove(selectionStart, 1);
                    if (txtCashAmount.Text == "" && selectionStart > 0) selectionStart = 0;
                    txtCashAmount.Focus();
                    txtCashAmount.Select(selectionStart, 0);
                }
                else txtCashAmount.Focus();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Category", "btnBack_Click", ex.Message, ex);
            }
        }
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtCashAmount.Clear();
                txtCashAmount.Focus();
                if (txtCashAmount.Text.Length > 0)
                {
                    txtCashAmount.Select(txtCashAmount.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Category", "btnClear_Click_1", ex.Message, ex);
            }
        }
        /// <summary>
        /// Fills the cash box with the remaining amount without committing it; button2_Click below
        /// does the same and then commits through CashOK.
        /// </summary>
        private void btnClearGrid_Click(object sender, System.EventArgs e)
        {
            txtCashAmount.Text = lblRemaining.Text.Trim().Replace("$", "");
            txtCashAmount.Focus();
            txtCashAmount.Select();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            txtCashAmount.Text = lblRemaining.Text.Trim().Replace("$", "");
            CashOK();
        }

        /// <summary>
        /// A negative Balance means the customer overpaid. In that case a CHANGE row holding the
        /// negative figure is written to pos_payment, the change popup is shown, and the change is
        /// appended to PaymentMaidMode. A zero or positive balance does nothing.
        /// </summary>
        private void setBalance(string BillNo)
        {
            if (Balance < 0)
            {
                // Single quotes in every value are doubled so they stay inside the SQL string
                // literals.
                DrateFen.BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[Amount],CreatedBy ) values('" + (BillNo ?? "").Replace("'", "''") + "','CHANGE','" + Balance.ToString().Replace("'", "''").Replace("$", "").Trim() + "','" + GlobalVariables.UserRID.ToString().Replace("'", "''") + "')");
                ChangePopUp obj_ChangePopUp = new ChangePopUp();
                // The stored amount stays negative, while the popup shows it positive. For
                // example, Balance -5.25 is stored as "-5.25" and displayed as "Change Due =
                // 5.25".
                obj_ChangePopUp.label1.Text = "Change Due = " + string.Format("{0:0.00}", decimal.Parse((Balance * -1).ToString()));
                obj_ChangePopUp.ShowDialog();
                PaymentMaidMode = PaymentMaidMode + " CNG: " + Balance + ",";
            }
        }
        /// <summary>
        /// Records a food-stamp or EBT amount under the type shown in lbltype through SetAmount,
        /// then resets the input to 0. Non-numeric text is rejected. The finally block refocuses
        /// and selects the box on every path, including after an error.
        /// </summary>
        private void btnFSOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ClsGeneral.IsNumeric(txtFSAmt.Text))
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtFSAmt.Focus();
                    txtFSAmt.SelectAll();
                }
                else
                {
                    SetAmount(lbltype.Text, txtFSAmt.Text.Trim(), "0", false);
                    pnlFoodStamp.Visible = true;
                    txtFSAmt.Text = "0";
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS_Payment", "btnFSOk_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
            finally
            {
                txtFSAmt.Focus();
                txtFSAmt.SelectAll();
            }
        }
        /// <summary>
        /// Zeroes the first grid row whose Type matches lbltype, then recalculates the grid total
        /// and remaining from all rows. For example, with a pay amount of 50 and rows of 20 food
        /// stamp and 10 cash, resetting food stamp gives gridtotal 10 and a remaining of 40.
        /// </summary>
        private void btnFSReset_Click(object sender, EventArgs e)
        {
            txtFSAmt.Text = "0";
            foreach (DataGridViewRow r in dgvDisplayPrint1.Rows)
            {
                // Only the first matching row is zeroed; the loop stops there.
                if (r.Cells["Type"].Value.ToString().Trim().ToLower() == lbltype.Text.Trim().ToLower())
                {
                    r.Cells["Amount Paid"].Value = "$ 0.00";
                    break;
                }
            }
            // Remaining is the pay amount less what the other rows still hold.
            gridtotal = 0m;
            foreach (DataGridViewRow r in dgvDisplayPrint1.Rows)
                gridtotal += Convert.ToDecimal(r.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
            lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - gridtotal).ToString());
            txtFSAmt.Focus();
            txtFSAmt.SelectAll();
            
        }
        /// <summary>
        /// Picks the sale or return routine for the card type set by the last card-row click. A
        /// CardType other than "credit", "fsa" or "debit" does nothing.
        /// </summary>
        private void btnCCOk_Click_1(object sender, EventArgs e)
        {
            if (CardType == "credit")
            {
                if (!IsReturnedTransaction)
                {
                    ProcessCC();
                }
                else if (IsReturnedTransaction)
                {
                    ProcessReturnCC();
                }
            }
            else if (CardType == "fsa")
            {
                if (!IsReturnedTransaction)
                {
                    ProcessFSA();
                }
                else if (IsReturnedTransaction)
                {
                    ProcessReturnFSA();
                }
            }
            else if (CardType == "debit")
            {
                if (!IsReturnedTransaction)
                {
                    ProcessDebitCard();
                }
                else if (IsReturnedTransaction)
                {
                    ProcessReturnDebitCard();
                }
            }
        }
		/// <summary>
		/// Inserts "\r\n " after every digits characters. Positions are counted in the growing
		/// string, so the inserted text counts toward later break points. For example, "ABCDEFG"
		/// with digits 4 has one break and becomes "ABCD\r\n EFG". digits must be above zero, or
		/// the division throws.
		/// </summary>
		public string stringNewLine(string InputText, int digits)
		{
			int lineCount = InputText.Length / digits;
			for (int i = 1; i <= lineCount; i++)
			{
				// The length test skips a break that would fall at the very end of the text, such
				// as after the 8th character of an 8-character input.
				if (InputText.Length > digits * i)
				{
					InputText = InputText.Insert(digits * i, "\r\n ");
				}
			}
			return InputText;
		}

		/// <summary>
		/// Formats exactly 10 characters as groups of 3-3-4, for example "1234567890" becomes
		/// "123-456-7890". The second dash goes at index 7 because the first dash moved the text by
		/// one. Any other length is returned unchanged.
		/// </summary>
		public string PhoneString(string phoneNo)
		{
			if (phoneNo.Length == 10)
			{
				phoneNo = phoneNo.Insert(3, "-");
				phoneNo = phoneNo.Insert(7, "-");
			}
			return phoneNo;
		}
		    /// <summary>
		    /// Returns a string of exactly length characters. Null or empty input becomes all
		    /// spaces, and longer input is cut to the first length characters. length must not be
		    /// negative, or the constructor or Substring throws.
		    /// </summary>
		    public static string GetFixedLengthString(string input, int length)
    {
        string output = string.Empty;

        // if the input length is 0, then just return a string filled with spaces.
        if (string.IsNullOrEmpty(input))
        {
            output = new string(' ', length);
        }
        else if (input.Length > length)
        {
            output = input.Substring(0, length);
        }
        else
        {
            // pad the return value with spaces to the requested length
            output = input;
            while (output.Length != length)
            {
                // Spaces are inserted just before the last ten characters of the original input,
                // or at the start if it is shorter. For example, "Total" padded to 8 becomes "
                // Total", and "ABCDEFGHIJKL" padded to 14 becomes "AB  CDEFGHIJKL".
                output = output.Insert(Math.Max(input.Length - 10, 0), " ");
            }
        }
        return output;
    }
        /// <summary>
        /// Loads the data for the selected returned detail lines of a bill and hands it to GenBill
        /// with IsReturned "1". Exceptions are rethrown to the caller unchanged.
        /// </summary>
        public void GetBillReturn(string BillNo, string posdetailids, string Msg, string PrinterName, bool IsReprint,string BatchDesc)
        {
            try
            {
                POSParent objBillData = new POSParent();
                DataSet dsBillData = objBillData.GetBillReturn(BillNo, posdetailids);
                GenBill(dsBillData, BillNo, Msg, PrinterName, IsReprint,"1",BatchDesc);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Loads a normal bill and prints it through GenBill with IsReturned "0" and no batch
        /// description. Exceptions go to the caller.
        /// </summary>
        public void GetBill(string BillNo, string Msg, string PrinterName, bool IsReprint)
        {
            try
            {
                POSParent objBillData = new POSParent();
                DataSet dsBillData = objBillData.GetBillData(BillNo);
                GenBill(dsBillData, BillNo, Msg, PrinterName, IsReprint, "0","");
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Printing depends on the IsPatChargeAccAmtOnBill setting. Only when the first settings
        /// row holds "1" is the user asked, and a Yes with rows in the first table sends that table
        /// to printGenBill. A missing settings row, any other flag value, a No answer or an empty
        /// table prints nothing, with no message.
        /// </summary>
        public void GenBill(DataSet ds, string BillNo, string Msg, string PrinterName, bool IsReprint,string IsReturned,string BatchDesc)
        {
            DataTable dtOtherSetting = BLL.DB.GetData("select IsPatChargeAccAmtOnBill from Pos_OtherSetting");
            if (dtOtherSetting.Rows.Count > 0)
            {
                if (dtOtherSetting.Rows[0]["IsPatChargeAccAmtOnBill"].ToString() == "1")
                {
                    if (Validation.v.MsgBoxWarningYesNo("Do you want Print Bill") == DialogResult.Yes)
                    {
                        if (ds.Tables[0].Rows.Count != 0)
                        {
                            DataTable dt = ds.Tables[0];
                            printGenBill(dt, PrinterName, BillNo, Msg, IsReprint, IsReturned, BatchDesc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one receipt line in 10-point black Times New Roman at X, Y on the page being
        /// printed. A new font and brush are made on each call.
        /// </summary>
        private void drawStringDoc(PrintPageEventArgs e, string str, float X, float Y)
        {
            e.Graphics.DrawString(str, new Font("Times New Roman", 10), new SolidBrush(Color.Black), X, Y);
        }
        /// <summary>
        /// Same as drawStringDoc, but at 7 points for item lines.
        /// </summary>
        private void drawItemStringDoc(PrintPageEventArgs e, string str, float X, float Y)
        {
            e.Graphics.DrawString(str, new Font("Times New Roman", 7), new SolidBrush(Color.Black), X, Y);
        }
        /// <summary>
        /// When the last space-separated word is "-", every hyphen in the description is removed
        /// and the result trimmed, not just the trailing one. For example, "Aspirin 100mg -"
        /// becomes "Aspirin 100mg", and "Co-Q10 -" becomes "CoQ10". Otherwise the text is returned
        /// trimmed.
        /// </summary>
        private string formatDescription(string des)
        {
            string[] desarr = des.Trim().Split(' ');
            if (desarr[desarr.Length - 1] == "-")
            {
                des = des.Replace("-", "").Trim();
            }
            return des.Trim();
        }
    }
}
