/*
 * Runs debit and credit card sales for the POS payment form through a card processor chosen from
 * the logged-in user's settings, then records and prints the approved payment. ProcessDebitCard
 * and ProcessCC take the same path: a series of guard checks, copying form fields into a Config,
 * getting an ICardProcessor from FactoryProcessCard, calling it, then branching on the
 * ProcessResult. An approved charge-account payment fills the ChargeAcc fields, prints its
 * receipts and closes the form. An approved regular sale creates a bill if needed, inserts a
 * pos_payment row, updates the amounts, prints, and finishes the sale once nothing remains.
 * MessageShow reports failures, GetCCSignature captures a signature when settings enable it, and
 * the shared locktransaction flag blocks re-entry while a card is being processed.
 */
using System;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;
using DrateFen.CardProcess;
using Gma.UserActivityMonitor;


namespace DrateFen
{
    public partial class POS_Payment : Form
    {
        
        /// <summary>
        /// Each failed guard shows a message and returns before the outer try, so nothing is locked
        /// yet; once inside the outer try, the finally clears the card text and the lock on every
        /// exit, including the early returns.
        /// </summary>
        private void ProcessDebitCard()
        {
        // While a card transaction is running (locktransaction true), a second call returns at
        // once, so a repeated swipe or click is ignored.
        if (locktransaction)
        return;

      
        // With the Verifone swiper, an uninitialized pin pad aborts the sale and switches the
        // entry back to cash through SetCardAgain.
        if (IsVerifoneSwiper)
        {
            if (!IsPinPadInit)
            {
                Validation.v.MsgBox("Device could not be initialized..!!");
                SetCardAgain("cash");
                return;
 
            }
        }
          
        // Clears the charge-account result fields before any check, so a failed or abandoned
        // attempt leaves none of an earlier transaction's values; only the approved charge-account
        // branch below sets them again.
        ChargeAccPayAmount = "";
        ChargeAccTransInfo = "";
        ChargeAccCardNo = "";
        ChargeAccTransSuccess =false;
        if (!IsPinPadInit)
        { Validation.v.MsgBox("Debit Card Pin Pad Could not be Initialed..!!"); return; }

        // FSA/HRA tenders (matched case-insensitively on the type label) are rejected before any
        // processing.
        if (lbltype.Text.ToUpper() == "FSA/HRA")
        {
        Validation.v.MsgBox("'FSA/HRA' payment system is under construction..!!");
        return;
        }
      
        // A closed batch stops the sale, and the card box is emptied so swiped data is not left in
        // it.
        if (!IsBatchOpen())
        {
        Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
        txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
        return;
        }
        // For ordinary sales, checkchargeacc("Debit Card") must return true; a false result ends
        // the method with no further message here.
        if (!IsChargeAccPayment)
        { if (!checkchargeacc("Debit Card")) { return; } }

        string User ="";
        // Loads card-processing settings for the logged-in user's record id; the method goes on
        // only when IsValidSeting is true and both the debit merchant number and processor name
        // are non-empty.
        Config Config_Set = new Config("", GlobalVariables.UserRID.ToString());
        if (!Config_Set.IsValidSeting)
        {
        Validation.v.MsgBox("PC Charge Setting for User '" + GlobalVariables.UserId.ToString() + "' found invalid..!!");
        txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
        return;
        }
        if (Config_Set.glbDebitCardMerchantNum == "" | Config_Set.glbDebitCardProcessor == "")
        {
        Validation.v.MsgBox("Invalid Debit Card Merchant account no..!!"); 
        txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
        return; }
        // The numeric check comes before the decimal conversion below, so that conversion only
        // sees text that passed it; on failure focus moves to the amount box.
        if (!ClsGeneral.IsNumeric(txtCCAmt.Text))
        { Validation.v.MsgBox("Invalid Amount..!!");
        txtCard.Text = ""; txtCCAmt.Focus(); txtCCAmt.Select();
        return; }


         // Normalizes the amount to two decimals in the box itself, e.g. "12.5" becomes "12.50"
         // and "7" becomes "7.00"; this formatted text is what the processor receives.
         txtCCAmt.Text = String.Format("{0:0.00}", Convert.ToDecimal(txtCCAmt.Text));

        try
        {

        // Copies the form input and the earlier captured values (CVV2, track data, customer code,
        // street, tax, zip) into the settings object that the factory and processor read.
        Config_Set.Card = txtCard.Text;
        Config_Set.Amount = txtCCAmt.Text;
        Config_Set.ExpDate = txtExpDate.Text.Trim();
        Config_Set.IsForced = chkForced.Checked;
        
        // IsSimForced is set, to the Verifone swiper flag, only when the card text contains '*';
        // otherwise the Config keeps its own value.
        if (Config_Set.Card.Contains("*"))
        {
        Config_Set.IsSimForced = IsVerifoneSwiper;
        }

        Config_Set.CVV2 = CVV2;
        Config_Set.TrackData = TrackData; 
        Config_Set.CustCode = CustCode;
        Config_Set.Street = Street; 
        // The manual-entry checkbox is passed as 1 or 0, not as a bool.
        Config_Set.Manual = chkMannual.Checked ? 1 : 0;
        Config_Set.CardHolderName = txtCCName.Text.Trim();
        Config_Set.Tax = Tax;
        Config_Set.Zip = Zip;




    if (Config_Set.Card.Trim() == "")
    {
    isSuccess = false;

    }


        string msg = "";
        // The factory picks the processor class from the settings; its type name is logged with a
        // "DB:" prefix to show which processor handled the debit sale.
        ICardProcessor Processor = FactoryProcessCard.getProcessor(Config_Set);
        BLL.Errorlog.TextLog("DB:" + Processor.GetType().ToString());
        // Only a PcChargeSim processor receives the pin pad object, and then msg becomes "Sim" so
        // MessageShow offers a retry on failure; the match is on the full type name string, so it
        // depends on that namespace and class name.
        if (UPED_Payment != null && Processor.GetType().ToString() == "DrateFen.CardProcess.PcChargeSim" && IsPinPadInit)
        {
        ((PcChargeSim)Processor).UPED = UPED_Payment;
        msg = "Sim";
        }

        // CardNo keeps the entered card text for the merchant receipt printed after approval.
        CardNo = Config_Set.Card;
        this.Cursor = Cursors.WaitCursor;

        // The lock is set just before the device and processor calls; the outer finally releases
        // it.
        locktransaction=true;
        ProcessResult Result;
        try
        {
        // For PC Charge 5.9 with an OCX pin pad, the device is initialized with the card and
        // amount, and the PIN and key serial number it returns are put into the settings before
        // ProcessDebitCard runs.
        if (PcChargeVersion == "5.9" && PinPadType == "OCXDevice" && m_Device_Payment != null)
        { Validation.v.MsgBox("Please Enter Debit Card Pin no. in connected Device.\r\n\r\n Press 'ok' to continue..!!");
        m_Device_Payment.Initialize();
        m_Device_Payment.Card = Config_Set.Card.Trim();
        m_Device_Payment.Amount = Config_Set.Amount.Trim();
        Config_Set.Pin =  m_Device_Payment.GetPin();
        Config_Set.KeySerialNumber = m_Device_Payment.GetKeySerialNumber();
        }

        // A null result counts as no response: the user is told, with a retry prompt when msg is
        // "Sim", and the card box is reset.
        Result = Processor.ProcessDebitCard();
        if (Result == null)

        {
        MessageShow("No Response Generated..!!", "debit", msg);
        txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
        return; }
        }
        catch (Exception ex)
        {
        // A processor or device exception is shown through MessageShow with an empty DLL type, so
        // no retry prompt appears; it is also logged, and the outer finally still releases the
        // lock.
        this.Cursor = Cursors.Arrow;
        MessageShow(ex.Message, "debit", "");
        BLL.Errorlog.WriteError("cardswipe", "cardswipe", ex.Message, ex);
        txtCard.Text = ""; txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
        return;
        }
        // A validation result means the processor rejected the input; the message is shown and
        // focus goes to the expiry date when ValidatedFor is "date" (any case), otherwise to the
        // card box.
        if (Result.Isvalidation)
        {
        MessageShow(Result.Result, "debit", Result.DLLType);
        if (Result.ValidatedFor.ToLower() == "date")
        { txtCard.Text = ""; txtExpDate.Focus(); txtExpDate.Select(); }
        else
        { txtCard.Text = ""; txtCard.Focus(); txtCard.Select(); }
        return;
        }

        // Only these three exact upper-case strings count as approval; any other result skips both
        // branches and ends in the finally with no message shown.
        if (Result.Result == "CAPTURED" || Result.Result == "APPROVED" || Result.Result == "PROCESSED")
        {
        string RefNum = Result.RefNumber;
        string TrountD = Result.TroutD;
        // The request, response and account number are passed through ClsGeneral.EncodePassword
        // before being stored or kept in the charge-account fields.
        string Request = ClsGeneral.EncodePassword(Result.XMLRequest);
        string Response = ClsGeneral.EncodePassword(Result.XMLResponse);
        string Account = ClsGeneral.EncodePassword(Result.AcctNum);
        // From here on the processor's authorized amount is used, not the amount typed in the box.
        string AuthAmount = Result.AuthAmount.ToString();
        // A charge-account payment writes no pos_payment row here; its result goes into the
        // ChargeAcc fields, with ChargeAccTransInfo joining the encoded account and the ticket
        // number with '|'.
        if (IsChargeAccPayment)
        {
        ChargeAccTransSuccess = true;
        ChargeAccCCRouteID = TrountD;
        ChargeAccPayAmount = AuthAmount.ToString().Trim();
        ChargeAccTransInfo = Account + "|" + Result.TicketNumber;
        ChargeAccCardNo = Account;

        // The cardholder name has single quotes doubled before it reaches the signature form.
        string CCEsign = GetCCSignature(txtCCName.Text.Replace("'", "''"), AuthAmount, "debit");

        // When no printer is set yet, the name comes from the POSPrinter column of the first
        // rx_printing row; an empty table leaves it blank.
        if (this.thermalprinter == "")
        {
        DataTable dtselC = DB.GetData("SELECT * from rx_printing");
        if (dtselC.Rows.Count > 0)
        { this.thermalprinter = dtselC.Rows[0]["POSPrinter"].ToString(); }
        }

        // ChgAccCCRecPrintNo sets the copy count: "2" prints two merchant copies, "0" prints none,
        // an empty value takes the else branch and prints one; non-numeric text makes
        // Convert.ToInt32 throw into the outer catch.
        if (GlobalVariables.ChgAccCCRecPrintNo != "")
        {
            for (int j = 0; j < Convert.ToInt32(GlobalVariables.ChgAccCCRecPrintNo); j++)
            {
                // With a captured signature the image goes to Print and the text ends at "Sign :"
                // beside it; without one a dotted line is printed for a handwritten signature.
                if (CCEsign.Trim() != "")
                {
                    Print(GetChargeAccBillCC(Config_Set.CardHolderName, Config_Set.Card, ChargeAccPatName, AuthAmount.ToString().Trim(),
                             TrountD, "     Charge Account DebitCard Payment")
                            + "\r\n\r\n\t   *** Merchant Copy ***\r\n  Sign :", thermalprinter, "arial", 8, CCEsign);
                }
                else
                {
                    Print(GetChargeAccBillCC(Config_Set.CardHolderName, Config_Set.Card, ChargeAccPatName, AuthAmount.ToString().Trim(),
                            TrountD, "     Charge Account DebitCard Payment")
                            + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, CCEsign);
                }
             
            }
        }
        else
        {
         if (CCEsign.Trim() != "")
         {
            Print(GetChargeAccBillCC(Config_Set.CardHolderName, Config_Set.Card, ChargeAccPatName, AuthAmount.ToString().Trim(),
                    TrountD, "     Charge Account DebitCard Payment")
                    + "\r\n\r\n\t   *** Merchant Copy ***\r\n  Sign :", thermalprinter, "arial", 8, CCEsign);
         }
         else
         {
                    Print(GetChargeAccBillCC(Config_Set.CardHolderName, Config_Set.Card, ChargeAccPatName, AuthAmount.ToString().Trim(),
                            TrountD, "     Charge Account DebitCard Payment")
                            + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, CCEsign);
         }
        
        }



        // The charge-account path ends here; the form closes and the regular bill, payment row and
        // sales receipt steps are skipped.
        Close();

        return;
        }


        // A regular sale needs a bill before the payment row: when BillNumber is "0" or blank, the
        // parent form's InsertPos creates one and sets BillNumber by ref; if it returns false, the
        // user is asked to try again.
        if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
        {
        if (!obj_Parent.InsertPos(obj_Parent, ref BillNumber, "DebitCard", 0))
        {
        Validation.v.MsgBox("Bill could not be Generated..!!\r\nPlease try again");
        txtCard.Text = "";
        txtCard.Focus();
        txtCard.Select();
        return;
        }
        }
        // The signature is captured after the bill exists, and its image goes both into the
        // payment row and onto the receipt.
        string CCEsign2 = GetCCSignature(txtCCName.Text.Replace("'", "''"), AuthAmount, "debit");

        // BillNumber goes in unquoted as the numeric POSID; every text value has single quotes
        // doubled, null ticket, account, TroutD and reference values become empty, and an issuer
        // of "UnKn" is stored as an empty CardType.
        DB.GetData("Insert into pos_payment ([POSID],CCEsignImage,TicketNumber,[PaymentType],PCUser,Card,[Amount],[RequestXML],[ResponseXML],[TroutD],[RefNumber],CreatedBy,CardHolderName,CardType" +
        " ) values(" + BillNumber + ",'" + CCEsign2.Replace("'", "''") + "','" + (Result.TicketNumber ?? "").Replace("'", "''") + "','DebitCard','" + User.Replace("'", "''") + "','" + (Account ?? "").Replace("'", "''") + "','" + AuthAmount.Replace("'", "''") + "','" + Request.Replace("'", "''") + "','" + Response.Replace("'", "''") +
        "','" + (TrountD ?? "").Replace("'", "''") + "','" + (RefNum ?? "").Replace("'", "''") + "','" + GlobalVariables.UserRID.ToString().Replace("'", "''") + "','" + txtCCName.Text.Replace("'", "''") +
        "','" + (objissuer == "UnKn" ? "" : (objissuer ?? "").Replace("'", "''")) + "')");
        // The authorized amount is applied to the current tender type before lblRemaining is read
        // below.
        SetAmount(lbltype.Text, AuthAmount.ToString().Trim(), "0", true);

        // CCRecPrintNo follows the same copy rules as the charge-account count: a number of
        // copies, or one copy when the value is empty.
        if (GlobalVariables.CCRecPrintNo != "")
        {
            for (int j = 0; j < Convert.ToInt32(GlobalVariables.CCRecPrintNo); j++)
            {
                if (CCEsign2.Trim() != "")
                {
                    Print(GetBillCC(BillNumber, CardNo, "", AuthAmount) + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ",
                    thermalprinter, "arial", 8, CCEsign2);
                }
                else
                {
                    Print(GetBillCC(BillNumber, CardNo, "", AuthAmount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***",
                    thermalprinter, "arial", 8, CCEsign2);
                }
            }
        }
        else
        {
                if (CCEsign2.Trim() != "")
                {
                    Print(GetBillCC(BillNumber, CardNo, "", AuthAmount) + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ",
                    thermalprinter, "arial", 8, CCEsign2);
                }
                else
                {
                    Print(GetBillCC(BillNumber, CardNo, "", AuthAmount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***",
                    thermalprinter, "arial", 8, CCEsign2);
                }
        }

        // Appends to the running tender summary, e.g. an authorized 25.00 adds " DebitCard:
        // 25.00,".
        PaymentMaidMode = PaymentMaidMode + " DebitCard: " + AuthAmount + ",";
        // The remaining label has "$" removed and is parsed; "$0.00" or a negative value completes
        // the sale, while "$5.00" keeps the form open for another tender.
        if (Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()) <= 0)
        {
        // RegularRecPrintNo sets the number of sales receipts; an empty value prints one.
        if (GlobalVariables.RegularRecPrintNo != "")
        {
        for (int j = 0; j < Convert.ToInt32(GlobalVariables.RegularRecPrintNo); j++)
        {
        GetBill(BillNumber, "SALES", thermalprinter, false);
        }
        }
        else
        {
        GetBill(BillNumber, "SALES", thermalprinter, false);
        }

        // A cash drawer failure is ignored so that IspaymentMaid is still set and the form still
        // closes.
        try
        {
        openCashDrawer(thermalprinter);
        }
        catch
        { }
       
        // IspaymentMaid = 1 marks the sale as fully paid.
        IspaymentMaid = 1;
        Close();
        }
        // Reset("cc") runs after every approved regular payment, on the debit path as well and
        // even after Close above.
        Reset("cc");
        }

        }
        catch (Exception ex)
        {
        // Any other failure in the outer try (database, printing, conversions) is logged under
        // ProcessDebitCard and shown; the finally still releases the lock.
        BLL.Errorlog.WriteError("POS_Payment", "ProcessDebitCard", ex.Message, ex);
        Validation.v.MsgBox(ex.Message);
        txtCard.Text = "";
        txtCard.Focus();
        txtCard.Select(); 
        }
        finally
        {
        // Runs on every exit from the outer try, so the lock is released and the card text cleared
        // after early returns too.
        txtCard.Text = ""; locktransaction = false;
        this.Cursor = Cursors.Arrow;
        }
    }

        /// <summary>
        /// Charge-account payments always get a plain message box. Otherwise a DllType of "Sim"
        /// clears the pin pad and asks whether to retry: Yes calls SetCardAgain with the card kind
        /// ("debit" or "credit") and No switches to cash. Any other DllType gets a plain message.
        /// </summary>
        private void MessageShow(string message, string mycard, string DllType)
        {
            if (IsChargeAccPayment)
            {
                Validation.v.MsgBox(message);
                return;
            }
            if (DllType == "Sim")
            {
                // The pin pad properties are cleared before the prompt, so the retry or the switch
                // to cash starts from a cleared device.
                if (IsPinPadInit && UPED_Payment != null)
                { UPED_Payment.ClearProps(); }
                if (Validation.v.MsgBoxWarningYesNo(message + "\r\n\r\nDo you want to Retry ?") == DialogResult.Yes)
                {
                    SetCardAgain(mycard);
                }
                else
                {
                    SetCardAgain("cash");
                }
            }
            else
            {
                Validation.v.MsgBox(message);
            }
        }

        #region CreditCard
        /// <summary>
        /// Same guard and result flow as ProcessDebitCard, with four differences: credit merchant
        /// settings, no second pin pad check or PIN entry, a call to ProcessCreditCard(false, "",
        /// "", ""), and "CC" as the stored payment type.
        /// </summary>
        private void ProcessCC()
        {
            if (locktransaction)
                return;
          
            if (IsVerifoneSwiper)
            {
                if (!IsPinPadInit)
                {
                    Validation.v.MsgBox("Device could not be initialized..!!");
                    SetCardAgain("cash");
                    return;

                }
            }
 
            ChargeAccPayAmount = "";
            ChargeAccTransInfo = "";
            ChargeAccCardNo = "";
            ChargeAccTransSuccess = false;
            if (lbltype.Text.ToUpper() == "FSA/HRA")
            {
            Validation.v.MsgBox("'FSA/HRA' payment system is under construction..!!");
            return;
            }
       
            if (!IsBatchOpen())
            {
            Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
            txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
            return;
            }
            if (!IsChargeAccPayment)
            { if (!checkchargeacc("Credit Card")) { return; } }

        
            string User = "";
            Config Config_Set = new Config("", GlobalVariables.UserRID.ToString());
            if (!Config_Set.IsValidSeting)
            {
            Validation.v.MsgBox("PC Charge Setting for User '" + GlobalVariables.UserId.ToString() + "' found invalid..!!");
            txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
            return;
            }
            // The credit merchant number and credit processor name must both be set; an empty
            // debit setup does not matter here.
            if (Config_Set.glbCreditCardMerchantNum == "" | Config_Set.glbCreditCardProcessor == "")
            {
            Validation.v.MsgBox("Invalid Credit Card Merchant account no..!!");
            txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
            return;
            }
            if (!ClsGeneral.IsNumeric(txtCCAmt.Text))
            { Validation.v.MsgBox("Invalid Amount..!!"); 
            txtCard.Text = ""; txtCCAmt.Focus(); txtCCAmt.Select();
            return; }

            // Same two-decimal normalization as the debit path, e.g. "30" becomes "30.00".
            txtCCAmt.Text = String.Format("{0:0.00}", Convert.ToDecimal(txtCCAmt.Text));
            try
            {

            Config_Set.Card = txtCard.Text;
            Config_Set.Amount = txtCCAmt.Text;
            Config_Set.ExpDate = txtExpDate.Text.Trim();
            Config_Set.IsForced = chkForced.Checked;

            if (Config_Set.Card.Contains("*"))
            {
            Config_Set.IsSimForced = IsVerifoneSwiper;
            }

            Config_Set.CVV2 = CVV2;
            Config_Set.TrackData = TrackData;
            Config_Set.CustCode = CustCode;
            Config_Set.Street = Street;
            Config_Set.Manual = chkMannual.Checked ? 1 : 0;
            Config_Set.CardHolderName = txtCCName.Text.Trim();
            Config_Set.Tax = Tax;
            Config_Set.Zip = Zip;



            if (txtCard.Text == "")
            {
            isSuccess = false;

            }

            ICardProcessor Processor = FactoryProcessCard.getProcessor(Config_Set);
            // Logged with a "CC:" prefix so credit and debit processor choices can be told apart
            // in the text log.
            BLL.Errorlog.TextLog("CC:" + Processor.GetType().ToString());
 
            string msg = "";
            // Unlike the debit path, the pin pad is handed to PcChargeSim only when the card text
            // also contains '*'; otherwise any attached device has its transaction cancelled and
            // its properties cleared before the processor runs.
            if (UPED_Payment != null && Config_Set.Card.Contains("*") && Processor.GetType().ToString() == "DrateFen.CardProcess.PcChargeSim" && IsPinPadInit)
            {
            ((PcChargeSim)Processor).UPED = UPED_Payment;
            msg = "Sim";
            }
            else
            {
            if (UPED_Payment != null)
            {
            UPED_Payment.CancelTransaction(); UPED_Payment.ClearProps();
            }
            }

            CardNo = Config_Set.Card;
            this.Cursor = Cursors.WaitCursor;

            locktransaction=true;
  
            ProcessResult Result;
            try
            {

            // No PIN is read for credit; the processor gets false and three empty strings.
            Result = Processor.ProcessCreditCard(false, "", "", "");
            if (Result == null)
            {
            MessageShow("No Response Generated..!!", "credit", msg);
            txtCard.Text = ""; txtCard.Text = "";  txtCard.Focus(); txtCard.Select();
            return;
            }

            }
            catch (Exception ex)
            {
            this.Cursor = Cursors.Arrow;
            // Credit exceptions are shown through MessageShow with no retry prompt and, unlike
            // debit, are not written to the error log here.
            MessageShow(ex.Message, "credit","");
            txtCard.Text = ""; txtCard.Text = ""; txtCard.Focus(); txtCard.Select();
            return;
            }
            // Validation failures send focus to the expiry date or the card box by the same rule
            // as debit.
            if (Result.Isvalidation) 
            {
            MessageShow(Result.Result, "credit",Result.DLLType);
            if (Result.ValidatedFor.ToLower() == "date")
            { txtCard.Text = ""; txtExpDate.Focus(); txtExpDate.Select(); }
            else
            { txtCard.Text = ""; txtCard.Focus(); txtCard.Select(); }
            return; 
            }

            if (Result.Result == "CAPTURED" || Result.Result == "APPROVED" || Result.Result == "PROCESSED")
            {
            string RefNum = Result.RefNumber;
            string TrountD = Result.TroutD;
            string Request = ClsGeneral.EncodePassword(Result.XMLRequest);
            string Response = ClsGeneral.EncodePassword(Result.XMLResponse);
            string Account = ClsGeneral.EncodePassword(Result.AcctNum);
            string AuthAmount = Result.AuthAmount.ToString();
            // The charge-account credit branch matches the debit one but captures the signature
            // with card type "cc" and prints "Charge Account CC Payment".
            if (IsChargeAccPayment)
            {
            ChargeAccTransSuccess = true;
            ChargeAccCCRouteID = TrountD;
            ChargeAccPayAmount =AuthAmount.ToString().Trim();
            ChargeAccTransInfo = Account + "|" + Result.TicketNumber;
            ChargeAccCardNo = Account;

            string CCEsign=GetCCSignature(txtCCName.Text.Replace("'", "''"), AuthAmount, "cc");

            if (this.thermalprinter == "")
            {
            DataTable dtselC = DB.GetData("SELECT * from rx_printing");
            if (dtselC.Rows.Count > 0)
            { this.thermalprinter = dtselC.Rows[0]["POSPrinter"].ToString(); }
            }

            if (GlobalVariables.ChgAccCCRecPrintNo != "")
            {
                for (int j = 0; j < Convert.ToInt32(GlobalVariables.ChgAccCCRecPrintNo); j++)
                {
                    if (CCEsign.Trim() != "")
                    {

                        Print(GetChargeAccBillCC(Config_Set.CardHolderName,Config_Set.Card,ChargeAccPatName, AuthAmount.ToString().Trim(),
                        TrountD, "     Charge Account CC Payment")
                        + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, CCEsign);
                    }
                    else
                    {
                        Print(GetChargeAccBillCC(Config_Set.CardHolderName, Config_Set.Card, ChargeAccPatName, AuthAmount.ToString().Trim(),
                        TrountD, "     Charge Account CC Payment")
                        + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, CCEsign);    
                    }
                }
            }
            else
            {
                if (CCEsign.Trim() != "")
                {

                    Print(GetChargeAccBillCC(Config_Set.CardHolderName,Config_Set.Card,ChargeAccPatName, AuthAmount.ToString().Trim(),
                    TrountD, "     Charge Account CC Payment")
                    + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ", thermalprinter, "arial", 8, CCEsign);
                }
                else
                {
                Print(GetChargeAccBillCC(Config_Set.CardHolderName, Config_Set.Card, ChargeAccPatName, AuthAmount.ToString().Trim(),
                TrountD, "     Charge Account CC Payment")
                + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***", thermalprinter, "arial", 8, CCEsign);    
                }
            }



            Close();

            return;
            }


            // The bill is created with the type "CreditCard", while the payment row below stores
            // "CC".
            if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
            {
            if (!obj_Parent.InsertPos(obj_Parent, ref BillNumber, "CreditCard", 0))
            {
            Validation.v.MsgBox("Bill could not be Generated..!!\r\nPlease try again");
            txtCard.Text = "";
            txtCard.Focus();
            txtCard.Select();
            return;
            }
            }

            // Uses the "cc" card type, so the IsCCSigPadDisplay setting decides whether the
            // signature pad appears.
            string CCEsign2 = GetCCSignature(txtCCName.Text.Replace("'", "''"), AuthAmount, "cc");
            DB.GetData("Insert into pos_payment ([POSID],CCEsignImage,TicketNumber,[PaymentType],PCUser,Card,[Amount],[RequestXML],[ResponseXML],[TroutD],[RefNumber],CreatedBy,CardHolderName,CardType" +
            " ) values(" + BillNumber + ",'" + CCEsign2.Replace("'", "''") + "','" + (Result.TicketNumber ?? "").Replace("'", "''") + "','CC','" + User.Replace("'", "''") + "','" + (Account ?? "").Replace("'", "''") + "','" + AuthAmount.Replace("'", "''") + "','" + Request.Replace("'", "''") + "','" + Response.Replace("'", "''") + "','"
            + (TrountD ?? "").Replace("'", "''") + "','" + (RefNum ?? "").Replace("'", "''") + "','" + GlobalVariables.UserRID.ToString().Replace("'", "''") + "','" + txtCCName.Text.Replace("'", "''") +
           "','" + (objissuer == "UnKn" ? "" : (objissuer ?? "").Replace("'", "''")) + "')");

            SetAmount(lbltype.Text, AuthAmount.ToString().Trim(), "0", true);
            if (GlobalVariables.CCRecPrintNo != "")
            {
                for (int j = 0; j < Convert.ToInt32(GlobalVariables.CCRecPrintNo); j++)
                {
                    if (CCEsign2.Trim() != "")
                    {
                        // Prints Config_Set.Card, the same text CardNo was set from before
                        // processing.
                        Print(GetBillCC(BillNumber, Config_Set.Card, "", AuthAmount) + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ",
                        thermalprinter, "arial", 8, CCEsign2);
                    }
                    else
                    {
                        Print(GetBillCC(BillNumber, Config_Set.Card, "", AuthAmount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***",
                        thermalprinter, "arial", 8, CCEsign2);
                    }
                }
            }
            else
            {
                    if (CCEsign2.Trim() != "")
                    {
                        Print(GetBillCC(BillNumber, Config_Set.Card, "", AuthAmount) + "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : ",
                        thermalprinter, "arial", 8, CCEsign2);
                    }
                    else
                    {
                        Print(GetBillCC(BillNumber, Config_Set.Card, "", AuthAmount) + "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***",
                        thermalprinter, "arial", 8, CCEsign2);
                    }
            }

            // Appends " CC: <amount>," to the tender summary.
            PaymentMaidMode = PaymentMaidMode + " CC: " + AuthAmount + ",";
            if (Convert.ToDecimal(lblRemaining.Text.Replace("$","").Trim()) <= 0)
            {
            if (GlobalVariables.RegularRecPrintNo != "")
            {
            for (int j = 0; j < Convert.ToInt32(GlobalVariables.RegularRecPrintNo); j++)
            {
            GetBill(BillNumber, "SALES", thermalprinter, false);
            }
            }
            else
            {
            GetBill(BillNumber, "SALES", thermalprinter, false);
            }

            try
            {
            openCashDrawer(thermalprinter);
            }
            catch
            { }
       
            IspaymentMaid = 1;
            Close();  
            }
            // Resets the credit entry after each approved regular payment, whether or not the sale
            // was completed.
            Reset("cc");
            }

            }
            catch (Exception ex)
            {
            // Logged under ProcessCC; the user sees the exception text and the card box is
            // emptied.
            BLL.Errorlog.WriteError("POS_Payment", "ProcessCC", ex.Message, ex);
            Validation.v.MsgBox(ex.Message);
            txtCard.Text = "";
            txtCard.Focus();
            txtCard.Select(); 
            }
            finally
            {
            txtCard.Text = ""; locktransaction = false;
            this.Cursor = Cursors.Arrow;
            }


        }

       
        #endregion

        #region Property           
      
        /// <summary>
        /// Reads the first RX_Miscellaneous row, where a null flag becomes '0' and only "1" turns
        /// the pad on; "cc" checks IsCCSigPadDisplay and "debit" checks IsDebitSigPadDisplay, both
        /// case-insensitive and trimmed, and any other type returns "". When enabled, it shows the
        /// signature form and returns its CCEsign after the popup; an empty table throws on
        /// Rows[0], and like any error it is logged and shown, and the method returns "".
        /// </summary>
        public string GetCCSignature(string PatientName, string PaidAmount,string CardType)
        {
            try
            {
                bool IsSignatureDisplay = false;
                DataTable dtTEMP = DB.GetData("select top 1 isnull(IsCCSigPadDisplay,'0') as 'IsCCSigPadDisplay',isnull(IsDebitSigPadDisplay,'0') as 'IsDebitSigPadDisplay' from RX_Miscellaneous");
                if (CardType.ToLower().Trim() == "cc")
                {
                    if (dtTEMP.Rows[0]["IsCCSigPadDisplay"].ToString().Trim() == "1")
                    {
                        IsSignatureDisplay = true;
                    }

                }
                if (CardType.ToLower().Trim() == "debit")
                {
                    if (dtTEMP.Rows[0]["IsDebitSigPadDisplay"].ToString().Trim() == "1")
                    {
                        IsSignatureDisplay = true;
                    }
                }


                if (IsSignatureDisplay)
                {
                    Esign.EsignForm EsignWin = new Esign.EsignForm();
                  
                    // The signature form gets the payment pin pad object only when EsignDeviceName
                    // is exactly "Verifone".
                    if (EsignDeviceName == "Verifone")
                    {
                        EsignWin.UPED = UPED_Payment;

                    }
                    // label2 is set twice; the later "Amount : " text is the one that stays.
                    EsignWin.label2.Text = "Amount To Collect : " + PaidAmount;
                    EsignWin.IsCCEsign = true;

                    EsignWin.PatientName = PatientName.ToUpper();
                    EsignWin.PaidAmount = PaidAmount;
                    EsignWin.label2.Text = "Amount : " + PaidAmount;
                    ClsGeneral.FormSetting(EsignWin);
                    ClsGeneral.BackGroundPopup(EsignWin);

                    // After the popup, the pin pad properties are cleared and the reference
                    // dropped from the signature form before its CCEsign is returned.
                    if (EsignWin.UPED != null)
                    {
                        EsignWin.UPED.ClearProps();
                        EsignWin.UPED = null;
                    }
                    return EsignWin.CCEsign;
                }
                else
                {
                    return "";
                }

            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POS_Payment", "GetCCSignature", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return "";
            }
        }

        #endregion
    }
}
