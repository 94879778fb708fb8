/*
 * Adds, changes and reads the payment-server user rows that this class describes. AddUser and
 * UpdateUser share one parameter set built by Parameters, which turns null text into empty text
 * and the "1"/"0" flag strings into booleans. Columns names the stored fields once for both the
 * insert and the single-row read. List gives the grid view with its flags shown as Yes or No, and
 * each write returns "Saved" when no exception occurred.
 */
using System.Data;
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL.POS
{
    /// <summary>
    /// PC-Charge users (PCChargeUser): how each reaches the payment server (IP and port, SSL, or a
    /// file-transfer folder), its cashier and its merchant accounts. A program user is given one
    /// through rx_user.PCChargeUserID. CashierPassword is stored as the caller hands it (encoded
    /// with ClsGeneral.EncodePassword).
    /// </summary>
    public class PCCharge
    {
        /// <summary>
        /// Row key; UpdateUser and GetUserRecord take it as a separate argument rather than reading
        /// it from here.
        /// </summary>
        public long PCID { get; set; }
        public string UserName { get; set; }
        public string CashierName { get; set; }
        public string CashierPassword { get; set; }
        public string CreditCardProcessorID { get; set; }
        public string CCMerchantAccountNo { get; set; }
        public string DebitCardProcessorID { get; set; }
        public string DCMerchantAccountNo { get; set; }
        /// <summary>"1" when the server is reached by IP.</summary>
        public string IP { get; set; }
        public string IPAddress { get; set; }
        public string Port { get; set; }
        /// <summary>"1" or "0".</summary>
        public string EnableSSL { get; set; }
        public string SSLPort { get; set; }
        public string Certificate { get; set; }
        public string Location { get; set; }
        public string Issuer { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>"1" when requests go through the PathToPCcharge folder.</summary>
        public string IsFileTransfer { get; set; }
        public string PathToPCcharge { get; set; }
        /// <summary>
        /// The timeouts, LastValidDate and PcChargeVersion are stored as text and never parsed.
        /// </summary>
        public string TimeOutAuth { get; set; }
        public string TimeOutSettlement { get; set; }
        public string LastValidDate { get; set; }
        public string PcChargeVersion { get; set; }

        /// <summary>
        /// The insert's values list repeats these names in the same order. Adding a field means
        /// adding it here, to that list, to UpdateUser's set list and to Parameters.
        /// </summary>
        const string Columns = "UserName, CashierName, CashierPassword, CreditCardProcessorID, CCMerchantAccountNo, DebitCardProcessorID, DCMerchantAccountNo, "
            + "IP, IPAddress, Port, EnableSSL, SSLPort, Certificate, Location, Issuer, SerialNumber, IsFileTransfer, PathToPCcharge, "
            + "TimeOutAuth, TimeOutSettlement, LastValidDate, PcChargeVersion";

        public string AddUser(PCCharge user)
        {
            // Parameters also supplies @PCID with the value 0, which the insert statement does not
            // use.
            DB.GetData("insert into PCChargeUser (" + Columns + ", CreatedDate) values ("
                + "@UserName, @CashierName, @CashierPassword, @CreditCardProcessorID, @CCMerchantAccountNo, @DebitCardProcessorID, @DCMerchantAccountNo, "
                + "@IP, @IPAddress, @Port, @EnableSSL, @SSLPort, @Certificate, @Location, @Issuer, @SerialNumber, @IsFileTransfer, @PathToPCcharge, "
                + "@TimeOutAuth, @TimeOutSettlement, @LastValidDate, @PcChargeVersion, getdate())", Parameters(user, 0));
            return Result.Saved.ToString();
        }

        /// <summary>
        /// pcid picks the row; a pcid with no row changes nothing and still returns "Saved".
        /// </summary>
        public string UpdateUser(PCCharge user, long pcid)
        {
            DB.GetData("update PCChargeUser set UserName = @UserName, CashierName = @CashierName, CashierPassword = @CashierPassword, "
                + "CreditCardProcessorID = @CreditCardProcessorID, CCMerchantAccountNo = @CCMerchantAccountNo, DebitCardProcessorID = @DebitCardProcessorID, "
                + "DCMerchantAccountNo = @DCMerchantAccountNo, IP = @IP, IPAddress = @IPAddress, Port = @Port, EnableSSL = @EnableSSL, SSLPort = @SSLPort, "
                + "Certificate = @Certificate, Location = @Location, Issuer = @Issuer, SerialNumber = @SerialNumber, IsFileTransfer = @IsFileTransfer, "
                + "PathToPCcharge = @PathToPCcharge, TimeOutAuth = @TimeOutAuth, TimeOutSettlement = @TimeOutSettlement, LastValidDate = @LastValidDate, "
                + "PcChargeVersion = @PcChargeVersion where PCID = @PCID", Parameters(user, pcid));
            return Result.Saved.ToString();
        }

        /// <summary>The users for the list grid: ID, SNo, User, CashierName, IsFileTransfer, PathToPCcharge, IsIP, IPAddress.</summary>
        public DataTable List(PCCharge user)
        {
            // SNo numbers the rows by PCID; the bit columns IsFileTransfer and IP are shown as Yes
            // or No.
            return DB.GetData("select PCID as ID, row_number() over(order by PCID) as SNo, UserName as [User], CashierName as CashierName, "
                + "case when IsFileTransfer = 1 then 'Yes' else 'No' end as IsFileTransfer, PathToPCcharge as PathToPCcharge, "
                + "case when IP = 1 then 'Yes' else 'No' end as IsIP, IPAddress as IPAddress from PCChargeUser order by PCID");
        }

        public DataTable GetUserRecord(PCCharge user, long pcid)
        {
            // Returns one row or none, with PCID first and then the Columns fields.
            return DB.GetData("select PCID, " + Columns + " from PCChargeUser where PCID = @PCID",
                new[] { new SqlParameter("@PCID", pcid) });
        }

        /// <summary>
        /// Example: IP "1" gives true, while "0", null or any other text gives false; every null
        /// text field becomes empty text. The same array serves the insert and the update, so both
        /// store the same conversions.
        /// </summary>
        static SqlParameter[] Parameters(PCCharge user, long pcid)
        {
            return new[]
            {
                new SqlParameter("@PCID", pcid), new SqlParameter("@UserName", user.UserName ?? ""), new SqlParameter("@CashierName", user.CashierName ?? ""),
                new SqlParameter("@CashierPassword", user.CashierPassword ?? ""), new SqlParameter("@CreditCardProcessorID", user.CreditCardProcessorID ?? ""),
                new SqlParameter("@CCMerchantAccountNo", user.CCMerchantAccountNo ?? ""), new SqlParameter("@DebitCardProcessorID", user.DebitCardProcessorID ?? ""),
                new SqlParameter("@DCMerchantAccountNo", user.DCMerchantAccountNo ?? ""), new SqlParameter("@IP", user.IP == "1"),
                new SqlParameter("@IPAddress", user.IPAddress ?? ""), new SqlParameter("@Port", user.Port ?? ""), new SqlParameter("@EnableSSL", user.EnableSSL == "1"),
                new SqlParameter("@SSLPort", user.SSLPort ?? ""), new SqlParameter("@Certificate", user.Certificate ?? ""), new SqlParameter("@Location", user.Location ?? ""),
                new SqlParameter("@Issuer", user.Issuer ?? ""), new SqlParameter("@SerialNumber", user.SerialNumber ?? ""),
                new SqlParameter("@IsFileTransfer", user.IsFileTransfer == "1"), new SqlParameter("@PathToPCcharge", user.PathToPCcharge ?? ""),
                new SqlParameter("@TimeOutAuth", user.TimeOutAuth ?? ""), new SqlParameter("@TimeOutSettlement", user.TimeOutSettlement ?? ""),
                new SqlParameter("@LastValidDate", user.LastValidDate ?? ""), new SqlParameter("@PcChargeVersion", user.PcChargeVersion ?? "")
            };
        }
    }
}
