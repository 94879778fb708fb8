/*
 * Reads and writes rx_user rows for sign-in, password change and user maintenance. Every password
 * goes through Hash, which upper-cases it before Encrypt.encryptPassword, so a password matches
 * whatever case it is typed in. Add and Update reject a user whose initials or login name another
 * non-deleted user already has. Both build their row through Parameters. Status 2 counts as
 * deleted and is left out of lists and duplicate checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL
{
    /// <summary>Users of the program (rx_user): sign-in, maintenance and passwords.</summary>
    public class Admins
    {
        public long RecordID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Pass { get; set; }
        public string Rph_Initials { get; set; }
        public string AccesCode { get; set; }
        public string Address { get; set; }
        public string EmailID { get; set; }
        public string Username { get; set; }
        public string Fax { get; set; }
        public string UserID { get; set; }
        /// <summary>Holds the state licence text.</summary>
        public string Social_Security { get; set; }
        public string Phone { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public int UserType { get; set; }
        public string Status { get; set; }
        /// <summary>The user's PCChargeUser (PCID), "0" for none.</summary>
        public string PCChargeUserID { get; set; }

        /// <summary>
        /// Lists users that are not deleted (Status 2 is left out), except the one whose UserID is
        /// 'AUTO'. Rows are numbered by last name, then first name. Name reads "Last, First", and
        /// Status shows Active for 1 and InActive for any other value.
        /// </summary>
        const string ListQuery = "select row_number() over(order by LastName, FirstName) as Sno, RecordID, PCChargeUserID, UserName, LastName + ', ' + FirstName as Name, Rph_Initials as 'RPH Initial', Address, EmailID, State_license, case Status when 1 then 'Active' else 'InActive' end as Status from rx_user where Status <> 2 and UserID <> 'AUTO'";

        /// <summary>Result.Login when the user and password match an active user, "1" for an unknown user, "2" for a wrong password.</summary>
        public string Auth(string userName, string pwd)
        {
            // Only active users (Status 1) can sign in. When several active rows share the name,
            // each is tried and any match signs in.
            DataTable dt = DB.GetData("select Pass from rx_user where UserName = @UserName and Status = 1",
                new[] { new SqlParameter("@UserName", userName) });
            if (dt.Rows.Count == 0)
                return "1";
            foreach (DataRow row in dt.Rows)
                if (row["Pass"].ToString() == Hash(pwd))
                    return Result.Login.ToString();
            return "2";
        }

        public DataTable GetUserData(string recordId, string pwd)
        {
            // Returns a row only when the password matches. An empty table means either a wrong
            // password or an unknown RecordID.
            return DB.GetData("select RecordID, UserID, Rph_Initials from rx_user where RecordID = @RecordID and Pass = @Pass",
                new[] { new SqlParameter("@RecordID", Convert.ToInt64(recordId)), new SqlParameter("@Pass", Hash(pwd)) });
        }

        /// <summary>The newest daily batch row (description '3') of the cash ledger.</summary>
        public DataTable CheckOpeningBalence()
        {
            // [description] is compared with the text '3', and the highest RecordID wins, giving
            // one row or none.
            return DB.GetData("Select top 1 * from POS_CashLedger where [description]='3' order by recordid desc ");
        }

        public string UpdatePassword(string recordId, string newPwd, string oldPwd)
        {
            // The old password is checked against the stored hash first. On a mismatch nothing
            // changes and the message is returned instead of Result.Success.
            SqlParameter[] p = { new SqlParameter("@RecordID", Convert.ToInt64(recordId)), new SqlParameter("@Old", Hash(oldPwd)), new SqlParameter("@New", Hash(newPwd)) };
            if (DB.GetData("select RecordID from rx_user where RecordID = @RecordID and Pass = @Old", p).Rows.Count == 0)
                return "Old password is not correct.";
            DB.GetData("update rx_user set Pass = @New, ModifiedDate = getdate() where RecordID = @RecordID", new[] { p[0], p[2] });
            return Result.Success.ToString();
        }

        public DataTable List()
        {
            return DB.GetData(ListQuery);
        }

        public DataTable Search(string text)
        {
            // ListQuery is wrapped as a subquery so its aliases Name and [RPH Initial] can be
            // filtered. The text is matched as a prefix, so "Sm" finds names, user names or
            // initials that start with Sm.
            return DB.GetData("select * from (" + ListQuery + ") u where Name like @Text or UserName like @Text or [RPH Initial] like @Text",
                new[] { new SqlParameter("@Text", text.Trim() + "%") });
        }

        public DataTable GetID(long recordId)
        {
            return DB.GetData("select * from rx_user where RecordID = @RecordID", new[] { new SqlParameter("@RecordID", recordId) });
        }

        public string Add(Admins user)
        {
            if (IsDuplicate(user))
                return Result.Duplication.ToString();
            DB.GetData("insert into rx_user (UserID, UserName, Pass, FirstName, LastName, Rph_Initials, AccessCode, UserType, Address, EmailID, Phone, Fax, City, State, Zip, State_license, Status, PCChargeUserID, CreatedDate, ModifiedDate) "
                + "values (@UserID, @UserName, @Pass, @FirstName, @LastName, @Rph_Initials, @AccessCode, @UserType, @Address, @EmailID, @Phone, @Fax, @City, @State, @Zip, @State_license, @Status, @PCChargeUserID, getdate(), getdate())", Parameters(user));
            return Result.Saved.ToString();
        }

        public string Update(Admins user)
        {
            if (IsDuplicate(user))
                return Result.Duplication.ToString();
            // An empty Pass leaves the stored password unchanged. Any other Pass is hashed by
            // Parameters and written.
            string pass = string.IsNullOrEmpty(user.Pass) ? "" : " Pass = @Pass,";
            DB.GetData("update rx_user set UserID = @UserID, UserName = @UserName," + pass + " FirstName = @FirstName, LastName = @LastName, Rph_Initials = @Rph_Initials, AccessCode = @AccessCode, UserType = @UserType, "
                + "Address = @Address, EmailID = @EmailID, Phone = @Phone, Fax = @Fax, City = @City, State = @State, Zip = @Zip, State_license = @State_license, Status = @Status, PCChargeUserID = @PCChargeUserID, ModifiedDate = getdate() where RecordID = @RecordID", Parameters(user));
            return Result.Saved.ToString();
        }

        public string UpdateStatus(Admins user)
        {
            // Changes only Status, with no duplicate check. A non-numeric Status throws in
            // Convert.ToInt32.
            DB.GetData("update rx_user set Status = @Status, ModifiedDate = getdate() where RecordID = @RecordID",
                new[] { new SqlParameter("@Status", Convert.ToInt32(user.Status)), new SqlParameter("@RecordID", user.RecordID) });
            return Result.Saved.ToString();
        }

        /// <summary>Passwords are compared upper-cased, as the Login screen sends them.</summary>
        static string Hash(string pwd)
        {
            // Null counts as an empty password, so a user saved with no Pass is stored with the
            // hash of "".
            return Encrypt.encryptPassword((pwd ?? "").ToUpper());
        }

        /// <summary>Another user that is not deleted already has these initials or this user name.</summary>
        bool IsDuplicate(Admins user)
        {
            // RecordID <> @RecordID stops a user from matching itself on Update; on Add it holds
            // whatever RecordID the caller set. The name compared is LoginName's, so a user with
            // no Username is checked by UserID.
            return DB.GetData("select RecordID from rx_user where Status <> 2 and RecordID <> @RecordID and (Rph_Initials = @Rph_Initials or UserName = @UserName)",
                new[] { new SqlParameter("@RecordID", user.RecordID), new SqlParameter("@Rph_Initials", user.Rph_Initials ?? ""), new SqlParameter("@UserName", LoginName(user)) }).Rows.Count > 0;
        }

        /// <summary>The name a user signs in with: the user name, or the initials when none is given.</summary>
        static string LoginName(Admins user)
        {
            // Falls back to UserID. When Username is empty and UserID is null, the result is "".
            return string.IsNullOrEmpty(user.Username) ? user.UserID ?? "" : user.Username;
        }

        static SqlParameter[] Parameters(Admins user)
        {
            // Null text fields become "", except State, which becomes "0". A null Status becomes 1
            // and a null PCChargeUserID becomes 0; otherwise both must be numeric text or
            // Convert.ToInt32 throws. @Pass is always built, though Update only uses it when Pass
            // is set.
            return new[]
            {
                new SqlParameter("@RecordID", user.RecordID), new SqlParameter("@UserID", user.UserID ?? ""), new SqlParameter("@UserName", LoginName(user)),
                new SqlParameter("@Pass", Hash(user.Pass)), new SqlParameter("@FirstName", user.FirstName ?? ""), new SqlParameter("@LastName", user.LastName ?? ""),
                new SqlParameter("@Rph_Initials", user.Rph_Initials ?? ""), new SqlParameter("@AccessCode", user.AccesCode ?? ""), new SqlParameter("@UserType", user.UserType),
                new SqlParameter("@Address", user.Address ?? ""), new SqlParameter("@EmailID", user.EmailID ?? ""), new SqlParameter("@Phone", user.Phone ?? ""),
                new SqlParameter("@Fax", user.Fax ?? ""), new SqlParameter("@City", user.City ?? ""), new SqlParameter("@State", user.State ?? "0"),
                new SqlParameter("@Zip", user.Zip ?? ""), new SqlParameter("@State_license", user.Social_Security ?? ""), new SqlParameter("@Status", Convert.ToInt32(user.Status ?? "1")),
                new SqlParameter("@PCChargeUserID", Convert.ToInt32(user.PCChargeUserID ?? "0"))
            };
        }
    }
}
