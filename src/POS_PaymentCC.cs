    /*
     * Runs two card flows on the POS payment form: an FSA/HRA sale and a credit card return. Each
     * flow checks form state and settings, fills a CardProcess.Config, charges through the
     * processor that FactoryProcessCard picks, and on an approved result saves a pos_payment row
     * and prints merchant receipts. Both flows share fields of the partial class: locktransaction
     * blocks a second attempt while one is running, CardNo and the ChargeAcc* fields carry results
     * out, and each finally block empties txtCard and unlocks. When IsChargeAccPayment is set, an
     * approval only fills the ChargeAcc* fields, prints a slip built by GetChargeAccBillCC and
     * closes the form, with no pos_payment insert. GetBillCC and GetChargeAccBillCC build the
     * receipt text that Print sends out, and SqlEscape doubles single quotes for the SQL built as
     * text.
     */
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlClient;
    using DrateFen.BLL.POS;
    using DrateFen.BLL;
    using static DrateFen.Validation;
    using GlobalData;
    using System.Management;
    using DrateFen.CardProcess;

    namespace DrateFen
    {
        public partial class POS_Payment : System.Windows.Forms.Form
        {
            #region fsa

            /// <summary>
            /// Charges an FSA/HRA card for txtCCAmt, with txtRxAmt and txtHealthCareAmt as parts of
            /// it. Each early return before the try block leaves locktransaction untouched, because
            /// it is set only once the charge is about to start.
            /// </summary>
            private void ProcessFSA()
            {
                // locktransaction is set just before the processor call and cleared in the finally
                // block, so a second trigger while a charge is running returns here at once.
                if (locktransaction) return;

                // With a Verifone swiper in use but the pin pad not initialised, the entry is
                // passed to SetCardAgain with "cash" and nothing is charged.
                if (IsVerifoneSwiper && !IsPinPadInit)
                {
                    Validation.v.MsgBox("Device could not be initialized..!!");
                    SetCardAgain("cash");
                    return;
                }

                // A closed batch blocks the payment, and the message asks the user to log in
                // again.
                if (!IsBatchOpen())
                {
                    Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
                    txtCard.Text = "";
                    txtCard.Focus(); txtCard.Select();
                    return;
                }

                //charge acc check
                ChargeAccPayAmount = "";
                // The ChargeAcc* outputs are cleared before any check, so a caller that reads them
                // after a refused attempt finds ChargeAccTransSuccess false and empty values, not
                // an earlier result.
                ChargeAccTransInfo = "";
                ChargeAccCardNo = "";
                ChargeAccTransSuccess = false;

                if (!IsChargeAccPayment)
                {
                    // Outside a charge account payment, checkchargeacc is given the tender name
                    // "FSA/HRA", and a false result ends the attempt.
                    if (!checkchargeacc("FSA/HRA")) return;
                }


                // User is not assigned again below, so the PCUser column is written as an empty
                // string.
                string User = "";
                // The Config is built from an empty first argument and the logged-in UserRID. Its
                // IsValidSeting, merchant number and processor fields decide whether a charge may
                // be tried.
                DrateFen.CardProcess.Config config = new DrateFen.CardProcess.Config("", GlobalData.GlobalVariables.UserRID.ToString());
                if (!config.IsValidSeting)
                {
                    Validation.v.MsgBox("PC Charge Setting for User '" + GlobalData.GlobalVariables.UserId.ToString() + "' found invalid..!!");
                    txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                    return;
                }

                // The non-short-circuit | checks both fields, and either one being empty refuses
                // the attempt.
                if (config.glbCreditCardMerchantNum == "" | config.glbCreditCardProcessor == "")
                {
                    Validation.v.MsgBox("Invalid Credit Card Merchant account no..!!");
                    txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                    return;
                }

                // setFSAAmount runs before the amount checks, so the numeric test and rounding
                // below work on whatever txtCCAmt holds after it.
                setFSAAmount();

                if (!ClsGeneral.IsNumeric(txtCCAmt.Text))
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtCard.Text = "";
                    txtCCAmt.Focus(); txtCCAmt.Select();
                    return;
                }

                // Rounds the text to two places, e.g. "12.5" becomes "12.50". This string is what
                // goes to config.Amount and to the processor call.
                txtCCAmt.Text = string.Format("{0:0.00}", Convert.ToDecimal(txtCCAmt.Text));

                // A non-numeric Rx amount counts as 0, so the conversion in the sum below does not
                // throw.
                if (!ClsGeneral.IsNumeric(txtRxAmt.Text))
                {
                    txtRxAmt.Text = "0";
                }

                // A non-numeric healthcare amount counts as 0, for the same sum.
                if (!ClsGeneral.IsNumeric(txtHealthCareAmt.Text))
                {
                    txtHealthCareAmt.Text = "0";
                }

                // The FSA total must cover Rx plus healthcare. With txtCCAmt 20.00, txtRxAmt 15
                // and txtHealthCareAmt 10, 20 < 25 and the charge is refused; a total of 25.00 or
                // more passes.
                if (Convert.ToDecimal(txtCCAmt.Text) < Convert.ToDecimal(txtRxAmt.Text) + Convert.ToDecimal(txtHealthCareAmt.Text))
                {
                    Validation.v.MsgBox("FSA Total Amount exceeds sum of \r\n\r\n Heallthcare Amt and Rx# Amount..!!");
                    txtCard.Text = "";
                    txtCCAmt.Focus(); txtCCAmt.Select();
                    return;
                }

                try
                {
                    // All form values are copied onto config before getProcessor below, because
                    // the factory picks the processor from this config.
                    config.Card = txtCard.Text;
                    config.Amount = txtCCAmt.Text;
                    config.FSAPrescriptionAmount = this.FSAPrescriptionAmount;
                    config.ExpDate = txtExpDate.Text.Trim();
                    config.IsForced = chkForced.Checked;
                    config.CVV2 = this.CVV2;
                    config.TrackData = this.TrackData;
                    config.CustCode = this.CustCode;
                    config.Street = this.Street;
                    config.Manual = chkMannual.Checked == true ? 1 : 0;
                    config.CardHolderName = txtCCName.Text.Trim();
                    config.Tax = this.Tax;
                    config.Zip = this.Zip;

                    // An empty card only sets isSuccess to false; the attempt still goes on to the
                    // processor.
                    if (config.Card.Trim() == "")
                    {
                        isSuccess = false;
                    }

                    DrateFen.CardProcess.ICardProcessor processService = DrateFen.CardProcess.FactoryProcessCard.getProcessor(config);

                    #region UPED V2 CODE

                    string FromMethod = "";

                    // UPED_Payment is attached to the processor only when the card text contains
                    // "*", the factory returned PcChargeSim (checked by its full type name) and
                    // the pin pad is initialised. FromMethod "Sim" is then passed to MessageShow.
                    // In every other case an existing UPED_Payment has its transaction cancelled
                    // and its properties cleared.
                    if (UPED_Payment != null && config.Card.Contains("*") && processService.GetType().ToString() == "DrateFen.CardProcess.PcChargeSim" && IsPinPadInit)
                    {
                        ((PcChargeSim)processService).UPED = UPED_Payment;
                        FromMethod = "Sim";
                    }
                    else if (UPED_Payment != null)
                    {
                        UPED_Payment.CancelTransaction();
                        UPED_Payment.ClearProps();
                    }

                    #endregion


                    // CardNo keeps the raw card text for GetBillCC, which masks it on the printed
                    // receipt.
                    CardNo = config.Card;

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Set only here, after all checks, so none of the early returns above can
                    // leave the form locked; the outer finally clears it on every exit from the
                    // try block.
                    locktransaction = true;
                    DrateFen.CardProcess.ProcessResult result;
                    try
                    {
                        // ProcessCreditCard receives true, txtCCAmt, txtRxAmt and txtCCAmt again.
                        // A null result is shown with FromMethod, and the return still runs the
                        // outer finally.
                        result = processService.ProcessCreditCard(true, txtCCAmt.Text, txtRxAmt.Text, txtCCAmt.Text);
                        if (result == null)
                        {
                            MessageShow("No Response Generated..!!", "fsa", FromMethod);
                            txtCard.Text = ""; txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                            return;
                        }
                    }
                    catch (Exception slex)
                    {
                        // A processor exception is shown here and not logged, and the outer catch
                        // is not reached. The finally block still resets the cursor and unlocks.
                        this.Cursor = System.Windows.Forms.Cursors.Arrow;
                        MessageShow(slex.Message, "fsa", "");
                        txtCard.Text = ""; txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                        return;
                    }

                    // Isvalidation marks input that the processor refused. If ValidatedFor is
                    // "date" (any case), focus moves to the expiry box; for any other value it
                    // goes back to the card box.
                    if (result.Isvalidation)
                    {
                        MessageShow(result.Result, "fsa", result.DLLType);

                        if (result.ValidatedFor.ToLower() == "date")
                        {
                            txtCard.Text = "";
                            txtExpDate.Focus(); txtExpDate.Select();
                        }
                        else
                        {
                            txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                        }

                        return;
                    }

                    // Only these three exact result strings count as an approval. Any other result
                    // saves and prints nothing, and only the finally block runs.
                    if (result.Result == "CAPTURED" || result.Result == "APPROVED" || result.Result == "PROCESSED")
                    {

                        string RefId = result.RefNumber;
                        string ROuteID = result.TroutD;

                        #region Enccript


                        // The request, response and account number are passed through
                        // ClsGeneral.EncodePassword before they are stored. Account is this
                        // encoded value, and it is what fills ChargeAccCardNo, ChargeAccTransInfo
                        // and the Card column.
                        string XmlRequest = ClsGeneral.EncodePassword(result.XMLRequest);
                        string XmlResponse = ClsGeneral.EncodePassword(result.XMLResponse);
                        string Account = ClsGeneral.EncodePassword(result.AcctNum);
                        // Amount is the processor's AuthAmount, not the typed amount, so every
                        // saved and printed total follows what was authorised.
                        string Amount = result.AuthAmount.ToString();
                        #endregion

                        #region savecodes
                        //batch charge acc trans info

                        if (IsChargeAccPayment)
                        {
                            // For a charge account payment the result goes back only through these
                            // fields. ChargeAccTransInfo is the encoded account, a pipe, then the
                            // ticket number.
                            ChargeAccTransSuccess = true;
                            ChargeAccCCRouteID = ROuteID;
                            ChargeAccPayAmount = Amount.ToString().Trim();
                            ChargeAccTransInfo = Account + "|" + result.TicketNumber;
                            ChargeAccCardNo = Account;

                            // A non-empty signature from GetCCSignature picks the receipt that
                            // ends at "Sign : " and hands the signature to Print. An empty one
                            // prints a dotted line to sign on instead.
                            string ccSign = GetCCSignature(txtCCName.Text.Replace("'", "''"), Amount, "cc");

                            // The printer name comes from POSPrinter in the first rx_printing row
                            // and is kept in the field for later prints. If the table has no rows,
                            // it stays empty.
                            if (thermalprinter == "")
                            {
                                DataTable dtthermalprinter = DrateFen.BLL.DB.GetData("SELECT * from rx_printing");
                                if (dtthermalprinter.Rows.Count > 0)
                                {
                                    thermalprinter = dtthermalprinter.Rows[0]["POSPrinter"].ToString();
                                }
                            }

                            // A non-empty ChgAccCCRecPrintNo is the number of copies, e.g. "2"
                            // prints two merchant copies and "0" prints none. When it is empty,
                            // one copy is printed. Convert.ToInt32 throws on non-numeric text, and
                            // the outer catch then logs and shows the error.
                            if (GlobalData.GlobalVariables.ChgAccCCRecPrintNo != "")
                            {
                                for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.ChgAccCCRecPrintNo); i++)
                                {
                                    //to print claim if Imaage exists
                                    if (ccSign.Trim() != "")
                                    {
                                        Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "     Charge Account FSA/HRA Payment") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign);
                                    }
                                    else
                                    {
                                        Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "     Charge Account FSA/HRA Payment") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, ccSign);
                                    }
                                }
                            }
                            else
                            {
                                //to print claim if Imaage exists
                                if (ccSign.Trim() != "")
                                {
                                    Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "     Charge Account FSA/HRA Payment") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign);
                                }
                                else
                                {
                                    Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "     Charge Account FSA/HRA Payment") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, ccSign);
                                }
                            }


                            // The charge account flow ends here with no pos_payment insert and no
                            // SetAmount call; the finally block still unlocks.
                            Close();
                            return;
                        }
                        //batch charge acc trans info


                        if (this.BillNumber.Trim() == "0" | this.BillNumber.Trim() == "")
                        {
                            // With no bill yet ("0" or blank), the parent form's InsertPos creates
                            // one and writes its number back through ref BillNumber, so the
                            // payment row below points at it.
                            if (!this.obj_Parent.InsertPos(this.obj_Parent, ref this.BillNumber, "FSA/HRA", 0))
                            {
                                Validation.v.MsgBox("Bill could not be Generated..!!\r\nPlease try again");
                                txtCard.Text = "";
                                txtCard.Focus(); txtCard.Select();
                                return;
                            }
                        }

                        // The signature is fetched again for the normal sale, and the same empty
                        // or non-empty rule picks the receipt form below.
                        string ccSign1 = GetCCSignature(txtCCName.Text.Replace("'", "''"), Amount, "cc");

                        // Saves the approval as PaymentType 'FSA/HRA' against BillNumber, and goes
                        // through DB.GetData even though it inserts. Values are joined into the
                        // SQL text with quotes doubled, and an issuer of "UnKn" is saved as an
                        // empty CardType.
                        DrateFen.BLL.DB.GetData("Insert into pos_payment ([POSID],CCEsignImage,TicketNumber,[PaymentType],PCUser,Card,[Amount],[RequestXML],[ResponseXML],[TroutD],[RefNumber],CreatedBy,CardHolderName,CardType ) values('" + SqlEscape(this.BillNumber) + "','" + ccSign1.Replace("'", "''") + "','" + SqlEscape(result.TicketNumber) + "','FSA/HRA','" + User + "','" + SqlEscape(Account) + "','" + SqlEscape(Amount) + "','" + XmlRequest.Replace("'", "''") + "','" + XmlResponse.Replace("'", "''") + "','" + SqlEscape(ROuteID) + "','" + SqlEscape(RefId) + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "','" + txtCCName.Text.Replace("'", "''") + "','" + SqlEscape(objissuer == "UnKn" ? "" : objissuer) + "')");

                        // Passes the tender label and the authorised amount to SetAmount; the last
                        // argument is true here and false in the return flow.
                        SetAmount(lbltype.Text, Amount.ToString().Trim(), "0", true);

                        // Uses CCRecPrintNo as the copy count with the same rules as above.
                        // thermalprinter is used as the field holds it, because the rx_printing
                        // lookup runs only in the charge account branch.
                        if (GlobalData.GlobalVariables.CCRecPrintNo != "")
                        {
                            for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.CCRecPrintNo); i++)
                            {
                                //to print claim if Imaage exists
                                if (ccSign1.Trim() != "")
                                {
                                    // An empty returnedtype leaves a blank tab line on the receipt
                                    // where a return prints its type.
                                    Print(GetBillCC(BillNumber, CardNo, "", Amount) + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign1);
                                }
                                else
                                {
                                    Print(GetBillCC(BillNumber, CardNo, "", Amount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, ccSign1);
                                }
                            }
                        }
                        else
                        {
                            //to print claim if Imaage exists
                            if (ccSign1.Trim() != "")
                            {
                                Print(GetBillCC(BillNumber, CardNo, "", Amount) + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign1);
                            }
                            else
                            {
                                Print(GetBillCC(BillNumber, CardNo, "", Amount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, ccSign1);
                            }
                        }
                        #endregion

                        // Each approved FSA payment adds an entry such as " FSA/HRA: 25.00," to
                        // PaymentMaidMode, so split tenders build up in one string.
                        PaymentMaidMode += " FSA/HRA: " + Amount + ",";
                        // The balance comes from lblRemaining with "$" removed, read after
                        // SetAmount has run. At zero or below the sale is complete: the full bill
                        // prints, the drawer opens, and the form closes with IspaymentMaid set to
                        // 1.
                        if (Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()) <= 0)
                        {
                            if (GlobalData.GlobalVariables.RegularRecPrintNo != "")
                            {
                                for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.RegularRecPrintNo); i++)
                                {
                                    // GetBill prints the full sales receipt, using
                                    // RegularRecPrintNo as the copy count with the same
                                    // empty-means-one rule.
                                    GetBill(this.BillNumber, "SALES", thermalprinter, false);
                                }
                            }
                            else
                            {
                                GetBill(this.BillNumber, "SALES", thermalprinter, false);
                            }
                            try
                            {
                                // A drawer error is swallowed, so IspaymentMaid and Close below
                                // still run for a finished sale.
                                openCashDrawer(thermalprinter);
                            }
                            catch
                            { }
                            IspaymentMaid = 1;
                            Close();
                        }
                        // Reset("cc") runs whether or not the form was just closed. With a balance
                        // left, the form stays open for another tender.
                        Reset("cc");

                    }//if captured

                }
                catch (Exception ea)
                {
                    // Errors from anywhere in the try block, including receipt building and
                    // printing, are logged under ProcessFSA and shown to the user.
                    DrateFen.BLL.Errorlog.WriteError("POS_Payment", "ProcessFSA", ea.Message, ea);
                    Validation.v.MsgBox(ea.Message);
                    txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                }
                finally
                {
                    // Runs on every exit from the try block, including the early returns inside
                    // it, so the card box is always emptied and the lock released.
                    txtCard.Text = "";
                    this.locktransaction = false; this.Cursor = System.Windows.Forms.Cursors.Arrow;
                }

            }
            #endregion fsa
            #region GetBill Credit Card
            /// <summary>
            /// Builds the card receipt for a bill. The store header comes from the first table of
            /// GetBillData, and the date, time, MID, TID, sale or return type and customer come
            /// from the newest pos_payment row of that bill. It returns "" when the bill has no
            /// rows, and it resets total and rewrites the StrPrint field.
            /// </summary>
            public string GetBillCC(string BillNo, string CardNo, string returnedtype, string Amount)
            {
                try
                {
                    total = 0;
                    DataTable dt, dtpateint;
                    DrateFen.BLL.POS.POSParent obj_Bill = new DrateFen.BLL.POS.POSParent();
                    DataSet ds = obj_Bill.GetBillData(BillNo);
                    // Rows are ordered newest first, so Rows[0] is the payment just saved. Type
                    // maps 'CC' to SALE and 'CCReturned' to RETURN; any other PaymentType, such as
                    // 'FSA/HRA', yields null and prints an empty line. A null RefNumber or troutD
                    // prints as an empty MID or TID.
                    dtpateint = DrateFen.BLL.DB.GetData("SELECT convert(varchar(50),createdDate,101) AS 'Date',convert(varchar(50),createdDate,108) AS 'Time', isnull('MID     : '+RefNumber,'') as 'MID',isnull('TID  : '+troutD,'') as 'TID',POSID as 'Invoice',Card,CardHolderName as 'Customer', case PaymentType WHEN 'CC' THEN 'SALE'  when 'CCReturned' then 'RETURN' end as 'Type' FROM  pos_payment where pos_payment.PosID = '" + SqlEscape(BillNo) + "' order by createdDate desc");

                    //to show in 'XXXXXXXX124421'  format
                    string CCPartial = CardNo;
                    // Keeps the last four characters behind eight X's, e.g. "4111111111111111"
                    // becomes "XXXXXXXX1111". Text of four characters or fewer is printed as it
                    // is.
                    if (CCPartial.Length > 4)
                    {
                        CCPartial = "XXXXXXXX" + CCPartial.Substring(CCPartial.Length - 4);
                    }

                    // The header is read only when the bill has rows. The dtpateint lookup needs
                    // at least one pos_payment row for the bill; with none, Rows[0] throws.
                    if (ds.Tables[0].Rows.Count != 0)
                    {
                        dt = ds.Tables[0];
                        //to set amount format
                        string amt = string.Format("{0:0.00}", decimal.Parse(Amount.ToString()));


                        StrPrint = "\r\n";
                        // PadLeft right-aligns each header value in 30 characters; longer values
                        // print in full, not cut.
                        StrPrint += dt.Rows[0]["Name"].ToString().PadLeft(30) + "\r\n";
                        StrPrint += dt.Rows[0]["Address"].ToString().PadLeft(30) + "\r\n";
                        StrPrint += dt.Rows[0]["City"].ToString().PadLeft(23) + " " + dt.Rows[0]["State"].ToString() + " " + dt.Rows[0]["Zip"].ToString() + "\r\n";
                        StrPrint += PhoneString(dt.Rows[0]["Phone"].ToString()).PadLeft(30) + "\r\n\r\n\r\n";
                        StrPrint += "    Date    : " + dtpateint.Rows[0]["Date"].ToString() + "   Time : " + dtpateint.Rows[0]["Time"].ToString() + "\r\n";
                        // The TID text already carries its own "TID  : " label from the query.
                        StrPrint += "    Bill No : " + BillNo + "\t           " + dtpateint.Rows[0]["TID"].ToString() + "\r\n";
                        StrPrint += "    " + dtpateint.Rows[0]["MID"].ToString() + "\r\n";
                        StrPrint += "  .................................................................\r\n\r\n";
                        StrPrint += "\t         " + dtpateint.Rows[0]["Type"].ToString() + "\r\n\r\n";
                        StrPrint += "       Card No : " + CCPartial + "\r\n";
                        StrPrint += "	" + returnedtype + "\r\n";
                        // amt is the Amount argument parsed and set to two places, e.g. "7.5"
                        // prints as 7.50. The same value is shown as Amount and Total, and
                        // decimal.Parse throws on non-numeric text.
                        StrPrint += "       Amount\t\t $ " + amt + "\r\n";
                        StrPrint += "  .................................................................\r\n       Total\t\t $ " + amt + "\r\n";
                        StrPrint += "  .................................................................\r\n\r\n";
                        StrPrint += "\t        " + dtpateint.Rows[0]["Customer"].ToString();

                        return StrPrint;
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure goes back to the caller; in both payment flows that is the outer
                    // catch, which logs it and shows it.
                    throw ex;
                }
            }
            /// <summary>
            /// Builds the charge account slip without looking up a bill. It uses the first
            /// rx_pharmacy row for the header, the current time, the TrouteID and Msg passed in,
            /// the masked card, the cardholder and the patient name.
            /// </summary>
            public string GetChargeAccBillCC(string CardName, string CardNo, string PatientName, string Amount, string TrouteID, string Msg)
            {
                try
                {
                    StrPrint = "";
                    total = 0;
                    DataTable dtpateint;
                    //to show in 'XXXXXXXX124421'  format

                    string CCPartial = CardNo;
                    if (CCPartial.Length > 4)
                    {
                        CCPartial = "XXXXXXXX" + CCPartial.Substring(CCPartial.Length - 4);
                    }

                    //to set amount format
                    string amt = string.Format("{0:0.00}", decimal.Parse(Amount.ToString()));

                    //Pharmacy info
                    dtpateint = DrateFen.BLL.DB.GetData("select [Name],Address,City,rx_master.code as 'State',Zip,'Ph : ' + Phone + '  Fax : ' + isnull(Fax,'') as 'Phone' from rx_pharmacy left join rx_master on rx_master.recordid=isnull(rx_pharmacy.state,0)");


                    // The first pharmacy row is used; with no rows, Rows[0] throws and the error
                    // goes to the caller.
                    StrPrint = "\r\n";
                    StrPrint += dtpateint.Rows[0]["Name"].ToString().PadLeft(30) + "\r\n";
                    StrPrint += dtpateint.Rows[0]["Address"].ToString().PadLeft(30) + "\r\n";
                    StrPrint += dtpateint.Rows[0]["City"].ToString().PadLeft(23) + " " + dtpateint.Rows[0]["State"].ToString() + " " + dtpateint.Rows[0]["Zip"].ToString() + "\r\n";
                    StrPrint += PhoneString(dtpateint.Rows[0]["Phone"].ToString()).PadLeft(30) + "\r\n\r\n\r\n";
                    // Date and time come from ClsGeneral.CurrentDateTime when the slip is built,
                    // not from a saved payment row.
                    StrPrint += "    Date    : " + ClsGeneral.CurrentDateTime.ToString("MM/dd/yyyy") + "   Time : " + ClsGeneral.CurrentDateTime.ToString("HH : mm : ss") + "\r\n";
                    StrPrint += "    TroutID : " + TrouteID + "\r\n";
                    StrPrint += "  .................................................................\r\n\r\n";
                    StrPrint += "  " + Msg + "\r\n";
                    StrPrint += "  .................................................................\r\n\r\n";
                    StrPrint += "       Card No : " + CCPartial + "\r\n";
                    StrPrint += "       Card Holder: " + CardName + "\r\n";
                    StrPrint += "       Amount\t\t $ " + amt + "\r\n";
                    StrPrint += "  .................................................................\r\n       Total\t\t $ " + amt + "\r\n";
                    StrPrint += "  .................................................................\r\n\r\n";
                    StrPrint += "\t      " + PatientName;

                    return StrPrint;
                }
                catch (Exception ex)
                {
                    // Rethrown for the caller's catch, as in GetBillCC.
                    throw ex;
                }
            }
            #endregion getbill for credit card
            #region process CC return

            /// <summary>
            /// Refunds a returned item to a card. It follows ProcessFSA, except that the amount
            /// must equal the whole payable amount, the saved row is marked returned, and the form
            /// always closes after an approval.
            /// </summary>
            private void ProcessReturnCC()
            {
                if (locktransaction) return;

                // As in ProcessFSA, an uninitialised pin pad with a Verifone swiper stops the
                // refund before anything is sent.
                if (IsVerifoneSwiper && !IsPinPadInit)
                {
                    Validation.v.MsgBox("Device could not be initialized..!!");
                    SetCardAgain("cash");
                    SetCardAgain("cash");
                    return;
                }
                if (!IsBatchOpen())
                {
                    Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
                    txtCard.Text = "";
                    txtCard.Focus(); txtCard.Select();
                    return;
                }

                if (!IsChargeAccPayment)
                {
                    // Outside a charge account payment, the return-item check gets the "Credit
                    // Card" tender and ReturnDGV, and a false result ends the refund.
                    if (!checkchargeaccReturnItemCase("Credit Card", ReturnDGV)) return;
                }


                string User = "";
                // CardNo is cleared first, so a refund refused below does not leave an earlier
                // card number in it.
                CardNo = "";
                DrateFen.CardProcess.Config config = new DrateFen.CardProcess.Config("", GlobalData.GlobalVariables.UserRID.ToString());
                if (!config.IsValidSeting)
                {
                    Validation.v.MsgBox("PC Charge Setting for User '" + GlobalData.GlobalVariables.UserId.ToString() + "' found invalid..!!");
                    txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                    return;
                }

                if (!ClsGeneral.IsNumeric(txtCCAmt.Text))
                {
                    Validation.v.MsgBox("Invalid Amount..!!");
                    txtCard.Text = "";
                    txtCCAmt.Focus(); txtCCAmt.Select();
                    return;
                }

                // A refund must equal the full payable amount.
                if (System.Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - (Convert.ToDecimal(txtCCAmt.Text)) != 0)
                {
                    // With lblPayAmount "$30.00" and 25 typed, the difference is 5, not zero, so
                    // this message appears; only 30 or 30.00 passes.
                    Validation.v.MsgBox("Invalid Amount..!!\r\n\r\n Partial Payment is not allowed in case of 'Return' item ");
                    txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                    return;
                }
                if (config.glbCreditCardMerchantNum == "" | config.glbCreditCardProcessor == "")
                {
                    Validation.v.MsgBox("Invalid Credit Card Merchant account no..!!");
                    txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                    return;
                }





                // Unlike ProcessFSA, the config filling and processor choice run before the try
                // block below, so its catch and finally do not cover them.
                txtCCAmt.Text = string.Format("{0:0.00}", Convert.ToDecimal(txtCCAmt.Text));
                config.Card = txtCard.Text;
                config.Amount = txtCCAmt.Text;
                config.ExpDate = txtExpDate.Text.Trim();
                config.IsForced = chkForced.Checked;
                config.CVV2 = this.CVV2;
                config.TrackData = this.TrackData;
                config.CustCode = this.CustCode;
                config.Street = this.Street;
                config.Manual = chkMannual.Checked == true ? 1 : 0;
                config.CardHolderName = txtCCName.Text.Trim();
                config.Tax = this.Tax;
                config.Zip = this.Zip;




                // For card text containing "*", IsSimForced follows IsVerifoneSwiper.
                if (config.Card.Contains("*"))
                {
                    config.IsSimForced = this.IsVerifoneSwiper;
                }

                if (config.Card.Trim() == "")
                {
                    isSuccess = false;
                }



                DrateFen.CardProcess.ICardProcessor processService = DrateFen.CardProcess.FactoryProcessCard.getProcessor(config);

                #region UPED V2 CODE

                string FromMethod = "";

                // The same UPED_Payment hand-off as in ProcessFSA: it is attached to PcChargeSim
                // on a starred card with an initialised pin pad, and otherwise cancelled and
                // cleared.
                if (UPED_Payment != null && config.Card.Contains("*") && processService.GetType().ToString() == "DrateFen.CardProcess.PcChargeSim" && IsPinPadInit)
                {
                    ((PcChargeSim)processService).UPED = UPED_Payment;
                    FromMethod = "Sim";
                }
                else if (UPED_Payment != null)
                {
                    UPED_Payment.CancelTransaction();
                    UPED_Payment.ClearProps();
                }

                #endregion


                try
                {

                    CardNo = config.Card;

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Locked only once the refund is about to be sent; the finally below unlocks
                    // on every exit from this try block.
                    locktransaction = true;


                    DrateFen.CardProcess.ProcessResult result;
                    try
                    {
                        // ProcessReturnCreditCard receives false and three empty strings. The
                        // refund amount was set on config.Amount above.
                        result = processService.ProcessReturnCreditCard(false, "", "", "");
                        if (result == null)
                        {
                            MessageShow("No Response Generated..!!", "credit", FromMethod);
                            txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                            return;
                        }
                    }
                    catch (Exception slex)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Arrow;
                        MessageShow(slex.Message, "credit", "");
                        // Unlike the FSA flow, a processor exception here is also written to the
                        // error log, under "cardswipe".
                        DrateFen.BLL.Errorlog.WriteError("cardswipe", "cardswipe", slex.Message, slex);
                        txtCard.Text = ""; txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                        return;
                    }

                    // Validation results move focus the same way as in ProcessFSA, to the expiry
                    // box for "date" and to the card box otherwise.
                    if (result.Isvalidation)
                    {
                        MessageShow(result.Result, "credit", result.DLLType);

                        if (result.ValidatedFor.ToLower() == "date")
                        {
                            txtCard.Text = "";
                            txtExpDate.Focus(); txtExpDate.Select();
                        }
                        else
                        {
                            txtCard.Text = "";
                            txtCard.Focus(); txtCard.Select();
                        }

                        return;
                    }

                    // Only these three exact result strings count as an approved refund; any other
                    // result saves and prints nothing.
                    if (result.Result == "CAPTURED" || result.Result == "APPROVED" || result.Result == "PROCESSED")
                    {
                        string RefId = result.RefNumber;
                        string ROuteID = result.TroutD;

                        #region Enccript

                        string XmlRequest = ClsGeneral.EncodePassword(result.XMLRequest);
                        string XmlResponse = ClsGeneral.EncodePassword(result.XMLResponse);
                        string Account = ClsGeneral.EncodePassword(result.AcctNum);
                        string Amount = result.AuthAmount.ToString();
                        #endregion

                        #region Charge Acc set and print
                        // A charge account refund hands back its result through the same
                        // ChargeAcc* fields, prints slips marked "Charge Account CC Payment
                        // Return", and closes without a pos_payment insert.
                        if (IsChargeAccPayment)
                        {
                            ChargeAccTransSuccess = true;
                            ChargeAccCCRouteID = ROuteID;
                            ChargeAccPayAmount = Amount.ToString().Trim();
                            ChargeAccTransInfo = Account + "|" + result.TicketNumber;
                            ChargeAccCardNo = Account;

                            string ccSign = GetCCSignature(txtCCName.Text.Replace("'", "''"), Amount, "cc");

                            if (thermalprinter == "")
                            {
                                DataTable dtthermalprinter = DrateFen.BLL.DB.GetData("SELECT * from rx_printing");
                                if (dtthermalprinter.Rows.Count > 0)
                                {
                                    thermalprinter = dtthermalprinter.Rows[0]["POSPrinter"].ToString();
                                }
                            }

                            if (GlobalData.GlobalVariables.ChgAccCCRecPrintNo != "")
                            {
                                for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.ChgAccCCRecPrintNo); i++)
                                {
                                    //to print claim if Imaage exists
                                    if (ccSign.Trim() != "")
                                    {
                                        Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "   Charge Account CC Payment Return") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign);
                                    }
                                    else
                                    {
                                        Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "   Charge Account CC Payment Return") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, ccSign);
                                    }
                                }
                            }
                            else
                            {
                                //to print claim if Imaage exists
                                if (ccSign.Trim() != "")
                                {
                                    Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "   Charge Account CC Payment Return") + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign);
                                }
                                else
                                {
                                    Print(GetChargeAccBillCC(config.CardHolderName, config.Card, ChargeAccPatName, Amount.ToString().Trim(), ROuteID, "   Charge Account CC Payment Return") + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, ccSign);
                                }
                            }
                            Close();
                            return;
                        }
                        #endregion

                        string ccSign1 = GetCCSignature(txtCCName.Text.Replace("'", "''"), Amount, "cc");

                        // Saves the refund with IsReturned '1', PaymentType 'CCReturned', the
                        // current BatchDesc, and POSID set to ReturnedBillNumber. Because of the
                        // 'CCReturned' type, GetBillCC prints this row as RETURN.
                        DrateFen.BLL.DB.GetData("Insert into pos_payment (batchdesc,IsReturned,[POSID],CCEsignImage,TicketNumber,[PaymentType],PCUser,Card,[Amount],[RequestXML],[ResponseXML],[TroutD],[RefNumber],CreatedBy,CardHolderName,CardType ) values('" + SqlEscape(BatchDesc) + "','1','" + SqlEscape(this.ReturnedBillNumber) + "','" + ccSign1.Replace("'", "''") + "','" + SqlEscape(result.TicketNumber) + "','CCReturned','" + User + "','" + SqlEscape(Account) + "','" + SqlEscape(Amount) + "','" + XmlRequest.Replace("'", "''") + "','" + XmlResponse.Replace("'", "''") + "','" + SqlEscape(ROuteID) + "','" + SqlEscape(RefId) + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "','" + txtCCName.Text.Replace("'", "''") + "','" + SqlEscape(objissuer == "UnKn" ? "" : objissuer) + "')");

                        // The last argument false marks this SetAmount call as a return, unlike
                        // the true passed in the FSA sale.
                        SetAmount(lbltype.Text, Amount.Trim(), "0", false);

                        if (GlobalData.GlobalVariables.CCRecPrintNo != "")
                        {
                            for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.CCRecPrintNo); i++)
                            {
                                //to print claim if Imaage exists
                                if (ccSign1.Trim() != "")
                                {
                                    // Receipts use ReturnedBillNumber and add the "Type :
                                    // Returned" line, with the same copy count and signature rules
                                    // as the sale.
                                    Print(GetBillCC(this.ReturnedBillNumber, CardNo, "Type : Returned", Amount) + "\r\n\r\n\t\t*** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign1);
                                }
                                else
                                {
                                    Print(GetBillCC(this.ReturnedBillNumber, CardNo, "Type : Returned", Amount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t\t*** Merchant Copy ***", thermalprinter, "arial", 8, ccSign1);
                                }
                            }
                        }
                        else
                        {
                            //to print claim if Imaage exists
                            if (ccSign1.Trim() != "")
                            {
                                Print(GetBillCC(this.ReturnedBillNumber, CardNo, "Type : Returned", Amount) + "\r\n\r\n\t\t*** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, ccSign1);
                            }
                            else
                            {
                                Print(GetBillCC(this.ReturnedBillNumber, CardNo, "Type : Returned", Amount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t\t*** Merchant Copy ***", thermalprinter, "arial", 8, ccSign1);
                            }
                        }

                        // Because the refund covers the full amount, the drawer opens and the form
                        // closes after every approved refund, with no balance check.
                        try
                        {
                            openCashDrawer(thermalprinter);
                        }
                        catch
                        { }
                        IspaymentMaid = 1;
                        // PaymentMaidMode is replaced with "CreditCard" here, not added to as in
                        // the FSA flow.
                        PaymentMaidMode = "CreditCard";
                        Close();
                    }//if captured

                }
                catch (Exception ea)
                {
                    // Errors are logged under ProcessReturnCC and shown to the user, and the card
                    // box gets focus again.
                    DrateFen.BLL.Errorlog.WriteError("POS_Payment", "ProcessReturnCC", ea.Message, ea);
                    Validation.v.MsgBox(ea.Message);
                    txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
                }
                finally
                {
                    // Empties the card box and releases the lock on every exit from the try block,
                    // including the returns inside it.
                    txtCard.Text = "";
                    this.locktransaction = false;
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                }

            }

            #endregion

            /// <summary>
            /// Turns null into an empty string and doubles each single quote, e.g. O'Neil becomes
            /// O''Neil, so the value can sit inside a quoted SQL literal in the inserts and queries
            /// above.
            /// </summary>
            private static string SqlEscape(string value)
            {
                return (value ?? "").Replace("'", "''");
            }
        }
    }
