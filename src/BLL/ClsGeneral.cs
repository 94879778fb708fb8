using System;
using System.Data;
using System.Text;

namespace DrateFen.BLL
{
    /// <summary>Helpers shared by every screen: settings encoding, data access shortcuts and session state.</summary>
    public static partial class ClsGeneral
    {
        public static DateTime CurrentDateTime;

        /// <summary>Encodes a setting (a connection string, a mail password) for App.config or the database.</summary>
        public static string EncodePassword(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        public static string DecodePassword(string encoded)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded ?? ""));
        }

        public static bool IsNumeric(string text)
        {
            double d;
            return double.TryParse(text, out d);
        }

        /// <summary>The value of a cell as text, or "" when the row or column is not there.</summary>
        public static string GetDataField(DataTable dt, string column, int row)
        {
            if (dt == null || row >= dt.Rows.Count || !dt.Columns.Contains(column))
                return "";
            return dt.Rows[row][column].ToString();
        }

        public static DateTime ServerDate()
        {
            return ClsDate.ServerDateTime();
        }

        public static string GetUniqueKey()
        {
            return DB.GetUniqueKey();
        }
    }
}
