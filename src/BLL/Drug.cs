/*
 * Reads and writes the drug master table rx_drug and its side tables, and every statement here,
 * inserts and updates included, goes through DB.GetData. Reads return DataTables: one row by
 * RecordID, a shared search query with caller filters added, brand/generic links, compound
 * ingredients and documents. AddDrugDetail and UpdateDrugDescription build their SQL from the one
 * Columns list and bind values from Parameters. Both then call SaveDetails for the same drug id,
 * which rewrites the compound rows and adds manual generic links. P, Money and Int turn the Drug
 * object's text fields into VarChar, decimal, int or NULL parameter values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DrateFen.Utils;

namespace DrateFen.BLL
{
    /// <summary>rx_drug.Control_Class: the stored number is the member's value.</summary>
    public enum DrugClass { Select = 0, Regular = 1, Controlled = 2, Narcotics = 3 }

    /// <summary>A generic drug linked to a brand drug (RX_GenDrugBrand).</summary>
    public class GenericDrug
    {
        public string GenericDrugName { get; set; }
        public string GenericNdcNo { get; set; }
        /// <summary>
        /// Text form of the linked drug's rx_drug RecordID. SaveDetails passes it to
        /// Convert.ToInt64, so it must hold a whole number when saved.
        /// </summary>
        public string GenericDrugID { get; set; }
    }

    /// <summary>The drug master (rx_drug) with its compound rows, brand/generic links, price history and documents.</summary>
    public partial class Drug
    {
        public long RecordId { get; set; }
        public string DrugImage { get; set; }
        /// <summary>
        /// Only the insert uses it, through Int: "" or non-numeric text is stored as NULL in
        /// CreatedBy.
        /// </summary>
        public string CreatedBy { get; set; }
        public string DrugDescruption { get; set; }
        public string NDCProductID { get; set; }
        public string ExternalDrug { get; set; }
        public string InterventionExceptionCode { get; set; }
        public string UnlistedCompound { get; set; }
        /// <summary>
        /// Text stored as an int through Int, so "1" is stored as 1 and "" as NULL.
        /// </summary>
        public string IsFormulary { get; set; }
        public string Inteven { get; set; }
        public string Inteven1 { get; set; }
        /// <summary>
        /// This and the other int price flags below are bound as they are, so an unset value is
        /// stored as 0, not NULL.
        /// </summary>
        public int zeromarkup { get; set; }
        public int PriceForCash { get; set; }
        public int PriceForCash1 { get; set; }
        public string PriceForCash2 { get; set; }
        public int PriceForODB { get; set; }
        public int PriceForODB1 { get; set; }
        public string PriceForODB2 { get; set; }
        public int PriceForOther { get; set; }
        public int PriceForOther1 { get; set; }
        public string PriceForOther2 { get; set; }
        /// <summary>
        /// Parsed by Money: "100" is stored as 100, and "" or non-numeric text as NULL.
        /// </summary>
        public string PkgSize { get; set; }
        public string MedicareNo { get; set; }
        public string MedicaidNo { get; set; }
        public string UPC { get; set; }
        public string ItemNO { get; set; }
        public string SigInfo { get; set; }
        public string UnitOfMeasure { get; set; }
        /// <summary>
        /// Stored in the ODBCost column through Money.
        /// </summary>
        public string ODBPrice { get; set; }
        public string FedMecPrice { get; set; }
        public string AcquisitionCost { get; set; }
        public string UnitCost { get; set; }
        public string RetailCashPrice { get; set; }
        public string RetailCashPrice30 { get; set; }
        public string RetailCashPrice60 { get; set; }
        public string RetailCashPrice90 { get; set; }
        public string RetailCashPrice120 { get; set; }
        public string PriceCode { get; set; }
        public string LexiDrugId { get; set; }
        public string LexiGenProductId { get; set; }
        /// <summary>
        /// Stored as the decimal Qty_In_Hand, which the search query shows as QOH.
        /// </summary>
        public string CurrentQtyOnHand { get; set; }
        public string MinimumQtyOnHand { get; set; }
        public string MaxQtyOnHand { get; set; }
        public string DrugType { get; set; }
        /// <summary>
        /// Stored in the SupplyItem column.
        /// </summary>
        public int DrugSupply { get; set; }
        public string FSAType { get; set; }
        /// <summary>
        /// Holds a DrugClass member's number as text, for example "2" for Controlled; Int stores it
        /// as that int, and "" as NULL.
        /// </summary>
        public string ControlClass { get; set; }
        public string Manufacturer { get; set; }
        public string RefillsExpireIn { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// Blank is stored as NULL. Any other text must match MM/dd/yyyy exactly, or ParseExact
        /// throws a FormatException while Parameters runs, before any SQL is sent.
        /// </summary>
        public string LotExpDate { get; set; }
        public string Lot { get; set; }
        public string TherapeuticClass { get; set; }
        public string GenericDrug { get; set; }
        public string CompoundDrug { get; set; }
        /// <summary>
        /// Stored through Int. The queries show 'Y' only when the column is 1, and NULL or any
        /// other value as 'N'.
        /// </summary>
        public string ActiveDrug { get; set; }
        /// <summary>
        /// Stored in the PrintEduMsg column.
        /// </summary>
        public int PrintEducMsg { get; set; }
        public string B_Drug { get; set; }
        public string Remark { get; set; }
        public string SideEffect { get; set; }
        public string MonographImage { get; set; }
        public string DrugDosageForm { get; set; }
        public string DrugStrength { get; set; }
        public string DrugRoute { get; set; }
        public string Coating { get; set; }
        public string Schedule { get; set; }
        public string PotUnitCode { get; set; }
        public int DrugUpdate { get; set; }
        public int PriceUpdate { get; set; }
        public string QuickSearchDrug { get; set; }
        public string DrugShape { get; set; }
        public string DrugColour { get; set; }
        /// <summary>
        /// Stored in the DrugBColor column.
        /// </summary>
        public string DrugBColour { get; set; }
        public string DrugImprint { get; set; }
        /// <summary>
        /// Stored in the BackID column.
        /// </summary>
        public string DrugBackID { get; set; }
        /// <summary>
        /// The insert parses it with Int, so non-numeric text becomes NULL. UpdateStatus uses
        /// Convert.ToInt32, which throws on such text and gives 0 for null. The search hides rows
        /// whose Status is 2 and counts NULL as 1.
        /// </summary>
        public string Status { get; set; }
        public string SearchDrugName { get; set; }
        /// <summary>
        /// Read by SaveDetails when this Drug is passed as the generic argument. Null elements are
        /// skipped, and a link already present is not added again.
        /// </summary>
        public GenericDrug[] genericdrug;

        /// <summary>
        /// Base of every search. It numbers rows by drug name, shows Active_Drug = 1 as 'Y', and
        /// leaves out rows with Status 2 and formula rows; NULL Status counts as 1 and NULL
        /// IsFormula as 0. It ends inside a where clause with a trailing space, so an appended
        /// filter must continue that clause (for example starting with and) or be empty.
        /// </summary>
        const string SearchQuery = "select row_number() over(order by D.Drug_Name) as SNo, D.RecordID as RecordId, D.Drug_Name as [Drug Name], D.NDC_ProductID as NDC, D.DrugStrength as Strength, "
            + "D.DrugDosageForm as [Dosage Form], D.Pkg_Size as [Pkg Size], D.Manufacturer, D.Acquisition_Cost as [Acq Cost], D.Qty_In_Hand as QOH, "
            + "case when isnull(D.Active_Drug,0) = 1 then 'Y' else 'N' end as Status from rx_drug D where isnull(D.Status,1) <> 2 and isnull(D.IsFormula,0) = 0 ";

        /// <summary>
        /// Returns every column of the matching row, or an empty table when no row has that id.
        /// </summary>
        public DataTable GetID(long recordId)
        {
            return DB.GetData("select * from rx_drug where RecordID = @RecordID", new[] { new SqlParameter("@RecordID", recordId) });
        }

        public DataTable GetTempDrug(string recordId)
        {
            // The id text goes through Convert.ToInt64: non-numeric text throws a FormatException,
            // and null gives 0.
            return DB.GetData("select * from Temp_RX_Drug where RecordID = @RecordID", new[] { new SqlParameter("@RecordID", Convert.ToInt64(recordId)) });
        }

        /// <summary>Every drug not deleted (sqlFilter given, or none).</summary>
        public DataTable List(string sqlFilter)
        {
            // sqlFilter is appended as it is, so "" lists every drug in SearchQuery's scope.
            return DB.GetData(SearchQuery + sqlFilter);
        }

        /// <summary>The typed text is already matched inside sqlFilter.</summary>
        public DataTable SearchDrugByNameAddedFilters(string text, string sqlFilter)
        {
            // Returns the same columns and order as List.
            return DB.GetData(SearchQuery + sqlFilter);
        }

        public DataTable SearchDrugAddedFilter(string recordId, string sqlFilter)
        {
            return DB.GetData(SearchQuery + sqlFilter);
        }

        /// <summary>Brand/generic links of a drug: RX_GenDrugBrand rows not discarded.</summary>
        public DataTable GetGenDrugBrand(long recordId)
        {
            // SNo is 0 on each row. A link is hidden when RX_BrandGenericDiscard holds a row for
            // this brand whose GenericDrugRecordId equals the link's own RecordID, which both
            // GenericDrugRecordId and RecordId carry here. The inner join drops links whose drug
            // row is gone, and a NULL IsManual shows as 0.
            return DB.GetData("select 0 as SNo, isnull(G.IsManual,0) as IsManual, G.RecordID as GenericDrugRecordId, D.Drug_Name as DrugName, D.NDC_ProductID as NDC, G.RecordID as RecordId, "
                + "G.Drugid as GenDrugID, case when isnull(D.Active_Drug,0) = 1 then 'Y' else 'N' end as Active from RX_GenDrugBrand G join rx_drug D on D.RecordID = G.Drugid "
                + "where G.refrecordid = @RecordID and G.RecordID not in (select GenericDrugRecordId from RX_BrandGenericDiscard where BrandDrugID = @RecordID) order by G.RecordID",
                new[] { new SqlParameter("@RecordID", recordId) });
        }

        public DataTable SearchDrugCompDetail(long recordId)
        {
            // Returns one row per ingredient of the compound, or an empty table when the drug has
            // none.
            return DB.GetData("select CompoundType from rx_drugcompdetail where DrugID = @RecordID", new[] { new SqlParameter("@RecordID", recordId) });
        }

        /// <summary>A compound's ingredients, every column text as the Compound tab's own layout has them, so an added row merges.</summary>
        public DataTable SearchDrugCompDetailCost(long recordId)
        {
            // row_number gives SNo 1, 2, 3 in ingredient RecordID order. The casts make each value
            // text, and the inner join leaves out ingredients whose drug row is gone. Base is the
            // Unit saved by SaveDetails.
            return DB.GetData("select cast(row_number() over(order by C.RecordID) as varchar(10)) as SNo, D.NDC_ProductID as DIN, cast(C.CompDrugID as varchar(20)) as DrugID, D.Drug_Name as DrugName, "
                + "cast(D.Pkg_Size as varchar(30)) as Pack, cast(C.Qty as varchar(30)) as Qty, D.DrugDosageForm, D.DrugStrength, cast(C.UnitCost as varchar(30)) as UnitCost, "
                + "cast(C.SubTotal as varchar(30)) as SubTotal, case when isnull(D.Active_Drug,0) = 1 then 'Y' else 'N' end as Active, C.Unit as Base "
                + "from rx_drugcompdetail C join rx_drug D on D.RecordID = C.CompDrugID where C.DrugID = @RecordID", new[] { new SqlParameter("@RecordID", recordId) });
        }

        /// <summary>Scanned documents kept for the drug.</summary>
        public DataTable GetDocInfo(string recordId)
        {
            // Returns only rows with active = 1. The id text must parse as a long, or
            // Convert.ToInt64 throws.
            return DB.GetData("select RecordID, FileName, FileDesc from Rx_PatientDocument where DrugID = @DrugID and active = 1", new[] { new SqlParameter("@DrugID", Convert.ToInt64(recordId)) });
        }

        /// <summary>Inserts the drug with its compound rows and manual generic links; newId receives the new RecordID.</summary>
        public string AddDrugDetail(Drug drug, Drug bulk, string[] recordId, string[] status, string[] unitCost, string[] subTotal, string[] totalAmount,
            string[] markup, string[] unit, string[] qty, string[] compoundTime, string[] active, Drug generic, ref string newId)
        {
            // Removing the @ signs from Columns gives the column names, and Columns itself gives
            // the matching parameters in the same order. For example, "@Drug_Name, @NDC_ProductID"
            // becomes "Drug_Name, NDC_ProductID". SCOPE_IDENTITY returns the id made by this
            // insert as the one-row result.
            DataTable dt = DB.GetData("insert into rx_drug (" + Columns.Replace("@", "") + ", Status, CreatedBy, Created_Date) values (" + Columns + ", @Status, @CreatedBy, getdate()); select SCOPE_IDENTITY() as RecordID",
                Parameters(drug));
            // SCOPE_IDENTITY is numeric with no decimal places, so the text is a plain whole
            // number that Convert.ToInt64 reads back in the next call.
            newId = dt.Rows[0]["RecordID"].ToString();
            // Compound rows and generic links need the new drug id, so they are written only after
            // the insert.
            SaveDetails(Convert.ToInt64(newId), recordId, unitCost, subTotal, unit, qty, generic);
            return Result.Sucess.ToString();
        }

        public string UpdateDrugDescription(Drug drug, Drug bulk, string[] recordId, string[] status, string[] unitCost, string[] subTotal, string[] totalAmount,
            string[] markup, string[] unit, string[] qty, string[] compoundTime, string[] active, Drug generic)
        {
            string set = "";
            // Turns each name into "name = @name, ", for example "Drug_Name = @Drug_Name, ".
            // ModifiedDate closes the trailing comma.
            foreach (string c in Columns.Replace("@", "").Split(','))
                set += c.Trim() + " = @" + c.Trim() + ", ";
            // Parameters also binds @Status and @CreatedBy, but this statement does not use them,
            // so Status, CreatedBy and Created_Date keep their stored values.
            DB.GetData("update rx_drug set " + set + "ModifiedDate = getdate() where RecordID = @RecordID", Parameters(drug));
            // Replaces the drug's compound rows with the grid's rows, as on insert.
            SaveDetails(drug.RecordId, recordId, unitCost, subTotal, unit, qty, generic);
            return Result.Sucess.ToString();
        }

        public string UpdateStatus(Drug drug)
        {
            // Only Status and ModifiedDate change. Convert.ToInt32 throws on non-numeric Status
            // and gives 0 for null.
            DB.GetData("update rx_drug set Status = @Status, ModifiedDate = getdate() where RecordID = @RecordID",
                new[] { new SqlParameter("@Status", Convert.ToInt32(drug.Status)), new SqlParameter("@RecordID", drug.RecordId) });
            return Result.Sucess.ToString();
        }

        /// <summary>Logs the acquisition cost and AWP of a drug at the time of a change.</summary>
        public void DrugPriceHistory(string recordId, string ndc, string acqCost, string awp, string userRid, string source)
        {
            // Money and Int turn blank or non-numeric costs and user id into NULL. recordId must
            // parse as a long, or Convert.ToInt64 throws.
            DB.GetData("insert into rx_drugpricehistory (DrugID, NDC, AcqCost, AWP, CreatedBy, Source, CreatedDate) values (@DrugID, @NDC, @AcqCost, @AWP, @CreatedBy, @Source, getdate())",
                new[] { new SqlParameter("@DrugID", Convert.ToInt64(recordId)), new SqlParameter("@NDC", ndc), new SqlParameter("@AcqCost", Money(acqCost)),
                    new SqlParameter("@AWP", Money(awp)), new SqlParameter("@CreatedBy", Int(userRid)), new SqlParameter("@Source", source) });
        }

        /// <summary>Compound rows are replaced by the grid's rows; manual generic links are added.</summary>
        void SaveDetails(long drugId, string[] recordId, string[] unitCost, string[] subTotal, string[] unit, string[] qty, Drug generic)
        {
            // This parameter object is used by the delete only. A SqlParameter can belong to only
            // one command's collection at a time, so each insert builds its own.
            SqlParameter id = new SqlParameter("@DrugID", drugId);
            // Every compound row of the drug is deleted first, so the grid's rows replace the old
            // ones instead of adding to them. An empty recordId array leaves the drug with no
            // compound rows.
            DB.GetData("delete from rx_drugcompdetail where DrugID = @DrugID", new[] { id });
            // All arrays are read at the same index i, so unitCost, subTotal, unit and qty must be
            // at least as long as recordId. An empty id skips its row: ids {"12", "", "30"} insert
            // two rows. A null unit is stored as "".
            for (int i = 0; i < recordId.Length; i++)
                if (!string.IsNullOrEmpty(recordId[i]))
                    DB.GetData("insert into rx_drugcompdetail (DrugID, CompDrugID, UnitCost, SubTotal, Unit, Qty) values (@DrugID, @CompDrugID, @UnitCost, @SubTotal, @Unit, @Qty)",
                        new[] { new SqlParameter("@DrugID", drugId), new SqlParameter("@CompDrugID", Convert.ToInt64(recordId[i])), new SqlParameter("@UnitCost", Money(unitCost[i])),
                            new SqlParameter("@SubTotal", Money(subTotal[i])), new SqlParameter("@Unit", unit[i] ?? ""), new SqlParameter("@Qty", Money(qty[i])) });
            // With no generic Drug or no list, only compound rows are saved.
            if (generic == null || generic.genericdrug == null)
                return;
            // A link is added with IsManual 1 only when no RX_GenDrugBrand row for this drug and
            // generic exists, so saving twice adds it once. Existing links are not removed here.
            foreach (GenericDrug g in generic.genericdrug)
                if (g != null && DB.GetData("select RecordID from RX_GenDrugBrand where refrecordid = @DrugID and Drugid = @GenID",
                    new[] { new SqlParameter("@DrugID", drugId), new SqlParameter("@GenID", Convert.ToInt64(g.GenericDrugID)) }).Rows.Count == 0)
                    DB.GetData("insert into RX_GenDrugBrand (refrecordid, Drugid, IsManual) values (@DrugID, @GenID, 1)",
                        new[] { new SqlParameter("@DrugID", drugId), new SqlParameter("@GenID", Convert.ToInt64(g.GenericDrugID)) });
        }

        /// <summary>
        /// One list supplies both the insert's column names and the update's set list, so a column
        /// added here needs a parameter of the same name in Parameters. Status and CreatedBy are
        /// not in it: the insert adds them itself, and the update leaves them unchanged.
        /// </summary>
        const string Columns = "@Drug_Name, @NDC_ProductID, @ExternalDrug, @Barcode, @UPC, @DrugImage, @Lexi_Drug_ID, @Lexi_Genproduct_ID, @DrugColour, @DrugBColor, @DrugShape, "
            + "@DrugImprint, @BackID, @DrugStrength, @DrugDosageForm, @DrugRoute, @Coating, @Schedule, @QuickSearchDrug, @PotUnitCode, @MonoGraphImage, @TherapeuticClass, "
            + "@Intervention_Exception_Code, @DrugUpdate, @PriceUpdate, @zeromarkup, @IsFormulary, @PriceForCash, @PriceForCash1, @PriceForCash2, @PriceForODB, @PriceForODB1, "
            + "@PriceForODB2, @PriceForOther, @PriceForOther1, @PriceForOther2, @Inteven, @Inteven1, @Pkg_Size, @MedicareNo, @MedicaidNo, @mckessonitemno, @SigInfo, "
            + "@Unit_Of_Measure, @Acquisition_Cost, @ODBCost, @Fed_Mec_Price, @UnitCost, @Qty_In_Hand, @Min_Qty_On_Hand, @MaxQtyOnHand, @Drug_Type, @SupplyItem, "
            + "@Control_Class, @Manufacturer, @Refills_Expire_In, @Lot_Exp_Date, @Lot, @Generic_Drug, @Compound_Drug, @Active_Drug, @PrintEduMsg, @Remark, @SideEffect, @FSAType";

        static SqlParameter[] Parameters(Drug d)
        {
            return new[]
            {
                P("@Drug_Name", d.DrugDescruption), P("@NDC_ProductID", d.NDCProductID), P("@ExternalDrug", d.ExternalDrug), P("@Barcode", d.Barcode), P("@UPC", d.UPC),
                P("@DrugImage", d.DrugImage), P("@Lexi_Drug_ID", d.LexiDrugId), new SqlParameter("@Lexi_Genproduct_ID", Int(d.LexiGenProductId)), P("@DrugColour", d.DrugColour),
                P("@DrugBColor", d.DrugBColour), P("@DrugShape", d.DrugShape), P("@DrugImprint", d.DrugImprint), P("@BackID", d.DrugBackID), P("@DrugStrength", d.DrugStrength),
                P("@DrugDosageForm", d.DrugDosageForm), P("@DrugRoute", d.DrugRoute), P("@Coating", d.Coating), P("@Schedule", d.Schedule), P("@QuickSearchDrug", d.QuickSearchDrug),
                P("@PotUnitCode", d.PotUnitCode), P("@MonoGraphImage", d.MonographImage), P("@TherapeuticClass", d.TherapeuticClass),
                P("@Intervention_Exception_Code", d.InterventionExceptionCode), new SqlParameter("@DrugUpdate", d.DrugUpdate), new SqlParameter("@PriceUpdate", d.PriceUpdate),
                new SqlParameter("@zeromarkup", d.zeromarkup), new SqlParameter("@IsFormulary", Int(d.IsFormulary)), new SqlParameter("@PriceForCash", d.PriceForCash),
                new SqlParameter("@PriceForCash1", d.PriceForCash1), P("@PriceForCash2", d.PriceForCash2), new SqlParameter("@PriceForODB", d.PriceForODB),
                new SqlParameter("@PriceForODB1", d.PriceForODB1), P("@PriceForODB2", d.PriceForODB2), new SqlParameter("@PriceForOther", d.PriceForOther),
                new SqlParameter("@PriceForOther1", d.PriceForOther1), P("@PriceForOther2", d.PriceForOther2), P("@Inteven", d.Inteven), P("@Inteven1", d.Inteven1),
                new SqlParameter("@Pkg_Size", Money(d.PkgSize)), P("@MedicareNo", d.MedicareNo), P("@MedicaidNo", d.MedicaidNo), P("@mckessonitemno", d.ItemNO), P("@SigInfo", d.SigInfo),
                P("@Unit_Of_Measure", d.UnitOfMeasure), new SqlParameter("@Acquisition_Cost", Money(d.AcquisitionCost)), new SqlParameter("@ODBCost", Money(d.ODBPrice)),
                new SqlParameter("@Fed_Mec_Price", Money(d.FedMecPrice)), new SqlParameter("@UnitCost", Money(d.UnitCost)), new SqlParameter("@Qty_In_Hand", Money(d.CurrentQtyOnHand)),
                new SqlParameter("@Min_Qty_On_Hand", Money(d.MinimumQtyOnHand)), new SqlParameter("@MaxQtyOnHand", Money(d.MaxQtyOnHand)), new SqlParameter("@Drug_Type", Int(d.DrugType)),
                new SqlParameter("@SupplyItem", d.DrugSupply), new SqlParameter("@Control_Class", Int(d.ControlClass)), P("@Manufacturer", d.Manufacturer),
                P("@Refills_Expire_In", d.RefillsExpireIn), new SqlParameter("@Lot_Exp_Date", string.IsNullOrEmpty(d.LotExpDate) ? (object)DBNull.Value : DateTime.ParseExact(d.LotExpDate, "MM/dd/yyyy", null)),
                P("@Lot", d.Lot), new SqlParameter("@Generic_Drug", Int(d.GenericDrug)), new SqlParameter("@Compound_Drug", Int(d.CompoundDrug)), new SqlParameter("@Active_Drug", Int(d.ActiveDrug)),
                new SqlParameter("@PrintEduMsg", d.PrintEducMsg), P("@Remark", d.Remark), P("@SideEffect", d.SideEffect), new SqlParameter("@FSAType", Int(d.FSAType)),
                new SqlParameter("@Status", Int(d.Status)), new SqlParameter("@CreatedBy", Int(d.CreatedBy)), new SqlParameter("@RecordID", d.RecordId)
            };
        }

        static SqlParameter P(string name, string value)
        {
            // A null value becomes "", so text columns get an empty string instead of NULL.
            return new SqlParameter(name, SqlDbType.VarChar) { Value = (object)value ?? "" };
        }

        /// <summary>Blank or non-numeric text is stored as NULL.</summary>
        static object Money(string value)
        {
            decimal d;
            // Example: " 12.50 " gives 12.50, while "abc" and "" give DBNull. TryParse uses the
            // current culture, so the decimal mark follows the machine's settings.
            return decimal.TryParse((value ?? "").Trim(), out d) ? (object)d : DBNull.Value;
        }

        static object Int(string value)
        {
            int i;
            // Same rule for whole numbers: "1" gives 1, while "1.0" and "" give NULL.
            return int.TryParse((value ?? "").Trim(), out i) ? (object)i : DBNull.Value;
        }
    }
}
