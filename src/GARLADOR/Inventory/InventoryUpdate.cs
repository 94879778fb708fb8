/*
 * Records an inventory receipt for an item bought from a vendor. The constructor checks the user's
 * rights and builds the form only when access is granted. Load fills the vendor and inventory-type
 * lists, each with a leading "Select" row. Save checks the fields in screen order, stopping at the
 * first bad one, then hands the values to the business-layer InventoryUpdate object as strings.
 * Flag is set by the rights check and read again when Load finishes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrateFen.BLL;
using static DrateFen.Validation;

namespace GARLADOR.Inventory
{
    /// <summary>
    /// "Inventory Update": takes stock of an OTC item in from a vendor. The line is kept as a "Purchased" movement, which
    /// the inventory ledger shows and Return Inventory returns from, and the quantity goes onto the item's quantity on hand.
    /// </summary>
    public partial class InventoryUpdate : Form
    {
        /// <summary>
        /// Rights level from the check, either "FullAccess" or "ReadOnly"; Load enables Save only
        /// for "FullAccess".
        /// </summary>
        public string Flag = "";

        public InventoryUpdate()
        {
            try
            {
                // Tag holds the check's result. Controls are created only when the check passes.
                this.Tag = CheckUserRights();
                if ((bool)this.Tag == false)
                    this.Close();
                else
                    InitializeComponent();
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.InventoryUpdate", "InventoryUpdate", ex.Message, ex);
            }
        }

        private bool CheckUserRights()
        {
            // "171" is the rights key this screen is checked against.
            Flag = ClsGeneral.GetUserRights("171");
            if (Flag != "FullAccess" && Flag != "ReadOnly")
            {
                v.MsgBox("You are not Authorized. \n\r Please contact your Administrator");
                return false;
            }
            return true;
        }

        private void InventoryUpdate_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable vendors = new Vendor().VendorList();
                // A "Select" row with id 0 is put at index 0, so SelectedIndex 0 means nothing was
                // chosen; Save rejects an index of 0 or less.
                DataRow row = vendors.NewRow();
                row["RecordId"] = 0;
                row["VendorName"] = "Select";
                vendors.Rows.InsertAt(row, 0);
                cmbVendor.DataSource = vendors;
                cmbVendor.DisplayMember = "VendorName";
                cmbVendor.ValueMember = "RecordId";

                DataTable types = DB.GetData("select RecordID, InvType from rx_inventorytype where isnull(status,0)=1 order by recordid desc");
                row = types.NewRow();
                row["RecordID"] = 0;
                row["InvType"] = "Select";
                types.Rows.InsertAt(row, 0);
                cmbInventoryType.DataSource = types;
                cmbInventoryType.DisplayMember = "InvType";
                cmbInventoryType.ValueMember = "RecordID";
                txtItem.TextBox1.Focus();
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.InventoryUpdate", "InventoryUpdate_Load", ex.Message, ex);
            }
            finally
            {
                // This runs in finally, so Save stays disabled for read-only users even when
                // loading the lists failed.
                btnSave.Enabled = Flag == "FullAccess";
                ClsGeneral.EnabledButton(new Button[] { btnSave }, btnSave.Enabled);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // cost starts at 0 so that a blank Acq Cost is saved as 0.
                decimal qty, cost = 0;
                // The item counts as chosen only when both the search text and txtItem.Tag are
                // non-blank; Tag supplies the ItemID.
                if (txtItem.TextBox1.Text.Trim() == "" || txtItem.Tag == null || txtItem.Tag.ToString().Trim() == "")
                {
                    v.MsgBox("Please Enter valid Item Name");
                    txtItem.TextBox1.Focus();
                }
                else if (cmbVendor.SelectedIndex <= 0)
                {
                    v.MsgBox("Please Select Vendor");
                    cmbVendor.Focus();
                }
                else if (!decimal.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
                {
                    v.MsgBox("Please Enter Qty..!!");
                    txtQty.Focus();
                }
                else if (txtAcqCost.Text.Trim() != "" && !decimal.TryParse(txtAcqCost.Text.Trim(), out cost))
                {
                    v.MsgBox("Invalid Acq Cost");
                    txtAcqCost.Focus();
                }
                else if (cmbInventoryType.SelectedIndex <= 0)
                {
                    v.MsgBox("Invalid Inventory Type");
                    cmbInventoryType.Focus();
                }
                else
                {
                    DrateFen.BLL.InventoryUpdate obj = new DrateFen.BLL.InventoryUpdate();
                    obj.ItemID = txtItem.Tag.ToString().Trim();
                    obj.VendorID = cmbVendor.SelectedValue.ToString();
                    obj.InvoiceNO = txtInvoiceNo.Text.Trim();
                    obj.Particular = txtParticular.Text.Trim();
                    // Quantity and cost are passed as text made by decimal.ToString.
                    obj.QtyCredited = qty.ToString();
                    obj.AcqCost = cost.ToString();
                    obj.InventoryType = cmbInventoryType.SelectedValue.ToString();
                    obj.CreatedBy = GlobalData.GlobalVariables.UserRID;
                    // Success is detected by comparing the returned string with the name of
                    // Result.Success; any other result leaves the form as it was, with no message.
                    if (obj.AddInventory(obj) == DrateFen.Utils.Result.Success.ToString())
                    {
                        v.MsgBox("Inventory Updated Successfully..!!");
                        // Only the item and text boxes are cleared; the vendor and inventory type
                        // stay selected for the next line.
                        txtItem.TextBox1.Text = "";
                        txtItem.Tag = "";
                        txtInvoiceNo.Text = "";
                        txtParticular.Text = "";
                        txtQty.Text = "";
                        txtAcqCost.Text = "";
                        txtItem.TextBox1.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                v.MsgBox(ex.Message);
                Errorlog.WriteError("GARLADOR.InventoryUpdate", "btnSave_Click", ex.Message, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InventoryUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
