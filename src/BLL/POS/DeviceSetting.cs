/*
 * Stores and reads one settings row per device type. Save replaces the row of the type by deleting
 * it and inserting the new values in the same batch, which leaves a single row for that type.
 * GetDevice returns the stored columns as they are, and Delete removes the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL.POS
{
    /// <summary>
    /// The card devices of the till (pos_devicesetting), one row per Type: "Esign" (signature
    /// pad), "CardSwipe" and "PinPad". The sale screen and the e-sign form read them.
    /// </summary>
    public class DeviceSetting
    {
        public string Type { get; set; }
        public int DeviceID { get; set; }
        /// <summary>"COM" or "IP".</summary>
        public string CommType { get; set; }
        public string ComPort { get; set; }
        public string Baud { get; set; }
        public string Parity { get; set; }
        public string Databits { get; set; }
        public string IPAddress { get; set; }
        public string IPPort { get; set; }
        public bool IPSSL { get; set; }
        public string SSLCertificate { get; set; }
        public int SwipeTimeout { get; set; }
        public int LoggingLevel { get; set; }

        /// <summary>The row of the type, or none.</summary>
        public DataTable GetDevice(string type)
        {
            // Returns every column; an unknown type gives an empty table, not null.
            return DB.GetData("select * from pos_devicesetting where [Type] = @Type", new[] { new SqlParameter("@Type", type) });
        }

        /// <summary>Replaces the row of the device's type.</summary>
        public string Save(DeviceSetting device)
        {
            // Null strings are stored as empty text and a null CommType as "COM"; IPSSL becomes 1
            // or 0. ModifiedBy comes from the signed-in user's RID, 0 when it is empty, and a
            // non-numeric RID throws.
            DB.GetData("delete from pos_devicesetting where [Type] = @Type; "
                + "insert into pos_devicesetting ([Type], DeviceID, CommType, ComPort, Baud, Parity, Databits, IPAddress, IPPort, IPSSL, SSLCertificate, SwipeTimeout, LoggingLevel, ModifiedBy, ModifiedDate) "
                + "values (@Type, @DeviceID, @CommType, @ComPort, @Baud, @Parity, @Databits, @IPAddress, @IPPort, @IPSSL, @SSLCertificate, @SwipeTimeout, @LoggingLevel, @ModifiedBy, getdate())",
                new[]
                {
                    new SqlParameter("@Type", device.Type ?? ""), new SqlParameter("@DeviceID", device.DeviceID), new SqlParameter("@CommType", device.CommType ?? "COM"),
                    new SqlParameter("@ComPort", device.ComPort ?? ""), new SqlParameter("@Baud", device.Baud ?? ""), new SqlParameter("@Parity", device.Parity ?? ""),
                    new SqlParameter("@Databits", device.Databits ?? ""), new SqlParameter("@IPAddress", device.IPAddress ?? ""), new SqlParameter("@IPPort", device.IPPort ?? ""),
                    new SqlParameter("@IPSSL", device.IPSSL ? 1 : 0), new SqlParameter("@SSLCertificate", device.SSLCertificate ?? ""),
                    new SqlParameter("@SwipeTimeout", device.SwipeTimeout), new SqlParameter("@LoggingLevel", device.LoggingLevel),
                    new SqlParameter("@ModifiedBy", Convert.ToInt32(string.IsNullOrEmpty(GlobalData.GlobalVariables.UserRID) ? "0" : GlobalData.GlobalVariables.UserRID))
                });
            // Returns "Saved" whenever no exception occurred.
            return Result.Saved.ToString();
        }

        public string Delete(string type)
        {
            // A type with no row still returns Success.
            DB.GetData("delete from pos_devicesetting where [Type] = @Type", new[] { new SqlParameter("@Type", type) });
            return Result.Success.ToString();
        }
    }
}
