/*
 * Lists the non-voided card payments of the chosen days in the shared date-range grid. It reprints
 * the merchant copy of the selected row on the POS printer. The base class runs Query on load and
 * on Generate. This form adds hidden Card and signature columns and a Receipt Print button. That
 * button rebuilds the receipt text with POS_Payment.GetBillCC from the selected row, then sends it
 * with POS_Payment.Print.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;

namespace DrateFen.POS.POSReports
{
    /// <summary>
    /// Credit Card Receipt Reprint: the card payments (pos_payment) of the days chosen; "Receipt Print" prints the
    /// merchant copy of the chosen row again on the POS printer, as the payment screen printed it.
    /// </summary>
    public class CardProcessSummaryReport : DateRangeReport
    {
        Button btnPrint;

        public CardProcessSummaryReport() : base("CardProcessSummaryReport", "Credit Card Receipt Reprint")
        {
            // Rows are limited to the card-like payment types listed and to IsVoid 0 or null. They
            // are filtered on the base class's half-open @From/@To window and put newest first by
            // RecordID.
            Query = "select p.POSID as [Bill No], convert(varchar(10), p.CreatedDate, 101) as [Date], convert(varchar(8), p.CreatedDate, 108) as [Time], "
                + "p.PaymentType as [Type], isnull(p.CardHolderName, '') as [Card Holder], convert(decimal(18,2), p.Amount) as Amount, isnull(p.TroutD, '') as TroutD, "
                + "isnull(p.Card, '') as Card, isnull(p.CCEsignImage, '') as CCEsignImage from pos_payment p "
                + "where p.PaymentType in ('CC', 'CCReturned', 'DebitCard', 'DebitCardReturned', 'FSA/HRA') and isnull(p.IsVoid, 0) = 0 "
                + "and p.CreatedDate >= @From and p.CreatedDate < @To order by p.RecordID desc";
            btnPrint = new Button { Name = "btnPrint", Text = "&Receipt Print", Location = new Point(445, 40), Size = new Size(100, 27) };
            btnPrint.Click += new EventHandler(btnPrint_Click);
            Controls.Add(btnPrint);
            // The handler runs after every binding, because Generate rebinds the grid. The Card
            // and CCEsignImage columns stay in the data for the reprint but are not shown.
            dgvList.DataBindingComplete += delegate
            {
                dgvList.Columns["Card"].Visible = false;
                dgvList.Columns["CCEsignImage"].Visible = false;
            };
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvList.CurrentRow == null)
                {
                    Validation.v.MsgBox("No Record Selected.");
                    return;
                }
                DataGridViewCellCollection row = dgvList.CurrentRow.Cells;
                string sign = row["CCEsignImage"].Value.ToString();
                POS_Payment objPayment = new POS_Payment();
                // The stored Card value goes through ClsGeneral.DecodePassword before GetBillCC
                // uses it. The bill number and amount come from the same selected row.
                string bill = objPayment.GetBillCC(row["Bill No"].Value.ToString(), ClsGeneral.DecodePassword(row["Card"].Value.ToString()), "", row["Amount"].Value.ToString());
                // When a signature image is stored, the receipt ends with "Sign :" and the image
                // string is passed to Print. Otherwise it ends with a dotted line to sign by hand.
                objPayment.Print(bill + (sign.Trim() != "" ? "\r\n\r\n\t   *** Merchant Copy ***\r\nSign : "
                    : "\r\n\r\n\r\n         Sign : .........................................\r\n\r\n\t   *** Merchant Copy ***"), GlobalVariables.POSPrinter, "arial", 8, sign);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(Name, "btnPrint_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
