namespace DrateFen.BLL.POS
{
    /// <summary>A category of a POS department (POS_Category), saved with its department by POSDept.</summary>
    public class POSCategory
    {
        public string CategoryName { get; set; }
        public string CategoryDescription { get; set; }
        /// <summary>"1" or "0".</summary>
        public string Active { get; set; }
    }
}
