/*
 * Refunds FSA/HRA and debit card payments on the POS payment form, then records, prints and closes
 * the form. Both return methods follow the same path. They run guard checks, copy form fields into
 * a Config, ask FactoryProcessCard for an ICardProcessor and may attach the UPED pin pad to it.
 * They then call the processor's return method and act on an approved status. On approval, a
 * charge-account payment only fills the ChargeAcc fields and prints. Any other payment inserts a
 * pos_payment row, updates the amount, prints and opens the cash drawer. The shared
 * locktransaction flag blocks re-entry while a return is in flight, and Print and openCashDrawer
 * both use the printer name in thermalprinter.
 */
using System;
using System.Data;
using DrateFen.BLL;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.CardProcess;
using TemplateParser;
using System.IO;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Management;
using SIM;
using System.Linq;
namespace DrateFen
{
    public partial class POS_Payment : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends an FSA/HRA refund for the full amount due. It stops at the first failed check,
        /// showing a message and putting focus back on the card or amount box. Once the processor
        /// has been called, the finally block always clears the card box, releases the lock and
        /// restores the cursor.
        /// </summary>
        private void ProcessReturnFSA()
        {
            // locktransaction is set just before the processor call and cleared in finally, so a
            // second trigger during a return exits here silently.
            if (locktransaction)
                return;

            // A Verifone swiper is only usable once the pin pad has initialised; otherwise the
            // form falls back to cash through SetCardAgain.
            if (IsVerifoneSwiper && !IsPinPadInit)
            {
                Validation.v.MsgBox("Device could not be initialized..!!");
                SetCardAgain("cash");
                SetCardAgain("cash");
                return;
            }

            // Refunds are only taken while the current batch is open; this returns without
            // touching any field.
            if (!IsBatchOpen())
            {
                Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
                return;
            }

            // For ordinary (non charge-account) returns, checkchargeaccReturnItemCase checks the
            // returned items in ReturnDGV against this tender name; false stops the return.
            if (!this.IsChargeAccPayment)
            {
                if (!checkchargeaccReturnItemCase("FSA/HRA", ReturnDGV))
                    return;
            }

            // Nr is never assigned again here, so the PCUser column of the inserted row is always
            // written as an empty string.
            string Nr = "";
            // The field is refilled from the card box before the processor runs. Inside the
            // approved branch a local CardNo shadows it, so this.CardNo still holds the raw card
            // text passed to GetBillCC.
            this.CardNo = "";

            // Config loads the merchant and processor settings for the logged-in user's RID;
            // IsValidSeting and the glb fields below are read from it.
            Config CardConfig = new Config("", GlobalData.GlobalVariables.UserRID.ToString());

            if (!CardConfig.IsValidSeting)
            {
                Validation.v.MsgBox("PC Charge Setting for User '" + GlobalData.GlobalVariables.UserId.ToString() + "' found invalid..!!");
                this.txtCard.Text = "";
                this.txtCard.Focus();
                this.txtCard.Select();
                return;
            }

            // Returns must be paid in full. For example, a label of "$25.00" with txtCCAmt "20.00"
            // gives 5, which is not 0, so the return is rejected.
            if (Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - Convert.ToDecimal(this.txtCCAmt.Text) != 0)
            {
                Validation.v.MsgBox("Invalid Amount..!!\r\n\r\n Partial Payment is not allowed in case of 'Return' item ");
                this.txtCard.Text = "";
                this.txtCard.Focus();
                this.txtCard.Select();
                return;
            }

            // The single | evaluates both sides; a blank merchant number or a blank processor name
            // is enough to reject.
            if (CardConfig.glbCreditCardMerchantNum == "" | CardConfig.glbCreditCardProcessor == "")
            {
                Validation.v.MsgBox("Invalid Credit Card Merchant account no..!!");
                this.txtCard.Text = "";
                this.txtCard.Focus();
                this.txtCard.Select();
                return;
            }
            // setFSAAmount runs after the full-amount check and before the checks that read the
            // amount, Rx and healthcare boxes.
            this.setFSAAmount();
            // The numeric check on the amount applies only while the amount box is visible and
            // editable.
            if (this.txtCCAmt.Visible & this.txtCCAmt.Enabled)
            {
                if (!ClsGeneral.IsNumeric(this.txtCCAmt.Text))
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    this.txtCard.Text = "";
                    this.txtCCAmt.Focus();
                    this.txtCCAmt.Select();
                    return;
                }
            }

            // Normalises the amount to two decimals, so "20" becomes "20.00" and 3.456 becomes
            // "3.46". This string is what goes to Config.Amount and the processor.
            this.txtCCAmt.Text = String.Format("{0:0.00}", Convert.ToDecimal(this.txtCCAmt.Text));

            // Blank or non-numeric Rx and healthcare boxes are forced to "0" so the sum below
            // always parses.
            if (!ClsGeneral.IsNumeric(this.txtRxAmt.Text))
            {
                this.txtRxAmt.Text = "0";
            }

            if (!ClsGeneral.IsNumeric(this.txtHealthCareAmt.Text))
            {
                this.txtHealthCareAmt.Text = "0";
            }

            // The FSA amount must cover the Rx and healthcare amounts together. For example, 20.00
            // against 12.00 + 10.00 = 22.00 is rejected, while 22.00 or more passes.
            if (Convert.ToDecimal(this.txtCCAmt.Text) < Convert.ToDecimal(this.txtRxAmt.Text) + Convert.ToDecimal(this.txtHealthCareAmt.Text))
            {
                Validation.v.MsgBox("FSA Total Amount exceeds sum of \r\n\r\n Heallthcare Amt and Rx# Amount..!!");
                this.txtCard.Text = "";
                this.txtCCAmt.Focus();
                this.txtCCAmt.Select();
                return;
            }
            // Copies the card data from the form and from fields set elsewhere on the form into
            // the Config the processor reads.
            CardConfig.Card = this.txtCard.Text;
            CardConfig.Amount = this.txtCCAmt.Text;
            CardConfig.ExpDate = this.txtExpDate.Text.Trim();
            CardConfig.IsForced = this.chkForced.Checked;
            CardConfig.CVV2 = CVV2;
            CardConfig.TrackData = TrackData;
            CardConfig.CustCode = CustCode;
            CardConfig.Street = Street;
            CardConfig.Manual = this.chkMannual.Checked ? 1 : 0;
            CardConfig.CardHolderName = txtCCName.Text.Trim();
            CardConfig.Tax = Tax;
            CardConfig.Zip = Zip;
            string SimStatus = "";

            // For a card number containing '*', IsSimForced follows whether a Verifone swiper is
            // in use.
            if (CardConfig.Card.Contains("*"))
            {
                CardConfig.IsSimForced = IsVerifoneSwiper ? true : false;
            }

            // A blank card only clears isSuccess; it does not stop the return, and the processor
            // still runs with an empty card.
            if (CardConfig.Card.Trim() == "")
            {
                isSuccess = false;
            }

            // The factory picks the processor implementation from the settings held in CardConfig.
            DrateFen.CardProcess.ICardProcessor p = (ICardProcessor)DrateFen.CardProcess.FactoryProcessCard.getProcessor(CardConfig);

            // The pin pad is handed to the processor only when four things hold: it exists, the
            // card is masked, the processor is PcChargeSim and the pad is initialised. Otherwise
            // any pending pin pad transaction is cancelled and cleared. SimStatus "Sim" is passed
            // to MessageShow when no response comes back.
            if (UPED_Payment != null && CardConfig.Card.Contains("*") && p.GetType().ToString() == "DrateFen.CardProcess.PcChargeSim" && IsPinPadInit)
            {
                ((PcChargeSim)p).UPED = UPED_Payment;
                SimStatus = "Sim";
            }
            else
            {
                if (UPED_Payment != null)
                {
                    UPED_Payment.CancelTransaction();
                    UPED_Payment.ClearProps();
                }
            }

            // Everything from here on is covered by the finally below, including the early
            // returns, so the lock is always released.
            try
            {
                CardNo = CardConfig.Card;
                this.Cursor = Cursors.WaitCursor;
                locktransaction = true;
                ProcessResult Result;

                try
                {
                    // Passes true, the formatted amount, the Rx amount and the formatted amount
                    // again as the return request.
                    Result = p.ProcessReturnCreditCard(true, this.txtCCAmt.Text, this.txtRxAmt.Text, this.txtCCAmt.Text);
                    // A null result counts as no response; the method returns after the message,
                    // and finally still clears the lock.
                    if ((Result == null))
                    {
                        MessageShow("No Response Generated..!!", "fsa", SimStatus);
                        this.txtCard.Text = "";
                       

                        this.txtCard.Focus();
                        this.txtCard.Select();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Errors thrown by the processor are shown, logged under "cardswipe" and end
                    // the attempt with focus on the card box.
                    this.Cursor = Cursors.Arrow;
                    MessageShow(ex.Message, "fsa", "");
                    DrateFen.BLL.Errorlog.WriteError("cardswipe", "cardswipe", ex.Message, ex);
                    this.txtCard.Text = "";
                    this.txtCard.Text = "";
                    this.txtCard.Focus();
                    this.txtCard.Select();

                    return;
                }

                // A validation result means the processor rejected the input. Focus goes to the
                // expiry date box when ValidatedFor is "date" (any case), and to the card box
                // otherwise.
                if (Result.Isvalidation)
                {
                    MessageShow(Result.Result, "fsa", Result.DLLType);
                    if (Result.ValidatedFor.ToLower() == "date")
                    {
                        this.txtCard.Text = "";
                        this.txtExpDate.Focus();
                        this.txtExpDate.Select();

                    }
                    else
                    {
                        this.txtCard.Text = "";
                        this.txtCard.Focus();
                        this.txtCard.Select();

                    }

                    return;
                }

                // Only these three exact status strings count as success. Any other status falls
                // through, so nothing is stored or printed and the form stays open with the card
                // box cleared.
                if (Result.Result == "CAPTURED" || Result.Result == "APPROVED" || Result.Result == "PROCESSED")
                {
                    string RefNo = Result.RefNumber;
                    string TroutD = Result.TroutD;
                    // The request XML, response XML and account number are all passed through
                    // ClsGeneral.EncodePassword before being stored or handed to the caller.
                    string XMLRequired = ClsGeneral.EncodePassword(Result.XMLRequest);
                    string XMLResponse = ClsGeneral.EncodePassword(Result.XMLResponse);
                    string CardNo = ClsGeneral.EncodePassword(Result.AcctNum);
                    // The recorded amount is the processor's AuthAmount, not the amount typed in
                    // txtCCAmt.
                    string Amont = Result.AuthAmount.ToString();


                    // A charge-account return only leaves its results in the ChargeAcc fields for
                    // the code that opened this form. It prints and closes without inserting a
                    // pos_payment row, calling SetAmount or opening the drawer.
                    if (this.IsChargeAccPayment)
                    {
                        this.ChargeAccTransSuccess = true;

                        this.ChargeAccCCRouteID = TroutD;
                        this.ChargeAccPayAmount = Amont.ToString().Trim();
                        // TransInfo joins the encoded account number and the ticket number with
                        // '|'.
                        this.ChargeAccTransInfo = CardNo + "|" + Result.TicketNumber;
                        this.ChargeAccCardNo = CardNo;

                        // GetCCSignature takes the holder name with quotes doubled, the amount and
                        // the kind "cc". A blank result means no captured signature; otherwise
                        // Print uses it as the signature image name.
                        string Sign_Cc_debit = GetCCSignature(this.txtCCName.Text.Replace("'", "''"), Amont, "cc");

                        // The printer name is loaded from the first rx_printing row only when it
                        // is still empty, and only on this charge-account path.
                        if (thermalprinter == "")
                        {
                            DataTable dt = DrateFen.BLL.DB.GetData("SELECT * from rx_printing");
                            if (dt.Rows.Count > 0)
                            {
                                thermalprinter = dt.Rows[0]["POSPrinter"].ToString();
                            }
                        }


                        // ChgAccCCRecPrintNo sets the number of copies. Blank prints one copy, "2"
                        // prints two and "0" prints none. A non-numeric value throws into the
                        // outer catch.
                        if (GlobalData.GlobalVariables.ChgAccCCRecPrintNo != "")
                        {
                            for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.ChgAccCCRecPrintNo); ++i)
                            {

                                // With a signature the receipt ends in "Sign : " and Print draws
                                // the image; without one it ends in a dotted line to sign by hand.
                                if (Sign_Cc_debit.Trim() != "")
                                {

                                    Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account FSA/HRA Payment Return") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit);
                                }
                                else
                                {

                                    Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account FSA/HRA Payment Return") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit);
                                }

                            }
                        }
                        else
                        {
                            if (Sign_Cc_debit.Trim() != "")
                            {

                                Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account FSA/HRA Payment Return") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit);

                            }
                            else
                            {
                                Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account FSA/HRA Payment Return") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit);

                            }
                        }
                      
                        // Close runs before return, and the finally block still runs after both.
                        this.Close();
                        return;
                    }

                    // Non-charge-account returns capture the signature again here for the stored
                    // row and the receipts.
                    string Sign_Cc_debit1 = GetCCSignature(this.txtCCName.Text.Replace("'", "''"), Amont, "cc");

                    // Records the refund in pos_payment with IsReturned '1', ReturnedBillNumber as
                    // POSID and PaymentType 'CCReturned'. An issuer of "UnKn" is stored as blank,
                    // and every value has its single quotes doubled before being concatenated into
                    // the statement.
                    DrateFen.BLL.DB.GetData("Insert into pos_payment (batchdesc,IsReturned,[POSID],CCEsignImage,TicketNumber,[PaymentType],PCUser,Card,[Amount],[RequestXML],[ResponseXML],[TroutD],[RefNumber],CreatedBy,CardHolderName,CardType ) values('" + (BatchDesc ?? "").Replace("'", "''") + "','1','" + Convert.ToString(ReturnedBillNumber).Replace("'", "''") + "','" + Sign_Cc_debit1.Replace("'", "''") + "','" + (Result.TicketNumber ?? "").Replace("'", "''") + "','CCReturned','" + Nr.Replace("'", "''") + "','" + (CardNo ?? "").Replace("'", "''") + "','" + (Amont ?? "").Replace("'", "''") + "','" + XMLRequired.Replace("'", "''") + "','" + XMLResponse.Replace("'", "''") + "','" + (TroutD ?? "").Replace("'", "''") + "','" + (RefNo ?? "").Replace("'", "''") + "','" + GlobalData.GlobalVariables.UserRID.ToString().Replace("'", "''") + "','" + this.txtCCName.Text.Replace("'", "''") + "','" + ((objissuer=="UnKn"?"":objissuer) ?? "").Replace("'", "''") + "')");

                    // Applies the authorised amount to the payment type shown in lbltype, passing
                    // "0" and false.
                    SetAmount(lbltype.Text, Amont.Trim(), "0", false);

                    // CCRecPrintNo sets the copy count the same way: blank means one copy, and a
                    // number means that many copies.
                    if (GlobalData.GlobalVariables.CCRecPrintNo != "")
                    {
                        for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.CCRecPrintNo); ++i)
                        {
                            if (Sign_Cc_debit1.Trim() != "")
                            {
                                // GetBillCC receives this.CardNo, the raw card text from before
                                // the call, not the encoded local account number.
                                Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\t\t*** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit1);
                            }
                            else
                            {
                                Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t\t*** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit1);
                            }
                        }
                    }
                    else
                    {
                        if (Sign_Cc_debit1.Trim() != "")
                        {
                            Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\t\t*** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit1);
                        }
                        else
                        {
                            Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t\t*** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit1);
                        }
                    }
                    // Any failure to open the drawer is ignored, so the refund still completes and
                    // the form closes.
                    try
                    {
                        this.openCashDrawer(thermalprinter);
                    }
                    catch (Exception ex)
                    {
                    }
                    // IspaymentMaid and PaymentMaidMode tell the code that opened this form that
                    // an FSA/HRA refund went through.
                    IspaymentMaid = 1;
                    PaymentMaidMode = "FSA/HRA";
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Unexpected errors after the processor call, such as a failed insert or print
                // setup, are logged under this method's name and shown, and the form stays open.
                DrateFen.BLL.Errorlog.WriteError("POS_Payment", "ProcessReturnFSA", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                this.txtCard.Text = "";
               

                this.txtCard.Focus();
                this.txtCard.Select();
            }
            finally
            {
                // Runs on every exit after the lock is taken, so a failed or rejected return never
                // leaves the form locked.
                this.txtCard.Text = "";
                locktransaction = false;
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Sends a debit card refund for the full amount due, following the FSA flow with some
        /// differences. It uses the debit merchant settings and skips setFSAAmount and the
        /// Rx/healthcare check. It may read a PIN from an OCX device and calls the processor's
        /// debit return. On approval it records PaymentType 'DebitCardReturned' and mode
        /// "DebitCard".
        /// </summary>
        private void ProcessReturnDebitCard()
        {
            if (locktransaction)
                return;

            if (IsVerifoneSwiper && !IsPinPadInit)
            {
                Validation.v.MsgBox("Device could not be initialized..!!");
                // Unlike the FSA path, SetCardAgain is called once here before returning.
                SetCardAgain("cash");
                return;
            }

            if (!IsBatchOpen())
            {
                Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
                return;
            }

            if (!this.IsChargeAccPayment)
            {
                if (!checkchargeaccReturnItemCase("Debit Card", ReturnDGV))
                    return;
            }
            string Nr = "";
            this.CardNo = "";
            Config CardConfig = new Config("", GlobalData.GlobalVariables.UserRID.ToString());
            if (!CardConfig.IsValidSeting)
            {
                Validation.v.MsgBox("PC Charge Setting for User '" + GlobalData.GlobalVariables.UserId.ToString() + "' found invalid..!!");
                this.txtCard.Text = "";
                this.txtCard.Focus();
                this.txtCard.Select();
                return;
            }

            // The same full-payment rule applies: the label amount minus the typed amount must be
            // exactly 0.
            if (Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - Convert.ToDecimal(this.txtCCAmt.Text) != 0)
            {
                Validation.v.MsgBox("Invalid Amount..!!\r\n\r\n Partial Payment is not allowed in case of 'Return' item ");
                this.txtCard.Text = "";
                this.txtCard.Focus();
                this.txtCard.Select();
                return;
            }

            // Debit refunds need the debit merchant number and debit processor name, not the
            // credit card ones.
            if (CardConfig.glbDebitCardMerchantNum == "" | CardConfig.glbDebitCardProcessor == "")
            {
                Validation.v.MsgBox("Invalid debit Card Merchant account no..!!");
                this.txtCard.Text = "";
                this.txtCard.Focus();
                this.txtCard.Select();
                return;
            }
            if (this.txtCCAmt.Visible & this.txtCCAmt.Enabled)
            {
                if (!ClsGeneral.IsNumeric(this.txtCCAmt.Text))
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    this.txtCard.Text = "";
                    this.txtCCAmt.Focus();
                    this.txtCCAmt.Select();
                    return;
                }
            }
             
            // Formats the typed amount to two decimals; this string becomes Config.Amount and the
            // amount passed to the PIN device.
            this.txtCCAmt.Text =String.Format("{0:0.00}", Convert.ToDecimal(this.txtCCAmt.Text));
            CardConfig.Card = this.txtCard.Text;
            CardConfig.Amount = this.txtCCAmt.Text;
            CardConfig.ExpDate = this.txtExpDate.Text.Trim();
            CardConfig.IsForced = this.chkForced.Checked;
            CardConfig.CVV2 = CVV2;
            CardConfig.TrackData = TrackData;
            CardConfig.CustCode = CustCode;
            CardConfig.Street = Street;
            CardConfig.Manual = this.chkMannual.Checked ? 1 : 0;
            CardConfig.CardHolderName = txtCCName.Text.Trim();
            CardConfig.Tax = Tax;
            CardConfig.Zip = Zip;
            string SimStatus = "";

            if (CardConfig.Card.Contains("*"))
            {
                CardConfig.IsSimForced = IsVerifoneSwiper ? true : false;
            }

            if (CardConfig.Card.Trim() == "")
            {
                isSuccess = false;
            }

            DrateFen.CardProcess.ICardProcessor p = (ICardProcessor)DrateFen.CardProcess.FactoryProcessCard.getProcessor(CardConfig);

            // Unlike the FSA path, a masked card is not required to attach the pin pad, and an
            // existing pad is not cancelled when it is not attached.
            if (UPED_Payment != null && p.GetType().ToString() == "DrateFen.CardProcess.PcChargeSim" && IsPinPadInit)
            {
                ((PcChargeSim)p).UPED = UPED_Payment;
                SimStatus = "Sim";
            }

            try
            {
                CardNo = CardConfig.Card;
                this.Cursor = Cursors.WaitCursor;
                locktransaction = true;
                ProcessResult Result;

                try
                {
                    // A PIN is read from the OCX device only when PcChargeVersion is "5.9",
                    // PinPadType is "OCXDevice" and the device exists. The message box blocks
                    // until the cashier confirms. The device then gets the card and amount before
                    // GetPin, and the PIN and key serial number go into Config before the
                    // processor call.
                    if (PcChargeVersion == "5.9" && PinPadType == "OCXDevice")
                    {
                        if (m_Device_Payment != null)
                        {
                            Validation.v.MsgBox("Please Enter Debit Card Pin no. in connected Device.\r\n\r\n Press 'ok' to continue..!!");
                            m_Device_Payment.Initialize();
                            m_Device_Payment.Card = CardConfig.Card.Trim();
                            m_Device_Payment.Amount = CardConfig.Amount.Trim();
                            CardConfig.Pin = m_Device_Payment.GetPin();
                            CardConfig.KeySerialNumber = m_Device_Payment.GetKeySerialNumber();
                        }

                    }
                    // The debit return takes its amount, card and PIN from CardConfig rather than
                    // from arguments.
                    Result = p.ProcessReturnDebitCard();
                    if ((Result == null))
                    {
                        // "debit" tells MessageShow which tender produced the message; SimStatus
                        // is "Sim" only when the pin pad was attached above.
                        MessageShow("No Response Generated..!!", "debit", SimStatus);
                        this.txtCard.Text = "";
                        this.txtCard.Focus();
                        this.txtCard.Select();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageShow(ex.Message, "debit", "");
                    DrateFen.BLL.Errorlog.WriteError("cardswipe", "cardswipe", ex.Message, ex);
                    this.txtCard.Text = "";
                    this.txtCard.Text = "";
                    this.txtCard.Focus();
                    this.txtCard.Select();

                    return;
                }

                // Rejected input sends focus to the expiry box or the card box in the same way as
                // the FSA path.
                if (Result.Isvalidation)
                {
                    MessageShow(Result.Result, "debit", Result.DLLType);
                    if (Result.ValidatedFor.ToLower() == "date")
                    {
                        this.txtCard.Text = "";
                        this.txtExpDate.Focus();
                        this.txtExpDate.Select();

                    }
                    else
                    {
                        this.txtCard.Text = "";
                        this.txtCard.Focus();
                        this.txtCard.Select();

                    }

                    return;
                }

                // Only CAPTURED, APPROVED and PROCESSED count as success; any other status leaves
                // the form open with nothing recorded.
                if (Result.Result == "CAPTURED" || Result.Result == "APPROVED" || Result.Result == "PROCESSED")
                {
                    string RefNo = Result.RefNumber;
                    string TroutD = Result.TroutD;
                    string XMLRequired = ClsGeneral.EncodePassword(Result.XMLRequest);
                    string XMLResponse = ClsGeneral.EncodePassword(Result.XMLResponse);
                    string CardNo = ClsGeneral.EncodePassword(Result.AcctNum);
                    string Amont = Result.AuthAmount.ToString();

                    // A charge-account debit return also stops after filling the ChargeAcc fields,
                    // printing and closing.
                    if (this.IsChargeAccPayment)
                    {
                        this.ChargeAccTransSuccess = true;

                        this.ChargeAccCCRouteID = TroutD;
                        this.ChargeAccPayAmount = Amont.ToString().Trim();
                        this.ChargeAccTransInfo = CardNo + "|" + Result.TicketNumber;
                        this.ChargeAccCardNo = CardNo;

                        // The signature kind is "debit" here, unlike "cc" on the FSA path.
                        string Sign_Cc_debit = GetCCSignature(this.txtCCName.Text.Replace("'", "''"),Amont, "debit");

                        if (thermalprinter == "")
                        {
                            DataTable dt = DrateFen.BLL.DB.GetData("SELECT * from rx_printing");
                            if (dt.Rows.Count > 0)
                            {
                                thermalprinter = dt.Rows[0]["POSPrinter"].ToString();
                            }
                        }

                        // Charge-account copies follow ChgAccCCRecPrintNo, with one copy when it
                        // is blank.
                        if (GlobalData.GlobalVariables.ChgAccCCRecPrintNo != "")
                        {
                            for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.ChgAccCCRecPrintNo); ++i)
                            {

                                if (Sign_Cc_debit.Trim() != "")
                                {

                                    Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account DebitCard Payment Return") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit);
                                }
                                else
                                {

                                    Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account DebitCard Payment Return") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit);
                                }

                            }
                        }
                        else
                        {
                            if (Sign_Cc_debit.Trim() != "")
                            {

                                Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account DebitCard Payment Return") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit);

                            }
                            else
                            {
                                Print(GetChargeAccBillCC(CardConfig.CardHolderName, CardConfig.Card, this.ChargeAccPatName, Amont.ToString().Trim(), TroutD, "   Charge Account DebitCard Payment Return") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit);

                            }
                        }

                        this.Close();
                        return;
                    }

                    // The second signature capture is for the stored row and the ordinary
                    // receipts.
                    string Sign_Cc_debit1 = GetCCSignature(this.txtCCName.Text.Replace("'", "''"),Amont, "debit");


                    // The row matches the FSA insert except for PaymentType 'DebitCardReturned'.
                    DrateFen.BLL.DB.GetData("Insert into pos_payment (batchdesc,IsReturned,[POSID],CCEsignImage,TicketNumber,[PaymentType],PCUser,Card,[Amount],[RequestXML],[ResponseXML],[TroutD],[RefNumber],CreatedBy,CardHolderName,CardType ) values('" + (BatchDesc ?? "").Replace("'", "''") + "','1','" + Convert.ToString(ReturnedBillNumber).Replace("'", "''") + "','" + Sign_Cc_debit1.Replace("'", "''") + "','" + (Result.TicketNumber ?? "").Replace("'", "''") + "','DebitCardReturned','" + Nr.Replace("'", "''") + "','" + (CardNo ?? "").Replace("'", "''") + "','" + (Amont ?? "").Replace("'", "''") + "','" + XMLRequired.Replace("'", "''") + "','" + XMLResponse.Replace("'", "''") + "','" + (TroutD ?? "").Replace("'", "''") + "','" + (RefNo ?? "").Replace("'", "''") + "','" + GlobalData.GlobalVariables.UserRID.ToString().Replace("'", "''") + "','" + this.txtCCName.Text.Replace("'", "''") + "','" + ((objissuer == "UnKn" ? "" : objissuer) ?? "").Replace("'", "''") + "')");

                    // Applies the authorised amount to the payment type shown in lbltype.
                    SetAmount(lbltype.Text, Amont.Trim(), "0", false);

                    // Copies follow CCRecPrintNo, which is the same setting used for FSA returns.
                    if (GlobalData.GlobalVariables.CCRecPrintNo != "")
                    {
                        for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.CCRecPrintNo); ++i)
                        {
                            if (Sign_Cc_debit1.Trim() != "")
                            {
                                Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\t\t*** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit1);
                            }
                            else
                            {
                                Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t\t*** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit1);
                            }
                        }
                    }
                    else
                    {
                        if (Sign_Cc_debit1.Trim() != "")
                        {
                            Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\t\t*** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, Sign_Cc_debit1);
                        }
                        else
                        {
                            Print(GetBillCC(this.ReturnedBillNumber, this.CardNo, "Type : Returned", Amont) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t\t*** Merchant Copy ***", thermalprinter, "arial", 8, Sign_Cc_debit1);
                        }
                    }

                    // Drawer errors are ignored so the completed refund is not reported as failed.
                    try
                    {
                        this.openCashDrawer(thermalprinter);
                    }
                    catch (Exception ex)
                    {
                    }
                    // Marks the payment as made in "DebitCard" mode for the code that opened the
                    // form.
                    IspaymentMaid = 1;
                    PaymentMaidMode = "DebitCard";
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged under "ProcessReturnDebitCard", and the form stays
                // open for another attempt.
                DrateFen.BLL.Errorlog.WriteError("POS_Payment", "ProcessReturnDebitCard", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                this.txtCard.Text = "";
               

                this.txtCard.Focus();
                this.txtCard.Select();
            }
            finally
            {
                // Always clears the card box and releases the lock, including after early returns
                // inside the try.
                this.txtCard.Text = "";
                locktransaction = false;
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Sends a fixed five-byte sequence to the named printer as raw data through
        /// RawPrinterHelper. Any exception is swallowed, so callers never see a drawer failure.
        /// </summary>
        public void openCashDrawer(string printername)
        {
            try
            {
                // The bytes are sent exactly as listed, and the count of 5 used below must match
                // this array's length.
                Byte[] OpenDrawer = new Byte[5];
                OpenDrawer[0] = 27;
                OpenDrawer[1] = (byte)'p';
                OpenDrawer[2] = (byte)'0';
                OpenDrawer[3] = (byte)'7';
                OpenDrawer[4] = (byte)'y';
                IntPtr p1 = new System.IntPtr(0);
                // SendBytesToPrinter takes an unmanaged pointer, so the bytes are copied into
                // CoTaskMem first and freed after sending.
                p1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(5);
                System.Runtime.InteropServices.Marshal.Copy(OpenDrawer, 0, p1, 5);
                RawPrinterHelper.SendBytesToPrinter(printername, p1, 5);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(p1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints one receipt page: bold text in a 300-unit-wide column, plus an optional signature
        /// read from its saved image file. It returns silently when the printer name is blank.
        /// </summary>
        public void Print(string str, string PrinterName, string fontname, int size, string EsignName)
        {
            if (PrinterName.Trim() == "")
                return;

            // Each call builds a new PrintDocument, so its handler and printer settings do not
            // carry over between receipts.
            PrintDocument p = new PrintDocument();

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;

           // The handler runs while p.Print() is printing the page. It captures str, fontname,
           // size and EsignName from this call, and it draws the text and optional signature on
           // that page.
           p.PrintPage +=delegate(object sender1, PrintPageEventArgs e1){

                    System.Drawing.Font printFont = new System.Drawing.Font(fontname, size, FontStyle.Bold);

                    // Text is wrapped inside a column 300 units wide starting at x=2, as tall as
                    // the default paper size.
                    e1.Graphics.DrawString(str, printFont, Brushes.Black, new RectangleF(2, 0, 300, p.DefaultPageSettings.PaperSize.Height));

                    if (EsignName.Trim() != "")
                       
                    {
                        // EsignName is the signature's file name as EsignForm saved it under
                        // BarcodededRxPath\EsignImage. A missing file throws inside the PrintPage
                        // handler, not inside the try around Print.
                        byte[] imgbyte = File.ReadAllBytes(GlobalData.GlobalVariables.BarcodededRxPath + "\\EsignImage\\" + EsignName.Trim() + ".jpg");

                        using (MemoryStream ms = new MemoryStream(imgbyte))
                        {
                            // An empty image file is skipped instead of being passed to
                            // Image.FromStream.
                            if (imgbyte.Length > 0)
                            {
                              System.Drawing.Image _Image = System.Drawing.Image.FromStream(ms);

                                // The signature is drawn at the fixed point (10,130) whatever the
                                // length of the text above it.
                                e1.Graphics.DrawImage(_Image, 10,130);
                            }
                        }

                    }

                };
            // The printer name must be set before Print; a blank name already returned at the top.
            p.PrinterSettings.PrinterName = PrinterName;

            try
            {
                // Print errors are shown in a message box and not rethrown, so callers carry on
                // after a failed receipt.
                p.Print();
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }

           
        }

        /// <summary>
        /// Credit, FSA and debit all reset the card fields with "cc", and any other CardType resets
        /// nothing. Afterwards the initialised pin pad's transaction is cancelled and its
        /// properties cleared, but only when its State is blank.
        /// </summary>
        private void btnCCReset_Click_1(object sender, EventArgs e)
        {
            if (this.CardType == "credit")
            {
                this.Reset("cc");
            }
            else if (this.CardType == "fsa")
            {
                this.Reset("cc");
            }
            else if (this.CardType == "debit")
            {
                this.Reset("cc");
            }

            if (IsPinPadInit && UPED_Payment != null && UPED_Payment.State == "")
            {

                UPED_Payment.CancelTransaction();
                UPED_Payment.ClearProps();
            }
        }

        /// <summary>
        /// Normalises the amount when focus leaves the box. Blank becomes "0.00", "5" becomes
        /// "5.00", and text that decimal.Parse rejects also becomes "0.00".
        /// </summary>
        private void txtCCAmt_Leave(object sender, EventArgs e)
        {
            try
            {

                if (this.txtCCAmt.Text == "")
                {
                    this.txtCCAmt.Text = "0.00";
                }
                else
                {
                    this.txtCCAmt.Text = String.Format("{0:0.00}", decimal.Parse(this.txtCCAmt.Text));
                }
            } catch
            {
                this.txtCCAmt.Text = "0.00";
            }
        }

        /// <summary>
        /// Closes the form after cancelling an idle pin pad transaction. The form's reference to
        /// the pad is cleared, so code that checks UPED_Payment for null then skips it.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (IsPinPadInit && UPED_Payment != null && UPED_Payment.State == "")
            {

                UPED_Payment.CancelTransaction();
                UPED_Payment.ClearProps();
                UPED_Payment = null;
            }
            this.Close();
        }

        /// <summary>
        /// Clears the selection from every row of dgvDisplayPrint1 without changing the rows
        /// themselves.
        /// </summary>
        private void Resetgridcolor()
        {
            foreach (DataGridViewRow r in dgvDisplayPrint1.Rows)
            {
                r.Selected = false;
            }
        }
    }
}
