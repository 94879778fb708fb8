using System;
using System.Data;
using System.Data.SqlClient;
using DrateFen.BLL;

namespace DrateFen.CardProcess
{
    /// <summary>
    /// The PC-Charge settings of one program user (the PCChargeUser row that rx_user.PCChargeUserID
    /// points at: server IP and port, merchant numbers, processors, cashier) and the card data of
    /// the request the caller is about to send.
    /// </summary>
    public class Config
    {
        #region Settings (PCChargeUser)
        public string glbCreditCardMerchantNum { get; private set; } = "";
        public string glbCreditCardProcessor { get; private set; } = "";
        public string glbDebitCardMerchantNum { get; private set; } = "";
        public string glbDebitCardProcessor { get; private set; } = "";

        /// <summary>A PC-Charge user was found for the program user and it reaches the server by IP.</summary>
        public bool IsValidSeting { get; private set; }

        internal string UserName { get; private set; } = "";
        internal string CashierName { get; private set; } = "";
        internal string CashierPassword { get; private set; } = "";
        internal string IPAddress { get; private set; } = "";
        internal int Port { get; private set; }
        internal bool EnableSSL { get; private set; }
        internal int SSLPort { get; private set; }
        internal string Issuer { get; private set; } = "";
        internal string SerialNumber { get; private set; } = "";
        /// <summary>Seconds to wait for the answer to a charge, a void or an inquiry.</summary>
        internal int TimeOutAuth { get; private set; } = 60;
        /// <summary>Seconds to wait for the answer to a settlement.</summary>
        internal int TimeOutSettlement { get; private set; } = 300;
        #endregion

        #region Card data of the request (set by the caller)
        public string Card { get; set; } = "";
        public string Amount { get; set; } = "";
        /// <summary>MMyy.</summary>
        public string ExpDate { get; set; } = "";
        public string CVV2 { get; set; } = "";
        /// <summary>Track 2 of a swiped card ("" when typed).</summary>
        public string TrackData { get; set; } = "";
        public string CustCode { get; set; } = "";
        public string Street { get; set; } = "";
        public string Zip { get; set; } = "";
        public string CardHolderName { get; set; } = "";
        public string Tax { get; set; } = "";
        public string FSAPrescriptionAmount { get; set; } = "";
        /// <summary>Debit PIN block and key serial number read from the PIN pad.</summary>
        public string Pin { get; set; } = "";
        public string KeySerialNumber { get; set; } = "";
        /// <summary>A forced (voice-authorised) sale.</summary>
        public bool IsForced { get; set; }
        /// <summary>The card was read by the SIM pad: the factory hands the request to PcChargeSim.</summary>
        public bool IsSimForced { get; set; }
        /// <summary>1 when the card number was keyed by hand.</summary>
        public int Manual { get; set; }
        #endregion

        /// <param name="pcChargeUserName">A PCChargeUser.UserName to load; "" loads the one set on the program user.</param>
        /// <param name="userRID">rx_user.RecordID of the program user.</param>
        public Config(string pcChargeUserName, string userRID)
        {
            try
            {
                DataTable dt;
                if (!string.IsNullOrEmpty(pcChargeUserName))
                {
                    dt = DB.GetData("select * from PCChargeUser where UserName = @UserName",
                        new[] { new SqlParameter("@UserName", pcChargeUserName) });
                }
                else
                {
                    long recordId;
                    if (!long.TryParse(userRID, out recordId))
                        return;
                    dt = DB.GetData("select p.* from PCChargeUser p inner join rx_user u on u.PCChargeUserID = p.PCID where u.RecordID = @RecordID",
                        new[] { new SqlParameter("@RecordID", recordId) });
                }
                if (dt.Rows.Count == 0)
                    return;
                Load(dt.Rows[0]);
            }
            catch (Exception ex)
            {
                IsValidSeting = false;
                Errorlog.WriteError("Config", "Config", ex.Message, ex);
            }
        }

        private void Load(DataRow row)
        {
            UserName = Text(row, "UserName");
            CashierName = Text(row, "CashierName");
            CashierPassword = Text(row, "CashierPassword");
            if (CashierPassword != "")
                CashierPassword = ClsGeneral.DecodePassword(CashierPassword);
            glbCreditCardProcessor = Text(row, "CreditCardProcessorID");
            glbCreditCardMerchantNum = Text(row, "CCMerchantAccountNo");
            glbDebitCardProcessor = Text(row, "DebitCardProcessorID");
            glbDebitCardMerchantNum = Text(row, "DCMerchantAccountNo");
            IPAddress = Text(row, "IPAddress");
            EnableSSL = Flag(row, "EnableSSL");
            Issuer = Text(row, "Issuer");
            SerialNumber = Text(row, "SerialNumber");

            int number;
            Port = int.TryParse(Text(row, "Port"), out number) ? number : 0;
            SSLPort = int.TryParse(Text(row, "SSLPort"), out number) ? number : 0;
            if (int.TryParse(Text(row, "TimeOutAuth"), out number) && number > 0)
                TimeOutAuth = number;
            if (int.TryParse(Text(row, "TimeOutSettlement"), out number) && number > 0)
                TimeOutSettlement = number;

            // Only the IP connection is made: a file-transfer user (requests dropped in a folder)
            // has no server to talk to here.
            IsValidSeting = Flag(row, "IP") && !Flag(row, "IsFileTransfer") && IPAddress != ""
                && (EnableSSL ? SSLPort > 0 : Port > 0);
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column].ToString().Trim() : "";
        }

        private static bool Flag(DataRow row, string column)
        {
            string value = Text(row, column).ToLower();
            return value == "1" || value == "true";
        }
    }
}
