/*
 * Drives the inventory forms the way a user would, over a live database, and checks both what the
 * screens show and the rows the database ends up with. Each test seeds items and ledger lines
 * through Insert, AddItem and AddLine, opens a form, and makes every click or selection through
 * Drive. Drive answers the message boxes and modal dialogs a click opens and returns the message
 * texts for the test to compare. Find, Click, Raise, Field and Report reach the form's controls,
 * private handlers and report viewer by name through reflection. A name that matches no control,
 * or more than one, fails the test at that step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The inventory screens (vendors, OTC stock, audit, stock in, returns, reorder and returned-bill reports), driven as MDIPOS opens them.</summary>
    public class InventoryTests
    {
        /// <summary>
        /// Static so that every test instance draws from the same generator, and two instances made
        /// close together do not get the same sequence.
        /// </summary>
        static readonly Random random = new Random();
        /// <summary>
        /// A six-digit number (100000 to 999998) added to each seeded name and invoice. Rows are
        /// never deleted, so the number lets a test find its own rows among those earlier runs
        /// left. xUnit makes a new instance for each test, so each test gets its own tag.
        /// </summary>
        readonly string tag = random.Next(100000, 999999).ToString();

        public InventoryTests()
        {
            // The forms read the signed-in user, the pharmacy name and the Rx_Master lookup rows
            // from these globals, which Login normally fills. The constructor runs before every
            // test, so each test starts from the same values.
            GlobalVariables.UserId = "ADMIN";
            GlobalVariables.UserRID = "1";
            GlobalVariables.PharmacyName = "Main Street Pharmacy";
            GlobalVariables.DTRxMaster = DB.GetData("select RecordID, Code, Description, Type from Rx_Master");
        }

        /// <summary>
        /// Searches the whole control tree. Single throws when the name matches no control or
        /// several, so a renamed or duplicated control fails the test here rather than later.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Control form, string button)
        {
            // Calls the button's protected OnClick. PerformClick is not used because it does
            // nothing when the button is hidden or disabled.
            Raise(Find<Button>(form, button), "OnClick", EventArgs.Empty);
        }

        static void Raise(object target, string method, params object[] args)
        {
            // Finds a non-public instance method by name and by the runtime types of the
            // arguments, so those types must match the parameters exactly
            // (DataGridViewCellEventArgs for a cell handler). A wrong name leaves GetMethod
            // returning null, and the test fails with a NullReferenceException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType() == typeof(EventArgs) ? typeof(EventArgs) : a.GetType()).ToArray(), null)
                .Invoke(target, args);
        }

        static object Field(object target, string name)
        {
            // Reads a field declared on the object's runtime type, public or not. It is used to
            // reach the report viewer that the forms keep in their fields.
            return target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Picks an item in a search box as choosing it from its list does: the text, then the id in Tag.</summary>
        static void Pick(Control form, string box, string text, long id)
        {
            // The box's Tag holds the id as a string, the same form the tests expect after a real
            // pick from the list.
            Controls.SearchCombo combo = Find<Controls.SearchCombo>(form, box);
            combo.TextBox1.Text = text;
            combo.Tag = id.ToString();
        }

        static List<string> Column(DataGridView grid, string column)
        {
            // Convert.ToString turns a null cell into an empty string and keeps a decimal's scale,
            // so a cell holding 6.00m is compared as "6.00".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>
        /// Runs an action, answering its message boxes (their texts are returned) and handing each other modal form it opens
        /// (popup, print preview, print dialog) to onDialog, or closing it with OK.
        /// </summary>
        static List<string> Drive(Action action, Action<Form> onDialog = null, DialogResult answer = DialogResult.OK)
        {
            // Message texts are collected in the order the boxes appear, so a confirmation
            // question comes before the result message that follows it.
            List<string> texts = new List<string>();
            // Forms already open before the action (the form under test, among others) are
            // recorded as seen, so the timer never answers or closes them.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Windows Forms timer ticks on the UI thread, and only while a message loop runs.
            // Its ticks therefore land inside the nested loop of each modal box or dialog the
            // action opens. An action that opens nothing just runs to the end with no ticks.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // ToList takes a copy first, because answering a form closes it and changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !seen.Contains(f) && f.Visible).ToList())
                {
                    // Message boxes are recognised by their form's type name. The text comes from
                    // the private msgbox_text field when that field exists, and from the window
                    // title otherwise.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(f);
                        FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                        // Setting DialogResult on a modal form closes it and ends its loop, so the
                        // MessageBox.Show call returns this answer to the code under test.
                        f.DialogResult = answer;
                    }
                    else if (f.Modal)
                    {
                        // Every other new modal form is marked as seen, so it is handled once.
                        // Non-modal forms opened by Show are not marked and are simply left open.
                        seen.Add(f);
                        // BeginInvoke posts onDialog to the dialog's own message loop. The handler
                        // then runs after this tick, while the dialog is up, and can fill it in
                        // and click its buttons. Message boxes those clicks open are caught by
                        // later ticks.
                        if (onDialog != null)
                            f.BeginInvoke(onDialog, f);
                        else
                            f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            // The timer is stopped in finally, so a failing action leaves no timer answering boxes
            // in later tests.
            return texts;
        }

        /// <summary>The rows and the heading (title and parameters) of the report the form last put in its viewer.</summary>
        static DataTable Report(Form form, out string heading)
        {
            // The form keeps its report in objReportview, whose Rpt field holds the viewer
            // control. The cast to DataTable assumes the viewer's grid is bound directly to a
            // table.
            Control viewer = (Control)Field(Field(form, "objReportview"), "Rpt");
            heading = Find<Label>(viewer, "lblHeading").Text;
            return (DataTable)Find<DataGridView>(viewer, "dgvRows").DataSource;
        }

        static long Insert(string sql, params SqlParameter[] p)
        {
            // scope_identity is read in the same batch as the insert, so it returns this insert's
            // key and not one from a trigger. It comes back as a numeric value, which
            // Convert.ToInt64 turns into the long id.
            return Convert.ToInt64(DB.GetData(sql + "; select scope_identity() as id", p).Rows[0]["id"]);
        }

        static long AddItem(string name, decimal qoh, decimal min = 0, decimal max = 0)
        {
            // Every seeded item gets the same UPC, maker, pack size and price. Only the name, the
            // quantity on hand and the min/max reorder levels differ between tests. min and max
            // default to 0.
            return Insert("insert into POS_OneClickItem (ItemName, UPC, Manufacturer, Pkg_Size, Price, Is_Active, Qty_In_Hand, Min_Qty_On_Hand, MaxQtyOnHand) values (@Name, '0123456789', 'ACME LABS', '100', 4.99, 1, @Qoh, @Min, @Max)",
                new SqlParameter("@Name", name), new SqlParameter("@Qoh", qoh), new SqlParameter("@Min", min), new SqlParameter("@Max", max));
        }

        static long AddLine(long item, long vendor, string type, decimal credited, decimal debited, DateTime at, long purchase = 0)
        {
            // @Type fills both Particular and Type. QtyCredited adds stock and QtyDebited removes
            // it: a purchase of 10 is (10, 0) and a return of 4 is (0, 4). RefRecordID holds the
            // purchase id passed in, or 0 when none is given.
            return Insert("insert into pos_inventoryupdate (ItemID, VendorID, InvoiceNo, Particular, InventoryType, Type, QtyCredited, QtyDebited, ReturnedQty, AcqCost, RefRecordID, CreatedBy, CreatedDate) "
                + "values (@Item, @Vendor, 'INV-1', @Type, 1, @Type, @Credited, @Debited, 0, 2.50, @Ref, 1, @At)",
                new SqlParameter("@Item", item), new SqlParameter("@Vendor", vendor), new SqlParameter("@Type", type), new SqlParameter("@Credited", credited),
                new SqlParameter("@Debited", debited), new SqlParameter("@Ref", purchase), new SqlParameter("@At", at));
        }

        /// <summary>Runs the action with a pharmacy record for the printouts' heading: one the database lacks is added for it, then removed.</summary>
        static void WithPharmacy(Action action)
        {
            // A pharmacy row is inserted only when the table is empty. Its State column gets the
            // lowest RecordID among Rx_Master rows of Type 'State'.
            bool added = DB.GetData("select RecordID from rx_pharmacy").Rows.Count == 0;
            if (added)
                DB.GetData("insert into rx_pharmacy (Name, Address, City, State, Zip, Phone, Fax) select 'MAIN STREET PHARMACY', '1 MAIN ST', 'SPRINGFIELD', min(RecordID), '62701', '2175550100', '2175550101' from Rx_Master where Type = 'State'");
            // The delete in finally runs only when this method added the row, so a pharmacy that
            // was already there is never removed.
            try { action(); }
            finally { if (added) DB.GetData("delete from rx_pharmacy"); }
        }

        static decimal Qoh(long item)
        {
            // Reads the item's current stock straight from the table. Rows[0] throws if the item
            // id does not exist.
            return Convert.ToDecimal(DB.GetData("select Qty_In_Hand from POS_OneClickItem where Recordid = @Id", new[] { new SqlParameter("@Id", item) }).Rows[0][0]);
        }

        [Fact]
        public void VendorsAreAddedFoundEditedAndPrinted()
        {
            string name = "ACME SUPPLY " + tag;
            using (VendorFile form = new VendorFile())
            {
                // Each form's constructor must leave Tag holding true. A null or non-boolean Tag
                // makes the cast throw.
                Assert.True((bool)form.Tag);
                // The form is shown inside Drive because showing it may raise boxes of its own. A
                // save with the name box empty is refused with one message.
                List<string> messages = Drive(() => { form.Show(); Click(form, "btnSave"); });
                Assert.Equal(new[] { "INVALID VENDOR NAME" }, messages);

                Find<TextBox>(form, "txtVendorName").Text = name;
                Find<TextBox>(form, "txtContactName").Text = "JOHN DOE";
                Assert.Equal(new[] { "VENDOR DETAILS SAVED SUCESSFULLY." }, Drive(() => Click(form, "btnSave")));

                Find<TextBox>(form, "txtSearchVendor").Text = name;
                Assert.Empty(Drive(() => Click(form, "btnDisplayVendor")));
                DataGridView grid = Find<DataGridView>(form, "dgvDisplayVendor");
                Assert.Equal(new[] { name }, Column(grid, "VendorName"));

                // getData loads the vendor with that RecordId into the edit boxes. A later save
                // then updates that vendor rather than adding a new one.
                form.getData(Column(grid, "RecordId")[0]);
                Assert.Equal("JOHN DOE", Find<TextBox>(form, "txtContactName").Text);
                Find<TextBox>(form, "txtContactName").Text = "JANE ROE";
                Assert.Equal(new[] { "VENDOR DETAILS UPDATED SUCESSFULLY." }, Drive(() => Click(form, "btnSave")));
                // The query can splice in the name directly because the name is a fixed prefix
                // plus the numeric tag.
                Assert.Equal("JANE ROE", DB.GetDataField("select ContactName from rx_vendor where VendorName = '" + name + "'", "ContactName", 0));

                bool previewed = false;
                // The print button opens a print preview dialog. The handler records its type and
                // closes it, and no message box may appear.
                Assert.Empty(Drive(() => Click(form, "btnPrint"), f => { previewed = f is PrintPreviewDialog; f.Close(); }));
                Assert.True(previewed);
            }
        }

        [Fact]
        public void OtcInventoryListsItemsShowsAnItemsLedgerAndPrintsBoth()
        {
            // Seeds 10 purchased two days ago and 4 returned yesterday, so the item's 6 on hand
            // agrees with its ledger. The second item has nothing on hand.
            long item = AddItem("COUGH DROPS " + tag, 6);
            long empty = AddItem("EMPTY SHELF " + tag, 0);
            AddLine(item, 0, "Purchased", 10, 0, DateTime.Now.AddDays(-2));
            AddLine(item, 0, "Returned", 0, 4, DateTime.Now.AddDays(-1));

            using (RegularInvMgmt form = new RegularInvMgmt())
            {
                Assert.True((bool)form.Tag);
                Drive(() => form.Show());
                // The item search lists the items through the query Login sets, and choosing one keeps its id.
                using (Login login = new Login())
                    login.GetType().GetMethod("LoadDrug", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                Controls.SearchCombo search = Find<Controls.SearchCombo>(form, "txtDrug");
                search.TextBox1.Text = "COUGH DROPS " + tag;
                DataGridView found = Find<DataGridView>(form, "DGVsearchDrug");
                Assert.Equal(new[] { "COUGH DROPS " + tag }, Column(found, "ItemName"));
                // Clicking the first search result must copy the item's id into the box's Tag,
                // which btnSearch then uses to list that item.
                Raise(found, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(item.ToString(), search.Tag);
                Assert.Empty(Drive(() => Click(form, "btnSearch")));
                DataGridView list = Find<DataGridView>(form, "dgvAllList");
                Assert.Equal(new[] { "6.00" }, Column(list, "QOH"));

                Assert.Empty(Drive(() => form.getAllData(item.ToString())));
                DataGridView ledger = Find<DataGridView>(form, "dgvList");
                // The ledger lists the newest line first. Qty Rem is the running stock after each
                // line: 10 after the purchase, then 10 − 4 = 6 after the return.
                Assert.Equal(new[] { "Returned", "Purchased" }, Column(ledger, "Type"));
                Assert.Equal(new[] { "6", "10" }, Column(ledger, "Qty Rem").Select(q => Convert.ToDecimal(q).ToString("0")));
                // Printing needs a pharmacy row for the heading. The assertions afterwards read
                // the rows and heading the print put into the viewer.
                WithPharmacy(() => Assert.Empty(Drive(() => Click(form, "btnPrint1"))));
                string heading;
                Assert.Equal(2, Report(form, out heading).Rows.Count);
                Assert.Contains("COUGH DROPS " + tag, heading);

                // With the quantity filter at index 3, Show All must list the item with nothing on
                // hand and leave out the one with 6.
                Find<ComboBox>(form, "cmbQty").SelectedIndex = 3;
                Assert.Empty(Drive(() => Click(form, "btnShowAll")));
                List<string> names = Column(list, "Item Name");
                Assert.Contains("EMPTY SHELF " + tag, names);
                Assert.DoesNotContain("COUGH DROPS " + tag, names);
                WithPharmacy(() => Assert.Empty(Drive(() => Click(form, "btnPrint"))));
                Assert.Contains("EMPTY SHELF " + tag, Report(form, out heading).Rows.Cast<DataRow>().Select(r => r["Item Name"].ToString()));
            }
        }

        [Fact]
        public void AuditSetsTheItemsQuantityOnHandAndAddsAnAuditedLedgerLine()
        {
            long item = AddItem("ANTACID " + tag, 10);
            AddLine(item, 0, "Purchased", 10, 0, DateTime.Now.AddDays(-1));
            using (RegularInvMgmt form = new RegularInvMgmt())
            {
                Drive(() => form.Show());
                Pick(form, "txtDrug", "ANTACID " + tag, item);
                Drive(() => Click(form, "btnSearch"));
                // A click on column 1 of the first listed item opens that item's ledger in
                // dgvList.
                Drive(() => Raise(form, "dgvAllList_CellClick", Find<DataGridView>(form, "dgvAllList"), new DataGridViewCellEventArgs(1, 0)));

                // The audit dialog is handled inside Drive: it must show the current 10 on hand
                // before the new count of 7 and a remark are entered.
                List<string> messages = Drive(() => Click(form, "btnAudit"), audit =>
                {
                    Assert.Equal("10.00", Find<TextBox>(audit, "txtQtyInHand").Text);
                    ((Controls.NumGARLADORCtrl)Find<Control>(audit, "txtNewQtyinHand")).textBox1.Text = "7";
                    Find<TextBox>(audit, "txtRemarks").Text = "SHELF COUNT";
                    Click(audit, "btnSaveExit");
                });
                Assert.Equal(new[] { "QTY IN HAND SAVED SUCESSFULLY." }, messages);
                Assert.Equal(7m, Qoh(item));

                DataGridView ledger = Find<DataGridView>(form, "dgvList");
                Assert.Equal(new[] { "Audited", "Purchased" }, Column(ledger, "Type"));
                Assert.Equal("Audited - SHELF COUNT", Column(ledger, "Particular")[0]);
                // The audit line debits 10 − 7 = 3, so the ledger reads 7 after the audit and 10
                // after the purchase.
                Assert.Equal(new[] { "7", "10" }, Column(ledger, "Qty Rem").Select(q => Convert.ToDecimal(q).ToString("0")));
            }
        }

        [Fact]
        public void AnAuditCanBeChangedAndDeletedFromTheLedgerAndTheStockFollows()
        {
            long item = AddItem("ASPIRIN " + tag, 7);
            AddLine(item, 0, "Purchased", 10, 0, DateTime.Now.AddDays(-1));
            // The seeded audit debits 3 from the 10 purchased, with AuditQty 7 as the counted
            // amount, matching the item's 7 on hand.
            long audit = AddLine(item, 0, "Audited", 0, 3, DateTime.Now);
            DB.GetData("update pos_inventoryupdate set AuditQty = 7 where RecordID = " + audit);
            using (RegularInvMgmt form = new RegularInvMgmt())
            {
                Drive(() => form.Show());
                Pick(form, "txtDrug", "ASPIRIN " + tag, item);
                Drive(() => Click(form, "btnSearch"));
                Drive(() => Raise(form, "dgvAllList_CellClick", Find<DataGridView>(form, "dgvAllList"), new DataGridViewCellEventArgs(1, 0)));
                DataGridView ledger = Find<DataGridView>(form, "dgvList");

                Action<Form> recount = f => { ((Controls.NumGARLADORCtrl)Find<Control>(f, "txtNewQtyinHand")).textBox1.Text = "9"; Click(f, "btnSaveExit"); };
                // Clicking the newest ledger line (the audit) reopens the audit dialog. A recount
                // of 9 must set the stock to 9 and refigure the ledger's running quantity.
                Assert.Equal(new[] { "QTY IN HAND SAVED SUCESSFULLY." }, Drive(() => Raise(form, "dgvList_CellClick", ledger, new DataGridViewCellEventArgs(1, 0)), recount));
                Assert.Equal(9m, Qoh(item));
                Assert.Equal(new[] { "9", "10" }, Column(ledger, "Qty Rem").Select(q => Convert.ToDecimal(q).ToString("0")));

                // The delete is confirmed by answering Yes. The confirm question is collected
                // first, so the result is checked with Last. Stock returns to the 10 purchased and
                // the audit line goes.
                List<string> messages = Drive(() => Raise(form, "dgvList_CellClick", ledger, new DataGridViewCellEventArgs(1, 0)), f => Click(f, "btnDelete"), DialogResult.Yes);
                Assert.Equal("QTY IN HAND DELETED SUCESSFULLY.", messages.Last());
                Assert.Equal(10m, Qoh(item));
                Assert.Equal(new[] { "Purchased" }, Column(ledger, "Type"));

                // From the item's ledger, Generate Report for another listed item: its audited line opens with that item.
                long other = AddItem("BUFFERIN " + tag, 5);
                AddLine(other, 0, "Audited", 0, 3, DateTime.Now);
                Drive(() => Click(form, "btnShowAll"));
                DataGridView list = Find<DataGridView>(form, "dgvAllList");
                // The row index is looked up by name because Show All lists other items as well,
                // in an order the test does not control.
                Drive(() => Raise(form, "dgvAllList_CellClick", list, new DataGridViewCellEventArgs(1, Column(list, "Item Name").IndexOf("ASPIRIN " + tag))));
                Pick(form, "txtDrugName", "BUFFERIN " + tag, other);
                Drive(() => Click(form, "btnGenReport"));
                string shown = null;
                // The audited line is found by its Type, since the ledger shown now belongs to the
                // other item.
                Drive(() => Raise(form, "dgvList_CellClick", ledger, new DataGridViewCellEventArgs(1, Column(ledger, "Type").IndexOf("Audited"))), f => { shown = ((Controls.SearchCombo)Find<Control>(f, "txtDrug")).TextBox1.Text; Click(f, "btnCancel"); });
                Assert.Equal("BUFFERIN " + tag, shown);
            }
        }

        [Fact]
        public void InventoryUpdateTakesStockInFromAVendor()
        {
            long item = AddItem("VITAMIN C " + tag, 2);
            long vendor = Insert("insert into rx_vendor (VendorName, Status) values (@Name, 1)", new SqlParameter("@Name", "AAA " + tag));
            // The new stock is checked after the form is disposed, so only the saved database
            // state is compared.
            using (GARLADOR.Inventory.InventoryUpdate form = new GARLADOR.Inventory.InventoryUpdate())
            {
                Assert.True((bool)form.Tag);
                using (Login login = new Login())
                    typeof(Login).GetMethod("LoadDrug", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
                Drive(() => form.Show());
                Find<Controls.SearchCombo>(form, "txtItem").TextBox1.Text = "VITAMIN C " + tag;
                DataGridView found = Find<DataGridView>(form, "DGVsearchDrug");
                Assert.Equal(new[] { item.ToString() }, Column(found, "RecordId"));
                Raise(found, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(item.ToString(), Find<Controls.SearchCombo>(form, "txtItem").Tag);
                // The vendor is picked by its id, given as an int.
                Find<ComboBox>(form, "cmbVendor").SelectedValue = (int)vendor;
                Find<TextBox>(form, "txtInvoiceNo").Text = "INV-" + tag;
                Find<ComboBox>(form, "cmbInventoryType").SelectedIndex = 1;
                // With vendor, invoice and inventory type set but no quantity, the save is refused
                // with one message.
                Assert.Equal(new[] { "PLEASE ENTER QTY..!!" }, Drive(() => Click(form, "btnSave")));

                Find<TextBox>(form, "txtQty").Text = "12";
                Find<TextBox>(form, "txtAcqCost").Text = "3.75";
                Assert.Equal(new[] { "INVENTORY UPDATED SUCCESSFULLY..!!" }, Drive(() => Click(form, "btnSave")));
            }
            // Stock goes from 2 to 2 + 12 = 14. The query must then find exactly one ledger line
            // for the item, a purchase carrying the entered quantity, cost and vendor.
            Assert.Equal(14m, Qoh(item));
            DataTable line = DB.GetData("select Type, QtyCredited, AcqCost, VendorID, InvoiceNo from pos_inventoryupdate where ItemID = @Item", new[] { new SqlParameter("@Item", item) });
            Assert.Equal("Purchased", line.Rows.Cast<DataRow>().Single()["Type"]);
            Assert.Equal(12m, Convert.ToDecimal(line.Rows[0]["QtyCredited"]));
            Assert.Equal(3.75m, Convert.ToDecimal(line.Rows[0]["AcqCost"]));
            Assert.Equal(vendor, Convert.ToInt64(line.Rows[0]["VendorID"]));
        }

        [Fact]
        public void ReturnToVendorLowersStockAndListsTheReturn()
        {
            long item = AddItem("BANDAGES " + tag, 10);
            long purchase = AddLine(item, 0, "Purchased", 10, 0, DateTime.Now.AddDays(-1));
            using (GARLADOR.Inventory.ReturnInventory form = new GARLADOR.Inventory.ReturnInventory())
            {
                Assert.True((bool)form.Tag);
                Drive(() => form.Show());
                Pick(form, "txtDrugSearch", "BANDAGES " + tag, item);
                Assert.Empty(Drive(() => Click(form, "btnSearch")));
                DataGridView grid = Find<DataGridView>(form, "dgvDisplayPrint");
                // The search lists the item's purchase lines that can be returned, identified by
                // the purchase's RecordID.
                Assert.Equal(new[] { purchase.ToString() }, Column(grid, "RecordID"));

                // getSearchData(0) loads the first listed line into the return fields.
                Drive(() => form.getSearchData(0));
                ((Controls.NumGARLADORCtrl)Find<Control>(form, "txtReturnQty")).textBox1.Text = "11";
                Find<ComboBox>(form, "cmbReason").SelectedIndex = 1;
                // A return of 11 against a purchase of 10 is refused and nothing changes. A return
                // of 3 is then accepted and shows up as a Returned line.
                Assert.Equal(new[] { "RETURN QTY SHOULD BE LESS THEN QTY PURCHASED..!!" }, Drive(() => Click(form, "btnReturn")));
                ((Controls.NumGARLADORCtrl)Find<Control>(form, "txtReturnQty")).textBox1.Text = "3";
                Assert.Equal(new[] { "QTY RETURNED SUCCESSFULLY..!!" }, Drive(() => Click(form, "btnReturn")));

                Assert.Equal(new[] { "Returned" }, Column(grid, "Type"));
                Assert.Equal(3m, Convert.ToDecimal(Column(grid, "QTY")[0]));
            }
            // Stock drops from 10 to 10 − 3 = 7, and the purchase line's ReturnedQty records the
            // 3.
            Assert.Equal(7m, Qoh(item));
            Assert.Equal("3.00", DB.GetDataField("select ReturnedQty from pos_inventoryupdate where RecordID = " + purchase, "ReturnedQty", 0));
        }

        [Fact]
        public void AReturnCanBeChangedAndDeletedAndTheStockAndPurchaseLineFollow()
        {
            long item = AddItem("GAUZE " + tag, 6);
            long purchase = AddLine(item, 0, "Purchased", 10, 0, DateTime.Now.AddDays(-2));
            // The existing return of 4 is linked to the purchase through RefRecordID and also
            // counted in the purchase's ReturnedQty. Stock is 10 − 4 = 6.
            AddLine(item, 0, "Returned", 0, 4, DateTime.Now.AddDays(-1), purchase);
            DB.GetData("update pos_inventoryupdate set ReturnedQty = 4 where RecordID = " + purchase);
            Func<string> returned = () => DB.GetDataField("select ReturnedQty from pos_inventoryupdate where RecordID = " + purchase, "ReturnedQty", 0);
            using (GARLADOR.Inventory.ReturnInventory form = new GARLADOR.Inventory.ReturnInventory())
            {
                Drive(() => form.Show());
                Pick(form, "txtDrugSearch", "GAUZE " + tag, item);
                // btnEditReturned lists the item's returns instead of its purchases. Row 0 is the
                // single return of 4.
                Assert.Empty(Drive(() => Click(form, "btnEditReturned")));
                Drive(() => form.getSearchData(0));
                Controls.NumGARLADORCtrl qty = (Controls.NumGARLADORCtrl)Find<Control>(form, "txtReturnQty");
                Assert.Equal(4m, Convert.ToDecimal(qty.textBox1.Text));
                qty.textBox1.Text = "6";
                Find<ComboBox>(form, "cmbReason").SelectedIndex = 1;
                Assert.Equal(new[] { "QTY RETURNED SUCCESSFULLY..!!" }, Drive(() => Click(form, "btnReturn")));
                // Raising the return from 4 to 6 takes 2 more units: stock goes from 6 to 4 and
                // the purchase's ReturnedQty to 6.
                Assert.Equal(4m, Qoh(item));
                Assert.Equal("6.00", returned());

                Drive(() => form.getSearchData(0));
                Assert.Equal(new[] { "QTY RETURNED DELETED SUCCESSFULLY..!!" }, Drive(() => Click(form, "btnDelete")));
            }
            // Deleting the return gives back all 6 units, bringing stock to 10, resets ReturnedQty
            // to 0 and removes the Returned line.
            Assert.Equal(10m, Qoh(item));
            Assert.Equal("0.00", returned());
            Assert.Equal(0, DB.GetData("select RecordID from pos_inventoryupdate where Type = 'Returned' and ItemID = " + item).Rows.Count);
        }

        [Fact]
        public void ReorderReportListsItemsUnderTheirReorderLevelAndPrintsChosenColumns()
        {
            // Both items have reorder level 5 and max 20. Only the one with 2 on hand is below 5.
            AddItem("LOW STOCK " + tag, 2, 5, 20);
            AddItem("FULL STOCK " + tag, 9, 5, 20);
            using (RecorderInventoryReport form = new RecorderInventoryReport())
            {
                Assert.True((bool)form.Tag);
                Assert.Empty(Drive(() => form.Show()));
                DataGridView rol = Find<DataGridView>(form, "dgvROL");
                List<string> names = Column(rol, "Item Name");
                Assert.Contains("LOW STOCK " + tag, names);
                Assert.DoesNotContain("FULL STOCK " + tag, names);
                // OrderQty reads 20.00, the item's max, not 20 − 2 = 18.
                Assert.Equal("20.00", Column(rol, "OrderQty")[names.IndexOf("LOW STOCK " + tag)]);

                Find<TabControl>(form, "tabSaleData").SelectedTab = Find<TabPage>(form, "tabROL");
                List<string> printed = null;
                // The columns the page is drawn with, as the preview renders it.
                ((System.Drawing.Printing.PrintDocument)typeof(RecorderInventoryReport).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PrintPage +=
                    (s, e) => printed = printed ?? rol.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToList();
                // The first dialog is a column chooser: only Item Name and OrderQty are ticked
                // before OK. The print preview that follows is rendered with a
                // PreviewPrintController, so pages are drawn in memory and PrintPage fires without
                // a printer.
                Drive(() => Click(form, "btnPrintReport"), f =>
                {
                    if (f is PrintPreviewDialog)
                    {
                        ((PrintPreviewDialog)f).Document.PrintController = new System.Drawing.Printing.PreviewPrintController();
                        ((PrintPreviewDialog)f).Document.Print();
                        f.Close();
                        return;
                    }
                    foreach (DataGridViewRow row in Find<DataGridView>(f, "dataGridView1").Rows)
                        row.Cells["Select"].Value = new[] { "Item Name", "OrderQty" }.Contains(Convert.ToString(row.Cells["ColumnName"].Value));
                    Click(f, "btnOk");
                });
                // The PrintPage handler keeps the visible grid columns from the first page only
                // (??=), so the check sees the columns as the page was drawn.
                Assert.Equal(new[] { "Item Name", "OrderQty" }, printed);
            }
        }

        [Fact]
        public void ReturnedBillReportListsTheRangesReturnedBillsAndPrints()
        {
            // A random day, so that the one-day range asked for below holds only this run's bill.
            DateTime day = new DateTime(2031, 1, 1).AddDays(random.Next(0, 3000));
            long bill = Insert("insert into pos_pos (CreatedBy, CreatedDate) values (1, @Day)", new SqlParameter("@Day", day.AddHours(9)));
            // Two lines on the same bill: one marked returned (ReturnStatus 1), with a
            // ModifiedDate two days later, and one kept.
            DB.GetData("insert into pos_posdetail (PosID, Description, Qty, TotalAmount, ReturnStatus, CreatedDate, ModifiedDate) values "
                + "(@Bill, @Returned, 1, 12.50, 1, @At, @Later), (@Bill, @Kept, 1, 3, 0, @At, @At)",
                new[] { new SqlParameter("@Bill", bill), new SqlParameter("@Returned", "RETURNED " + tag), new SqlParameter("@Kept", "KEPT " + tag),
                    new SqlParameter("@At", day.AddHours(9)), new SqlParameter("@Later", day.AddDays(2)) });

            using (ReturnedRxReport form = new ReturnedRxReport())
            {
                Assert.True((bool)form.Tag);
                Drive(() => form.Show());
                Find<DateTimePicker>(form, "dtpFrom").Value = day;
                Find<DateTimePicker>(form, "dtpTo").Value = day;
                Assert.Empty(Drive(() => Click(form, "btnGenerate")));
                DataGridView grid = Find<DataGridView>(form, "dgvReturnedRx");
                // Only the returned line is listed. Its Returned Date is the line's ModifiedDate,
                // not the bill's date.
                Assert.Equal(new[] { "RETURNED " + tag }, Column(grid, "Description"));
                Assert.Equal(day.AddDays(2).ToString("MM/dd/yyyy"), Column(grid, "Returned Date")[0]);

                WithPharmacy(() => Assert.Empty(Drive(() => Click(form, "btnPrint"))));
                string heading;
                Assert.Equal(1, Report(form, out heading).Rows.Count);
                Assert.Contains("Report Date : " + day.ToString("MM/dd/yyyy"), heading);
            }
        }
    }
}
