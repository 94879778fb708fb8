/*
 * Exercises the receipts the payment dialog produces, printed to a preview and mailed, and the
 * card slip that prints a saved signature. Receipts turns receipt printing on around an action,
 * answers every question with Yes, and returns the print documents the previews showed. Pages then
 * draws those documents the way the preview would. MailOf picks out the one mail file an action
 * drops in the Maildir folder and decodes its base64 body, so tests can look for plain text in it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.BLL.POS;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The receipts of the payment dialog: printed (to a print preview) and e-mailed, and the card slip's signature.</summary>
    public partial class PaymentTests
    {
        /// <summary>
        /// New mail files land in the Maildir new folder. MailOf counts the files there before and
        /// after an action.
        /// </summary>
        const string Mailbox = "/tmp/mail-standin/Maildir/new";

        /// <summary>Runs the action with Pos_OtherSetting.IsPatChargeAccAmtOnBill = 1 (receipts are offered), answering Yes,
        /// keeping the documents of the print previews shown; returns the texts shown.</summary>
        static List<string> Receipts(Action action, List<PrintDocument> previews)
        {
            // The setting is switched back to 0 in finally, not restored to an earlier value, and
            // the copy counts are nulled there too, so a failing action leaves the same state
            // behind.
            DB.GetData("update Pos_OtherSetting set IsPatChargeAccAmtOnBill = 1");
            GlobalVariables.RegularRecPrintNo = GlobalVariables.ChgAccRecPrintNo = "1"; // copies, as Login reads them from rx_printing
            Previewed.Clear();
            // Previewed is filled while the action runs and copied into the caller's list when it
            // ends, so the documents remain available after the dialogs close.
            try { return Dialogs(action, DialogResult.Yes); }
            finally { previews.AddRange(Previewed); DB.GetData("update Pos_OtherSetting set IsPatChargeAccAmtOnBill = 0"); GlobalVariables.RegularRecPrintNo = GlobalVariables.ChgAccRecPrintNo = null; }
        }

        /// <summary>Draws the document's pages as the preview does; a fault in the drawing fails here.</summary>
        static PreviewPageInfo[] Pages(PrintDocument document)
        {
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            // With a PreviewPrintController, Print draws every page into memory images.
            // GetPreviewPageInfo returns one entry per page, and an exception thrown in PrintPage
            // surfaces here.
            document.Print();
            return preview.GetPreviewPageInfo();
        }

        /// <summary>Runs the action and returns the text of the one mail it sent.</summary>
        static string MailOf(Action action)
        {
            int before = Directory.Exists(Mailbox) ? Directory.GetFiles(Mailbox).Length : 0;
            action();
            // The files older than the action are skipped by write time, and Single requires
            // exactly one new mail.
            string mail = File.ReadAllText(Directory.GetFiles(Mailbox).OrderBy(File.GetLastWriteTime).Skip(before).Single());
            // Matches the first part sent as base64: its header lines, the blank line, then the
            // encoded body lines. The result keeps the mail up to that part and appends the
            // decoded UTF-8 body. A mail with no such part is returned as it is.
            Match body = Regex.Match(mail, "Content-Transfer-Encoding: base64\r?\n(?:[^\r\n]+\r?\n)*\r?\n([A-Za-z0-9+/=\r\n]+)");
            return body.Success ? mail.Substring(0, body.Index) + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body.Groups[1].Value, "\\s", ""))) : mail;
        }

        [Fact]
        public void CashSaleReceiptIsPrintedAfterAskingAndTheTotalRoundedToTheNickel()
        {
            POS_Payment pay = Open(Bill(12.38m), p => p.thermalprinter = "printpreview");
            // The amount to pay is rounded to the nickel: 12.38 becomes 12.40, so 20 in cash
            // leaves 7.60 change.
            Assert.Equal("$ 12.40", Find<Label>(pay, "lblPayAmount").Text);
            List<PrintDocument> previews = new List<PrintDocument>();
            List<string> shown = Receipts(() => Pay(pay, "Cash", "txtCashAmount", "20", "button16"), previews);
            Assert.Equal(new[] { "Change Due = 7.60", "DO YOU WANT PRINT BILL", "preview" }, shown);
            Assert.Single(Pages(previews.Single()));
            // The change is stored as a negative payment of −7.60 beside the 20.00 cash.
            Assert.Equal("CASH=20.00;CHANGE=-7.60", Rows(Payments(pay.BillNumber)));
        }

        [Fact]
        public void ChargeAccountReceiptIsMailedToThePatient()
        {
            string billing = ChargeAccount("MAILED, MARY");
            DB.GetData("update rx_patient set EmailID = 'mary@localhost', SendBillingInfoAsMail = 1 where RecordID = (select PatientID from rx_billing where RecordID = @Billing)",
                new[] { new SqlParameter("@Billing", Convert.ToInt32(billing)) });
            POS_Payment pay = Open(Bill(15m, 5m), p => p.thermalprinter = "printpreview");
            Tender(pay, "ChargeAccount");
            // The charge account is chosen by putting its billing id in the patient box's Tag.
            pay.Controls.Find("txtPatient", true).Single().Tag = billing;
            List<string> shown = null;
            string mail = MailOf(() => shown = Receipts(() => Click(pay, "btnchargeAccOK"), new List<PrintDocument>()));
            Assert.Equal(new[] { "DO YOU WANT PRINT BILL", "preview" }, shown);
            Assert.Contains("To: mary@localhost", mail);
            Assert.Contains("<b>Receipt # :</b> " + pay.BillNumber, mail);
            Assert.Contains("ITEM 15", mail);
            // The collected amount is the bill's total, 15 + 5 = 20.00.
            Assert.Contains("<b>Amount To Collect :  </b></td><td>20.00</td>", mail);
        }

        [Fact]
        public void ReturnReceiptIsPrintedAndMailedForTheReturnedLineOnly()
        {
            POS_Payment sale = Open(Bill(8m, 4m));
            Dialogs(() => Pay(sale, "Cash", "txtCashAmount", "12", "button16"));
            // The lower RecordID is the first line saved, the 8.00 item, so only that line is
            // passed for return.
            string line = DB.GetDataField("select RecordID from pos_posdetail where PosID = " + sale.BillNumber + " order by RecordID", "RecordID", 0);
            POS_Payment receipt = new POS_Payment { RxPatientEmailID = "ret@localhost" };
            List<PrintDocument> previews = new List<PrintDocument>();
            List<string> shown = null;
            string mail = MailOf(() => shown = Receipts(() => receipt.GetBillReturn(sale.BillNumber, line, "RETURN", "printpreview", false, ""), previews));
            Assert.Equal(new[] { "DO YOU WANT PRINT BILL", "preview" }, shown);
            Assert.Single(Pages(previews.Single()));
            Assert.Contains("RETURN RECEIPT", mail);
            Assert.Contains("ITEM 8", mail);
            Assert.DoesNotContain("ITEM 4", mail);
            Assert.Contains("<b>Amount To Return :  </b></td><td>8.00</td>", mail);
        }

        [Fact]
        public void MailedReceiptsPriceAnRxLineByItsUnitPriceAndOtherLinesByTheirAmount()
        {
            POSParent bill = Bill(18m);
            bill.PosChilds = new[] { new POSChild { Description = "Rx# 101 AMOXICILLIN", Qty = 2, UnitPrice = 5m, TotalAmount = 10m }, new POSChild { Description = "ITEM 4", Qty = 2, UnitPrice = 4m, TotalAmount = 8m } };
            // Each line gets a fresh OTC id, so the two lines stay distinct in the saved detail.
            foreach (POSChild child in bill.PosChilds) { child.RxID = "OTC" + Guid.NewGuid().ToString("N").Substring(0, 8); child.OTCRecordID = "0"; }
            POS_Payment sale = Open(bill);
            Dialogs(() => Pay(sale, "Cash", "txtCashAmount", "20", "button16"));
            string lines = string.Join(",", DB.GetData("select RecordID from pos_posdetail where PosID = " + sale.BillNumber).Rows.Cast<System.Data.DataRow>().Select(r => r["RecordID"].ToString()));
            POS_Payment receipt = new POS_Payment { RxPatientEmailID = "rx@localhost" };
            // As on the printed receipt: 5.00 for the Rx line, 8.00 for the item.
            Assert.Contains("<b>Total :</b></td><td  width='70px'> 13.00</td>", MailOf(() => Receipts(() => receipt.GetBill(sale.BillNumber, "SALES", "printpreview", false), new List<PrintDocument>())));
            receipt.RxPatientEmailID = "rx@localhost"; // a mail clears it
            Assert.Contains("<b>Total :</b></td><td  width='70px'> 13.00</td>", MailOf(() => Receipts(() => receipt.GetBillReturn(sale.BillNumber, lines, "RETURN", "printpreview", false, ""), new List<PrintDocument>())));
        }

        [Fact]
        public void CardSlipPrintsTheSignatureTheSignatureFormSaved()
        {
            // EsignForm saves the pad's image as <BarcodededRxPath>\EsignImage\<8-character name>.jpg and hands back the name.
            string old = GlobalVariables.BarcodededRxPath;
            GlobalVariables.BarcodededRxPath = Path.Combine(Path.GetTempPath(), "esign-" + Guid.NewGuid().ToString("N"));
            // The signature file is looked up under the EsignImage folder of BarcodededRxPath. The
            // path is pointed at a fresh temporary folder holding a blank 120×40 JPEG saved under
            // that name.
            Directory.CreateDirectory(GlobalVariables.BarcodededRxPath + "\\EsignImage");
            using (MemoryStream jpg = new MemoryStream())
            using (Bitmap sign = new Bitmap(120, 40))
            {
                sign.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
                File.WriteAllBytes(GlobalVariables.BarcodededRxPath + "\\EsignImage\\SIGN0001.jpg", jpg.ToArray());
            }
            try
            {
                // The print server's PDF queue stands in for the receipt printer.
                Assert.Empty(Dialogs(() => new POS_Payment().Print("SALE 10.00\r\nSign :", "PDF", "arial", 8, "SIGN0001")));
            }
            finally { GlobalVariables.BarcodededRxPath = old; }
        }
    }
}
