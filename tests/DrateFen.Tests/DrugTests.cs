/*
 * Exercises the item screens — the Drug master form, the pack and plan-reference dialogs, the
 * one-click item form and the SIGIS import — by building the real forms, setting control text, and
 * invoking their private handlers through reflection. Test rows are inserted straight into the
 * database with a random six-digit tag in their names and NDCs, and the saved results are read
 * back through DB. Modal dialogs are handled two ways: MessageBoxes.Capture collects message
 * texts, and Drive uses a timer to find and work a dialog shown modally while the action that
 * opened it is still running. The constructor makes ADMIN, with RecordID "1", the current user
 * before each test, because xUnit builds a new instance for every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.Controls;
using DrateFen.POS;
using Drug = DrateFen.POS.Drug;
using DrugClass = DrateFen.BLL.DrugClass;
using GlobalData;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>Items: the drug master, drug packs with their plan references, one-click items and the SIGIS import.</summary>
    public class DrugTests
    {
        /// <summary>
        /// Shared by all tests; Tag draws from it.
        /// </summary>
        static readonly Random random = new Random();

        public DrugTests()
        {
            GlobalVariables.UserId = "ADMIN";
            // Set to "1" directly, not looked up from rx_user as the administration tests do.
            GlobalVariables.UserRID = "1";
            GlobalVariables.PharmacyName = "Main Street Pharmacy";
            // Cleared so that a drug name left in the global by an earlier test is not seen by the
            // next form.
            GlobalVariables.Drug_Name = "";
        }

        /// <summary>
        /// Six digits, 100000 to 999998. Names and NDCs built from it differ between runs with high
        /// odds, but they are not guaranteed unique.
        /// </summary>
        static string Tag() { return random.Next(100000, 999999).ToString(); }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws if the name is absent or appears twice anywhere in the form's control
            // tree.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Form form, string button)
        {
            // Shows no messages itself; callers wrap clicks in MessageBoxes.Capture or Drive to
            // collect them.
            Raise(Find<Button>(form, button), "OnClick", EventArgs.Empty);
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the control's non-public On* method that takes exactly e's runtime type, so
            // the control's event handlers run as for user input.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        static void Call(object target, string method, params object[] args)
        {
            // Looks up a private instance method by name alone and passes args as its parameters.
            // For example, a grid CellClick handler takes the grid and a
            // DataGridViewCellEventArgs. An overloaded name would make GetMethod throw
            // AmbiguousMatchException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        static long AddDrug(string name, string ndc, int active = 1)
        {
            // Inserts a minimal drug: pack size 100, unit '124', type 1, control class 1, generic,
            // not compound, Status 1. The batch's scope_identity returns the new RecordID in the
            // same call. Passing active 0 gives an inactive drug, as the Display All test needs.
            return Convert.ToInt64(DB.GetData("insert into rx_drug (Drug_Name, NDC_ProductID, Pkg_Size, Unit_Of_Measure, Drug_Type, Control_Class, Generic_Drug, Compound_Drug, Active_Drug, Status) "
                + "values (@Name, @Ndc, 100, '124', 1, 1, 1, 0, @Active, 1); select scope_identity() as id",
                new[] { new SqlParameter("@Name", name), new SqlParameter("@Ndc", ndc), new SqlParameter("@Active", active) }).Rows[0]["id"]);
        }

        /// <summary>Runs each form's step once, when a form of that type is open (dialogs shown modally).</summary>
        static List<string> Drive(Action action, params KeyValuePair<Type, Action<Form>>[] steps)
        {
            // Keyed by form instance, so each open dialog gets its step once even though the timer
            // keeps seeing it on later ticks.
            HashSet<Form> done = new HashSet<Form>();
            // A WinForms timer keeps ticking inside nested modal loops. This lets a dialog opened
            // inside a step (AddDrugPack opening DrugPlanRef) be reached as well.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Iterates over a snapshot, because a step can open or close forms and change
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    foreach (var step in steps)
                        if (f.GetType() == step.Key && f.Visible && done.Add(f))
                            f.BeginInvoke(new Action(() => step.Value(f)));
            };
            timer.Start();
            // Returns every message raised while the action and the steps it triggers run.
            try { return MessageBoxes.Capture(action); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static KeyValuePair<Type, Action<Form>> Step<T>(Action<Form> a) { return new KeyValuePair<Type, Action<Form>>(typeof(T), a); }

        static void FillMandatory(Drug form, string name, string ndc)
        {
            // Fills the fields the form requires, except drug type, which each test sets itself.
            Find<TextBox>(form, "txtDIDrugDesc").Text = name;
            Find<TextBox>(form, "txtDIProductID").Text = ndc;
            // The pack size control wraps a plain TextBox, and its text is set through textBox1.
            Find<NumGARLADORCtrl>(form, "txtPackageSize").textBox1.Text = "100";
            // The second entry of each list. The save test expects it to store unit '124' and
            // DrugClass.Regular.
            Find<ComboBox>(form, "cmbDIUnitOfMes").SelectedIndex = 1;
            Find<ComboBox>(form, "cmbDIControlClass").SelectedIndex = 1;
        }

        [Fact]
        public void AddDrugRefusesAMissingMandatoryFieldThenSavesIt()
        {
            string name = "AMOXICILLIN " + Tag();
            using (Drug form = new Drug())
            {
                List<string> refused = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    // The NDC is "00093" plus a second tag, so it differs from the name's tag.
                    FillMandatory(form, name, "00093" + Tag());
                    Find<TextBox>(form, "txtCW1").Text = "TAKE WITH FOOD";
                    Click(form, "btnDISave");
                });
                // Drug type is left unpicked, and the save is refused with this message.
                Assert.Contains("PLEASE SELECT DRUG TYPE..!!", refused);
                // The refusal must write nothing under that name.
                Assert.Equal(0, DB.GetData("select RecordID from rx_drug where Drug_Name = @N", new[] { new SqlParameter("@N", name) }).Rows.Count);

                List<string> saved = MessageBoxes.Capture(() =>
                {
                    Find<ComboBox>(form, "cmbDIDrugType").SelectedIndex = 1;
                    Click(form, "btnDISave");
                });
                Assert.Contains("DRUG SAVED SUCCESSFULLY..!!", saved);
                // A left join to rx_drugwarninglabel on Drugid brings back the warning text CW1
                // stored with the drug.
                DataTable dt = DB.GetData("select d.RecordID, d.Drug_Type, d.Control_Class, d.Unit_Of_Measure, d.Active_Drug, w.CW1 from rx_drug d left join rx_drugwarninglabel w on w.Drugid = d.RecordID where d.Drug_Name = @N",
                    new[] { new SqlParameter("@N", name) });
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("1", dt.Rows[0]["Drug_Type"].ToString());
                Assert.Equal(((int)DrugClass.Regular).ToString(), dt.Rows[0]["Control_Class"].ToString());
                Assert.Equal("124", dt.Rows[0]["Unit_Of_Measure"].ToString());
                Assert.Equal("TAKE WITH FOOD", dt.Rows[0]["CW1"].ToString());
                // A save records the new drug's RecordID in GlobalVariables.DrugRID.
                Assert.Equal(dt.Rows[0]["RecordID"].ToString(), GlobalVariables.DrugRID);
            }
        }

        [Fact]
        public void TwoDrugsEnteredOneAfterTheOtherAreTwoRows()
        {
            string tag = Tag();
            using (Drug form = new Drug())
            {
                List<string> saved = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    foreach (string name in new[] { "ASPIRIN " + tag, "IBUPROFEN " + tag })
                    {
                        // The NDC differs per drug through the name's length: "ASPIRIN " plus six
                        // digits is 14 characters, and "IBUPROFEN " plus six is 16. That gives
                        // "0009414" plus the tag and "0009416" plus the tag.
                        FillMandatory(form, name, "00094" + name.Length + tag);
                        Find<ComboBox>(form, "cmbDIDrugType").SelectedIndex = 1;
                        Click(form, "btnDISave");
                    }
                });
                // Both saves must report success on the same form; a second save that only updated
                // the first row would fail the row check below.
                Assert.Equal(2, saved.Count(m => m == "DRUG SAVED SUCCESSFULLY..!!"));
            }
            DataTable dt = DB.GetData("select Drug_Name from rx_drug where Drug_Name like @N order by RecordID", new[] { new SqlParameter("@N", "% " + tag) });
            // Two rows in RecordID order, in the order entered.
            Assert.Equal(new[] { "ASPIRIN " + tag, "IBUPROFEN " + tag }, dt.Rows.Cast<DataRow>().Select(r => r["Drug_Name"].ToString()));
        }

        [Fact]
        public void FindEditAndSaveADrugLogsPriceUnderThatDrug()
        {
            string tag = Tag();
            // Inserted first, so a price-history row written under the wrong drug id would show up
            // under it.
            long other = AddDrug("OTHER DRUG " + tag, "111" + tag);
            long id = AddDrug("METFORMIN " + tag, "222" + tag);
            using (Drug form = new Drug())
            {
                List<string> messages = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Click(form, "btnDisplay");
                    // Types into the inner TextBox1 of the SearchCombo that drives the list
                    // search.
                    Find<SearchCombo>(form, "txtSearch").TextBox1.Text = "METFORMIN " + tag;
                    Click(form, "btnSearch");
                    DataGridView list = Find<DataGridView>(form, "dgvList");
                    // The search lists only the tagged METFORMIN drug, by RecordId.
                    Assert.Equal(new[] { id.ToString() }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RecordId"].Value.ToString()));
                    // Double-clicking row 0, column 2, of the list loads that drug into the form
                    // for editing.
                    Call(form, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(2, 0));
                    Assert.Equal("METFORMIN " + tag, Find<TextBox>(form, "txtDIDrugDesc").Text);
                    Find<TextBox>(form, "txtDIManufacturer").Text = "TEVA";
                    Find<NumGARLADORCtrl>(form, "txtAcquisitionCost").textBox1.Text = "12.50";
                    Click(form, "btnDISave");
                });
                Assert.Contains("DRUG SAVED SUCCESSFULLY..!!", messages);
            }
            DataTable dt = DB.GetData("select Manufacturer, Acquisition_Cost, Drug_Name from rx_drug where RecordID = " + id);
            Assert.Equal("TEVA", dt.Rows[0]["Manufacturer"].ToString());
            Assert.Equal(12.50m, Convert.ToDecimal(dt.Rows[0]["Acquisition_Cost"]));
            Assert.Equal("METFORMIN " + tag, dt.Rows[0]["Drug_Name"].ToString());
            // Saving a changed acquisition cost logs it in rx_drugpricehistory, with AcqCost
            // "12.50", under the edited drug's id.
            Assert.Equal("12.50", DB.GetDataField("select AcqCost from rx_drugpricehistory where DrugID = " + id, "AcqCost", 0));
            // The other drug gets no history row.
            Assert.Equal(0, DB.GetData("select RecordID from rx_drugpricehistory where DrugID = " + other).Rows.Count);
        }

        /// <summary>A one-click item whose id has an rx_drug row: the drug form's search boxes list the items, and Add reads the rx_drug row of the picked id.</summary>
        static long ItemWithRxDrug(string name, string tag)
        {
            // Adds the one-click item and takes its new id.
            long item = Convert.ToInt64(DB.GetData("insert into POS_OneClickItem (ItemName, Price, Tax, Is_Active) values (@N, 1, 0, 1); select scope_identity() as id",
                new[] { new SqlParameter("@N", name) }).Rows[0]["id"]);
            // An rx_drug row with the same RecordID is needed; if none exists, one is inserted
            // with identity_insert on to force that id. For example, item 57 gets rx_drug 57 named
            // "GENERIC " plus the tag, NDC "888" plus the tag. If a row with that id already
            // exists, it is kept as it is.
            if (DB.GetData("select RecordID from rx_drug where RecordID = " + item).Rows.Count == 0)
                DB.GetData("set identity_insert rx_drug on; insert into rx_drug (RecordID, Drug_Name, NDC_ProductID, Active_Drug, Status) values (" + item + ", @N, @Ndc, 1, 1); set identity_insert rx_drug off",
                    new[] { new SqlParameter("@N", "GENERIC " + tag), new SqlParameter("@Ndc", "888" + tag) });
            return item;
        }

        /// <summary>Shows the drug in the form, with the search boxes' item query loaded as Login loads it.</summary>
        static Drug OpenDrug(long id)
        {
            Drug form = new Drug();
            form.Show();
            // The id is set after Show, and getData then loads that drug into the controls.
            form.iDrugId = id.ToString();
            form.getData();
            using (Login login = new Login())
                typeof(Login).GetMethod("LoadDrug", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
            return form;
        }

        [Fact]
        public void GenericBrandBoxListsItemsAsTypedAndAddLinksTheRxDrugOfThePickedId()
        {
            string tag = Tag();
            long item = ItemWithRxDrug("D2 CO " + tag, tag);
            // Read from the database because the rx_drug row with the item's id may be an existing
            // row with another name.
            string generic = DB.GetDataField("select Drug_Name from rx_drug where RecordID = " + item, "Drug_Name", 0);
            long brand = AddDrug("BRAND " + tag, "444" + tag);
            Action<Drug> link = form =>
            {
                SearchCombo box = Find<SearchCombo>(form, "txtGenericBrand");
                // Typing the item name filters the DGVsearchDrug list down to that one item.
                box.TextBox1.Text = "D2 CO " + tag;
                DataGridView found = Find<DataGridView>(form, "DGVsearchDrug");
                Assert.Equal(new[] { "D2 CO " + tag }, found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ItemName"].Value.ToString()));
                // Clicking the first row picks it, and the box's GetID becomes the item id.
                Raise(found, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(item.ToString(), box.GetID);
                Click(form, "btnSaveBrandDrug");
                // The link grid shows the rx_drug name for the picked id, not the item name. The
                // blank new row is skipped.
                Assert.Equal(new[] { generic }, Find<DataGridView>(form, "dgvBrandGenDrug").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["DrugName"].Value.ToString()));
            };
            List<string> messages = MessageBoxes.Capture(() =>
            {
                using (Drug form = OpenDrug(brand))
                {
                    link(form);
                    // Saves the brand drug with its link. This is the only message the whole block
                    // may raise.
                    Click(form, "btnDISave");
                }
                // A new drug, its link table still the blank one, takes the link as well.
                using (Drug form = new Drug())
                {
                    form.Show();
                    // The new drug is never saved, so the only messages allowed are those from the
                    // first block.
                    link(form);
                }
            });
            // Exactly one message: the save of the brand drug.
            Assert.Equal(new[] { "DRUG SAVED SUCCESSFULLY..!!" }, messages);
            // The drug with its link opens with no message, its list hiding the linked id.
            Drug reopened = null;
            Assert.Empty(MessageBoxes.Capture(() => reopened = OpenDrug(brand)));
            using (reopened)
            {
                DataGridView links = Find<DataGridView>(reopened, "dgvBrandGenDrug");
                Assert.Equal(new[] { generic }, links.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DrugName"].Value.ToString()));
                // The linked id column stays hidden on a reopened drug.
                Assert.False(links.Columns["GenDrugID"].Visible);
            }
        }

        /// <summary>Picks the item from the Compound tab's ingredient list and adds it, Qty 2.</summary>
        static void AddIngredient(Drug form, string name)
        {
            SearchCombo box = Find<SearchCombo>(form, "txtCDDNamePId1");
            // The box's Enter event is raised before typing, as focusing the box would raise it.
            Raise(box, "OnEnter", EventArgs.Empty);
            box.TextBox1.Text = name;
            // Picks the first row of the ingredient list, which holds the typed item.
            Raise(Find<DataGridView>(form, "DGVsearchDrug1"), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            // The pick writes the item name back into the box.
            Assert.Equal(name, box.TextBox1.Text);
            Find<TextBox>(form, "txtQuantity1").Text = "2";
            Click(form, "btnCmdAdd");
        }

        [Fact]
        public void CompoundIngredientsPickedFromTheListAreSavedAndAReopenedCompoundTakesAThird()
        {
            string tag = Tag();
            // Three items, each with an rx_drug row of the same id, to use as ingredients.
            long[] items = new[] { "D3 CO ", "D4 CO ", "D5 CO " }.Select(n => ItemWithRxDrug(n + tag, tag)).ToArray();
            // drug takes three ingredients over three opens; single takes one, for the delete
            // case.
            long drug = AddDrug("COMPOUND " + tag, "555" + tag), single = AddDrug("COMPOUND " + tag + "B", "556" + tag);
            List<string> messages = MessageBoxes.Capture(() =>
            {
                using (Drug form = OpenDrug(drug))
                {
                    AddIngredient(form, "D3 CO " + tag);
                    AddIngredient(form, "D4 CO " + tag);
                    // The first save stores two ingredients.
                    Click(form, "btnDISave");
                }
                using (Drug form = OpenDrug(drug))
                {
                    AddIngredient(form, "D5 CO " + tag);
                    // The reopened compound shows its two stored ingredients plus the newly added
                    // one.
                    Assert.Equal(3, Find<DataGridView>(form, "dgvCompound").Rows.Count);
                    Click(form, "btnDISave");
                }
                using (Drug form = OpenDrug(drug))
                    Assert.Equal(new[] { "1", "2", "3" }, Find<DataGridView>(form, "dgvCompound").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SNo"].Value.ToString()));
                // Deleting a compound's only ingredient takes its cost off the subtotal.
                using (Drug form = OpenDrug(single))
                {
                    AddIngredient(form, "D3 CO " + tag);
                    // Adding the ingredient raises the subtotal above 0.00.
                    Assert.NotEqual("0.00", Find<TextBox>(form, "txtSubTotal").Text);
                    // Clicking the ingredient row puts it into the edit fields.
                    Raise(Find<DataGridView>(form, "dgvCompound"), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                    // The ingredient being edited, given no quantity, is refused and stays.
                    Find<TextBox>(form, "txtQuantity1").Text = "";
                    // The edit is refused with the quantity message, and the row stays in the
                    // grid.
                    Click(form, "btnCmdAdd");
                    Assert.Equal(1, Find<DataGridView>(form, "dgvCompound").Rows.Count);
                    // Deleting the only ingredient brings the subtotal back to 0.00.
                    Click(form, "btnCmdDelete");
                    Assert.Equal("0.00", Find<TextBox>(form, "txtSubTotal").Text);
                }
            });
            // Two saves, then the quantity refusal, in that order, and nothing else.
            Assert.Equal(new[] { "DRUG SAVED SUCCESSFULLY..!!", "DRUG SAVED SUCCESSFULLY..!!", "INVALID COMPOUND DRUG QUANTITY" }, messages);
            // The stored ingredient ids, in RecordID order, are the three item ids in the order
            // they were added.
            Assert.Equal(items.Select(i => i.ToString()), DB.GetData("select CompDrugID from rx_drugcompdetail where DrugID = " + drug + " order by RecordID").Rows.Cast<DataRow>().Select(r => r["CompDrugID"].ToString()));
        }

        [Fact]
        public void PlanDialogRefusesAnUnpickedPlanUpdatesTheClickedRowAndAddsAfterClearOrUpdate()
        {
            long drug = AddDrug("ATORVASTATIN " + Tag(), "999" + Tag());
            // The pack row the dialog works on, with Status 0.
            long pack = Convert.ToInt64(DB.GetData("insert into Rx_DrugPackage (DrugID, Package, Status) values (@Drug, '30', 0); select scope_identity() as id",
                new[] { new SqlParameter("@Drug", drug) }).Rows[0]["id"]);
            // A seeded plan looked up by name.
            string plan = DB.GetDataField("select RecordID from RX_Insurance where PlanName = 'MEDICARE PART D'", "RecordID", 0);
            // An existing plan reference with RxPrice 9.90 under that pack.
            string row = DB.GetData("insert into Rx_DrugPlanRef (DrugPackRefID, PlanID, PseudoDin, PackSize, Cost, RxPrice) values (@Pack, @Plan, 'PD1', '30', '7.50', '9.90'); select scope_identity() as id",
                new[] { new SqlParameter("@Pack", pack), new SqlParameter("@Plan", plan) }).Rows[0]["id"].ToString();
            // The stored row as "PlanID RxPrice", for example "2 9.90".
            Func<string> stored = () => DB.GetData("select PlanID, RxPrice from Rx_DrugPlanRef where RecordID = " + row).Rows.Cast<DataRow>().Select(r => r["PlanID"] + " " + r["RxPrice"]).Single();
            // The number of plan references under the pack.
            Func<int> count = () => DB.GetData("select RecordID from Rx_DrugPlanRef where DrugPackRefID = " + pack).Rows.Count;
            using (DrugPlanRef dialog = new DrugPlanRef { DrugPackRefID = pack.ToString() })
            {
                DataGridView plans = Find<DataGridView>(dialog, "dgvPlans");
                List<string> refused = MessageBoxes.Capture(() =>
                {
                    dialog.Show();
                    // Clicks the existing row, then clears the fields. Add with no plan picked is
                    // refused.
                    Call(dialog, "dgvPlans_CellClick", plans, new DataGridViewCellEventArgs(0, 0));
                    Click(dialog, "btnClear");
                    Click(dialog, "btnAddPlan");
                });
                Assert.Equal(new[] { "INVALID PLAN SELECTED..!!" }, refused);
                // The refused Add left the clicked row unchanged.
                Assert.Equal(plan + " 9.90", stored());
                // The RecordID column is hidden from the grid.
                Assert.False(plans.Columns["RecordID"].Visible);

                // After Clear, Add inserts: the newest row lists first, the clicked one second.
                List<string> added = MessageBoxes.Capture(() =>
                {
                    Find<ComboBox>(dialog, "cmbPlan").SelectedValue = Convert.ToInt32(plan);
                    Find<TextBox>(dialog, "txtpackSize").Text = "60";
                    Find<TextBox>(dialog, "txtPseudoDin").Text = "PD2";
                    Find<TextBox>(dialog, "txtCost").Text = "14.00";
                    Find<TextBox>(dialog, "txtRxPrice").Text = "18.00";
                    // After Clear, Add inserts a new reference instead of updating the row clicked
                    // earlier.
                    Click(dialog, "btnAddPlan");
                });
                Assert.Equal(new[] { "ADDED SUCCESSFULLY..!!" }, added);
                // The original row keeps its price; only the count grows.
                Assert.Equal(plan + " 9.90", stored());
                Assert.Equal(2, count());

                List<string> updated = MessageBoxes.Capture(() =>
                {
                    // The newest row lists first, so row 1 is the original reference.
                    Call(dialog, "dgvPlans_CellClick", plans, new DataGridViewCellEventArgs(0, 1));
                    Assert.Equal("MEDICARE PART D", Find<ComboBox>(dialog, "cmbPlan").Text);
                    Find<TextBox>(dialog, "txtRxPrice").Text = "12.00";
                    // The first Add updates the clicked row to 12.00. The second Add, with no row
                    // clicked in between, inserts another reference.
                    Click(dialog, "btnAddPlan");
                    Click(dialog, "btnAddPlan");
                });
                Assert.Equal(new[] { "UPDATED SUCCESSFULLY..!!", "ADDED SUCCESSFULLY..!!" }, updated);
                Assert.Equal(plan + " 12.00", stored());
                // Update plus one insert gives three rows.
                Assert.Equal(3, count());

                // Remove deletes the picked row, which leaves the grid; the next Add inserts.
                Assert.Equal(new[] { "DELETED SUCCESSFULLY..!!" }, MessageBoxes.Capture(() =>
                {
                    // Row 0 is the newest reference, the one the second Add inserted.
                    Call(dialog, "dgvPlans_CellClick", plans, new DataGridViewCellEventArgs(0, 0));
                    Click(dialog, "btnRemove");
                }));
                // Remove deletes that row from the database and the grid.
                Assert.Equal(2, count());
                Assert.Equal(2, plans.Rows.Count);
                // The button reads "Add" again, so the next press inserts.
                Assert.Equal("Add", Find<Button>(dialog, "btnAddPlan").Text);
            }
        }

        [Fact]
        public void PlanDialogOfAnUnsavedPackKeepsItsRowsInMemoryWhereUpdateAndRemoveWork()
        {
            // DrugPackRefID "0" stands for a pack not yet saved. The count of stored references
            // under 0 must not change.
            Func<int> stored = () => DB.GetData("select RecordID from Rx_DrugPlanRef where DrugPackRefID = 0").Rows.Count;
            int before = stored();
            using (DrugPlanRef dialog = new DrugPlanRef { DrugPackRefID = "0" })
            {
                DataGridView plans = Find<DataGridView>(dialog, "dgvPlans");
                Assert.Empty(MessageBoxes.Capture(() =>
                {
                    dialog.Show();
                    foreach (string din in new[] { "PD1", "PD2" })
                    {
                        // The second plan of the list.
                        Find<ComboBox>(dialog, "cmbPlan").SelectedIndex = 1;
                        Find<TextBox>(dialog, "txtpackSize").Text = "30";
                        Find<TextBox>(dialog, "txtPseudoDin").Text = din;
                        Find<TextBox>(dialog, "txtCost").Text = "7.50";
                        Find<TextBox>(dialog, "txtRxPrice").Text = "9.90";
                        Click(dialog, "btnAddPlan");
                    }
                    // Row 1 is PD2: in memory, the rows stay in the order they were added.
                    Call(dialog, "dgvPlans_CellClick", plans, new DataGridViewCellEventArgs(0, 1));
                    Find<TextBox>(dialog, "txtRxPrice").Text = "12.00";
                    // Add after clicking a row updates that row in dtData instead of adding a
                    // third.
                    Click(dialog, "btnAddPlan");
                }));
                // The rows are in the dialog's dtData table, not in the database.
                Assert.Equal(new[] { "PD1 9.90", "PD2 12.00" }, dialog.dtData.Rows.Cast<DataRow>().Select(r => r["DIN"] + " " + r["RxPrice"]));

                MessageBoxes.Capture(() =>
                {
                    // Row 0 is PD1; Remove drops it from dtData and from the grid.
                    Call(dialog, "dgvPlans_CellClick", plans, new DataGridViewCellEventArgs(0, 0));
                    Click(dialog, "btnRemove");
                });
                Assert.Equal(new[] { "PD2" }, dialog.dtData.Rows.Cast<DataRow>().Select(r => r["DIN"].ToString()));
                Assert.Equal(1, plans.Rows.Count);
            }
            // Nothing was written under pack 0.
            Assert.Equal(before, stored());
        }

        [Fact]
        public void DisplayAllListsActiveAndInactiveDrugsButNotDeletedOnes()
        {
            string tag = Tag();
            AddDrug("ACTIVE " + tag, "333" + tag);
            AddDrug("INACTIVE " + tag, "444" + tag, 0);
            long deleted = AddDrug("DELETED " + tag, "555" + tag);
            // Status 2 marks the drug deleted. Active_Drug is still 1.
            DB.GetData("update rx_drug set Status = 2 where RecordID = " + deleted);
            using (Drug form = new Drug())
            {
                MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Click(form, "btnDisplay");
                    // Display, then Display All, fills the list with every drug that is not
                    // deleted.
                    Click(form, "btnDisplayAll");
                });
                DataGridView list = Find<DataGridView>(form, "dgvList");
                // Only this test's drugs, keyed by name. ToDictionary throws if a name is listed
                // twice.
                var rows = list.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Drug Name"].Value.ToString().EndsWith(tag))
                    .ToDictionary(r => r.Cells["Drug Name"].Value.ToString(), r => r.Cells["Status"].Value.ToString());
                // Active_Drug 1 shows Y and 0 shows N. The deleted drug is absent.
                Assert.Equal(new Dictionary<string, string> { { "ACTIVE " + tag, "Y" }, { "INACTIVE " + tag, "N" } }, rows);
            }
        }

        [Fact]
        public void AddAPackageWithAPriceForEachSeededPlanThatEditPackShows()
        {
            string tag = Tag();
            long drug = AddDrug("LISINOPRIL " + tag, "666" + tag);
            // The two sample plans db/schema.sql seeds.
            string[] plans = { "BLUE CROSS RX", "MEDICARE PART D" };
            List<string> shown = new List<string>();
            using (Drug form = new Drug())
            {
                // The drug form opens AddDrugPack modally. Inside its step, btnAddNewPack opens
                // DrugPlanRef modally too; the timer keeps ticking in that nested loop and runs
                // the DrugPlanRef step. When that dialog exits, the AddDrugPack step goes on to
                // btnOk.
                Drive(() =>
                {
                    form.Show();
                    form.iDrugId = drug.ToString();
                    Click(form, "btnAddNewPack");
                },
                Step<AddDrugPack>(pack =>
                {
                    Find<TextBox>(pack, "txtPack").Text = "30";
                    Find<TextBox>(pack, "txtUnitCost").Text = "0.25";
                    Click(pack, "btnAddNewPack");
                    Click(pack, "btnOk");
                }),
                Step<DrugPlanRef>(dialog =>
                {
                    ComboBox plan = Find<ComboBox>(dialog, "cmbPlan");
                    for (int i = 0; i < plans.Length; i++)
                    {
                        // Picks each plan by its exact name.
                        plan.SelectedIndex = plan.FindStringExact(plans[i]);
                        // The pseudo DINs are "PD0" and "PD1" plus the tag.
                        Find<TextBox>(dialog, "txtPseudoDin").Text = "PD" + i + tag;
                        Find<TextBox>(dialog, "txtpackSize").Text = "30";
                        Find<TextBox>(dialog, "txtCost").Text = "7.50";
                        // Gives the two plans RxPrice 9.90 and 9.91.
                        Find<TextBox>(dialog, "txtRxPrice").Text = "9.9" + i;
                        Click(dialog, "btnAddPlan");
                    }
                    Click(dialog, "btnExit");
                }));
                // The drug form lists the one new pack.
                Assert.Equal(1, Find<DataGridView>(form, "dgvpackage").Rows.Count);

                Drive(() =>
                {
                    // Selects the pack row first; Edit Pack works on the selected row.
                    Call(form, "dgvpackage_CellClick", Find<DataGridView>(form, "dgvpackage"), new DataGridViewCellEventArgs(0, 0));
                    Click(form, "btnEditPack");
                },
                Step<AddDrugPack>(pack =>
                {
                    // Records each plan row shown by the edit dialog as "PlanName RxPrice" before
                    // cancelling.
                    shown.AddRange(Find<DataGridView>(pack, "dgvPlan").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PlanName"].Value + " " + r.Cells["RxPrice"].Value));
                    Click(pack, "btnCancel");
                }));
            }
            // Sorted, because the dialog's row order is not under test.
            Assert.Equal(new[] { "BLUE CROSS RX 9.90", "MEDICARE PART D 9.91" }, shown.OrderBy(p => p));
            DataTable dt = DB.GetData("select p.Package, r.PseudoDin from Rx_DrugPackage p join Rx_DrugPlanRef r on r.DrugPackRefID = p.RecordID where p.DrugID = " + drug + " order by r.PseudoDin");
            // Both references are stored under the drug's one pack, of size 30.
            Assert.Equal(new[] { "30 PD0" + tag, "30 PD1" + tag }, dt.Rows.Cast<DataRow>().Select(r => r["Package"] + " " + r["PseudoDin"]));
        }

        [Fact]
        public void EditingAPackKeepsItsPricesAndDates()
        {
            string tag = Tag();
            long drug = AddDrug("ATENOLOL " + tag, "777" + tag);
            // A pack with every field the edit must keep: prices, expiry, dates, split label and
            // shrink flags.
            long pack = Convert.ToInt64(DB.GetData("insert into Rx_DrugPackage (DrugID, Package, UnitCost, Expiry, LastOnlineDate, LastModifiedDate, sellingUnitPrice, sellingAcqPrice, splitlabel, shrink, Status) "
                + "values (@Drug, '30', '0.25', '2027-03-31', '2026-01-15', '2026-02-20', '0.45', '0.30', 1, 1, 0); select scope_identity() as id", new[] { new SqlParameter("@Drug", drug) }).Rows[0]["id"]);
            // A plan reference under the pack, so the edit dialog has a plan row to tick.
            DB.GetData("insert into Rx_DrugPlanRef (DrugPackRefID, PlanID, PseudoDin, PackSize, Cost, RxPrice) values (" + pack + ", 1, 'PD" + tag + "', '30', '7.50', '9.90')");
            using (Drug form = new Drug())
            {
                List<string> messages = Drive(() =>
                {
                    form.Show();
                    form.iDrugId = drug.ToString();
                    form.getData();
                    // Selects the stored pack so Edit Pack opens it.
                    Call(form, "dgvpackage_CellClick", Find<DataGridView>(form, "dgvpackage"), new DataGridViewCellEventArgs(0, 0));
                    Click(form, "btnEditPack");
                },
                Step<AddDrugPack>(dialog =>
                {
                    // Only the pack size is changed.
                    Find<TextBox>(dialog, "txtPack").Text = "60";
                    // A plan row ticked and unticked again leaves the pack being edited.
                    for (int i = 0; i < 2; i++)
                        Call(dialog, "dgvPlan_CellClick", Find<DataGridView>(dialog, "dgvPlan"), new DataGridViewCellEventArgs(0, 0));
                    // OK raises no message.
                    Click(dialog, "btnOk");
                }));
                Assert.Empty(messages);
            }
            // Editing updates the pack in place; no second pack is inserted for the drug.
            Assert.Single(DB.GetData("select RecordID from Rx_DrugPackage where DrugID = " + drug).Rows.Cast<DataRow>());
            DataRow row = DB.GetData("select * from Rx_DrugPackage where RecordID = " + pack).Rows[0];
            Assert.Equal("60", row["Package"].ToString());
            // Fields the dialog did not touch keep their stored values.
            Assert.Equal("0.45", row["sellingUnitPrice"].ToString());
            Assert.Equal("0.30", row["sellingAcqPrice"].ToString());
            Assert.Equal(1, Convert.ToInt32(row["splitlabel"]));
            Assert.Equal(1, Convert.ToInt32(row["shrink"]));
            Assert.Equal(new DateTime(2027, 3, 31), Convert.ToDateTime(row["Expiry"]).Date);
        }

        /// <summary>The form class is internal; it is made as MDIPOS and the sale screen make it.</summary>
        static Form NewOneClickItem()
        {
            // The class is looked up by full name and built through its non-public constructor
            // (the true argument). A missing type gives null and makes Activator throw.
            return (Form)Activator.CreateInstance(typeof(Drug).Assembly.GetType("DrateFen.POS.POSOneClickItem"), true);
        }

        static DataRow Item(string name)
        {
            DataTable dt = DB.GetData("select * from POS_OneClickItem where ItemName = @N", new[] { new SqlParameter("@N", name) });
            // null when no item has that name.
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        [Fact]
        public void OneClickItemIsAddedFoundEditedAndDeactivated()
        {
            string tag = Tag();
            using (Form form = NewOneClickItem())
            {
                List<string> messages = MessageBoxes.Capture(() =>
                {
                    form.Show();
                    // The name is typed in mixed case.
                    Find<TextBox>(form, "txtItemName").Text = "Cough Drops " + tag;
                    Find<TextBox>(form, "txtPrice").Text = "3.49";
                    Find<TextBox>(form, "txttax").Text = "8";
                    Click(form, "btnSave");
                });
                Assert.Contains("ONE CLICK ITEM ADDED SUCCESSFULLY.", messages);
                // The item is stored under the upper-cased name and starts active.
                Assert.Equal(1, Convert.ToInt32(Item("COUGH DROPS " + tag)["Is_Active"]));

                MessageBoxes.Capture(() =>
                {
                    Click(form, "btnDisplay");
                    // A partial name is enough for the search.
                    Find<TextBox>(form, "txtSearchItem").Text = "COUGH";
                    Click(form, "btnSearch");
                    DataGridView grid = Find<DataGridView>(form, "dgvBatchCash");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ItemName"].Value.ToString() == "COUGH DROPS " + tag);
                    // The private setdata loads the item with that record id into the form for
                    // editing.
                    Call(form, "setdata", row.Cells["Recordid"].Value.ToString());
                    Find<TextBox>(form, "txtPrice").Text = "3.99";
                    // Unticking Active and saving deactivates the item rather than deleting it.
                    Find<CheckBox>(form, "chkActive").Checked = false;
                    Click(form, "btnSave");
                });
            }
            DataRow item = Item("COUGH DROPS " + tag);
            Assert.Equal(3.99m, Convert.ToDecimal(item["Price"]));
            Assert.Equal(0, Convert.ToInt32(item["Is_Active"]));
            // Tax, not touched in the edit, keeps 8.
            Assert.Equal(8m, Convert.ToDecimal(item["Tax"]));
        }

        [Fact]
        public void OneClickItemIsNeitherChangedNorDeletedByAReadOnlyUser()
        {
            string tag = Tag();
            long item = Convert.ToInt64(DB.GetData("insert into POS_OneClickItem (ItemName, Price, Is_Active) values (@N, 2.00, 1); select scope_identity() as id", new[] { new SqlParameter("@N", "GAUZE " + tag) }).Rows[0]["id"]);
            // A bare user row, tagged RO plus the tag.
            long user = Convert.ToInt64(DB.GetData("insert into rx_user (UserID, UserName, Status) values (@N, @N, 1); select scope_identity() as id", new[] { new SqlParameter("@N", "RO" + tag) }).Rows[0]["id"]);
            // AppId 192 with read-only rights and no full access. The test expects these rights to
            // govern the one-click item form.
            DB.GetData("insert into UserRights (UserId, AppId, FullAccess, ReadOnly) values (" + user + ", 192, 0, 1)");
            // The form sees this user as logged in. The next test's constructor puts ADMIN back.
            GlobalVariables.UserId = "RO" + tag;
            GlobalVariables.UserRID = user.ToString();
            using (Form form = NewOneClickItem())
            {
                // Whatever messages the form raises are ignored; only the stored row is checked.
                MessageBoxes.Capture(() =>
                {
                    form.Show();
                    Call(form, "setdata", item.ToString());
                    Find<TextBox>(form, "txtPrice").Text = "9.99";
                    Click(form, "btnSave");
                    Click(form, "btnDelete");
                });
            }
            // The price is unchanged. The row also still exists: after a delete, Item would return
            // null and this line would throw.
            Assert.Equal(2.00m, Convert.ToDecimal(Item("GAUZE " + tag)["Price"]));
        }

        [Fact]
        public void OneClickItemFromTheSaleScreenKeepsTheScannedBarcodeAndCloses()
        {
            string tag = Tag();
            Form form = NewOneClickItem();
            // IsFromPOS is a public field, set to "1" before Show, as the sale screen opening the
            // form sets it.
            form.GetType().GetField("IsFromPOS").SetValue(form, "1");
            // The scanned barcode is in the box before the form is shown.
            Find<TextBox>(form, "txtBarCode").Text = "0300" + tag;
            MessageBoxes.Capture(() =>
            {
                form.Show();
                Find<TextBox>(form, "txtItemName").Text = "Lip Balm " + tag;
                Find<TextBox>(form, "txtPrice").Text = "1.99";
                Click(form, "btnSave");
            });
            // Saving from the sale screen closes the form.
            Assert.True(form.IsDisposed || !form.Visible);
            Assert.Equal("0300" + tag, Item("LIP BALM " + tag)["BarCode"].ToString());
            // The save sets the global flag telling the sale screen that an item was added.
            Assert.True(GlobalVariables.IsOneClickAdded);
        }

        [Fact]
        public void SigisImportReadsTheFileLinesByTheLayoutSkippingTheHeader()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sigis" + Tag());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "items.txt");
            // Fixed-width lines: UPC in 12 characters, description in 60, then the category. The
            // first line is a header.
            File.WriteAllLines(file, new[]
            {
                "UPC".PadRight(12) + "ITEMDESCRIPTION".PadRight(60) + "CATG",
                "030045000123" + "BANDAGES 30CT".PadRight(60) + "FA01",
                "030045000456" + "THERMOMETER".PadRight(60) + "DX02",
            });
            using (AddSigisOtcItem form = new AddSigisOtcItem())
            {
                form.Show();
                // btnInvoiceImport_Click hands each file of the folder picked here.
                DB.GetData("delete from POS_SigisOtcItemDetail");
                // Calls the private import with the file path.
                Call(form, "ExtractSigisItemFile", file);
            }
            DataTable dt = DB.GetData("select UPC, ItemDescription, Category from POS_SigisOtcItemDetail order by UPC");
            // Two rows, one per data line; the header line was skipped.
            Assert.Equal(new[] { "030045000123", "030045000456" }, dt.Rows.Cast<DataRow>().Select(r => r["UPC"].ToString()));
            Assert.Equal("THERMOMETER", dt.Rows[1]["ItemDescription"].ToString());
            // The category is the text after the 60-character description, for example DX02.
            Assert.Equal("DX02", dt.Rows[1]["Category"].ToString());

            // A line shorter than the layout stops the import with a message.
            File.AppendAllLines(file, new[] { "" });
            using (AddSigisOtcItem form = new AddSigisOtcItem())
            {
                form.Show();
                // The blank line added at the end raises exactly one message.
                Assert.Single(MessageBoxes.Capture(() => Call(form, "ExtractSigisItemFile", file)));
            }

            // Through the folder dialog: a folder whose file fails keeps the rows already there; one that reads replaces them.
            Type dialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            // Drives the form's import button. The step finds the internal DialogForm that
            // CommonDialog shows, gets the FolderBrowserDialog through its owner field, and sets
            // the dialog's private selectedPath to dir. Setting DialogResult to OK then closes it
            // as if the folder had been picked.
            Func<List<string>> import = () =>
            {
                using (AddSigisOtcItem form = new AddSigisOtcItem())
                    return Drive(() => { form.Show(); Click(form, "btnInvoiceImport"); }, new KeyValuePair<Type, Action<Form>>(dialogForm, f =>
                    {
                        object dialog = dialogForm.GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, dir);
                        f.DialogResult = DialogResult.OK;
                    }));
            };
            // The stored UPCs in order.
            Func<IEnumerable<string>> upcs = () => DB.GetData("select UPC from POS_SigisOtcItemDetail order by UPC").Rows.Cast<DataRow>().Select(r => r["UPC"].ToString());
            // Seeds one row, so the test can see whether an import kept or replaced it.
            DB.GetData("delete from POS_SigisOtcItemDetail; insert into POS_SigisOtcItemDetail (UPC) values ('OLD')");
            // The folder's file still ends in the blank line, so the import raises one message and
            // the OLD row stays.
            Assert.Single(import());
            Assert.Equal(new[] { "OLD" }, upcs());
            // Keeps the header and the two item lines, dropping the blank line.
            File.WriteAllLines(file, File.ReadAllLines(file).Take(3));
            Assert.Empty(import());
            // The import that reads cleanly replaces OLD with the file's two items.
            Assert.Equal(new[] { "030045000123", "030045000456" }, upcs());
        }
    }
}
