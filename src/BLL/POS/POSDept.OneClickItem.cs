/*
 * Saves an OTC item of the till: OneClickItemAdd builds one parameter set from the item's text
 * properties and runs either an insert or an update with it. Money and Int turn the text into
 * numbers and send NULL or 0 when the text does not parse, so bad numeric input is stored quietly
 * instead of failing. A new item starts with Qty_In_Hand 0, and the update leaves Qty_In_Hand as
 * it is.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL.POS
{
    /// <summary>One-click (OTC) items of the till (POS_OneClickItem), kept with the department class.</summary>
    public partial class POSDept
    {
        public string OneClickItemName { get; set; }
        public string OneClickItemPrice { get; set; }
        public string ShortItemName { get; set; }
        public string Manufacturer { get; set; }
        public string UnitAcqCost { get; set; }
        public string Discount { get; set; }
        public string PkgSize { get; set; }
        public string UPC { get; set; }
        public string MckessonItemNo { get; set; }
        public string MinQtyOnHand { get; set; }
        public string MaxQtyOnHand { get; set; }
        public string DiscountableItem { get; set; }
        public string FoodStamp { get; set; }
        public string Coupons { get; set; }
        public string FSAType { get; set; }
        public string BarCode { get; set; }
        public int IsDispalyOnPOS { get; set; }

        /// <summary>Inserts the item ("add") or updates the item recId ("update"); true when a row was written.</summary>
        public bool OneClickItemAdd(POSDept item, string action, string recId)
        {
            try
            {
                // A null Active counts as "1". Non-numeric Active or recId text throws and is
                // caught below. recId is converted even when adding, so it must be numeric, or
                // null, which gives 0.
                SqlParameter[] p =
                {
                    new SqlParameter("@ItemName", item.OneClickItemName ?? ""), new SqlParameter("@Price", Money(item.OneClickItemPrice)), new SqlParameter("@Tax", item.Tax),
                    new SqlParameter("@Is_Active", Convert.ToInt32(item.Active ?? "1")), new SqlParameter("@BarCode", item.BarCode ?? ""), new SqlParameter("@IsDispalyOnPOS", item.IsDispalyOnPOS),
                    new SqlParameter("@ShortItemName", item.ShortItemName ?? ""), new SqlParameter("@Pkg_Size", item.PkgSize ?? ""), new SqlParameter("@UPC", item.UPC ?? ""),
                    new SqlParameter("@McKessoitemno", item.MckessonItemNo ?? ""), new SqlParameter("@Min_Qty_On_Hand", Money(item.MinQtyOnHand)), new SqlParameter("@MaxQtyOnHand", Money(item.MaxQtyOnHand)),
                    new SqlParameter("@Manufacturer", item.Manufacturer ?? ""), new SqlParameter("@UnitAcqCost", Money(item.UnitAcqCost)), new SqlParameter("@Discount", Money(item.Discount)),
                    new SqlParameter("@DiscountableItem", Int(item.DiscountableItem)), new SqlParameter("@FoodStamp", Int(item.FoodStamp)), new SqlParameter("@Coupons", Int(item.Coupons)),
                    new SqlParameter("@FSAType", Int(item.FSAType)), new SqlParameter("@CreatedBy", Int(item.Createdby)), new SqlParameter("@RecordID", Convert.ToInt64(recId))
                };
                // Only the exact text "add" inserts; any other action updates the row recId.
                if (action == "add")
                    DB.GetData("insert into POS_OneClickItem (ItemName, Price, Tax, Is_Active, BarCode, IsDispalyOnPOS, ShortItemName, Pkg_Size, UPC, McKessoitemno, Min_Qty_On_Hand, MaxQtyOnHand, Manufacturer, "
                        + "UnitAcqCost, Discount, DiscountableItem, FoodStamp, Coupons, FSAType, Qty_In_Hand, CreatedBy, CreatedDate) values (@ItemName, @Price, @Tax, @Is_Active, @BarCode, @IsDispalyOnPOS, "
                        + "@ShortItemName, @Pkg_Size, @UPC, @McKessoitemno, @Min_Qty_On_Hand, @MaxQtyOnHand, @Manufacturer, @UnitAcqCost, @Discount, @DiscountableItem, @FoodStamp, @Coupons, @FSAType, 0, @CreatedBy, getdate())", p);
                else
                    DB.GetData("update POS_OneClickItem set ItemName = @ItemName, Price = @Price, Tax = @Tax, Is_Active = @Is_Active, BarCode = @BarCode, IsDispalyOnPOS = @IsDispalyOnPOS, ShortItemName = @ShortItemName, "
                        + "Pkg_Size = @Pkg_Size, UPC = @UPC, McKessoitemno = @McKessoitemno, Min_Qty_On_Hand = @Min_Qty_On_Hand, MaxQtyOnHand = @MaxQtyOnHand, Manufacturer = @Manufacturer, UnitAcqCost = @UnitAcqCost, "
                        + "Discount = @Discount, DiscountableItem = @DiscountableItem, FoodStamp = @FoodStamp, Coupons = @Coupons, FSAType = @FSAType, ModifiedBy = @CreatedBy, ModifiedDate = getdate() where Recordid = @RecordID", p);
                // true means no exception was thrown; an update whose recId matches no row still
                // returns true.
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported only as false; the message does not reach the
                // caller.
                Errorlog.WriteError("POSDept", "OneClickItemAdd", ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Example: " 4.50 " gives 4.50, while empty or non-numeric text stores NULL; parsing
        /// follows the current culture.
        /// </summary>
        static object Money(string value)
        {
            decimal d;
            return decimal.TryParse((value ?? "").Trim(), out d) ? (object)d : DBNull.Value;
        }

        /// <summary>
        /// Example: "1" gives 1; empty, null or non-numeric text gives 0, never NULL.
        /// </summary>
        static object Int(string value)
        {
            int i;
            return int.TryParse((value ?? "").Trim(), out i) ? i : 0;
        }
    }
}
