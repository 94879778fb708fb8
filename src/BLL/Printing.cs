/*
 * Saves the printer-settings row in rx_printing. Add and Update take their parameters from
 * Parameters and catch every exception. They log it through Errorlog and return its message
 * instead of the success text, so the caller tells the outcome from the returned string. The
 * server clock sets CreatedDate on insert and ModifiedDate on update.
 */
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL
{
    /// <summary>
    /// The printer settings row (rx_printing): the POS printer and how many copies of each receipt
    /// kind it prints. The copy counts are kept as the text the form hands over.
    /// </summary>
    public class Printing
    {
        public long RecordID { get; set; }
        public string RegularReceiptPrint { get; set; }
        public string CCReceiptPrint { get; set; }
        public string ChargeAccCCRecprint { get; set; }
        public string ChargeAccPayRecPrint { get; set; }
        public string ChgAccReceiptPrint { get; set; }
        public string POSPrinter { get; set; }

        public string Add(Printing obj)
        {
            try
            {
                // The insert names no RecordID column, so the @RecordID parameter goes unused
                // here.
                DB.GetData("insert into rx_printing (POSPrinter, RegRecPrintNo, CCRecPrintNo, ChargeAccCCRecprint, ChargeAccPayRecPrint, ChgRecPrintNo, CreatedDate) "
                    + "values (@POSPrinter, @RegRecPrintNo, @CCRecPrintNo, @ChargeAccCCRecprint, @ChargeAccPayRecPrint, @ChgRecPrintNo, getdate())", Parameters(obj));
                return Result.Sucess.ToString();
            }
            catch (System.Exception ex)
            {
                Errorlog.WriteError("BLL.Printing", "Add", ex.Message, ex);
                return ex.Message;
            }
        }

        public string Update(Printing obj)
        {
            try
            {
                // Targets the row with obj.RecordID and leaves CreatedDate untouched.
                DB.GetData("update rx_printing set POSPrinter = @POSPrinter, RegRecPrintNo = @RegRecPrintNo, CCRecPrintNo = @CCRecPrintNo, "
                    + "ChargeAccCCRecprint = @ChargeAccCCRecprint, ChargeAccPayRecPrint = @ChargeAccPayRecPrint, ChgRecPrintNo = @ChgRecPrintNo, "
                    + "ModifiedDate = getdate() where RecordID = @RecordID", Parameters(obj));
                return Result.Sucess.ToString();
            }
            catch (System.Exception ex)
            {
                Errorlog.WriteError("BLL.Printing", "Update", ex.Message, ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// A null copy count is sent as "1" and a null printer name as "", so unset fields still
        /// store one copy of each receipt kind.
        /// </summary>
        static SqlParameter[] Parameters(Printing obj)
        {
            return new[]
            {
                new SqlParameter("@RecordID", obj.RecordID), new SqlParameter("@POSPrinter", obj.POSPrinter ?? ""),
                new SqlParameter("@RegRecPrintNo", obj.RegularReceiptPrint ?? "1"), new SqlParameter("@CCRecPrintNo", obj.CCReceiptPrint ?? "1"),
                new SqlParameter("@ChargeAccCCRecprint", obj.ChargeAccCCRecprint ?? "1"), new SqlParameter("@ChargeAccPayRecPrint", obj.ChargeAccPayRecPrint ?? "1"),
                new SqlParameter("@ChgRecPrintNo", obj.ChgAccReceiptPrint ?? "1")
            };
        }
    }
}
