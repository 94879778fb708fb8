/*
 * Drives the sale screen, RxPOSForm, the way a cashier would: through its buttons, grid cells and
 * popups. Totals are read from the screen, and the saved bill and payments are checked in pos_pos
 * and pos_payment. SaleScreen and Ready prepare the day's batch and settings before the form is
 * built. AddLine sells through a department button and the POS_Category popup. CellClick raises
 * protected grid clicks by reflection, Bill and Payments read the stored results back, and Receipt
 * sends receipts to the PDF printer and returns the printed page. Item names and barcodes carry
 * random numbers, so a run does not meet rows left by an earlier one. Most tests end by clearing
 * the bill with button23 and closing the form, answering Yes to any question.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.POS;
using GARLADORCustomControl;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The sale screen's own jobs: scanning, line edits, bill discount, deleting, Tender, On Delivery, quick tender.</summary>
    public partial class SaleTests
    {
        /// <summary>The sale screen with the day's batch open, no manual price entry and no stock check.</summary>
        static RxPOSForm SaleScreen()
        {
            // Settings are applied before the form is built. Show runs under Capture, so any
            // message raised while opening is answered instead of blocking the test.
            Ready();
            RxPOSForm form = new RxPOSForm();
            MessageBoxes.Capture(() => form.Show());
            return form;
        }

        static void Ready()
        {
            OpenBatch();
            POSGlobal.IsManualOTCPriceUpdate = "0";
            GlobalVariables.IsManagePOSInventory = false;
        }

        static void Close(RxPOSForm form)
        {
            // Any question raised on closing is answered Yes. The form is then disposed, so the
            // next test builds a fresh one.
            MessageBoxes.Capture(() => form.Close(), DialogResult.Yes);
            form.Dispose();
        }

        /// <summary>Sells price (qty 1) in the department through its button and the POS_Category popup.</summary>
        static void AddLine(RxPOSForm form, string dept, string price)
        {
            // The department's button is found on __panel3, and Single fails if that name is
            // missing or repeated. The price is typed into the popup and OK is pressed; the empty
            // result means no message box appeared.
            Assert.Empty(WithDialog<POS_Category>(() => Click(Find<Panel>(form, "__panel3").Controls.OfType<Button>().Single(b => b.Name == dept)),
                popup => { popup.txtAmount.textBox1.Text = price; Click(popup, "btnOk"); }));
        }

        static void CellClick(DataGridView grid, string column, int row)
        {
            // OnCellClick is protected, so it is invoked by reflection with the named column's
            // index and the row.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        static string Cells(DataGridView grid, int row, params string[] columns)
        {
            // The formatted cell values are joined with " | ", so one assertion can check a whole
            // line as displayed.
            return string.Join(" | ", columns.Select(c => grid.Rows[row].Cells[c].Value.ToString()));
        }

        static string Pay(RxPOSForm form)
        {
            // The amount due is shown as the text of the button named lblPayAmount.
            return Find<Button>(form, "lblPayAmount").Text;
        }

        static DataTable Bill(string billNo)
        {
            // The bill number text is converted to a long to match RecordID.
            return DB.GetData("select AmountToCollect, ondelivery from pos_pos where RecordID = @B", new[] { new SqlParameter("@B", Convert.ToInt64(billNo)) });
        }

        static string Payments(string billNo)
        {
            DataTable paid = DB.GetData("select PaymentType, Amount from pos_payment where POSID = @B order by RecordID", new[] { new SqlParameter("@B", Convert.ToInt64(billNo)) });
            // Payments are listed in RecordID order as "TYPE 0.00" and joined by ";". The result
            // is an empty string when the bill has none.
            return string.Join(";", paid.Rows.Cast<DataRow>().Select(r => r["PaymentType"] + " " + Convert.ToDecimal(r["Amount"]).ToString("0.00")));
        }

        /// <summary>Runs the action with receipts offered (answered Yes) and printed once on the PDF printer, chosen as in Printer Settings
        /// after the sale screen opened (a fresh database has none); returns the printed page holding line.</summary>
        static string Receipt(string line, Action action)
        {
            // The printer and receipt settings are saved here and put back in finally, even when
            // the action fails.
            string printer = GlobalVariables.POSPrinter;
            GlobalVariables.POSPrinter = "PDF";
            GlobalVariables.RegularRecPrintNo = "1";
            DB.GetData("update Pos_OtherSetting set IsPatChargeAccAmtOnBill = 1");
            DateTime since = DateTime.Now; // an earlier receipt of the same item has landed before this
            try { action(); }
            finally { GlobalVariables.POSPrinter = printer; GlobalVariables.RegularRecPrintNo = "0"; DB.GetData("update Pos_OtherSetting set IsPatChargeAccAmtOnBill = 0"); }
            // PrintedPage returns the page printed since `since` that holds the line.
            return ReportsTests.PrintedPage(line, since);
        }

        [Fact]
        public void ScannedItemIsALineWithPriceAndTaxAndItsTaxIsChangedFromTheGrid()
        {
            // The random barcode keeps this run from finding an item left by an earlier run.
            string barcode = "SC" + random.Next(10000000, 99999999);
            DB.GetData("insert into POS_OneClickItem (ItemName, Price, Tax, Is_Active, BarCode) values (@N, 4, 5, 1, @B)", new[] { new SqlParameter("@N", "VITAMIN C " + barcode), new SqlParameter("@B", barcode) });
            RxPOSForm form = SaleScreen();
            DataGridView grid = Find<DataGridView>(form, "dgvRecords");
            for (int i = 0; i < 2; i++)
            {
                form.txtItemSku.Text = barcode;
                Assert.Empty(MessageBoxes.Capture(() => Click(form, "btn__Search")));
            }
            // The 5 % tax on 4.00 is 0.20, giving a total of 4.20.
            Assert.Equal("VITAMIN C " + barcode + " | 1 | $ 4.00 | $ 0.20 | $ 4.20", Cells(grid, 0, "Description", "Qty", "Unit Price", "Tax", "Total"));
            Assert.Equal("$ 8.40", Pay(form));
            Assert.Equal("2", Find<Button>(form, "btn__QtyCount").Text);

            // The Tax cell of a one-click line opens POSTax; the new rate is charged and kept on the item.
            Assert.Empty(WithDialog<POSTax>(() => CellClick(grid, "Tax", 0), popup =>
            {
                Find<NumCtrl>(popup, "txtTax").textBox1.Text = "10";
                Click(popup, "btnOk");
            }));
            // The 10 % tax on 4.00 is 0.40, so the line totals 4.40. The bill becomes 4.40 + 4.20
            // = 8.60, with the other line still at 5 %.
            Assert.Equal("1 | $ 4.00 | $ 4.00 | $ 0.40 | $ 4.40", Cells(grid, 0, "Qty", "Unit Price", "Amount", "Tax", "Total"));
            Assert.Equal("$ 8.60", Pay(form));
            // The new rate is also stored on the item's row.
            Assert.Equal(10m, Convert.ToDecimal(DB.GetDataField("select Tax from POS_OneClickItem where BarCode = '" + barcode + "'", "Tax", 0)));
            MessageBoxes.Capture(() => Click(form, "button23"));
            Close(form);
        }

        [Fact]
        public void StockCheckWeighsTheScannedUnitNotTheLastLinesQty()
        {
            string inStock = "ST" + random.Next(10000000, 99999999), none = "NO" + random.Next(10000000, 99999999);
            // The soap has 2 in hand and the gum has none.
            DB.GetData("insert into POS_OneClickItem (ItemName, Price, Tax, Is_Active, BarCode, Qty_In_Hand) values (@N1, 3, 0, 1, @B1, 2), (@N2, 3, 0, 1, @B2, 0)",
                new[] { new SqlParameter("@N1", "SOAP " + inStock), new SqlParameter("@B1", inStock), new SqlParameter("@N2", "GUM " + none), new SqlParameter("@B2", none) });
            string dept = AddDepartment("STOCK " + random.Next(100000, 999999));
            RxPOSForm form = SaleScreen();
            // The stock check is switched on only after the screen opens and is switched off again
            // in finally, so the tests after this one run without it.
            GlobalVariables.IsManagePOSInventory = true;
            try
            {
                // The last line has qty 3, more than the 2 soaps in hand, yet the soap scan must
                // pass without a message.
                Assert.Empty(WithDialog<POS_Category>(() => Click(Find<Panel>(form, "__panel3").Controls.OfType<Button>().Single(b => b.Name == dept)),
                    popup => { popup.txtAmount.textBox1.Text = "5"; popup.txtQty.textBox1.Text = "3"; Click(popup, "btnOk"); }));
                form.txtItemSku.Text = inStock;
                Assert.Empty(MessageBoxes.Capture(() => Click(form, "btn__Search")));
                form.txtItemSku.Text = none;
                // The gum is refused with a single message and no line is added, leaving the
                // department line and the soap.
                Assert.Contains("THIS ITEM HAS NOT QTY IN HAND", MessageBoxes.Capture(() => Click(form, "btn__Search")).Single().ToUpper());
                Assert.Equal(2, Find<DataGridView>(form, "dgvRecords").Rows.Count);
            }
            finally
            {
                GlobalVariables.IsManagePOSInventory = false;
                MessageBoxes.Capture(() => Click(form, "button23"));
                Close(form);
            }
        }

        [Fact]
        public void OtcItemSearchSellsThePickedItemAndOffersToCreateOneNotPicked()
        {
            string name = "OTC PICK " + random.Next(10000000, 99999999);
            DB.GetData("insert into POS_OneClickItem (ItemName, Price, Tax, Is_Active, BarCode) values (@N, 2.50, 0, 1, @N)", new[] { new SqlParameter("@N", name) });
            string id = DB.GetDataField("select RecordID from POS_OneClickItem where ItemName = '" + name + "'", "RecordID", 0);
            RxPOSForm form = SaleScreen();
            // With chkBarcode ticked, the search uses the txtItem SearchCombo, whose Tag carries
            // the item's RecordID.
            Find<CheckBox>(form, "chkBarcode").Checked = true;
            DrateFen.Controls.SearchCombo box = Find<DrateFen.Controls.SearchCombo>(form, "txtItem");
            box.TextBox1.Text = name;
            box.Tag = id;
            Assert.Empty(MessageBoxes.Capture(() => Click(form, "btn__Search")));
            // The picked item is sold at its stored price of 2.50 with no tax.
            Assert.Equal(name + " | $ 2.50", Cells(Find<DataGridView>(form, "dgvRecords"), 0, "Description", "Total"));

            // Text typed but no item picked from the list: the item is not known, so the screen offers to create it.
            box.TextBox1.Text = "OTC NOT PICKED";
            box.Tag = "";
            List<string> asked = MessageBoxes.Capture(() => Click(form, "btn__Search"), DialogResult.No);
            Assert.Contains("DO YOU WANT TO ADD NOW ?", Assert.Single(asked).ToUpper());
            // Answering No adds nothing, so the grid still holds only the first item.
            Assert.Equal(1, Find<DataGridView>(form, "dgvRecords").Rows.Count);
            MessageBoxes.Capture(() => Click(form, "button23"));
            Close(form);
        }

        [Fact]
        public void UnknownBarcodeOffersToCreateTheItem()
        {
            Ready();
            // The sale screen is taken from inside the MDIPOS panel, so the item form it opens can
            // be looked for in that same panel.
            MDIPOS mdi = new MDIPOS(0);
            MessageBoxes.Capture(() => mdi.Show());
            Panel panel = Find<Panel>(mdi, "panel1");
            RxPOSForm form = panel.Controls.OfType<RxPOSForm>().Single();
            string code = "NEW-" + random.Next(100000, 999999);
            form.txtItemSku.Text = code;
            List<string> asked = MessageBoxes.Capture(() => Click(form, "btn__Search"), DialogResult.No);
            // Answering No gives exactly one question, adds no line and opens no item form.
            Assert.Equal(1, asked.Count);
            Assert.Contains("DO YOU WANT TO ADD NOW ?", asked[0].ToUpper());
            Assert.Equal(0, Find<DataGridView>(form, "dgvRecords").Rows.Count);
            Assert.DoesNotContain(panel.Controls.OfType<Form>(), f => f.GetType().Name == "POSOneClickItem");

            form.txtItemSku.Text = code;
            // Answering Yes opens POSOneClickItem, visible in the same panel, with the barcode
            // filled in and its hyphen removed.
            MessageBoxes.Capture(() => Click(form, "btn__Search"), DialogResult.Yes);
            Form item = panel.Controls.OfType<Form>().Single(f => f.GetType().Name == "POSOneClickItem");
            Assert.True(item.Visible);
            Assert.Equal(code.Replace("-", ""), Find<TextBox>(item, "txtBarCode").Text);
            // The MDI form is only hidden, not closed.
            mdi.Hide();
        }

        [Fact]
        public void LineEditBillDiscountSelectionDeleteAndClearBill()
        {
            string dept = AddDepartment("DEPT " + random.Next(100000, 999999));
            RxPOSForm form = SaleScreen();
            DataGridView grid = Find<DataGridView>(form, "dgvRecords");
            AddLine(form, dept, "10");
            AddLine(form, dept, "5");
            // At 8 % tax, 10 + 5 gives 10.80 + 5.40 = 16.20.
            Assert.Equal("$ 16.20", Pay(form));

            // A click on a department line opens POS_Category with its figures; 3 x 10.00 - $ 2 = 28.00, 8 % tax 2.24.
            Assert.Empty(WithDialog<POS_Category>(() => CellClick(grid, "Description", 0), popup =>
            {
                // The popup opens showing the line's current price and quantity.
                Assert.Equal("10 1", popup.txtAmount.textBox1.Text + " " + popup.txtQty.textBox1.Text);
                popup.txtQty.textBox1.Text = "3";
                popup.txtDiscount.textBox1.Text = "2";
                Click(popup, "btnOk");
            }));
            Assert.Equal("3 | $ 30.00 | $ 2.00 | $ 2.24 | $ 30.24", Cells(grid, 0, "Qty", "Amount", "Discount", "Tax", "Total"));
            // The edited line's 30.24 plus the other line's 5.40 gives 35.64.
            Assert.Equal("$ 35.64", Pay(form));

            // 10 % off the bill: 27.00 + 2.16 and 4.50 + 0.36.
            Find<NumCtrl>(form, "txtDisUpdate").textBox1.Text = "10";
            Assert.Empty(MessageBoxes.Capture(() => Click(form, "btnDisAdd")));
            Assert.Equal("$ 3.00 | $ 29.16", Cells(grid, 0, "Discount", "Total"));
            Assert.Equal("$ 0.50 | $ 4.86", Cells(grid, 1, "Discount", "Total"));
            Assert.Equal("3.50", Find<TextBox>(form, "txtDiscount").Text);
            Assert.Equal("$ 34.02", Pay(form));

            // Select All, then a line unticked by hand: Delete removes only the still-ticked line.
            Click(form, "btn__SelectAll");
            CellClick(grid, "Select", 0);
            MessageBoxes.Capture(() => Click(form, "btn__Delete"));
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("$ 29.16", Pay(form));
            // Select All then Unselect All: Delete removes nothing.
            Click(form, "btn__SelectAll");
            Click(form, "btn__Unselect");
            MessageBoxes.Capture(() => Click(form, "btn__Delete"));
            Assert.Equal(1, grid.Rows.Count);
            // Select All, then a line added: Delete removes the ticked line and keeps the new one.
            Click(form, "btn__SelectAll");
            AddLine(form, dept, "5");
            MessageBoxes.Capture(() => Click(form, "btn__Delete"));
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("$ 5.40", Pay(form));
            MessageBoxes.Capture(() => Click(form, "button23"));
            // Clearing the bill empties the grid and resets the amount due to 0.00.
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal("$ 0.00", Pay(form));
            Close(form);
        }

        [Fact]
        public void TenderHandsTheBillToPaymentWhichSavesItPaidInCash()
        {
            string name = "TENDER " + random.Next(100000, 999999), dept = AddDepartment(name);
            RxPOSForm form = SaleScreen();
            AddLine(form, dept, "10");
            // The list of message texts seen while paying is kept so the order of messages can be
            // checked afterwards.
            List<string> shown = null;
            // The payment screen opens only for a user with a valid PC-Charge setting: the cashier's seeded one.
            string receipt = Receipt(name, () => shown = WithDialog<POS_Payment>(() => Click(form, "btn__Payment"), pay =>
            {
                // The payment screen's parent holds the bill: 10 plus 8 % tax is 10.80, with its
                // one department line.
                Assert.Equal(10.80m, pay.obj_Parent.AmountToCollect);
                Assert.StartsWith("TENDER ", pay.obj_Parent.PosChilds.Single().Description);
                DataGridView tenders = Find<DataGridView>(pay, "dgvDisplayPrint1");
                // The seeded PC-Charge user takes the card to the payment server, which declines it.
                CellClick(tenders, "Type", tenders.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Type"].Value.ToString() == "Credit Card").Index);
                Find<TextBox>(pay, "txtCard").Text = "4111111111111111";
                Find<TextBox>(pay, "txtExpDate").Text = "1240";
                Click(pay, "btnCCOk");
                // Cash for the full amount is entered next, and button16 on the payment screen is
                // pressed.
                CellClick(tenders, "Type", tenders.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Type"].Value.ToString() == "Cash").Index);
                Find<TextBox>(pay, "txtCashAmount").Text = "10.80";
                Click(pay, "button16");
            }, DialogResult.Yes));
            // Exactly two messages appear: the decline, then the print question, which is answered
            // Yes so the receipt prints.
            Assert.Equal(new[] { "DECLINED", "DO YOU WANT PRINT BILL" }, shown);
            Assert.Matches(@"Cash :\s+10\.80", receipt);
            Assert.Equal(0, Find<DataGridView>(form, "dgvRecords").Rows.Count);
            // The bill number is the fourth space-separated word of the sale screen's button16
            // text.
            string billNo = Find<Button>(form, "button16").Text.Split(' ')[3];
            Assert.Equal(10.80m, Convert.ToDecimal(Bill(billNo).Rows[0]["AmountToCollect"]));
            // Only the cash is stored, so the declined card left no pos_payment row.
            Assert.Equal("CASH 10.80", Payments(billNo));
            Close(form);
        }

        [Fact]
        public void OnDeliverySaleIsSavedUnpaidAndPaidLaterInDeliveryPayment()
        {
            string name = "DELIVERY " + random.Next(100000, 999999), dept = AddDepartment(name);
            RxPOSForm form = SaleScreen();
            AddLine(form, dept, "10");
            // On Delivery saves the bill with no message and clears the grid. The bill is stored
            // with ondelivery 1, the full amount and no payments.
            Assert.Empty(MessageBoxes.Capture(() => Click(form, "btnOnDelivery")));
            Assert.Equal(0, Find<DataGridView>(form, "dgvRecords").Rows.Count);
            string billNo = Find<Button>(form, "button16").Text.Split(' ')[3];
            Assert.Equal("10.80 1", Convert.ToDecimal(Bill(billNo).Rows[0]["AmountToCollect"]).ToString("0.00") + " " + Bill(billNo).Rows[0]["ondelivery"]);
            Assert.Equal("", Payments(billNo));
            // Printing the bill now shows the delivery amount and no cash line.
            string unpaid = Receipt(name, () => MessageBoxes.Capture(() => Click(form, "button10"), DialogResult.Yes));
            Assert.Matches(@"Delivery Amount :\s+10\.80", unpaid);
            Assert.DoesNotContain("Cash :", unpaid);

            using (OnDeliveryPayment delivery = new OnDeliveryPayment())
            {
                // The delivery screen finds the bill by number, selects it and opens the popup.
                // Saving the full 10.80 as paid marks the bill with ondelivery 2.
                WithDialog<OnDeliveryPaymentPopup>(() =>
                {
                    delivery.Show();
                    Find<TextBox>(delivery, "txtBillNo").Text = billNo;
                    Click(delivery, "btnGenerate");
                    CellClick(Find<DataGridView>(delivery, "dgvSearch"), "BillNo", 0);
                    Click(delivery, "btnPayment");
                }, popup =>
                {
                    Assert.Equal("10.80", popup.lblBillAmount.Text);
                    popup.txtAmountPaid.Text = "10.80";
                    Click(popup, "btnSave");
                });
            }
            Assert.Equal("2", Bill(billNo).Rows[0]["ondelivery"].ToString());
            // After payment, the same print shows the cash line as well.
            string paid = Receipt(name, () => MessageBoxes.Capture(() => Click(form, "button10"), DialogResult.Yes));
            Assert.Matches(@"Delivery Amount :\s+10\.80", paid);
            Assert.Matches(@"Cash :\s+10\.80", paid);
            Close(form);
        }

        [Fact]
        public void QuickTenderButtonsTakeCashUntilPaidAndGiveChange()
        {
            string name = "QUICK " + random.Next(100000, 999999), dept = AddDepartment(name);
            RxPOSForm form = SaleScreen();
            AddLine(form, dept, "10");
            // For the 10.80 bill, btn11 offers $ 20.
            Assert.Equal("$ 20", Find<Button>(form, "btn11").Text);
            Click(form, "button4"); // $ 10
            // After $ 10 in cash, 0.80 is still due and the line stays on the open bill.
            Assert.Equal("$ 0.80", Find<Button>(form, "lblRemaining").Text);
            Assert.Equal(1, Find<DataGridView>(form, "dgvRecords").Rows.Count);
            List<string> change = new List<string>();
            // Paying $ 20 against the 0.80 still due makes 30.00 in cash and 19.20 in change. The
            // test reads and closes the change popup, and the print question is answered Yes.
            string receipt = Receipt(name, () => WithDialog<ChangePopUp>(() => Click(form, "btn11"), popup => { change.Add(popup.label1.Text); popup.Close(); }, DialogResult.Yes));
            Assert.Equal(new[] { "Change Due = 19.20" }, change);
            Assert.Matches(@"Cash :\s+30\.00", receipt);
            Assert.Matches(@"Change :\s+19\.20", receipt);
            string billNo = Find<Button>(form, "button16").Text.Split(' ')[3];
            // Change is stored as a negative cash row, so 30.00 − 19.20 nets the bill's 10.80.
            Assert.Equal("CASH 30.00;CHANGE -19.20", Payments(billNo));
            Assert.Equal(0, Find<DataGridView>(form, "dgvRecords").Rows.Count);
            Close(form);

            // A due amount whose last two digits stand earlier in it as well: 2020 offers 2030, 2050 and 2100.
            Button[] quick = { new Button(), new Button(), new Button() };
            // SetNearByAmount is private and static, so it is called by reflection with three
            // buttons and a tooltip.
            typeof(POS_Payment).GetMethod("SetNearByAmount", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "2020.00", quick[0], quick[1], quick[2], new ToolTip() });
            Assert.Equal(new[] { "$ 2030", "$ 2050", "$ 2100" }, quick.Select(b => b.Text));
        }
    }
}
