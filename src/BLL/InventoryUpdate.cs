/*
 * Keeps the stock ledger of OTC items: AddInventory writes a purchase line, ReturnInventory
 * writes, changes or deletes a return against a purchase line, and the Get methods read the ledger
 * back. Each write pairs its row change with MoveStock, which adds a signed quantity to the item's
 * Qty_In_Hand. Returns also keep the purchase line's ReturnedQty equal to the sum of its returns.
 * Ledger reads share LedgerQuery and hand back the table wrapped in a new DataSet, and parse
 * failures of the string properties are not caught here but reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL
{
    /// <summary>
    /// Stock movements of the OTC items (pos_inventoryupdate): stock taken in from a vendor ("Purchased"), stock sent back
    /// to the vendor ("Returned", RefRecordID = the purchase line) and counted quantities ("Audited", see InventoryAudit).
    /// Each movement also moves POS_OneClickItem.Qty_In_Hand.
    /// </summary>
    public class InventoryUpdate
    {
        /// <summary>
        /// Which row this names depends on IsEditMode: the purchase line for a new return, the
        /// return itself when editing.
        /// </summary>
        public long RecordID { get; set; }
        public string VendorID { get; set; }
        public string ItemID { get; set; }
        public string Particular { get; set; }
        public string InvoiceNO { get; set; }
        /// <summary>
        /// Decimal text; null reads as 0, while empty text throws when parsed.
        /// </summary>
        public string QtyCredited { get; set; }
        public string QtyDebited { get; set; }
        public string AcqCost { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>"1": RecordID is a return being changed; "0": RecordID is the purchase line returned from.</summary>
        public string IsEditMode { get; set; }
        /// <summary>
        /// "1" sets the quantity to 0; the row is deleted only when IsEditMode is also "1".
        /// </summary>
        public string IsDelete { get; set; }
        /// <summary>rx_inventorytype RecordID.</summary>
        public string InventoryType { get; set; }

        const string LedgerQuery = "select row_number() over(order by i.CreatedDate desc, i.RecordID desc) as 'SNo', convert(varchar, i.CreatedDate, 101) as 'Dated', i.Particular as 'Particular', "
            + "i.Type as 'Type', t.InvType as 'InvType', i.InvoiceNo as 'Invoice No.', i.QtyCredited as 'Qty Credited', i.QtyDebited as 'Qty Debited', '' as 'Qty Rem', "
            + "case when i.Type = 'Audited' then 'EDIT' else '' end as 'Action', v.VendorName as 'vendor', o.Qty_In_Hand as 'Qty in Hand', i.RecordID as 'RecordId', i.AuditQty as 'AuditQty' "
            + "from pos_inventoryupdate i inner join pos_oneclickitem o on o.RecordID = i.ItemID left join rx_inventorytype t on t.RecordID = i.InventoryType "
            + "left join rx_vendor v on v.RecordID = i.VendorID where i.ItemID = @ItemID";

        /// <summary>Takes stock in: a "Purchased" line, and the quantity added to the item's quantity on hand.</summary>
        public string AddInventory(InventoryUpdate obj)
        {
            // Quantity taken in; ReturnedQty starts at 0 so later returns can be counted against
            // this line.
            decimal qty = Convert.ToDecimal(obj.QtyCredited);
            DB.GetData("insert into pos_inventoryupdate (ItemID, VendorID, InvoiceNo, Particular, InventoryType, Type, QtyCredited, QtyDebited, ReturnedQty, AcqCost, CreatedBy, CreatedDate) "
                + "values (@ItemID, @VendorID, @InvoiceNo, @Particular, @InventoryType, 'Purchased', @Qty, 0, 0, @AcqCost, @CreatedBy, getdate())",
                new[] { new SqlParameter("@ItemID", Convert.ToInt64(obj.ItemID)), new SqlParameter("@VendorID", Convert.ToInt64(obj.VendorID)), new SqlParameter("@InvoiceNo", obj.InvoiceNO ?? ""),
                    new SqlParameter("@Particular", obj.Particular ?? ""), new SqlParameter("@InventoryType", Convert.ToInt32(obj.InventoryType)), new SqlParameter("@Qty", qty),
                    new SqlParameter("@AcqCost", Convert.ToDecimal(string.IsNullOrEmpty(obj.AcqCost) ? "0" : obj.AcqCost)), new SqlParameter("@CreatedBy", Convert.ToInt32(obj.CreatedBy)) });
            // Stock moves only after the row is written, so an exception in the insert leaves
            // Qty_In_Hand unchanged.
            MoveStock(obj.ItemID, qty);
            return Result.Success.ToString();
        }

        /// <summary>Returns stock to the vendor, changes a return (IsEditMode "1") or deletes it (IsDelete "1").</summary>
        public string ReturnInventory(InventoryUpdate obj)
        {
            // change starts as the full quantity, which is the case of a new return; a delete
            // forces the new quantity to 0.
            decimal qty = obj.IsDelete == "1" ? 0 : Convert.ToDecimal(obj.QtyDebited), change = qty;
            // For a new return, RecordID is the purchase line itself.
            long purchaseId = obj.RecordID;
            if (obj.IsEditMode == "1")
            {
                // An unknown RecordID returns no rows, and Rows[0] then throws.
                DataTable dt = DB.GetData("select RefRecordID, QtyDebited from pos_inventoryupdate where RecordID = @RecordID", new[] { new SqlParameter("@RecordID", obj.RecordID) });
                purchaseId = Convert.ToInt64(dt.Rows[0]["RefRecordID"]);
                // Example: a return of 5 changed to 3 gives -2, so ReturnedQty falls by 2 and 2 go
                // back to stock; deleting that return gives -5.
                change = qty - Convert.ToDecimal(dt.Rows[0]["QtyDebited"]);
                if (obj.IsDelete == "1")
                    DB.GetData("delete from pos_inventoryupdate where RecordID = @RecordID", new[] { new SqlParameter("@RecordID", obj.RecordID) });
                else
                    DB.GetData("update pos_inventoryupdate set QtyDebited = @Qty, Particular = @Particular, InventoryType = @InventoryType where RecordID = @RecordID",
                        new[] { new SqlParameter("@Qty", qty), new SqlParameter("@Particular", obj.Particular ?? ""), new SqlParameter("@InventoryType", Convert.ToInt32(obj.InventoryType)), new SqlParameter("@RecordID", obj.RecordID) });
            }
            else
            {
                // A new return debits the quantity, credits 0 and points RefRecordID at the
                // purchase line; an empty VendorID is stored as 0.
                DB.GetData("insert into pos_inventoryupdate (ItemID, VendorID, InvoiceNo, Particular, InventoryType, Type, QtyCredited, QtyDebited, AcqCost, RefRecordID, CreatedBy, CreatedDate) "
                    + "values (@ItemID, @VendorID, @InvoiceNo, @Particular, @InventoryType, 'Returned', 0, @Qty, @AcqCost, @RefRecordID, @CreatedBy, getdate())",
                    new[] { new SqlParameter("@ItemID", Convert.ToInt64(obj.ItemID)), new SqlParameter("@VendorID", Convert.ToInt64(string.IsNullOrEmpty(obj.VendorID) ? "0" : obj.VendorID)),
                        new SqlParameter("@InvoiceNo", obj.InvoiceNO ?? ""), new SqlParameter("@Particular", obj.Particular ?? ""), new SqlParameter("@InventoryType", Convert.ToInt32(obj.InventoryType)),
                        new SqlParameter("@Qty", qty), new SqlParameter("@AcqCost", Convert.ToDecimal(string.IsNullOrEmpty(obj.AcqCost) ? "0" : obj.AcqCost)),
                        new SqlParameter("@RefRecordID", obj.RecordID), new SqlParameter("@CreatedBy", Convert.ToInt32(obj.CreatedBy)) });
            }
            // Keeps ReturnedQty on the purchase line in step with every return, whether new,
            // changed or deleted.
            DB.GetData("update pos_inventoryupdate set ReturnedQty = isnull(ReturnedQty, 0) + @Change where RecordID = @RecordID",
                new[] { new SqlParameter("@Change", change), new SqlParameter("@RecordID", purchaseId) });
            // Returned stock leaves the shelf, so the sign flips: returning 5 lowers Qty_In_Hand
            // by 5.
            MoveStock(obj.ItemID, -change);
            return Result.Success.ToString();
        }

        /// <summary>
        /// Adds a signed quantity; a null quantity counts as 0, and an unknown item updates no row.
        /// </summary>
        static void MoveStock(string itemId, decimal qty)
        {
            DB.GetData("update pos_oneclickitem set Qty_In_Hand = isnull(Qty_In_Hand, 0) + @Qty where RecordID = @ItemID",
                new[] { new SqlParameter("@Qty", qty), new SqlParameter("@ItemID", Convert.ToInt64(itemId)) });
        }

        /// <summary>Every movement of the item, newest first.</summary>
        public DataSet GetAllRecordOTC(string id)
        {
            return AsDataSet(DB.GetData(LedgerQuery + " order by i.CreatedDate desc, i.RecordID desc", new[] { new SqlParameter("@ItemID", Convert.ToInt64(id)) }));
        }

        /// <summary>The movements of the item from one day to another (both included) from one vendor ("0": any), newest first.</summary>
        public DataSet GetIDForOTC(string id, string from, string to, string vendorId)
        {
            // Both dates lose their time part, and the end moves to the next midnight with a
            // strict less-than, so every movement on the last day is included. The text is parsed
            // with the current culture, and a vendor id of 0 matches every vendor.
            return AsDataSet(DB.GetData(LedgerQuery + " and i.CreatedDate >= @From and i.CreatedDate < @To and (@VendorID = 0 or i.VendorID = @VendorID) order by i.CreatedDate desc, i.RecordID desc",
                new[] { new SqlParameter("@ItemID", Convert.ToInt64(id)), new SqlParameter("@From", Convert.ToDateTime(from).Date), new SqlParameter("@To", Convert.ToDateTime(to).Date.AddDays(1)),
                    new SqlParameter("@VendorID", Convert.ToInt64(vendorId)) }));
        }

        /// <summary>One "Opening Balance" row: the quantities credited and debited from one day to another (both included).</summary>
        public DataSet GetIDForOTCtotal(string id, string from, string to)
        {
            // Totals cover all movement types in the range; with no matching rows the aggregate
            // still returns one row, with null sums.
            return AsDataSet(DB.GetData("select 'Opening Balance' as 'Particular', sum(QtyCredited) as 'Qty Credited', sum(QtyDebited) as 'Qty Debited' from pos_inventoryupdate "
                + "where ItemID = @ItemID and CreatedDate >= @From and CreatedDate < @To",
                new[] { new SqlParameter("@ItemID", Convert.ToInt64(id)), new SqlParameter("@From", Convert.ToDateTime(from).Date), new SqlParameter("@To", Convert.ToDateTime(to).Date.AddDays(1)) }));
        }

        /// <summary>One movement with its item and vendor.</summary>
        public DataTable GetIDInventory(long recordId)
        {
            // Returns one row, or none for an unknown RecordID.
            return DB.GetData("select i.ItemID as 'ItemID', o.ItemName as 'ItemName', o.UPC as 'UPC', i.InvoiceNo as 'InvoiceNo', v.VendorName as 'VendorName', i.AcqCost as 'AcqCost', "
                + "i.RecordID as 'Recordid', i.VendorID as 'VendorID', i.ReturnedQty as 'ReturnedQty', i.QtyCredited as 'QTYCredited', i.InventoryType as 'InventoryType', "
                + "i.QtyDebited as 'QTYDebited', i.Particular as 'Particular' from pos_inventoryupdate i inner join pos_oneclickitem o on o.RecordID = i.ItemID "
                + "left join rx_vendor v on v.RecordID = i.VendorID where i.RecordID = @RecordID", new[] { new SqlParameter("@RecordID", recordId) });
        }

        /// <summary>
        /// The table must not already belong to another DataSet, or Tables.Add throws.
        /// </summary>
        static DataSet AsDataSet(DataTable dt)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
    }
}
