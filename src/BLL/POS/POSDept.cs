/*
 * Saves a POS department and its category rows through DB.GetData, and reads departments back for
 * the edit screen. DeptAdd inserts the department and reads the new key from scope_identity();
 * AddCategories then inserts every category under that key. DeptUpdate rewrites the department
 * row, deletes all of its categories and reinserts them with the same helper. Both methods report
 * any exception as false after logging it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL.POS
{
    /// <summary>
    /// A POS department (POS_Department) with its categories (POS_Category). The categories are
    /// edited on the form and saved with the department: an update replaces them all.
    /// </summary>
    public partial class POSDept
    {
        /// <summary>
        /// Text key. DeptUpdate parses it with Convert.ToInt32, so it must hold a whole number
        /// there. DeptAdd never reads it.
        /// </summary>
        public string DepartmantId { get; set; }
        public string DepartmentName { get; set; }
        public string DeptDescription { get; set; }
        public decimal Tax { get; set; }
        /// <summary>"1" or "0".</summary>
        public string Active { get; set; }
        /// <summary>
        /// Also stamped as CreatedBy on every category row AddCategories inserts, including the
        /// rows rebuilt by an update.
        /// </summary>
        public string Createdby { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Null means no categories are inserted. In DeptUpdate the old ones are still deleted
        /// first, so a null array leaves the department with none.
        /// </summary>
        public POSCategory[] posCategory { get; set; }

        public bool DeptAdd(POSDept obj)
        {
            try
            {
                // The insert and the scope_identity() select run as one batch, so the new
                // Department_ID comes back in row 0 of the returned table. Null texts become ""
                // and any Active other than "1" stores 0.
                DataTable dt = DB.GetData("insert into POS_Department (Dept_Name, Description, Tax, Is_Active, CreatedBy, CreatedDate) "
                    + "values (@Dept_Name, @Description, @Tax, @Is_Active, @CreatedBy, getdate()); select scope_identity() as Department_ID",
                    new[] { new SqlParameter("@Dept_Name", obj.DepartmentName ?? ""), new SqlParameter("@Description", obj.DeptDescription ?? ""),
                        new SqlParameter("@Tax", obj.Tax), new SqlParameter("@Is_Active", obj.Active == "1" ? 1 : 0), new SqlParameter("@CreatedBy", obj.Createdby ?? "") });
                // Categories need the department's key, so they can only be written after the
                // insert has returned it.
                AddCategories(Convert.ToInt32(dt.Rows[0]["Department_ID"]), obj);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from either insert or from the key conversion end up here, and the
                // caller gets false instead of an exception.
                Errorlog.WriteError("POSDept", "DeptAdd", ex.Message, ex);
                return false;
            }
        }

        public bool DeptUpdate(POSDept obj)
        {
            try
            {
                // Parsed before any statement runs, so a non-numeric id goes straight to the catch
                // and nothing is written.
                int deptId = Convert.ToInt32(obj.DepartmantId);
                DB.GetData("update POS_Department set Dept_Name = @Dept_Name, Description = @Description, Tax = @Tax, Is_Active = @Is_Active, "
                    + "ModifiedBy = @ModifiedBy, ModifiedDate = getdate() where Department_ID = @Department_ID",
                    new[] { new SqlParameter("@Dept_Name", obj.DepartmentName ?? ""), new SqlParameter("@Description", obj.DeptDescription ?? ""),
                        new SqlParameter("@Tax", obj.Tax), new SqlParameter("@Is_Active", obj.Active == "1" ? 1 : 0), new SqlParameter("@ModifiedBy", obj.ModifiedBy ?? ""),
                        new SqlParameter("@Department_ID", deptId) });
                // Categories are recreated rather than matched, so after an update the stored set
                // is exactly posCategory.
                DB.GetData("delete from POS_Category where Department_ID = @Department_ID", new[] { new SqlParameter("@Department_ID", deptId) });
                AddCategories(deptId, obj);
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSDept", "DeptUpdate", ex.Message, ex);
                return false;
            }
        }

        /// <summary>Department_ID and Dept_Name of every department, for the edit combo.</summary>
        public DataTable GetDeptinfoID()
        {
            return DB.GetData("select Department_ID, Dept_Name from POS_Department order by Dept_Name");
        }

        /// <summary>
        /// The department joined with its categories, one row a category: Department_ID, Dept_Name,
        /// Description, Tax, Is_Active, SNo (1..n), CategoryName, CategoryDescription and Active
        /// ("True"/"False", as the form's grid keeps it).
        /// </summary>
        public DataTable GetDeptinfoID(string id)
        {
            // Because of the inner join, a department with no categories returns no rows at all.
            // row_number covers only this department's categories, so three categories get SNo 1,
            // 2 and 3 in Category_ID order.
            return DB.GetData("select d.Department_ID, d.Dept_Name, d.Description, d.Tax, d.Is_Active, "
                + "row_number() over(order by c.Category_ID) as SNo, c.CategoryName, c.CategoryDescription, "
                + "case when c.Active = 1 then 'True' else 'False' end as Active "
                + "from POS_Department d inner join POS_Category c on c.Department_ID = d.Department_ID where d.Department_ID = @Department_ID order by c.Category_ID",
                new[] { new SqlParameter("@Department_ID", Convert.ToInt32(id)) });
        }

        static void AddCategories(int deptId, POSDept obj)
        {
            // A null array is a no-op. Null names and descriptions become "", and an Active other
            // than "1" stores 0.
            if (obj.posCategory == null) return;
            foreach (POSCategory cat in obj.posCategory)
            {
                DB.GetData("insert into POS_Category (Department_ID, CategoryName, CategoryDescription, Active, CreatedBy, CreatedDate) "
                    + "values (@Department_ID, @CategoryName, @CategoryDescription, @Active, @CreatedBy, getdate())",
                    new[] { new SqlParameter("@Department_ID", deptId), new SqlParameter("@CategoryName", cat.CategoryName ?? ""),
                        new SqlParameter("@CategoryDescription", cat.CategoryDescription ?? ""), new SqlParameter("@Active", cat.Active == "1" ? 1 : 0),
                        new SqlParameter("@CreatedBy", obj.Createdby ?? "") });
            }
        }
    }
}
