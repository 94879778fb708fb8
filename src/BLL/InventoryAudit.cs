/*
 * Records, changes or removes a counted quantity of an OTC item in one call to InsertAudit, chosen
 * by auditMode. Each mode first works out a signed change and writes, alters or deletes the
 * "Audited" movement row. It then adds that change to the item's Qty_In_Hand, so the movement row
 * and the stock figure move together. The caller fills the properties and passes the object; any
 * exception is logged and its message is returned instead of "Success".
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL
{
    /// <summary>
    /// A counted quantity of an OTC item. The count becomes the item's quantity on hand, and the difference is kept
    /// as an "Audited" line of the item's movements (pos_inventoryupdate), which the ledger shows and lets edit or delete.
    /// </summary>
    public class InventoryAudit
    {
        public string UserName { get; set; }
        public string UserId { get; set; }
        /// <summary>The item's RecordID.</summary>
        public string DrudName { get; set; }
        /// <summary>
        /// In mode "1", the quantity on hand before counting; the stored difference is measured
        /// from it.
        /// </summary>
        public decimal QtyinHand { get; set; }
        /// <summary>
        /// The counted quantity, stored as AuditQty.
        /// </summary>
        public decimal NewQtyInHand { get; set; }
        public string Remarks { get; set; }
        /// <summary>"1" records a count, "2" changes the count of editRecordID, "3" deletes it.</summary>
        public string auditMode { get; set; }
        /// <summary>
        /// RecordID of the existing "Audited" row, used in every mode other than "1".
        /// </summary>
        public string editRecordID { get; set; }

        /// <summary>"Success", or the reason the count was not saved.</summary>
        public string InsertAudit(InventoryAudit audit)
        {
            try
            {
                // A non-numeric item id throws here and comes back to the caller as the exception
                // message.
                long itemId = Convert.ToInt64(audit.DrudName);
                string particular = "Audited" + (string.IsNullOrEmpty(audit.Remarks) ? "" : " - " + audit.Remarks);
                decimal change;
                if (audit.auditMode == "1")
                {
                    // Example: 10 on hand and 7 counted gives -3, stored as 0 credited and 3
                    // debited, and Qty_In_Hand drops by 3.
                    change = audit.NewQtyInHand - audit.QtyinHand;
                    DB.GetData("insert into pos_inventoryupdate (ItemID, Particular, Type, QtyCredited, QtyDebited, AuditQty, CreatedBy, CreatedDate) values (@ItemID, @Particular, 'Audited', @Credited, @Debited, @AuditQty, @CreatedBy, getdate())",
                        new[] { new SqlParameter("@ItemID", itemId), new SqlParameter("@Particular", particular), new SqlParameter("@Credited", Math.Max(change, 0)),
                            new SqlParameter("@Debited", Math.Max(-change, 0)), new SqlParameter("@AuditQty", audit.NewQtyInHand), new SqlParameter("@CreatedBy", Convert.ToInt32(audit.UserId)) });
                }
                else
                {
                    // Any mode other than "1" takes this path; the row must be an "Audited" row of
                    // the same item, or nothing is changed.
                    DataTable dt = DB.GetData("select QtyCredited, QtyDebited, AuditQty from pos_inventoryupdate where RecordID = @RecordID and ItemID = @ItemID and Type = 'Audited'",
                        new[] { new SqlParameter("@RecordID", Convert.ToInt64(audit.editRecordID)), new SqlParameter("@ItemID", itemId) });
                    if (dt.Rows.Count == 0)
                        return "Audit entry not found.";
                    decimal credited = Convert.ToDecimal(dt.Rows[0]["QtyCredited"]), debited = Convert.ToDecimal(dt.Rows[0]["QtyDebited"]), counted = Convert.ToDecimal(dt.Rows[0]["AuditQty"]);
                    if (audit.auditMode == "3")
                    {
                        // Undoes the stored difference: a row with 0 credited and 3 debited gives
                        // +3 back to stock before the row is removed.
                        change = debited - credited;
                        DB.GetData("delete from pos_inventoryupdate where RecordID = @RecordID", new[] { new SqlParameter("@RecordID", Convert.ToInt64(audit.editRecordID)) });
                    }
                    else
                    {
                        // The quantity before the count stays as it was; only the count moves.
                        decimal before = counted - credited + debited, diff = audit.NewQtyInHand - before;
                        // Example: a stored count of 7 with 0 credited and 3 debited means 10
                        // before; a new count of 8 stores 2 debited, and stock rises by 1, the
                        // step from the old count to the new one.
                        change = audit.NewQtyInHand - counted;
                        DB.GetData("update pos_inventoryupdate set Particular = @Particular, QtyCredited = @Credited, QtyDebited = @Debited, AuditQty = @AuditQty where RecordID = @RecordID",
                            new[] { new SqlParameter("@Particular", particular), new SqlParameter("@Credited", Math.Max(diff, 0)), new SqlParameter("@Debited", Math.Max(-diff, 0)),
                                new SqlParameter("@AuditQty", audit.NewQtyInHand), new SqlParameter("@RecordID", Convert.ToInt64(audit.editRecordID)) });
                    }
                }
                // Adds the signed change rather than setting the count; a null quantity counts as
                // 0.
                DB.GetData("update pos_oneclickitem set Qty_In_Hand = isnull(Qty_In_Hand, 0) + @Change where RecordID = @ItemID",
                    new[] { new SqlParameter("@Change", change), new SqlParameter("@ItemID", itemId) });
                return "Success";
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("InventoryAudit", "InsertAudit", ex.Message, ex);
                return ex.Message;
            }
        }
    }
}
