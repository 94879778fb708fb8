/*
 * Reads the OTC items in pos_oneclickitem and their stock movements, returning them as DataTables.
 * OTCListQuery holds the shared column list and the active-item condition, and the list methods
 * append further conditions to it. The reorder report and the inventory search build parameterised
 * SQL and run it through DB.GetData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL
{
    /// <summary>The OTC items' stock: quantities on hand, reorder levels and the purchase and return lines.</summary>
    public partial class Drug
    {
        /// <summary>
        /// Ends with the Is_Active condition, so callers append their own conditions starting with
        /// "and". A null Qty_In_Hand is shown as 0, and SNo numbers the rows by item name.
        /// </summary>
        const string OTCListQuery = "select row_number() over(order by ItemName) as 'SNo', RecordID as 'RecordId', 'OTC' as 'Class', ItemName as 'Item Name', Manufacturer as 'Manufacturer', "
            + "UPC as 'UPC', isnull(Qty_In_Hand, 0) as 'QOH' from pos_oneclickitem where Is_Active = 1";

        /// <summary>The one item.</summary>
        public DataTable OTCDrugNameList(string itemId)
        {
            // Convert.ToInt64 throws on a non-numeric id before any query runs.
            return DB.GetData(OTCListQuery + " and RecordID = @RecordID", new[] { new SqlParameter("@RecordID", Convert.ToInt64(itemId)) });
        }

        /// <summary>The active items whose quantity on hand is: "0" any, "1" above zero, "2" below zero, "3" zero.</summary>
        public DataTable OTCDrugList(string qtyFilter)
        {
            // Indexed by the filter code. A code outside 0-3 throws IndexOutOfRangeException, and
            // a non-numeric code throws FormatException.
            string[] filters = { "", " and isnull(Qty_In_Hand, 0) > 0", " and isnull(Qty_In_Hand, 0) < 0", " and isnull(Qty_In_Hand, 0) = 0" };
            return DB.GetData(OTCListQuery + filters[Convert.ToInt32(qtyFilter)] + " order by ItemName");
        }

        /// <summary>
        /// Tables[0]: the active items (the ids in idCsv, or all) with the quantity sold (pos_posdetail lines not returned)
        /// from one day to another (both included). Tables[1]: those whose quantity on hand is below their reorder level (Min_Qty_On_Hand).
        /// </summary>
        public DataSet ReOrderInventoryReport(string from, string to, string idCsv)
        {
            // @To is midnight on the day after to, and it is compared with <, so sales up to the
            // very end of the last day are counted.
            List<SqlParameter> p = new List<SqlParameter> { new SqlParameter("@From", Convert.ToDateTime(from).Date), new SqlParameter("@To", Convert.ToDateTime(to).Date.AddDays(1)) };
            List<string> names = new List<string>();
            // Each id gets its own parameter. For example, "'12', 15" becomes @Id0 = 12 and @Id1 =
            // 15 with the filter "in (@Id0,@Id1)". An empty list adds no filter, so every active
            // item is reported.
            foreach (string id in idCsv.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                names.Add("@Id" + names.Count);
                p.Add(new SqlParameter(names[names.Count - 1], Convert.ToInt64(id.Trim().Trim('\''))));
            }
            string where = "o.Is_Active = 1" + (names.Count > 0 ? " and o.RecordID in (" + string.Join(",", names) + ")" : "");
            DataSet ds = new DataSet();
            // QtyUsed sums only lines with ReturnStatus = 0, matching OTCRecordID as text against
            // the item's RecordID converted to varchar.
            ds.Tables.Add(DB.GetData("select row_number() over(order by o.ItemName) as 'SNo', o.ItemName as 'Item Name', 'OTC' as 'Class', o.Pkg_Size as 'Pkg Size', o.UPC as 'UPC', "
                + "isnull(o.Qty_In_Hand, 0) as 'QOH', (select isnull(sum(d.Qty), 0) from pos_posdetail d where d.OTCRecordID = convert(varchar(50), o.RecordID) and d.ReturnStatus = 0 and d.CreatedDate >= @From and d.CreatedDate < @To) as 'QtyUsed', "
                + "o.Price as 'Price' from pos_oneclickitem o where " + where + " order by o.ItemName", p.ToArray()));
            // Rows whose Min_Qty_On_Hand is null never pass the < test, so items with no reorder
            // level are left out. The same values are passed again as new SqlParameter objects
            // built by Copy.
            ds.Tables.Add(DB.GetData("select row_number() over(order by o.ItemName) as 'SNo', o.ItemName as 'Item Name', 'OTC' as 'Class', o.Pkg_Size as 'Pkg Size', o.UPC as 'UPC', "
                + "isnull(o.Qty_In_Hand, 0) as 'QOH', o.Min_Qty_On_Hand as 'MinQty', o.MaxQtyOnHand as 'MaxQty', o.Price as 'Price' from pos_oneclickitem o where " + where
                + " and isnull(o.Qty_In_Hand, 0) < o.Min_Qty_On_Hand order by o.ItemName", Copy(p)));
            return ds;
        }

        /// <summary>The item's purchase lines.</summary>
        public DataTable SearchInventory(string itemId)
        {
            return SearchInventory(itemId, "Purchased");
        }

        /// <summary>The item's "Purchased" or "Returned" lines, newest first.</summary>
        public DataTable SearchInventory(string itemId, string type)
        {
            // For a purchase, QTY is what remains after returns: 10 credited and 3 returned gives
            // 7. For a return, QTY is the quantity debited, and QTY Purchased comes from the
            // purchase line it points to through RefRecordID. The left join keeps returns that
            // have no such line, showing null there. Style 101 formats Dated as mm/dd/yyyy.
            return DB.GetData("select row_number() over(order by i.CreatedDate desc, i.RecordID desc) as 'SNo', i.RecordID as 'RecordID', o.UPC as 'UPC', o.ItemName as 'ItemName', "
                + "i.InvoiceNo as 'Invoice No.', convert(varchar, i.CreatedDate, 101) as 'Dated', case when i.Type = 'Returned' then i.QtyDebited else i.QtyCredited - isnull(i.ReturnedQty, 0) end as 'QTY', "
                + "isnull(o.Qty_In_Hand, 0) as 'QOH', i.Type as 'Type', i.AcqCost as 'AcqCost', case when i.Type = 'Returned' then p.QtyCredited else i.QtyCredited end as 'QTY Purchased' "
                + "from pos_inventoryupdate i inner join pos_oneclickitem o on o.RecordID = i.ItemID left join pos_inventoryupdate p on p.RecordID = i.RefRecordID "
                + "where i.ItemID = @ItemID and i.Type = @Type order by i.CreatedDate desc, i.RecordID desc",
                new[] { new SqlParameter("@ItemID", Convert.ToInt64(itemId)), new SqlParameter("@Type", type) });
        }

        static SqlParameter[] Copy(List<SqlParameter> p)
        {
            // The new parameters keep only the name and value, so each one's type is inferred
            // again from its value.
            return p.ConvertAll(x => new SqlParameter(x.ParameterName, x.Value)).ToArray();
        }
    }
}
