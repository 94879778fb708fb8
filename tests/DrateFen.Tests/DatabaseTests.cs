/*
 * Sends the program's own SQL text through DB.GetData and DB.GetDataField and checks the answers
 * against the seeded data. The checks cover the login user list, the master codes, the pharmacy
 * licence date arithmetic, a parameterised access-code lookup, and an update read back. The
 * licence test adds its own pharmacy row and removes it in finally. A statement naming an unknown
 * column must surface as an SqlException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DrateFen.BLL;
using Xunit;

namespace DrateFen.Tests
{
    /// <summary>The program's own statements, sent through DB.GetData to the SQL Server stand-in.</summary>
    public class DatabaseTests
    {
        [Fact]
        public void LoginQueriesReturnTheSeededRows()
        {
            DataTable users = DB.GetData("select convert(varchar(50),Recordid) as Recordid,Rph_Initials as Name1,username as 'RPH',(LastName +','+ FirstName + ' : ' + Rph_Initials) as 'User Name', case usertype when 1 then ' TECH' when 0 then ' ADMIN' when 2 then ' RPH' else '' end as Type  from rx_user where status = 1 and UserID not in ('AUTO')");
            // Single fails if ADMIN is missing or listed twice. "User Name" joins LastName,
            // FirstName and the initials, and the usertype case keeps its leading space in "
            // ADMIN".
            DataRow admin = users.Select("RPH = 'ADMIN'").Single();
            Assert.Equal("User,Admin : ADM", admin["User Name"]);
            Assert.Equal(" ADMIN", admin["Type"]);

            DataTable master = DB.GetData("Select * from  Rx_Master WHERE status = 1 order by [type],sortcolumn1");
            Assert.Contains("Description", master.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.NotEmpty(master.Select("Type = 'USState' and Code = 'NY'"));

            // The seed holds no pharmacy row, so this query returns no rows at all; isnull only
            // fills values in rows that exist.
            Assert.Empty(DB.GetData("select isnull(IsLockAdvrx,0) as 'IsLockAdvrx'  from rx_pharmacy").Rows);
        }

        [Fact]
        public void LicenceQueryCountsTheDaysOfTheLicence()
        {
            DB.GetData("insert into rx_pharmacy (Name, licencecreateddate, licenceexpirydate) values ('LICENCE TEST', '01/01/2026', '01/31/2026')");
            try
            {
                DataTable dt = DB.GetData("Select DATEDIFF(day,licencecreateddate,licenceexpirydate) AS DiffDate ,* from rx_pharmacy");
                // Rows[0] is the inserted row, because the seed holds none of its own. DATEDIFF by
                // day from the first to the last day of a 31-day month counts 30.
                Assert.Equal(30, Convert.ToInt32(dt.Rows[0]["DiffDate"]));
                // LicenceKey is not set by the insert, so it comes back as DBNull.
                Assert.Equal(DBNull.Value, dt.Rows[0]["LicenceKey"]);
            }
            finally
            {
                DB.GetData("delete from rx_pharmacy where Name = 'LICENCE TEST'");
            }
        }

        [Fact]
        public void ParameterisedQueryFindsTheUserByAccessCode()
        {
            SqlParameter[] p = { new SqlParameter("@AccessCode", "2002") };
            DataTable dt = DB.GetData("Select top 1 RecordID,Userid,Rph_Initials from RX_User where accesscode=@AccessCode", p);
            // The seeded access code belongs to the cashier, whose initials are CSH.
            Assert.Equal("CSH", dt.Rows[0]["Rph_Initials"]);
        }

        [Fact]
        public void UpdateIsReadBackAndABadStatementRaises()
        {
            DB.GetData("update rx_user set Phone = '212-555-0100' where UserID = 'cashier'");
            Assert.Equal("212-555-0100", DB.GetDataField("select Phone from rx_user where UserID = 'cashier'", "Phone", 0));
            // An unknown column raises SqlException from GetData instead of returning an empty
            // table.
            Assert.Throws<SqlException>(() => DB.GetData("select nosuchcolumn from rx_user"));
        }
    }
}
