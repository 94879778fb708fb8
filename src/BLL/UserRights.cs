/*
 * Holds a user's module rights as UserRightsChild items and writes them to the UserRights table.
 * For each item, UpdateUserRights deletes that user's row for the item's AppId and inserts a fresh
 * one. Modules that are not in the list keep their existing rows.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace DrateFen.BLL
{
    /// <summary>One module right of one user (a UserRights row).</summary>
    public class UserRightsChild
    {
        public string GroupModule { get; set; }
        /// <summary>RX_ApplicationModule.RecordId, stored as UserRights.AppId.</summary>
        public int RecordId { get; set; }
        public string UserId { get; set; }
        public int FullAccess { get; set; }
        public int ReadOnly { get; set; }
    }

    /// <summary>Saves the module rights of a user.</summary>
    public class UserRights
    {
        /// <summary>
        /// The caller fills this before calling UpdateUserRights. Each element must be a
        /// UserRightsChild: the foreach casts it, and a wrong type throws, which makes the method
        /// return false.
        /// </summary>
        public ArrayList objUserRightChild = new ArrayList();

        /// <summary>Replaces the user's rights rows with objUserRightChild.</summary>
        public bool UpdateUserRights(string userRecordId)
        {
            try
            {
                foreach (UserRightsChild child in objUserRightChild)
                {
                    SqlParameter[] p = { new SqlParameter("@UserId", userRecordId), new SqlParameter("@AppId", child.RecordId),
                        new SqlParameter("@FullAccess", child.FullAccess), new SqlParameter("@ReadOnly", child.ReadOnly) };
                    DB.GetData("delete from UserRights where UserId = @UserId and AppId = @AppId", p);
                    // Uses the same parameters as the delete. If a later child fails, the rows
                    // already written stay and the method returns false.
                    DB.GetData("insert into UserRights (UserId, AppId, FullAccess, ReadOnly) values (@UserId, @AppId, @FullAccess, @ReadOnly)", p);
                }
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("UserRights", "UpdateUserRights", ex.Message, ex);
                return false;
            }
        }
    }
}
