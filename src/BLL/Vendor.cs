/*
 * Lists, looks up, adds and updates supplier rows in rx_vendor through DB.GetData, and every
 * statement is parameterised. VendorList and SearchVendor share ListQuery and skip rows whose
 * Status is 2. AddVendor and UpdateVendorDetail share the parameters built by Parameters. No
 * method catches exceptions, so a bad number or a database error reaches the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL
{
    /// <summary>Suppliers the pharmacy buys stock from (rx_vendor).</summary>
    public class Vendor
    {
        public long RecordId { get; set; }
        public string VendorName { get; set; }
        public string VendorAccNo { get; set; }
        public string CustomerAccNo { get; set; }
        public string ContactName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        /// <summary>Rx_Master RecordID of the state.</summary>
        public string State { get; set; }
        public string Phone { get; set; }
        public string Zip { get; set; }
        public string Fax { get; set; }
        public string RepresentativeName { get; set; }
        public string RepresentativePhone { get; set; }
        public string RepresentativeFax { get; set; }
        public string RepresentativeEmail { get; set; }
        /// <summary>
        /// Numeric text, sent as 1 when null. Only AddVendor writes it; UpdateVendorDetail leaves
        /// Status as it is.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// SNo numbers the returned rows 1, 2, 3… in vendor-name order, so after a search it counts
        /// only the matches.
        /// </summary>
        const string ListQuery = "select row_number() over(order by VendorName) as 'SNo', RecordID as 'RecordId', VendorName as 'VendorName', ContactName as 'ContactName', Address as 'Address' from rx_vendor where Status <> 2";

        public DataTable VendorList()
        {
            return DB.GetData(ListQuery);
        }

        public DataTable SearchVendor(string name)
        {
            // A prefix match: " Acme" is trimmed and becomes "Acme%". name must not be null,
            // because Trim is called on it.
            return DB.GetData(ListQuery + " and VendorName like @Name", new[] { new SqlParameter("@Name", name.Trim() + "%") });
        }

        public DataTable GetID(string recordId)
        {
            // recordId must be numeric text, or Convert.ToInt64 throws; null converts to 0. Rows
            // with Status 2 are returned too.
            return DB.GetData("select * from rx_vendor where RecordID = @RecordID", new[] { new SqlParameter("@RecordID", Convert.ToInt64(recordId)) });
        }

        public string AddVendor(Vendor v)
        {
            // Both dates come from the server clock. RecordID is not named, so @RecordID goes
            // unused.
            DB.GetData("insert into rx_vendor (Status, VendorName, VendorAccNo, CustomerAccNo, ContactName, Address, City, State, Phone, Zip, Fax, RepresentativeName, RepresentativePhone, RepresentativeFax, RepresentativeEmail, CreatedDate, ModifiedDate) "
                + "values (@Status, @VendorName, @VendorAccNo, @CustomerAccNo, @ContactName, @Address, @City, @State, @Phone, @Zip, @Fax, @RepName, @RepPhone, @RepFax, @RepEmail, getdate(), getdate())", Parameters(v));
            return Result.Success.ToString();
        }

        public string UpdateVendorDetail(Vendor v)
        {
            // Changes every column except Status and CreatedDate on the row with v.RecordId.
            DB.GetData("update rx_vendor set VendorName = @VendorName, VendorAccNo = @VendorAccNo, CustomerAccNo = @CustomerAccNo, ContactName = @ContactName, Address = @Address, City = @City, State = @State, "
                + "Phone = @Phone, Zip = @Zip, Fax = @Fax, RepresentativeName = @RepName, RepresentativePhone = @RepPhone, RepresentativeFax = @RepFax, RepresentativeEmail = @RepEmail, ModifiedDate = getdate() "
                + "where RecordID = @RecordID", Parameters(v));
            return Result.Success.ToString();
        }

        /// <summary>
        /// Null text becomes "". State and Status are converted to int, so both must be numeric
        /// text, otherwise a FormatException is thrown. A null State is sent as 0 and a null Status
        /// as 1.
        /// </summary>
        static SqlParameter[] Parameters(Vendor v)
        {
            return new[]
            {
                new SqlParameter("@RecordID", v.RecordId), new SqlParameter("@Status", Convert.ToInt32(v.Status ?? "1")), new SqlParameter("@VendorName", v.VendorName ?? ""),
                new SqlParameter("@VendorAccNo", v.VendorAccNo ?? ""), new SqlParameter("@CustomerAccNo", v.CustomerAccNo ?? ""), new SqlParameter("@ContactName", v.ContactName ?? ""),
                new SqlParameter("@Address", v.Address ?? ""), new SqlParameter("@City", v.City ?? ""), new SqlParameter("@State", Convert.ToInt32(v.State ?? "0")),
                new SqlParameter("@Phone", v.Phone ?? ""), new SqlParameter("@Zip", v.Zip ?? ""), new SqlParameter("@Fax", v.Fax ?? ""),
                new SqlParameter("@RepName", v.RepresentativeName ?? ""), new SqlParameter("@RepPhone", v.RepresentativePhone ?? ""),
                new SqlParameter("@RepFax", v.RepresentativeFax ?? ""), new SqlParameter("@RepEmail", v.RepresentativeEmail ?? "")
            };
        }
    }
}
