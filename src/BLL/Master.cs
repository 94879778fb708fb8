/*
 * Reads one code list from Rx_Master: the rows of the given Type with Status 1, ordered by
 * SortColumn1 and then Description.
 */
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL
{
    /// <summary>Code lists of Rx_Master (states, store types, …).</summary>
    public class Master
    {
        public DataTable List(string masterType)
        {
            return DB.GetData("select RecordID, Code, Description from Rx_Master where Type = @Type and Status = 1 order by SortColumn1, Description",
                new[] { new SqlParameter("@Type", masterType) });
        }
    }
}
