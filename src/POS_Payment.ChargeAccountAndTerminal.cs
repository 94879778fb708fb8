/*
 * Records charge-account and card-terminal payments for a POS bill, and also handles manual card
 * entry, the FSA amount total and closing the form. Both payment paths run the same way: check the
 * input and that the batch is open, create the bill through obj_Parent.InsertPos when BillNumber
 * is still empty or "0", insert a pos_payment row, and call SetAmount. When the amount parsed from
 * lblRemaining is then zero or less, they call GetBill, set IspaymentMaid to 1 and close the form.
 * State is shared through form fields such as BillNumber, PaymentMaidMode, CurrentPatientID and
 * CurrentBillingID. Manual entry on a Verifone swiper runs on its own thread and passes results
 * back to the UI through Invoke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using System.Threading;
using System.Data.SqlClient;
using System.IO.Ports;


using DrateFen;

using SIM;
using DrateFen.Utils;
using static DrateFen.Validation;


namespace DrateFen
{
    public partial class POS_Payment : Form
    {
        #region Form controls Events

        /// <summary>
        /// Saves a charge-account payment in one of two ways. A returned transaction writes an
        /// IsReturned '1' row against ReturnedBillNumber. A sale first posts every bill line to
        /// RX_ChargeAccTransaction and then writes the payment row. Any exception is logged with
        /// Errorlog.WriteError and its message is passed to v.MsgBox.
        /// </summary>
        private void btnchargeAccOK_Click(object sender, EventArgs e)
        {
        
            try
            {
                System.Data.DataTable dt, dt1;
                POSChild objPOSc;
                if (this.txtPatient.Visible)
                {
                   
                    // MailPatientID is set from the tag before any check, so it keeps that value
                    // even when a check below returns early. Both checks read CurrentPatientID and
                    // CurrentBillingID after GetBillInfo has run with the same tag.
                    MailPatientID = this.txtPatient.Tag.ToString();
                    GetBillInfo(txtPatient.Tag.ToString());
                    if (CurrentPatientID == "" || CurrentPatientID == "0")
                    {
                        v.MsgBox("Invalid patient..!!");
                        this.txtPatient.TextBox1.Focus();
                        txtPatient.TextBox1.Select();
                        return;
                    }

                    if (CurrentBillingID == "" || CurrentBillingID == "0")
                    {
                        v.MsgBox("Invalid Charge Account patient..!!");
                        this.txtPatient.TextBox1.Focus();
                        txtPatient.TextBox1.Select();
                        return;
                    }

                }
                // Nothing has been written to the database yet, so returning here leaves no
                // partial payment.
                if (IsBatchOpen() == false)
                {
                    v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
                    txtChargeAccAmt.Focus();
                    txtChargeAccAmt.SelectAll();
                    return;
                }
                // FromLoad is cleared before returning. A later click therefore gets past this
                // check even when ChargeAccount is still false.
                if (ChargeAccount == false && FromLoad == true)
                {
                    FromLoad = false;
                    v.MsgBox("Charge Account Facility is not allowed for the patient..!!");
                    return;
                }
                if (IsReturnedTransaction)
                {
                // In the return path the checks run in this order: return items, pay mode, then
                // numeric amount. The txtPatient tag is not checked here, unlike the sale path.
                if (!(checkchargeaccReturnItemCase("ChargeAccount", ReturnDGV)))
                    return;
                    if (!(ValidatePayMode("chargeacc")))
                        return;

                    if (ClsGeneral.IsNumeric(txtChargeAccAmt.Text) == false)
                    {
                        v.MsgBox("Invalid Amount..!!");
                        txtChargeAccAmt.Focus();
                        txtChargeAccAmt.SelectAll();
                        return;
                    }
                  // The return payment row carries BatchDesc and IsReturned '1', with
                  // ReturnedBillNumber as POSID. Single quotes in the amount and user id are
                  // doubled before they go into the SQL text.
                  BLL.DB.GetData("Insert into pos_payment (BatchDesc,IsReturned,[POSID],[PaymentType],[Amount],CreatedBy,createddate ) values('" + BatchDesc + "','1'," + ReturnedBillNumber
                        + ",'ChargeAcc','" + txtChargeAccAmt.Text.Replace("'", "''") + "','"
                        + Convert.ToString(GlobalData.GlobalVariables.UserRID).Replace("'", "''") + "','" + ClsDate.ServerDateTime() + "')");
                    // SetAmount runs before lblRemaining is read, so the remaining-amount check
                    // below sees the value after this payment. For example, "$ 0.00" becomes 0,
                    // which counts as fully paid.
                    SetAmount(lbltype.Text, txtChargeAccAmt.Text.Trim(), "0", false);
                    if (Convert.ToDecimal(this.lblRemaining.Text.Replace("$", "").Trim()) <= 0)
                    {
                        IspaymentMaid = 1;
                        // This path appends "ChargeAccount" with no trailing comma, while the sale
                        // path below appends "ChargeAccount,".
                        PaymentMaidMode += "ChargeAccount";
                        this.Close();
                    }
                }
                else
                {
                    if (ClsGeneral.IsNumeric(txtChargeAccAmt.Text) == false)
                    {
                        v.MsgBox("Invalid Amount..!!");
                        txtChargeAccAmt.Focus();
                        txtChargeAccAmt.SelectAll();
                        return;
                    }
                    // The tag must be present, not "0", and numeric. It is written as BillingID in
                    // every charge-account row below.
                    if (txtPatient.Tag == null || txtPatient.Tag.ToString() == "0" || ClsGeneral.IsNumeric(txtPatient.Tag.ToString()) == false)
                    {
                        v.MsgBox("Invalid Patient..!!");
                        txtPatient.TextBox1.Focus();
                        txtPatient.TextBox1.SelectAll();
                        return;
                    }
                    if (!(ValidatePayMode("chargeacc")))
                        return;

                    // The bill is created only on the first payment. InsertPos fills BillNumber
                    // through ref, and later split payments reuse that number.
                    if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
                    {
                        if (obj_Parent.InsertPos(obj_Parent, ref BillNumber, "ChargeAccount", 0) == false)
                        {
                            v.MsgBox("Payment could not be saved..!!\r\nPlease try again");
                            txtChargeAccAmt.Focus();
                            txtChargeAccAmt.SelectAll();
                            return;
                        }
                    }
                    // Each bill line is keyed by RxID when obj_Parent.IsNumeric returns "1".
                    // Otherwise the same RxID value is treated as an OCTID string.
                    foreach (POSChild objPOS in obj_Parent.PosChilds)
                    {
                        objPOSc = objPOS;

                        if (obj_Parent.IsNumeric(objPOSc.RxID) == "1")
                        {
                            // This matches open, non-returned entries whose transtype is 1 or 0. A
                            // null transtype counts as 0.
                            dt = DB.GetData("Select * from RX_ChargeAccTransaction where isnull(IsReturned,0) = 0 and isnull(transtype,0) in (1,0) and  rxid = " + objPOSc.RxID);
                            // With no open entry, a debit row is inserted only when the RX_Process
                            // record exists. With exactly one open entry, it is moved to the
                            // current BillingID, PatientID and BillNo. With more than one, nothing
                            // is written for this line.
                            if (dt.Rows.Count <= 0)
                            {
                                // RxPrintID builds the "New Rx# " text. Fill_Date, formatted
                                // MM/dd/yyyy, is used for both TransactionDate and CreatedDate.
                                // AmtDebited is the line's TotalAmount and AmtCredited is 0.
                                dt1 = DB.GetData("Select * from RX_Process where RecordID = " + objPOSc.RxID);
                                if (dt1.Rows.Count > 0)
                                    BLL.DB.GetData("INSERT INTO dbo.RX_ChargeAccTransaction(isreturned,transtype,BillNo,RxID,BillingID,PatientID,Perticular,TransactionDate,AmtDebited,AmtCredited,Remark,[Status],CreatedDate)" +
                                                    " VALUES(0,1,'" + BillNumber + "'," + objPOSc.RxID + "," + txtPatient.Tag.ToString() + "," + CurrentPatientID.ToString() + ",     'New Rx# " +
                                                        dt1.Rows[0]["RxPrintID"].ToString() + "','" + Convert.ToDateTime(dt1.Rows[0]["Fill_Date"]).ToString("MM/dd/yyyy") + "'," +
                                                        objPOSc.TotalAmount + ",  0,'From POS','1','" + Convert.ToDateTime(dt1.Rows[0]["Fill_Date"]).ToString("MM/dd/yyyy") + "')");

                            }
                            else if (dt.Rows.Count == 1)
                                BLL.DB.GetData(" update RX_ChargeAccTransaction set BillingID = '" + txtPatient.Tag.ToString() + "',PatientID = '" + CurrentPatientID.ToString() + "', " +
                                    "BillNo='" + BillNumber.ToString() + "'" +
                                    " where isnull(IsReturned,0) = 0 and isnull(transtype,0) in (1,0) and  rxid = " + objPOSc.RxID);
                        }
                        else
                        {
                            // Appending "" turns a null RxID into an empty string, and single
                            // quotes are doubled before octID is used in both queries.
                            string octID = (objPOSc.RxID + "").Replace("'", "''");
                            dt = DB.GetData("Select * from RX_ChargeAccTransaction where  isnull(IsReturned,0) = 0 and OCTID = '" + octID + "'");
                            // The new row's particulars are the line description followed by " -
                            // Bill No # " and the bill number. TransactionDate comes from
                            // ClsDate.ServerDateTime, while CreatedDate uses the database's
                            // getdate().
                            if (dt.Rows.Count <= 0)
                                BLL.DB.GetData("INSERT INTO dbo.RX_ChargeAccTransaction(isreturned,transtype,BillNo,OCTID,BillingID,PatientID,Perticular,TransactionDate,AmtDebited,AmtCredited,Remark,[Status],CreatedDate)" +
                                                     " VALUES( 0,1,'" + BillNumber + "','" + octID + "'," + txtPatient.Tag.ToString() + "," + CurrentPatientID.ToString() + ",     '" +
                                                         (objPOSc.Description + "").Replace("'", "''") + " - Bill No # " + BillNumber + "','" + ClsDate.ServerDateTime() + "'," + objPOSc.TotalAmount + ",  0,'From POS','1',getdate())");
                            else if (dt.Rows.Count == 1)
                                BLL.DB.GetData(" update RX_ChargeAccTransaction set BillingID = '" + txtPatient.Tag.ToString() + "',PatientID = '" + CurrentPatientID.ToString() + "', " +
                                       "BillNo='" + BillNumber.ToString() + "'" +
                                    " where  isnull(IsReturned,0) = 0 and OCTID = '" + octID + "'");


                        }
                    }
                    // The sale payment row uses IsReturned '0' with BillNumber as POSID. Unlike
                    // the return row, it has no BatchDesc.
                    BLL.DB.GetData("Insert into pos_payment (IsReturned,[POSID],[PaymentType],[Amount],CreatedBy,createddate ) values('0'," + BillNumber
                        + ",'ChargeAcc','" + txtChargeAccAmt.Text.Replace("'", "''") + "','"
                        + Convert.ToString(GlobalData.GlobalVariables.UserRID).Replace("'", "''") + "','" + ClsDate.ServerDateTime() + "')");
                    SetAmount(lbltype.Text, txtChargeAccAmt.Text.Trim(), "0", false);
                    if (Convert.ToDecimal(this.lblRemaining.Text.Replace("$", "").Trim()) <= 0)
                    {
                        // ChgAccRecPrintNo sets how many times GetBill runs. For example, "2"
                        // prints twice, and an empty value prints once. A non-numeric value throws
                        // inside the loop, after the payment row has already been inserted, and
                        // the outer catch handles it.
                        if (GlobalData.GlobalVariables.ChgAccRecPrintNo != "")
                        {
                            for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.ChgAccRecPrintNo); i++)
                            {
                                GetBill(BillNumber, "SALES", thermalprinter, false);
                            }
                        }
                        else
                        {
                            GetBill(BillNumber, "SALES", thermalprinter, false);
                        }
                        IspaymentMaid = 1;
                        PaymentMaidMode += "ChargeAccount,";
                        this.Close();
                    }
                    // These two lines run after the completion check whichever way it went. They
                    // reset the amount box to "0" for a further split payment.
                    pnlChargeAcc.Visible = true;
                    txtChargeAccAmt.Text = "0";
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS_Payment", "btnChargeAccOK_Click", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Closes the form without writing any payment.
        /// </summary>
        private void btnchargeAccCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Manual Swipe

        /// <summary>
        /// Runs on RMEThread, which chkMannual_CheckedChanged_1 starts, so the text boxes are set
        /// through Invoke. On success the card and expiry values are copied to locals first. On
        /// failure, a non-zero ErrorCode and its description are passed to v.MsgBox.
        /// </summary>
        private void ManualCardSwipe()
        {
            if (IsVerifoneSwiper)
                if (UPED_Payment != null)
                {
                    UPED_Payment.SwipeTimeout = 60;
                    if (UPED_Payment.RequestManualCardEntry())
                    {
                        string card = UPED_Payment.GetCard, expDate = UPED_Payment.GetExpDate;
                        this.Invoke((MethodInvoker)delegate { txtCard.Text = card; txtExpDate.Text = expDate; });
                    }
                    else
                    {
                        // UPED_Payment is checked again because POS_Payment_FormClosed sets it to
                        // null, and that can happen while this thread is still running.
                        if (UPED_Payment != null)
                        {
                            if (UPED_Payment.ErrorCode != 0)
                            {
                                v.MsgBox(UPED_Payment.ErrorCode + ": " + UPED_Payment.ErrorDescription);
                            }
                        }
                    }

                }
        }
        /// <summary>
        /// Without a Verifone swiper, checking the box unmasks the card number (PasswordChar '\0')
        /// and fills in the stored CCNo, CVVNo and EXPDate for a charge-account payment. Unchecking
        /// it masks card and CVV with '#' and calls Reset("cc"), and only after that fills the
        /// stored values back in.
        /// </summary>
        private void chkMannual_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (this.IsVerifoneSwiper == false && chkMannual.Checked == true)
                {
                    if (IsChargeAccPayment)
                    {
                        this.txtCard.Text = CCNo;
                        this.txtCVV.Text = CVVNo;
                        this.txtExpDate.Text = EXPDate;
                    }
                    this.txtCard.PasswordChar = Convert.ToChar("\0");

                    this.txtCard.Focus();
                }
                else if (this.IsVerifoneSwiper == false && chkMannual.Checked == false)
                {
                    this.txtCard.PasswordChar = Convert.ToChar("#");
                    this.txtCVV.PasswordChar = this.txtCard.PasswordChar;
                    Reset("cc");
                    if (IsChargeAccPayment)
                    {
                        this.txtCard.Text = CCNo;
                        this.txtCVV.Text = CVVNo;
                        this.txtExpDate.Text = EXPDate;
                    }
                    this.txtCard.Focus();
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("POS_Payment", "chkMannual_CheckedChanged", ex.Message, ex);
            }

            // The steps below apply only to the Verifone swiper. Old pin-pad properties are
            // cleared before a new manual entry begins.
            if (this.IsVerifoneSwiper == false) return;

            if (IsPinPadInit && UPED_Payment != null)
            {
                UPED_Payment.ClearProps();
            }

            if (chkMannual.Checked)
            {
                // Each time the box is checked, a new thread starts and replaces the previous
                // RMEThread reference.
                RMEThread = new Thread(ManualCardSwipe);
                RMEThread.Start();
            }
        }

        #endregion

        /// <summary>
        /// Drops both device references when the form closes. ManualCardSwipe checks UPED_Payment
        /// for null after its request returns, so it sees this change.
        /// </summary>
        private void POS_Payment_FormClosed(object sender, FormClosedEventArgs e)
        {
            UPED_Payment = null;
            m_Device_Payment = null;
        }

        #endregion

        private void POS_Payment_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 27 is Escape.
            if (e.KeyValue == 27)
                this.Close();
        }

        /// <summary>
        /// Any field that is not numeric is reset to "0", and the card amount becomes the sum of
        /// both fields. For example, "12.50" and "7.25" give "19.75".
        /// </summary>
        private void setFSAAmount()
        {
            if (!(ClsGeneral.IsNumeric(txtRxAmt.Text)))
            {
                txtRxAmt.Text = "0";
            }
            if (!(ClsGeneral.IsNumeric(txtHealthCareAmt.Text)))
            {
                txtHealthCareAmt.Text = "0";
            }
            txtCCAmt.Text = (Convert.ToDecimal(txtHealthCareAmt.Text) + Convert.ToDecimal(txtRxAmt.Text)).ToString();
        }

        /// <summary>
        /// While the user is typing, the total is recalculated only for numeric text, so a
        /// half-typed value is not replaced with "0". The Leave and Validated handlers call
        /// setFSAAmount unconditionally and apply that reset.
        /// </summary>
        private void txtRxAmt_TextChanged(object sender, EventArgs e)
        {
            if (ClsGeneral.IsNumeric(txtRxAmt.Text))
                setFSAAmount();
        }

        private void txtRxAmt_Leave(object sender, EventArgs e)
        {
            setFSAAmount();
        }

        private void txtHealthCareAmt_Leave(object sender, EventArgs e)
        {
            setFSAAmount();
        }

        private void txtHealthCareAmt_Validated(object sender, EventArgs e)
        {
            setFSAAmount();
        }

        private void txtRxAmt_Validated(object sender, EventArgs e)
        {
            setFSAAmount();
        }

        private void txtHealthCareAmt_TextChanged(object sender, EventArgs e)
        {
            if (ClsGeneral.IsNumeric(txtHealthCareAmt.Text))
                setFSAAmount();
        }

#region Terminal payment
/// <summary>
/// The card-type list is enabled only for credit cards. terminalpay requires a selection only while
/// the list is enabled. Exceptions here are ignored.
/// </summary>
private void radCreditcard_CheckedChanged(object sender, EventArgs e)
{
    try
    {
        if (this.radCreditcard.Checked)
        {
            this.cmbCardtype.Enabled = true;
        }
        else
        {
            this.cmbCardtype.Enabled = false;
        }
    }
    catch (Exception ex)
    {
    }
}

private void button42_Click(object sender, EventArgs e)
{
    this.terminalpay();
}

/// <summary>
/// Records a payment taken on an external card terminal. The credit and debit branches differ only
/// in the bill type passed to InsertPos, the PaymentType string, how PaymentMaidMode is formatted
/// and the Reset key. Exceptions are passed to v.MsgBox but not logged.
/// </summary>
private void terminalpay()
{
    try
    {
        if (!(ClsGeneral.IsNumeric(txtterminalcash.Text)))
        {
            Validation.v.MsgBox("Invalid Amount..!!");
            txtterminalcash.Focus();
            txtterminalcash.SelectAll();
            return;
        }
        if (this.cmbCardtype.Enabled)
        {
            // Index 0 counts as no card type selected.
            if (this.cmbCardtype.SelectedIndex == 0)
            {
                Validation.v.MsgBox("Please Select Credit Card Type..!!");
                txtterminalcash.Focus();
                txtterminalcash.SelectAll();
                return;
            }
        }
        if (IsBatchOpen() == false)
        {
            v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
            return;
        }
        if (this.radCreditcard.Checked)
        {
            if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
            {
                if (obj_Parent.InsertPos(obj_Parent, ref BillNumber, "CreditCard", 0) == false)
                {
                    Validation.v.MsgBox("Bill could not be Generated..!!\r\nPlease try again");
                    txtterminalcash.Text = "";
                    txtterminalcash.Focus();
                    txtterminalcash.Select();
                    return;
                }
            }
            // Maps indexes 1 to 5 to PaymentType strings. terminalcardtype is a field, so any
            // other index keeps the value from an earlier payment.
            if (this.cmbCardtype.SelectedIndex == 1)
                terminalcardtype = "CC-Master";
            else if (cmbCardtype.SelectedIndex == 2)
                terminalcardtype = "CC-Maestro";
            else if(cmbCardtype.SelectedIndex == 3)
                terminalcardtype = "CC-Visa";
            else if (cmbCardtype.SelectedIndex == 4)
                terminalcardtype = "CC-AmericanExpress";
            else if (cmbCardtype.SelectedIndex == 5)
                terminalcardtype = "CC-Other";

            // CardType comes from objissuer, and "UnKn" is stored as an empty string. Unlike the
            // charge-account inserts, this row sets no createddate.
            BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[Amount],CreatedBy,CardHolderName,CardType ) values(" + BillNumber + ",'"
                        + terminalcardtype + "','"
                        + txtterminalcash.Text.Replace("'", "''") + "','"
                        + GlobalData.GlobalVariables.UserRID.ToString() + "','" + txtCCName.Text.Replace("'", "''") + "','" + (objissuer == "UnKn" ? "" : objissuer) + "')");
            SetAmount(lbltype.Text, txtterminalcash.Text.ToString().Trim(), "0", true);
            // The entry is appended before the completion check, so a partial payment is still
            // recorded, for example "CC-Visa:25.00,".
            PaymentMaidMode += terminalcardtype + ":" + txtterminalcash.Text + ",";
            if (Convert.ToDecimal(this.lblRemaining.Text.Replace("$", "").Trim()) <= 0)
            {
                // RegularRecPrintNo sets the number of GetBill calls in the same way that
                // ChgAccRecPrintNo does for charge accounts.
                if (GlobalData.GlobalVariables.RegularRecPrintNo != "")
                {
                    for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.RegularRecPrintNo); i++)
                    {
                        GetBill(BillNumber, "SALES", thermalprinter, false);
                    }
                }
                else
                    GetBill(BillNumber, "SALES", thermalprinter, false);
                // A cash-drawer error is swallowed so that it cannot stop the payment from being
                // marked complete.
                try
                {
                    openCashDrawer(this.thermalprinter);
                }
                catch
                {
                }

                IspaymentMaid = 1;
                this.Close();
            }
            // Reset runs after the completion check whichever way it went.
            Reset("cc");
        }
        else if (this.radDebitcard.Checked)
        {
            if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
            {
                if (obj_Parent.InsertPos(obj_Parent, ref BillNumber, "DebitCard", 0) == false)
                {
                    Validation.v.MsgBox("Bill could not be Generated..!!\r\nPlease try again");
                    txtterminalcash.Text = "";
                    txtterminalcash.Focus();
                    txtterminalcash.Select();
                    return;
                }
            }
            BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[Amount],CreatedBy,CardHolderName,CardType ) values(" + BillNumber + ",'"
                        + "DebitCard" + "','"
                        + txtterminalcash.Text.Replace("'", "''") + "','"
                        + GlobalData.GlobalVariables.UserRID.ToString() + "','" + txtCCName.Text.Replace("'", "''") + "','" + (objissuer == "UnKn" ? "" : objissuer) + "')");
            SetAmount(lbltype.Text, txtterminalcash.Text.ToString().Trim(), "0", true);
            // The debit entry has a leading space and a space after the colon, for example "
            // DebitCard: 25.00,".
            PaymentMaidMode += " " + "DebitCard" + ": " + txtterminalcash.Text + ",";
            if (Convert.ToDecimal(this.lblRemaining.Text.Replace("$", "").Trim()) <= 0)
            {
                if (GlobalData.GlobalVariables.RegularRecPrintNo != "")
                {
                    for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.RegularRecPrintNo); i++)
                    {
                        GetBill(BillNumber, "SALES", thermalprinter, false);
                    }
                }
                else
                    GetBill(BillNumber, "SALES", thermalprinter, false);
                try
                {
                    openCashDrawer(this.thermalprinter);
                }
                catch
                {
                }
                IspaymentMaid = 1;
                this.Close();
            }
            Reset("DC");
        }
        else
        {
            // Reached when neither the credit nor the debit radio button is checked. Nothing has
            // been written at this point.
            Validation.v.MsgBox("Please select Card type");
            return;
        }
    }
    catch (Exception ex)
    {
        Validation.v.MsgBox(ex.Message);
    }
}
#endregion

        /// <summary>
        /// Frees the form's components only when called with disposing true. The base Form disposal
        /// always runs.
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
