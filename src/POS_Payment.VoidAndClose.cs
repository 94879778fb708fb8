/*
 * Runs the payment form's tender handling, its closing-time rollback, card voids, cheque entry and
 * bill e-mail. setpanell is called with a tender name; it shows that tender's panel and prefills
 * the amount from lblRemaining. When the form closes with money still owing on a saved bill,
 * POS_Payment_FormClosing can undo the partial payments. Cash and cheque rows are deleted, while
 * card rows are voided through VoidTransaction or VoidDebitCardTransaction, which share the
 * locktransaction flag with other card work on the form. btnChkOK_Click_1 records a cheque and,
 * once nothing remains, prints and closes, so the closing handler then finds no balance and does
 * not prompt.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using GlobalData;
using System.Data;
using System.Net.Mail;
using System.Net.Sockets;
using DrateFen.BLL;
using GARLADORCustomControl;
using System.Collections.Generic;
using CrystalDecisions.Windows.Forms;
using DrateFen.CardProcess;
using AxDevice;
namespace DrateFen
{
    public partial class POS_Payment : Form
    {
        
        private void setpanell(string type)
        {
            // Grid colours are reset first so that only the row selected further down stands out.
            Resetgridcolor();
            DataGridViewRow dr;
            // For a charge-account payment the two labels keep their current values, and every
            // branch below takes its default amount from that existing remaining text.
            if (!IsChargeAccPayment)
            {
                // As a click on the tender's grid row: only cash works from the rounded total.
                lblPayAmount.Text = "$ " + (type.ToUpper().Trim() == "CASH" ? string.Format("{0:0.00}", decimal.Parse(AmtRoundoff(obj_Parent.AmountToCollect.ToString()))) : obj_Parent.AmountToCollect.ToString());
                // Remaining is the pay amount minus the running grid total. For example, 25.00 to
                // collect with 10.00 already in the grid shows "$ 15.00". Later branches strip the
                // "$" and parse this label, so its format must stay "$ " followed by a number.
                lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - gridtotal).ToString());
            }
            // Type matching trims and upper-cases the argument, so "cash ", "Cash" and "CASH" all
            // reach this branch.
            if (type.ToUpper().Trim() == "Cash".ToUpper())
            {
                SetPanel(pnlCash, "cash", txtCashAmount);
                // The tender amount defaults to the whole remaining balance, shown with two
                // decimals.
                txtCashAmount.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                // A negative remaining, such as -2.50 after overpayment, is shown as 0 so the
                // cashier never starts from a negative tender.
                if (Convert.ToDecimal(txtCashAmount.Text) < 0)
                {
                    txtCashAmount.Text = "0";
                }
                
                // Focus and Select put the cursor in the amount box so the cashier can type over
                // the default at once.
                txtCashAmount.Focus();
                txtCashAmount.Select();
                // Only the first grid row whose type cell matches is selected, because the loop
                // stops at the first hit.
                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "CASH")
                    {
                        dr.Selected = true;
                        break;
                    }
                }
            }
            // Food Stamp shares the cash panel and amount box. SetPanel is passed the label "Food
            // Stamp", which is what tells it apart from a cash entry.
            if (type.ToUpper().Trim() == "Food Stamp".ToUpper())
            {
                SetPanel(pnlCash, "Food Stamp", txtCashAmount);
                txtCashAmount.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                if (Convert.ToDecimal(txtCashAmount.Text) < 0)
                {
                    txtCashAmount.Text = "0";
                }
            
                txtCashAmount.Focus();
                txtCashAmount.Select();
                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "Food Stamp".ToUpper())
                    {
                        dr.Selected = true;
                        break;
                    }
                }
            }

            // Coupon also reuses pnlCash and txtCashAmount, differing only in the label given to
            // SetPanel and the grid row it selects.
            if (type.ToUpper().Trim() == "Coupon".ToUpper())
            {
                SetPanel(pnlCash, "Coupon", txtCashAmount);
                txtCashAmount.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                if (Convert.ToDecimal(txtCashAmount.Text) < 0)
                {
                    txtCashAmount.Text = "0";
                }
            
                txtCashAmount.Focus();
                txtCashAmount.Select();
                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "Coupon".ToUpper())
                    {
                        dr.Selected = true;
                        break;
                    }
                }
            }



            // Terminal2 tenders use their own panel and amount box, txtterminalcash, instead of
            // the cash controls.
            if (type.ToUpper().Trim() == "Terminal2".ToUpper())
            {
                SetPanel(plnTerminal2, "Terminal2", txtterminalcash);
                txtterminalcash.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                if (Convert.ToDecimal(txtterminalcash.Text) < 0)
                {
                    txtterminalcash.Text = "0";
                }
            
                txtterminalcash.Focus();
                txtterminalcash.Select();
                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "Terminal2".ToUpper())
                    {
                        dr.Selected = true;
                        break;
                    }
                }
            }
            // For a T2 credit entry the debit radio is hidden, the card-type combo is shown and
            // the credit radio is checked before the panel opens.
            if (type.ToUpper().Trim() == "T2 Credit Card".ToUpper())
            {
                radDebitcard.Visible = false;
                cmbCardtype.Visible = true;
                radDebitcard.Checked = false;
                radCreditcard.Checked = true;
                SetPanel(plnTerminal2, "T2 Credit Card", txtterminalcash);
                txtterminalcash.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                if (Convert.ToDecimal(txtterminalcash.Text) < 0)
                {
                    txtterminalcash.Text = "0";
                }
            
                txtterminalcash.Focus();
                txtterminalcash.Select();
                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "T2 Credit Card".ToUpper())
                    {
                        dr.Selected = true;
                        break;
                    }
                }
            }
            // The T2 debit setup reverses the credit case: the credit radio and card-type combo
            // are hidden and debit is checked. The else-if chain below hangs off this test, so
            // Cheque, the card tenders and ChargeAccount are checked only when the type is not T2
            // Debit Card.
            if (type.ToUpper().Trim() == "T2 Debit Card".ToUpper())
            {
                radCreditcard.Visible = false;
                radDebitcard.Checked = true;
                radCreditcard.Checked = false;
                cmbCardtype.Visible = false;
                SetPanel(plnTerminal2, "T2 Debit Card", txtterminalcash);
                txtterminalcash.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                if (Convert.ToDecimal(txtterminalcash.Text) < 0)
                {
                    txtterminalcash.Text = "0";
                }
            
                txtterminalcash.Focus();
                txtterminalcash.Select();
                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "T2 Debit Card".ToUpper())
                    {
                        dr.Selected = true;
                        break;
                    }
                }
            }


            else if (type.ToUpper().Trim() == "Cheque".ToUpper())
            {
                // Reset("Cheque") is called before the panel is shown, so the cheque inputs are
                // prepared before the amount is filled in.
                Reset("Cheque");
                SetPanel(pnlCheck, "Cheque", txtCheckAmount);
                
                txtCheckAmount.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                if (Convert.ToDecimal(txtCheckAmount.Text) < 0)
                {
                    txtCheckAmount.Text = "0";
                }
                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "Cheque".ToUpper())
                    {
                        dr.Selected = true;
                        break;
                    }
                }
                // Unlike the cash-style branches, focus moves to the amount box only after the
                // grid row is selected.
                txtCheckAmount.Focus();
                txtCheckAmount.Select();
            }
            else if (type.ToUpper().Trim() == "Credit Card".ToUpper())
            {
                // With a Verifone swiper whose pin pad did not initialize, the card panel is not
                // opened. The cashier is told and SetCardAgain("cash") is called instead.
                if (IsVerifoneSwiper && !IsPinPadInit)
                {
                    Validation.v.MsgBox("Esign Device could not be initialized..!!");
                    SetCardAgain("cash");

                }
                else
                {
                    // CardType tells the rest of the form which card flow is running: "credit"
                    // here, "fsa" and "debit" in the branches below.
                    CardType = "credit";
                    Reset("cc");
                    SetPanel(pnlCC, "Credit Card", txtCCAmt);
                    txtCCAmt.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                    if (Convert.ToDecimal(txtCCAmt.Text) < 0)
                    {
                        txtCCAmt.Text = "0";
                    }
                    foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                    {
                        dr = rws1;
                        if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "Credit Card".ToUpper())
                        {
                            dr.Selected = true;
                            break;
                        }
                    }
                    // Billing info is loaded from the patient box's Tag when it holds a value, and
                    // from CurrentBillingID otherwise.
                    if (txtPatient.Tag.ToString() != "")
                        GetBillInfo(txtPatient.Tag.ToString());
                    else
                        GetBillInfo(CurrentBillingID.Trim());
                    // The forced flag is cleared and the card box emptied, so each card attempt
                    // starts unforced and waits for a fresh swipe or entry.
                    chkForced.Checked = false;
                    txtCard.Text = "";
                    txtCard.Focus();
                    txtCard.Select();
                   
                }
            }
            else if (type.ToUpper().Trim() == "fsa/hra".ToUpper())
            {
                if (IsVerifoneSwiper && !IsPinPadInit)
                {
                    Validation.v.MsgBox("Esign Device could not be initialized..!!");
                    SetCardAgain("cash");

                }
                else
                {
                    CardType = "fsa";
                    Reset("cc");
                    SetPanel(pnlCC, "FSA/HRA", txtCCAmt);
                    // The FSA charge is capped at the remaining balance, and the prescription part
                    // is then capped at that charge. For example, remaining 30, FSAAmount 50 and
                    // FSAPrescriptionAmount 40 become 30 and 30, giving a health-care part of 0.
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
                    // The health-care amount is the FSA amount minus the prescription amount. For
                    // example, FSA 50.00 and Rx 20.00 give 30.00. The caps above keep it from
                    // going below zero.
                    txtHealthCareAmt.Text = string.Format("{0:0.00}", decimal.Parse(FSAAmount.Replace("$", "").Trim()) - decimal.Parse(FSAPrescriptionAmount.Replace("$", "").Trim()));
                    // Only the card amount is clamped at zero here. The Rx and health-care boxes
                    // are filled from the capped FSA values.
                    if (Convert.ToDecimal(txtCCAmt.Text) < 0)
                    {
                        txtCCAmt.Text = "0";
                    }
                    foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                    {
                        dr = rws1;
                        if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "fsa/hra".ToUpper())
                        {
                            dr.Selected = true;
                            break;
                        }
                    }
                    if (txtPatient.Tag.ToString() != "")
                        GetBillInfo(txtPatient.Tag.ToString());
                    else
                        GetBillInfo(CurrentBillingID.Trim());
                    chkForced.Checked = false;
                    txtCard.Text = "";
                    txtCard.Focus();
                    txtCard.Select();
                   
                }
            }

            else if (type.ToUpper().Trim() == "Debit Card".ToUpper())
            {
                if (IsVerifoneSwiper && !IsPinPadInit)
                {
                    Validation.v.MsgBox("Esign Device could not be initialized..!!");
                    SetCardAgain("cash");

                }
                else
                {
                    // The debit branch does not call GetBillInfo, unlike the credit and FSA/HRA
                    // branches.
                    CardType = "debit";
                    Reset("cc");
                    SetPanel(pnlCC, "Debit Card", txtCCAmt);
                    txtCCAmt.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                    if (Convert.ToDecimal(txtCCAmt.Text) < 0)
                    {
                        txtCCAmt.Text = "0";
                    }
                    foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                    {
                        dr = rws1;
                        if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "Debit Card".ToUpper())
                        {
                            dr.Selected = true;
                            break;
                        }
                    }
                  
                    txtCard.Text = "";
                    txtCard.Focus();
                    txtCard.Select();
                    chkForced.Checked = false;
                    txtCard.Text = "";
                    txtCard.Focus();

                    txtCard.Select();
                }
            }
            else if (type.ToUpper().Trim() == "ChargeAccount".ToUpper())
            {
                // The charge-account box is emptied before SetPanel runs, and only then refilled
                // with the remaining balance.
                txtChargeAccAmt.Text = "";
                SetPanel(pnlChargeAcc, "ChargeAccount", txtChargeAccAmt);

                txtChargeAccAmt.Text = string.Format("{0:0.00}", decimal.Parse(lblRemaining.Text.Replace("$", "").Trim()));
                if (Convert.ToDecimal(txtChargeAccAmt.Text) < 0)
                {
                    txtChargeAccAmt.Text = "0";
                }

                foreach (DataGridViewRow rws1 in dgvDisplayPrint1.Rows)
                {
                    dr = rws1;
                    if (dr.Cells["type"].Value.ToString().Trim().ToUpper() == "ChargeAccount".ToUpper())
                    {
                        dr.Selected = true;
                        break;
                    }
                }

                txtChargeAccAmt.Focus();
                txtChargeAccAmt.Select();
            }
           
            
        }
     
        
        /// <summary>
        /// Runs on every close of the form, including closes from the cancel buttons and from a
        /// finished cheque payment. It may roll back a partly paid bill or cancel the close.
        /// </summary>
        private void POS_Payment_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The UPED_Payment properties are cleared at the start of every close while the
                // pin pad is initialized, before any early return.
                if (IsPinPadInit && UPED_Payment != null)
                {
                    UPED_Payment.ClearProps();
                }
                // A returned transaction closes at once, with no undo prompt.
                if (IsReturnedTransaction) return;
                    // The undo prompt appears only when a bill number exists, meaning at least one
                    // payment created the bill, and lblRemaining still shows a positive balance.
                    if (BillNumber != "0" && BillNumber != "")
                    {
                        if (Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()) > 0)
                        {
                            // Answering No sets e.Cancel further down, so the form stays open and
                            // the cashier can finish paying.
                            if (Validation.v.MsgBoxWarningYesNo("Transaction has not been completed\r\nDo you want to undo partial transaction already done, before closing the form..?") == DialogResult.Yes)
                            {
                                // All payment rows of the bill are loaded, and each is undone
                                // according to its PaymentType.
                                DataTable dt = DB.GetData("select * from  pos_payment where posid=" + BillNumber );
                                string strMessage;
                                bool undoFailed = false;
                                foreach (DataRow drw in dt.Rows)
                                {
                                    try
                                    {
                                        // Cash and cheque rows, and CC- or DEBITCARD rows with an
                                        // empty TroutD, are simply deleted because there is no
                                        // processor record to reverse. Because of the branch
                                        // order, a DEBITCARD row reaches the debit void below only
                                        // when its TroutD is not empty. Rows of any other type
                                        // match no branch and are left as they are.
                                        if (drw["PaymentType"].ToString().ToUpper() == "CASH")
                                        {
                                            DB.GetData("delete from  pos_payment where recordid=" + drw["recordid"].ToString());
                                        }
                                        else if ((drw["PaymentType"].ToString().ToUpper().StartsWith("CC-") || drw["PaymentType"].ToString().ToUpper() == "DEBITCARD") && drw["TroutD"].ToString() == "")
                                        {
                                            DB.GetData("delete from  pos_payment where recordid=" + drw["recordid"].ToString());
                                        }
                                        else if (drw["PaymentType"].ToString().ToUpper() == "CHEQUE")
                                        {
                                            DB.GetData("delete from  pos_payment where recordid=" + drw["recordid"].ToString());
                                        }
                                        else if (drw["PaymentType"].ToString().ToUpper() == "CC")
                                        {
                                            // Card and FSA/HRA payments are reversed through the
                                            // processor using their TroutD. Any result other than
                                            // "VOIDED" is shown with its "Error :" prefix removed
                                            // and marks the undo as failed.
                                            strMessage = VoidTransaction(BillNumber, drw["TroutD"].ToString());
                                            if (strMessage != "VOIDED")
                                            {
                                                Validation.v.MsgBox(strMessage.Replace("Error :", ""));
                                                undoFailed = true;
                                            }
                                        }
                                        else if (drw["PaymentType"].ToString().ToUpper() == "FSA/HRA")
                                        {
                                            strMessage = VoidTransaction(BillNumber, drw["TroutD"].ToString());
                                            if (strMessage != "VOIDED")
                                            {
                                                Validation.v.MsgBox(strMessage.Replace("Error :", ""));
                                                undoFailed = true;
                                            }
                                        }
                                        else if (drw["PaymentType"].ToString().ToUpper() == "DebitCard".ToUpper())
                                        {
                                            // Debit card rows use the separate debit void path,
                                            // which checks the debit merchant settings instead of
                                            // the credit ones.
                                            strMessage = VoidDebitCardTransaction(BillNumber, drw["TroutD"].ToString());
                                            if (strMessage != "VOIDED")
                                            {
                                                Validation.v.MsgBox(strMessage.Replace("Error :", ""));
                                                undoFailed = true;
                                            }
                                        }
                                    }
                                    catch (Exception exUndo)
                                    {
                                        // A failure on one row is logged and marked, and the loop
                                        // goes on, so the remaining rows are still attempted.
                                        undoFailed = true;
                                        Errorlog.WriteError("POS_Payment", "POS_payment_formclosing", exUndo.Message, exUndo);
                                    }

                                }
                                // The ledger, the bill header and the bill detail rows are deleted
                                // only when every row was undone. One failed void keeps the whole
                                // bill, which stops a processed card charge from being left
                                // without its bill.
                                if (!undoFailed)
                                    DB.GetData("delete from  POS_CashLedger where billno=" + BillNumber + ";delete from  pos_pos where recordid=" + BillNumber + ";delete from  pos_posdetail where posid=" + BillNumber);
                                else
                                    Validation.v.MsgBox("Partial transaction could not be undone completely, bill has been kept..!!");
                                // Whichever answer is given, the device objects are cleared and
                                // dropped afterwards while the pin pad is initialized.
                                if (IsPinPadInit && UPED_Payment != null)
                                {
                                    UPED_Payment.ClearProps();
                                    UPED_Payment = null; 
                                }
                                if (IsPinPadInit && m_Device_Payment != null)
                                {
                                    m_Device_Payment = null;
                                }
                            }
                            else
                            {

                                // Setting e.Cancel stops the close, so the form and its partial
                                // bill stay as they are.
                                e.Cancel = true;
                                if (IsPinPadInit && UPED_Payment != null)
                                {
                                    UPED_Payment.ClearProps();
                                    UPED_Payment = null;
                                }
                                if (IsPinPadInit && m_Device_Payment != null)
                                {
                                    m_Device_Payment = null;
                                }
                            }
                        }
                    }                
            }
            catch (Exception ex)
            {
                // Any other error is logged and shown. Because e.Cancel is not set, the close
                // still goes ahead.
                Errorlog.WriteError("POS_Payment", "POS_payment_formclosing", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Voids a credit or FSA/HRA charge by its TroutD through the configured processor. It
        /// returns "VOIDED" on success, an "Error :" text when the settings are invalid, the
        /// processor's own Result on a validation reply, and "Nill" in every other case. On success
        /// it records the void in pos_payment.
        /// </summary>
        public string VoidTransaction(string BillNum,string TroutID)
        {
            // locktransaction keeps two card operations from running at once. A call made while it
            // is set returns "Nill" straight away, which the closing handler treats as a failed
            // void.
            if (locktransaction) return "Nill";
            // The processor settings are loaded per user from GlobalVariables.UserRID, and a void
            // is refused when they are not valid.
            Config config = new Config("", GlobalData.GlobalVariables.UserRID.ToString());
            if (!config.IsValidSeting)
            {
                Validation.v.MsgBox("PC Charge Setting for User '" + GlobalVariables.UserId + "' found invalid..!!");
                txtCard.Text = "";
                txtCard.Focus();
                txtCard.Select();
                return "Error : Invalid PCCharge settings..!!";
            }
            // The non-short-circuit | evaluates both tests. A missing credit merchant number or a
            // missing processor is enough to stop the void.
            if (config.glbCreditCardMerchantNum == "" | config.glbCreditCardProcessor == "")
            {
                Validation.v.MsgBox("Invalid Credit Card Merchant account no..!!");
                txtCard.Text = "";
                txtCard.Focus();
                txtCard.Select();
                return "Error : Invalid Credit Card  Merchant account no..!!";

            }
            // The card, amount and other fields are blanked, so the processor is driven by the
            // TroutID passed to VoidTransactions and not by data left from an earlier sale.
            config.Card = "";
            config.Amount = "";
            config.ExpDate = "";
            config.IsForced = false;
            config.CVV2 = null;
            config.TrackData = "";
            config.CustCode = null;
            config.Street = null;
            config.Manual = 0;
            config.CardHolderName = "";
            config.Tax = "";
            config.Zip = "";


            ICardProcessor cards = FactoryProcessCard.getProcessor(config);


            try
            {
                // CardNo takes the card from config, which was just blanked, so it is cleared
                // here.
                CardNo = config.Card;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The lock is set inside the try, so the finally block below always releases it,
                // even on the early "Nill" returns.
                locktransaction = true;

                ProcessResult ProcessResult;


                try
                {

                    ProcessResult = cards.VoidTransactions(TroutID);

                    // A null result counts as no answer from the processor. The cashier is told,
                    // and "Nill" is returned with nothing written.
                    if (ProcessResult == null)
                    {
                        Validation.v.MsgBox("No Response Generated..!!");
                        return "Nill";
                    }
                }
                catch (Exception exception)
                {
                    // A processor exception restores the cursor, shows and logs the error, and
                    // returns "Nill". The finally block still releases the lock.
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                    Validation.v.MsgBox(exception.Message);
                    Errorlog.WriteError("cardswipe", "cardswipe", exception.Message, exception);
                    txtCard.Text = "";
                    txtCard.Text = "";
                    txtCard.Focus();
                    txtCard.Select();
                    return "Nill";
                }
                // A validation reply is passed back unchanged and nothing is written, so the
                // caller shows the processor's text.
                if (ProcessResult.Isvalidation)
                {
                    return ProcessResult.Result;
                }
                // Any of the four success results counts as a void and is recorded. Any other
                // result falls through to "Nill" without a database write.
                if (ProcessResult.Result == "VOIDED" || ProcessResult.Result == "CAPTURED" || ProcessResult.Result == "APPROVED" || ProcessResult.Result == "PROCESSED")
                {
                    // Request and response XML are passed through EncodePassword before they are
                    // stored. Quotes in all text values are doubled so they fit inside the SQL
                    // string literals.
                    string RequestXML = BLL.ClsGeneral.EncodePassword(ProcessResult.XMLRequest);
                    string ResponseXML = BLL.ClsGeneral.EncodePassword(ProcessResult.XMLResponse);
                    string safeTroutID = (TroutID ?? "").Replace("'", "''");
                    string safeUser = (ProcessResult.User ?? "").Replace("'", "''");
                    // With a real bill, the matching CC or FSA/HRA row is flagged Isvoid and a
                    // CC-Void row is added in one batch. With bill "0", only the CC-Void row is
                    // inserted, since no payment row can be flagged.
                    if (BillNum != "0")
                    {
                        DrateFen.BLL.DB.GetData("update pos_payment set Isvoid=1 where posid=" + BillNum  + " and paymenttype in ('CC','FSA/HRA') and TroutD = '" + safeTroutID + "' ;Insert into pos_payment ([POSID],[PaymentType],[RequestXML],[ResponseXML],[TroutD],PCUser,CreatedBy ) values(" + BillNum + ",'CC-Void','" + RequestXML.Replace("'", "''") + "','" + ResponseXML.Replace("'", "''") + "','" + safeTroutID + "','" + safeUser + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "')");
                    }
                    else
                    {
                        DrateFen.BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[RequestXML],[ResponseXML],[TroutD],PCUser,CreatedBy ) values(" + BillNum + ",'CC-Void','" + RequestXML.Replace("'", "''") + "','" + ResponseXML.Replace("'", "''") + "','" + safeTroutID + "','" + safeUser + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "')");
                    }
                    return "VOIDED";

                }
            }
            catch (Exception exception)
            {

                Errorlog.WriteError("POS_Payment", "VoidTransaction", exception.Message, exception);
                Validation.v.MsgBox(exception.Message);
                txtCard.Text = "";
                txtCard.Focus();
                txtCard.Select();
            }
            finally
            {
                // The card box is cleared, the lock released and the arrow cursor restored on
                // every path out of the try block.
                txtCard.Text = "";
                locktransaction = false;
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            return "Nill";
        }

        /// <summary>
        /// Debit twin of VoidTransaction. It checks the debit merchant settings, calls
        /// VoidDebitCardTransactions, flags matching DebitCard rows and writes a DebitCard-Void
        /// row. It returns "VOIDED", an "Error :" text, a validation Result, or "Nill".
        /// </summary>
        public string VoidDebitCardTransaction(string BillNum, string TroutID)
        {
            // Shares the locktransaction flag with VoidTransaction, so a credit and a debit void
            // cannot overlap.
            if (locktransaction) return "Nill";
            Config config = new Config("", GlobalData.GlobalVariables.UserRID.ToString());
            if (!config.IsValidSeting)
            {
                Validation.v.MsgBox("PC Charge Setting for User '" + GlobalVariables.UserId + "' found invalid..!!");
                txtCard.Text = "";
                txtCard.Focus();
                txtCard.Select();
                return "Error : Invalid PCCharge settings..!!";
            }
            // The void is refused when the debit merchant number or the debit processor setting is
            // empty.
            if (config.glbDebitCardMerchantNum == "" | config.glbDebitCardProcessor == "")
            {
                Validation.v.MsgBox("Invalid Debit Card Merchant account no..!!");
                txtCard.Text = "";
                txtCard.Focus();
                txtCard.Select();
                return "Error : Invalid Debit Card Merchant account no..!!";

            }
            // As in the credit void, the sale fields are blanked so that only the TroutID
            // identifies the charge.
            config.Card = "";
            config.Amount = "";
            config.ExpDate = "";
            config.IsForced = false;
            config.CVV2 = null;
            config.TrackData = "";
            config.CustCode = null;
            config.Street = null;
            config.Manual = 0;
            config.CardHolderName = "";
            config.Tax = "";
            config.Zip = "";


            ICardProcessor cards = FactoryProcessCard.getProcessor(config);


            try
            {
                CardNo = config.Card;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                locktransaction = true;

                ProcessResult ProcessResult;


                try
                {

                    // A null result, an exception, a validation reply or an unknown result all end
                    // without a database write.
                    ProcessResult = cards.VoidDebitCardTransactions(TroutID);

                    if (ProcessResult == null)
                    {
                        Validation.v.MsgBox("No Response Generated..!!");
                        return "Nill";
                    }
                }
                catch (Exception exception)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                    Validation.v.MsgBox(exception.Message);
                    Errorlog.WriteError("cardswipe", "cardswipe", exception.Message, exception);
                    txtCard.Text = "";
                    txtCard.Text = "";
                    txtCard.Focus();
                    txtCard.Select();
                    return "Nill";
                }
                if (ProcessResult.Isvalidation)
                {
                    return ProcessResult.Result;
                }
                if (ProcessResult.Result == "VOIDED" || ProcessResult.Result == "CAPTURED" || ProcessResult.Result == "APPROVED" || ProcessResult.Result == "PROCESSED")
                {
                    string RequestXML = BLL.ClsGeneral.EncodePassword(ProcessResult.XMLRequest);
                    string ResponseXML = BLL.ClsGeneral.EncodePassword(ProcessResult.XMLResponse);
                    string safeTroutID = (TroutID ?? "").Replace("'", "''");
                    string safeUser = (ProcessResult.User ?? "").Replace("'", "''");
                    // Only rows of type 'DebitCard' with this TroutD are flagged Isvoid, so credit
                    // rows with the same id are untouched.
                    if (BillNum != "0")
                    {
                        DrateFen.BLL.DB.GetData("update pos_payment set Isvoid=1 where posid=" + BillNum + " and paymenttype='DebitCard' and TroutD = '" + safeTroutID + "' ;Insert into pos_payment ([POSID],[PaymentType],[RequestXML],[ResponseXML],[TroutD],PCUser,CreatedBy ) values(" + BillNum + ",'DebitCard-Void','" + RequestXML.Replace("'", "''") + "','" + ResponseXML.Replace("'", "''") + "','" + safeTroutID + "','" + safeUser + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "')");
                    }
                    else
                    {
                        DrateFen.BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[RequestXML],[ResponseXML],[TroutD],PCUser,CreatedBy ) values(" + BillNum + ",'DebitCard-Void','" + RequestXML.Replace("'", "''") + "','" + ResponseXML.Replace("'", "''") + "','" + safeTroutID + "','" + safeUser + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "')");
                    }
                    return "VOIDED";
                }
            }
            catch (Exception exception)
            {

                Errorlog.WriteError("POS_Payment", "VoidDebitCardTransaction", exception.Message, exception);
                Validation.v.MsgBox(exception.Message);
                txtCard.Text = "";
                txtCard.Focus();
                txtCard.Select();
            }
            finally
            {
                txtCard.Text = "";
                locktransaction = false;
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            return "Nill";
        }

        /// <summary>
        /// Refills the cheque amount with the remaining balance without the "$" and clears every
        /// other cheque field. It is also called after each saved cheque to make the panel ready
        /// for another.
        /// </summary>
        private void btnChkReset_Click_1(object sender, EventArgs e)
        {
            txtCheckAmount.Text = lblRemaining.Text.Trim().Replace("$", "");
            txtCheckNo.Text = "";
            txtBank.Text = "";
            txtChkCustomerName.Text = "";
            txtLicense.Text = "";
            txtChkPh.Text = "";
            txtRouting.Text = "";
            txtChkAccount.Text = "";
            
            txtCheckAmount.Focus();
            txtCheckAmount.Select();
        }

        /// <summary>
        /// Saves a cheque payment. It creates the bill on first payment, inserts a CHEQUE row,
        /// updates the totals and, when the balance reaches zero, prints the receipt and closes the
        /// form.
        /// </summary>
        private void btnChkOK_Click_1(object sender, EventArgs e)
        {
            try
            {
                // amtpaid is reset first, so an early return never leaves an earlier amount in it.
                amtpaid = "0";
                if (IsReturnedTransaction)
                {
                    Validation.v.MsgBox("Return Bill by Cheque, is not allowed!!");
                    txtCheckAmount.Focus();
                    txtCheckAmount.SelectAll();
                    return;
                }
                // Payments are refused once the current batch is closed. The cashier must log in
                // again to get an open batch.
                if (!IsBatchOpen())
                {
                    Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");  
                
                    return ;
                }
                if (!checkchargeacc("Cheque")) return;
                if (!ClsGeneral.IsNumeric(txtCheckAmount.Text))
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtCheckAmount.Focus();
                    txtCheckAmount.SelectAll();
                    return;
                }
                // A blank cheque number and "0" are both rejected.
                if (txtCheckNo.Text.Trim() == "" | txtCheckNo.Text.Trim() == "0")
                {
                    Validation.v.MsgBox("Invalid Cheque No..!!");
                    txtCheckNo.Focus();
                    txtCheckNo.SelectAll();
                    return;
                }
                amtpaid = txtCheckAmount.Text;
                // The first payment on a sale creates the bill. InsertPos fills BillNumber through
                // ref, and the payment row below needs that id.
                if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
                {
                    if (!obj_Parent.InsertPos(obj_Parent, ref BillNumber, "Cheque # " + txtCheckNo.Text + " - " + txtBank.Text, 0))
                    {
                        DrateFen.Validation.v.MsgBox("Payment could not be saved..!!\r\nPlease try again");
                        return;
                    }
                }

                DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[Amount],CreatedBy,CheckNo,Bank ) values(" + BillNumber + ",'CHEQUE','" + amtpaid + "','" + GlobalData.GlobalVariables.UserRID.ToString().Replace("'", "''") + "','" + txtCheckNo.Text.Replace("'", "''") + "','" + txtBank.Text.Replace("'", "''") + "')");
                // lblRemaining is read after SetAmount, so the zero check sees whatever that call
                // left in the label.
                SetAmount(lbltype.Text, txtCheckAmount.Text.Trim(), "0", true);
                // Each cheque adds a "Chk: amount," piece to the running payment-mode text.
                PaymentMaidMode = PaymentMaidMode + " Chk: " + amtpaid + ",";
                // A zero or negative remaining means the sale is fully paid.
                if (Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()) <= 0)
                {

                    if (GlobalVariables.RegularRecPrintNo != "")
                    {
                        // The receipt prints RegularRecPrintNo times. For example, "2" prints two
                        // copies and "0" prints none, while a non-numeric value throws and lands
                        // in the catch below. An empty setting prints one copy.
                        for (int iprint = 0; iprint < Convert.ToInt32(GlobalVariables.RegularRecPrintNo); iprint++)
                        {
                            GetBill(BillNumber, "SALES",thermalprinter,false );
                        }
                    }
                    else
                    {
                        GetBill(BillNumber, "SALES",thermalprinter,false);
                    }
                    // IspaymentMaid is set before Close, so it is already 1 when the closing
                    // handler runs. That handler finds no positive balance and does not offer an
                    // undo.
                    IspaymentMaid = 1;
                    this.Close();
                }  
                // Close does not leave this method, so the panel reset below still runs after a
                // closing payment.
                pnlCheck.Visible = true;
                btnChkReset_Click_1(sender, e);
                // The amount is set to 0 after the reset has filled in the remaining balance.
                txtCheckAmount.Text = "0";
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS_Payment", "btnChkOK_Click_1", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Closing goes through POS_Payment_FormClosing, which may offer to undo a partly paid bill
        /// or keep the form open.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnChkCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnchargeAccReset_Click(object sender, EventArgs e)
        {
            // Resets the charge-account amount to the current remaining balance without the "$".
            txtChargeAccAmt.Text = lblRemaining.Text.Trim().Replace("$", "");
        }
        /// <summary>
        /// Sends the billing message by e-mail and returns true only when the send succeeds.
        /// MailMessage is passed by ref and cleared on every path, so a message is never sent
        /// twice.
        /// </summary>
        private bool SendMailToPatient(ref string MailMessage)  
        {
            string strToemailId;
            DataTable dt;
            try
            {

                strToemailId = "";
                // The patient's address is used only when the patient linked to billing record
                // MailPatientID has SendBillingInfoAsMail set to true.
                dt = DrateFen.BLL.DB.GetData("Select p.EmailID  from rx_billing b inner join rx_patient p  on b.PatientID=p.recordID where p.SendBillingInfoAsMail ='true' and  b.recordID=" + MailPatientID + ";");
                if (dt.Rows.Count == 0)
                {
                    // When no opted-in patient is found, RxPatientEmailID becomes the main
                    // recipient. It is then cleared so the same addresses are not also added as
                    // copies.
                    strToemailId = RxPatientEmailID;
                    RxPatientEmailID = "";
                }
                else
                {
                    strToemailId = dt.Rows[0]["EmailID"].ToString();
                    // With a patient address found, the last character of RxPatientEmailID is
                    // dropped. For example, "a@x,b@y," becomes "a@x,b@y".
                    if (RxPatientEmailID.Trim().Length > 0)
                        RxPatientEmailID = RxPatientEmailID.Remove(RxPatientEmailID.Length - 1);
                }
                if (strToemailId.Trim() != "")
                {

                    // Sender, copy lists, password and SMTP settings are read from the first
                    // RX_Miscellaneous row. If that table is empty, the Rows[0] access throws and
                    // the inner catch reports invalid mail settings.
                    DataTable dtEmail = DrateFen.BLL.DB.GetData("Select EmailFrom,BCCTO,CCTO,EmailPassword,SMTPServer,SMTPPort,EnableSSL from dbo.RX_Miscellaneous");
                    try
                    {

                        // The configured CCTO addresses are appended to RxPatientEmailID with a
                        // comma, or used alone when it is empty.
                        if (Convert.ToString(dtEmail.Rows[0]["CCTO"]) != "")
                        {
                            if (RxPatientEmailID.Trim() == "")
                                RxPatientEmailID = Convert.ToString(dtEmail.Rows[0]["CCTO"]);
                            else
                                RxPatientEmailID = RxPatientEmailID + "," + Convert.ToString(dtEmail.Rows[0]["CCTO"]);
                        }

                        // The stored mail password is decoded with DecodePassword before it is
                        // passed to SendMyMail with the server, port and SSL settings.
                        if (!ClsGeneral.SendMyMail(strToemailId, ClsGeneral.GetDataField(dtEmail, "EmailFrom", 0), "Bill Infromation.", ClsGeneral.GetDataField(dtEmail, "BCCTO", 0), RxPatientEmailID, MailMessage, true, DrateFen.BLL.ClsGeneral.DecodePassword(ClsGeneral.GetDataField(dtEmail, "EmailPassword", 0)), ClsGeneral.GetDataField(dtEmail, "SMTPServer", 0), ClsGeneral.GetDataField(dtEmail, "SMTPPort", 0), ClsGeneral.GetDataField(dtEmail, "EnableSSL", 0), new string[] { "" }))
                        {
                            MailMessage = "";
                            Validation.v.MsgBox("Billing Information could not sent to patient because Mail Setting in not Valid");

                            return false;
                        }
                        MailMessage = "";
                        return true;
                    }
                    catch (Exception)
                    {
                        MailMessage = "";
                        Validation.v.MsgBox("Billing Information could not sent to patient because Mail Setting in not Valid");
                        return false;
                    }


                }


            }
            catch (Exception ex)
            {
                // Lookup errors are shown and then fall through to the shared exit, which clears
                // the message and returns false.
                Validation.v.MsgBox(ex.Message);
            }
            MailMessage = "";
            return false;
        }
    }
}
