/*
 * Reads and writes the store's pharmacy rows in rx_pharmacy through DB.GetData, and every
 * statement is parameterised. Add and Update share one parameter set built by Parameters, so each
 * property feeds its column even where the column name differs. UpdateStatus changes only Status.
 * List and Search share ListQuery, so both return the same numbered columns and both skip rows
 * whose status is 2. No method here catches exceptions, so a database error reaches the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL
{
    /// <summary>The store's pharmacy record (rx_pharmacy).</summary>
    public class Pharmacy
    {
        public long RecordID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Stored in the NickName column.
        /// </summary>
        public string ShortnameOfPharmacy { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        /// <summary>Rx_Master RecordID of the state.</summary>
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EmailId { get; set; }
        public string DEA { get; set; }
        public string NCPDP { get; set; }
        public string NPI { get; set; }
        public string State_License_DPS { get; set; }
        public string Medicaid_Pin { get; set; }
        public string Medicaid_Provider { get; set; }
        public string Next_Ny_Medicaid_Invoice { get; set; }
        public string NY_Magnetic_Serial { get; set; }
        public string NY_Magnetic_Supplier { get; set; }
        public string Remark { get; set; }
        public string ServiceType { get; set; }
        public string SoftwareVenderId { get; set; }
        /// <summary>
        /// A text flag: Parameters stores 1 only for "1", and 0 for anything else, null included.
        /// </summary>
        public string IsAcceptsAssignment { get; set; }
        /// <summary>
        /// Stored in the StoreNumber column.
        /// </summary>
        public string StoreNo { get; set; }
        public string SpecialityID { get; set; }
        /// <summary>
        /// Stored in the EzMarFacilityID column.
        /// </summary>
        public string faclityId { get; set; }
        /// <summary>
        /// Numeric text. Parameters sends null as 1, and rows with 2 are left out of List, Search
        /// and GetPharmacyName.
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Parameters sends these dates as they are, with no default, so the caller must set each
        /// one it wants stored. Only Add writes CreatedDate, and only Update writes ModifiedDate.
        /// </summary>
        public DateTime Last_Price_Update { get; set; }
        public DateTime SSActiveStrtTime { get; set; }
        public DateTime SSactiveEndTime { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// SNo numbers the returned rows 1, 2, 3… in name order. It is computed per query, so after
        /// Search it counts only the matches.
        /// </summary>
        const string ListQuery = "select row_number() over(order by Name) as SNo, RecordId, Name, Address, City, Phone, Fax, NCPDP, NPI from rx_pharmacy where status <> 2";

        public string Add(Pharmacy p)
        {
            DB.GetData("insert into rx_pharmacy (EzMarFacilityID, Name, NickName, Address, City, State, Zip, Phone, Fax, EmailId, DEA, NCPDP, NPI, State_License_DPS, Medicaid_Pin, Medicaid_Provider, "
                + "Next_Ny_Medicaid_Invoice, Ny_Magnetic_Serial, Ny_Magnetic_Supplier, Remark, ServiceType, SoftwareVendorID, IsAcceptsAssignment, StoreNumber, SpecialityID, SS_ActiveStartTime, SS_ActiveEndTime, "
                + "Last_Price_Update, Status, CreatedDate, ModifiedDate) values (@FacilityID, @Name, @NickName, @Address, @City, @State, @Zip, @Phone, @Fax, @EmailId, @DEA, @NCPDP, @NPI, @DPS, @MedicaidPin, "
                + "@MedicaidProvider, @NextInvoice, @MagSerial, @MagSupplier, @Remark, @ServiceType, @SoftwareVendorID, @IsAcceptsAssignment, @StoreNumber, @SpecialityID, @SSStart, @SSEnd, @LastPriceUpdate, "
                + "@Status, @CreatedDate, @ModifiedDate)", Parameters(p));
            // This line is reached only when the insert raised no exception. The new RecordId is
            // not read back.
            return Result.Success.ToString();
        }

        public string Update(Pharmacy p)
        {
            // Overwrites every column except CreatedDate on the row with p.RecordID. A RecordID
            // with no row changes nothing, and the method still returns the success text.
            DB.GetData("update rx_pharmacy set EzMarFacilityID = @FacilityID, Name = @Name, NickName = @NickName, Address = @Address, City = @City, State = @State, Zip = @Zip, Phone = @Phone, Fax = @Fax, "
                + "EmailId = @EmailId, DEA = @DEA, NCPDP = @NCPDP, NPI = @NPI, State_License_DPS = @DPS, Medicaid_Pin = @MedicaidPin, Medicaid_Provider = @MedicaidProvider, Next_Ny_Medicaid_Invoice = @NextInvoice, "
                + "Ny_Magnetic_Serial = @MagSerial, Ny_Magnetic_Supplier = @MagSupplier, Remark = @Remark, ServiceType = @ServiceType, SoftwareVendorID = @SoftwareVendorID, IsAcceptsAssignment = @IsAcceptsAssignment, "
                + "StoreNumber = @StoreNumber, SpecialityID = @SpecialityID, SS_ActiveStartTime = @SSStart, SS_ActiveEndTime = @SSEnd, Last_Price_Update = @LastPriceUpdate, Status = @Status, "
                + "ModifiedDate = @ModifiedDate where RecordId = @RecordID", Parameters(p));
            return Result.Success.ToString();
        }

        public string UpdateStatus(Pharmacy p)
        {
            // Status goes through Convert.ToInt32, so it must be numeric text; null gives 0.
            // ModifiedDate comes from the server clock here, not from p.
            DB.GetData("update rx_pharmacy set Status = @Status, ModifiedDate = getdate() where RecordId = @RecordID",
                new[] { new SqlParameter("@Status", Convert.ToInt32(p.Status)), new SqlParameter("@RecordID", p.RecordID) });
            return Result.Success.ToString();
        }

        public DataTable List()
        {
            return DB.GetData(ListQuery);
        }

        public DataTable Search(string name)
        {
            // A prefix match: " Ph " is trimmed and becomes "Ph%", which matches names that start
            // with Ph. name must not be null, because Trim is called on it.
            return DB.GetData(ListQuery + " and Name like @Name", new[] { new SqlParameter("@Name", name.Trim() + "%") });
        }

        public DataTable GetID(long recordId)
        {
            // Returns all columns of the one row, or an empty table when the id has no row. Rows
            // with status 2 are returned too.
            return DB.GetData("select * from rx_pharmacy where RecordId = @RecordID", new[] { new SqlParameter("@RecordID", recordId) });
        }

        /// <summary>The store's own pharmacy record, the first that is not deleted.</summary>
        public DataTable GetPharmacyName()
        {
            // The row with the lowest RecordId wins.
            return DB.GetData("select top 1 * from rx_pharmacy where status <> 2 order by RecordId");
        }

        static SqlParameter[] Parameters(Pharmacy p)
        {
            return new[]
            {
                new SqlParameter("@RecordID", p.RecordID), new SqlParameter("@FacilityID", p.faclityId ?? ""), new SqlParameter("@Name", p.Name ?? ""),
                new SqlParameter("@NickName", p.ShortnameOfPharmacy ?? ""), new SqlParameter("@Address", p.Address ?? ""), new SqlParameter("@City", p.City ?? ""),
                new SqlParameter("@State", p.State ?? ""), new SqlParameter("@Zip", p.Zip ?? ""), new SqlParameter("@Phone", p.Phone ?? ""), new SqlParameter("@Fax", p.Fax ?? ""),
                new SqlParameter("@EmailId", p.EmailId ?? ""), new SqlParameter("@DEA", p.DEA ?? ""), new SqlParameter("@NCPDP", p.NCPDP ?? ""), new SqlParameter("@NPI", p.NPI ?? ""),
                new SqlParameter("@DPS", p.State_License_DPS ?? ""), new SqlParameter("@MedicaidPin", p.Medicaid_Pin ?? ""), new SqlParameter("@MedicaidProvider", p.Medicaid_Provider ?? ""),
                new SqlParameter("@NextInvoice", p.Next_Ny_Medicaid_Invoice ?? ""), new SqlParameter("@MagSerial", p.NY_Magnetic_Serial ?? ""), new SqlParameter("@MagSupplier", p.NY_Magnetic_Supplier ?? ""),
                new SqlParameter("@Remark", p.Remark ?? ""), new SqlParameter("@ServiceType", p.ServiceType ?? ""), new SqlParameter("@SoftwareVendorID", p.SoftwareVenderId ?? ""),
                new SqlParameter("@IsAcceptsAssignment", p.IsAcceptsAssignment == "1" ? 1 : 0), new SqlParameter("@StoreNumber", p.StoreNo ?? ""), new SqlParameter("@SpecialityID", p.SpecialityID ?? ""),
                new SqlParameter("@SSStart", p.SSActiveStrtTime), new SqlParameter("@SSEnd", p.SSactiveEndTime), new SqlParameter("@LastPriceUpdate", p.Last_Price_Update),
                new SqlParameter("@Status", Convert.ToInt32(p.Status ?? "1")), new SqlParameter("@CreatedDate", p.CreatedDate), new SqlParameter("@ModifiedDate", p.ModifiedDate)
            };
        }
    }
}
