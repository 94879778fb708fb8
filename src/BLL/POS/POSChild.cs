namespace DrateFen.BLL.POS
{
    /// <summary>
    /// One line of a sale (pos_posdetail). RxID is the prescription's rx_process RecordID, or for an
    /// over-the-counter item the item's own text id (kept as RxUniqueID and as the charge account's OCTID).
    /// </summary>
    public class POSChild
    {
        public string RxID { get; set; }
        public string Description { get; set; }
        public string OTCRecordID { get; set; }
        public int Qty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Discount { get; set; }
        public decimal Tax { get; set; }
        public decimal TotalAmount { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
    }
}
