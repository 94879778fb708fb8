/*
 * Runs SQL text or stored procedures on SQL Server and returns the first result set as a
 * DataTable, with a new connection opened and disposed on each call. The SQL-text overloads all
 * pass through one private GetData, which uses the configured DSN string unless the caller gives a
 * connection string. The stored-procedure helpers always use the configured string.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL
{
    /// <summary>Runs SQL on the main database (connection string "DSN") and returns the first result set.</summary>
    public static class DB
    {
        /// <summary>
        /// Set once, when the class is first used, so it keeps that moment and does not follow the
        /// clock.
        /// </summary>
        public static DateTime CurrentDateTime = DateTime.Now;

        public static string ConnectionString
        {
            // Reads the "DSN" entry on every access and passes it through
            // ClsGeneral.DecodePassword before use.
            get { return ClsGeneral.DecodePassword(ConfigurationManager.ConnectionStrings["DSN"].ConnectionString); }
        }

        public static DataTable GetData(string sql)
        {
            // The cast is required: a bare null would make this call ambiguous with the
            // three-string stored-procedure overload.
            return GetData(sql, (SqlParameter[])null, ConnectionString);
        }

        public static DataTable GetData(string sql, SqlParameter[] parameters)
        {
            return GetData(sql, parameters, ConnectionString);
        }

        public static DataTable GetData(string sql, string connectionString)
        {
            return GetData(sql, (SqlParameter[])null, connectionString);
        }

        static DataTable GetData(string sql, SqlParameter[] parameters, string connectionString)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                if (parameters != null)
                    cmd.Parameters.AddRange(parameters);
                // Fill opens the closed connection itself and closes it again when it finishes.
                new SqlDataAdapter(cmd).Fill(dt);
                // Detaches the caller's SqlParameter objects from this command, because ADO.NET
                // allows a parameter to belong to only one collection at a time.
                cmd.Parameters.Clear();
            }
            return dt;
        }

        /// <summary>Runs a stored procedure that takes no parameters and returns its first result set.</summary>
        public static DataTable GetDataBySPName(string spName)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(spName, conn) { CommandType = CommandType.StoredProcedure })
                new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>Runs a stored procedure with one parameter and returns its first result set.</summary>
        public static DataTable GetData(string spName, string paramName, string value)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(spName, conn) { CommandType = CommandType.StoredProcedure })
            {
                // AddWithValue takes the parameter's type from the string, so the procedure
                // receives the value as nvarchar.
                cmd.Parameters.AddWithValue(paramName, value);
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        public static string GetDataField(string sql, string column, int row)
        {
            // Runs sql on the configured connection and passes the whole table, the column and the
            // row to ClsGeneral.GetDataField.
            return ClsGeneral.GetDataField(GetData(sql), column, row);
        }

        public static string GetUniqueKey()
        {
            // Format "N" gives 32 hex digits with no hyphens. The key is the first 10 of them,
            // upper-cased, so it contains only 0-9 and A-F.
            return Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
        }
    }
}
