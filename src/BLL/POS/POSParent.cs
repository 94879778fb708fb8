/*
 * Records point-of-sale bills and serves the reads behind the sale, receipt and return screens.
 * InsertPos writes the pos_pos header and takes its RecordID from scope_identity(). It then writes
 * one pos_posdetail row per non-null POSChild under that id, and finally one cash-ledger row that
 * carries the joined item ids; the id goes back to the caller through billNo. GetBillData and
 * GetBillReturn share the BillSelect query, which attaches the pharmacy's header to every line.
 * Returns work line by line: GetPOSData lists returned and unreturned lines, and updatePOSData is
 * called for each line being returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DrateFen.BLL.POS
{
    /// <summary>
    /// A sale (pos_pos) with its lines (pos_posdetail), and the reads built on them. InsertPos saves the
    /// bill and its cash-ledger row (POS_CashLedger Description 1 sale, 7 on-delivery sale); updatePOSData
    /// marks a line returned and writes the ledger's return row (Description 2, ItemNo = the line's
    /// RxUniqueID, BatchDesc = the return's id). Payments themselves go to pos_payment from POS_Payment.
    /// </summary>
    public class POSParent
    {
        public decimal SubTotal { get; set; }
        public decimal Discount { get; set; }
        public decimal SalesTax { get; set; }
        public decimal Country_StateTax { get; set; }
        public decimal AmountToCollect { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        /// <summary>
        /// Both constructors start this as an empty array, so InsertPos can loop it without a null
        /// check; null entries inside it are skipped.
        /// </summary>
        public POSChild[] PosChilds { get; set; }

        DateTime CurrentDate;

        public POSParent()
        {
            CurrentDate = DateTime.Now;
            PosChilds = new POSChild[0];
        }

        public POSParent(DateTime currentDate)
        {
            CurrentDate = currentDate;
            PosChilds = new POSChild[0];
        }

        /// <summary>"1" when the text is a number (an Rx line's RxID), else "0" (an OTC item's text id).</summary>
        public string IsNumeric(string text)
        {
            long n;
            // Null becomes "", which fails to parse. For example, " 12345 " gives "1", while "A12"
            // or a value beyond the range of long gives "0".
            return long.TryParse((text ?? "").Trim(), out n) ? "1" : "0";
        }

        /// <summary>Saves the bill and its lines; fills billNo with pos_pos.RecordID. onDelivery 1 marks an on-delivery sale (its ledger row under "OnDelivery", as the reprint reads it).</summary>
        public bool InsertPos(POSParent obj, ref string billNo, string paymentMode, int onDelivery)
        {
            try
            {
                // The header insert and the scope_identity() select run as one batch, so the new
                // RecordID is in row 0 of the returned table.
                DataTable dt = DB.GetData("insert into pos_pos (SubTotal, Discount, SalesTax, Country_StateTax, AmountToCollect, PaymentMode, OnDelivery, "
                    + "CreatedBy, CreatedDate, ModifiedBy, ModifiedDate) values (@SubTotal, @Discount, @SalesTax, @Country_StateTax, @AmountToCollect, "
                    + "@PaymentMode, @OnDelivery, @CreatedBy, getdate(), @ModifiedBy, getdate()); select scope_identity() as RecordID",
                    new[]
                    {
                        new SqlParameter("@SubTotal", obj.SubTotal), new SqlParameter("@Discount", obj.Discount), new SqlParameter("@SalesTax", obj.SalesTax),
                        new SqlParameter("@Country_StateTax", obj.Country_StateTax), new SqlParameter("@AmountToCollect", obj.AmountToCollect),
                        new SqlParameter("@PaymentMode", paymentMode ?? ""), new SqlParameter("@OnDelivery", onDelivery),
                        new SqlParameter("@CreatedBy", obj.CreatedBy), new SqlParameter("@ModifiedBy", obj.ModifiedBy)
                    });
                // The new id as integer text. It is reused as PosID for every line, as the
                // ledger's BillNo and as the billNo handed back.
                string posId = Convert.ToInt64(dt.Rows[0]["RecordID"]).ToString();
                string items = "";
                foreach (POSChild c in obj.PosChilds)
                {
                    if (c == null) continue;
                    // Only numeric RxIDs go into the numeric RxID column; any other line stores 0
                    // there. The end-of-day counts use that 0 (isnull(RxID, 0) = 0) to class the
                    // line as OTC, while the raw text is still kept in RxUniqueID.
                    string rxId = IsNumeric(c.RxID) == "1" ? c.RxID.Trim() : "0";
                    // Each line starts with ReturnStatus 0, which is the filter GetPOSData uses
                    // for its not-yet-returned table.
                    DB.GetData("insert into pos_posdetail (PosID, RxID, RxUniqueID, OTCRecordID, Description, Qty, UnitPrice, Discount, Tax, TotalAmount, "
                        + "ReturnStatus, CreatedBy, CreatedDate, ModifiedBy) values (@PosID, @RxID, @RxUniqueID, @OTCRecordID, @Description, @Qty, @UnitPrice, "
                        + "@Discount, @Tax, @TotalAmount, 0, @CreatedBy, getdate(), @ModifiedBy)",
                        new[]
                        {
                            new SqlParameter("@PosID", Convert.ToInt64(posId)), new SqlParameter("@RxID", Convert.ToInt64(rxId)),
                            new SqlParameter("@RxUniqueID", c.RxID ?? ""), new SqlParameter("@OTCRecordID", c.OTCRecordID ?? "0"),
                            new SqlParameter("@Description", c.Description ?? ""), new SqlParameter("@Qty", c.Qty), new SqlParameter("@UnitPrice", c.UnitPrice),
                            new SqlParameter("@Discount", c.Discount), new SqlParameter("@Tax", c.Tax), new SqlParameter("@TotalAmount", c.TotalAmount),
                            new SqlParameter("@CreatedBy", c.CreatedBy), new SqlParameter("@ModifiedBy", c.ModifiedBy)
                        });
                    // Builds the ledger's ItemNo from the lines' RxIDs, comma-separated. Lines
                    // "12345" and "OTC7" give "12345,OTC7"; a null RxID adds an empty segment.
                    items += (items == "" ? "" : ",") + (c.RxID ?? "");
                }
                // One ledger row per bill: Credit is AmountToCollect and Debit is 0. ItemNo is cut
                // to 500 characters and PaymentModeDesc to 50. On a sale that is not on-delivery,
                // a null paymentMode throws at .Length, and the method returns false.
                DB.GetData("insert into POS_CashLedger ([Description], BillNo, ItemNo, Debit, Credit, Discount, PaymentModeDesc, CreatedBy, CreatedDate) "
                    + "values (@Description, @BillNo, @ItemNo, 0, @Credit, @Discount, @PaymentModeDesc, @CreatedBy, getdate())",
                    new[]
                    {
                        new SqlParameter("@Description", onDelivery == 1 ? 7 : 1), new SqlParameter("@BillNo", Convert.ToInt64(posId)),
                        new SqlParameter("@ItemNo", items.Length > 500 ? items.Substring(0, 500) : items), new SqlParameter("@Credit", obj.AmountToCollect),
                        new SqlParameter("@Discount", obj.Discount), new SqlParameter("@PaymentModeDesc", onDelivery == 1 ? "OnDelivery" : paymentMode.Length > 50 ? paymentMode.Substring(0, 50) : paymentMode),
                        new SqlParameter("@CreatedBy", obj.CreatedBy)
                    });
                // Set only when every statement has succeeded; on failure billNo keeps whatever
                // the caller passed in.
                billNo = posId;
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSParent", "InsertPos", ex.Message, ex);
                return false;
            }
        }

        /// <summary>The tenders of the payment dialog: Key, Type and "Amount Paid" ("$ 0.00") of the active POS_PaymentType rows.</summary>
        public DataSet GetPaymentoptions()
        {
            DataSet ds = new DataSet();
            // Each tender row starts with the fixed text "$ 0.00" in its Amount Paid column.
            ds.Tables.Add(DB.GetData("select [Key], [Type], '$ 0.00' as [Amount Paid] from POS_PaymentType where [Active] = 1 order by RecordID"));
            return ds;
        }

        /// <summary>Tables[0]: the bill's lines with the pharmacy's name and address (a sale receipt).</summary>
        public DataSet GetBillData(string billNo)
        {
            DataSet ds = new DataSet();
            // billNo is trimmed and parsed to long. There is no try here, so non-numeric or null
            // input throws to the caller.
            ds.Tables.Add(DB.GetData(BillSelect + " where d.PosID = @PosID order by d.RecordID",
                new[] { new SqlParameter("@PosID", Convert.ToInt64(billNo.Trim())) }));
            return ds;
        }

        /// <summary>Tables[0]: the bill's lines whose pos_posdetail RecordIDs are in the comma list (a return receipt).</summary>
        public DataSet GetBillReturn(string billNo, string posDetailIds)
        {
            string ids = "";
            // Keeps only the pieces that parse as long, and rebuilds the list from the parsed
            // numbers. For example, "12, x,15" becomes "12,15".
            foreach (string id in (posDetailIds ?? "").Split(','))
            {
                long n;
                if (long.TryParse(id.Trim(), out n)) ids += (ids == "" ? "" : ",") + n;
            }
            // With no valid id, the list becomes "0" so that the in (...) clause stays
            // well-formed.
            if (ids == "") ids = "0";
            DataSet ds = new DataSet();
            ds.Tables.Add(DB.GetData(BillSelect + " where d.PosID = @PosID and d.RecordID in (" + ids + ") order by d.RecordID",
                new[] { new SqlParameter("@PosID", Convert.ToInt64(billNo.Trim())) }));
            return ds;
        }

        /// <summary>
        /// The single top-1 pharmacy row is joined on 1 = 1, so every line carries the same name
        /// and address; State is the code of that row's rx_master record. Amount is UnitPrice × Qty
        /// rounded to 2 places, before discount and tax. For example, Qty 3 at 2.499 gives 7.497,
        /// which rounds to 7.50.
        /// </summary>
        const string BillSelect = "select isnull(ph.Name, '') as Name, isnull(ph.Address, '') as Address, isnull(ph.City, '') as City, isnull(m.Code, '') as State, "
            + "isnull(ph.Zip, '') as Zip, isnull(ph.Phone, '') as Phone, d.Description as description, d.Qty, d.UnitPrice, "
            + "convert(decimal(18,2), d.UnitPrice * d.Qty) as Amount, d.Discount, d.Tax, d.TotalAmount, d.RecordID "
            + "from pos_posdetail d left join (select top 1 * from rx_pharmacy) ph on 1 = 1 left join rx_master m on m.RecordID = ph.State";

        /// <summary>Tables[0]: the bill's lines not yet returned, Tables[1]: those returned (the Return Bill screen).</summary>
        public DataSet GetPOSData(int billNo)
        {
            // The text ends at "= " so the two calls below can append 0 or 1. A NULL ReturnStatus
            // counts as not returned. [Select] is a bit column that starts at 0 on every row.
            string select = "select convert(bit, 0) as [Select], d.Description, d.Qty, d.UnitPrice as [U.Price], d.Discount as Dis, d.Tax, "
                + "d.TotalAmount as Amt, d.RxID as rxid, d.RxUniqueID as rxuniqueid, d.PosID as PosId, d.RecordID as PosDetailRecordId, "
                + "isnull(d.ReturnStatus, 0) as ReturnStatus from pos_posdetail d where d.PosID = @PosID and isnull(d.ReturnStatus, 0) = ";
            DataSet ds = new DataSet();
            ds.Tables.Add(DB.GetData(select + "0 order by d.RecordID", new[] { new SqlParameter("@PosID", billNo) }));
            ds.Tables.Add(DB.GetData(select + "1 order by d.RecordID", new[] { new SqlParameter("@PosID", billNo) }));
            return ds;
        }

        /// <summary>Marks one line returned and records the refund in the cash ledger (Description 2).</summary>
        public bool updatePOSData(string posDetailRecordId, string posId, int userRID, decimal amount, string paymentMode, string isChargeFlag, string batchDesc, string rphRecordId)
        {
            try
            {
                // IsChargeAcc is 1 only when isChargeFlag is exactly "1". The refund amount is
                // stored on the line as ReturnAmount.
                DB.GetData("update pos_posdetail set ReturnStatus = 1, ReturnAmount = @Amount, IsChargeAcc = @IsChargeAcc, BatchDesc = @BatchDesc, "
                    + "ModifiedBy = @ModifiedBy, ModifiedDate = getdate() where RecordID = @RecordID",
                    new[]
                    {
                        new SqlParameter("@Amount", amount), new SqlParameter("@IsChargeAcc", isChargeFlag == "1" ? 1 : 0),
                        new SqlParameter("@BatchDesc", batchDesc ?? ""), new SqlParameter("@ModifiedBy", userRID),
                        new SqlParameter("@RecordID", Convert.ToInt64(posDetailRecordId))
                    });
                // insert...select copies the line's RxUniqueID into ItemNo within the same
                // statement. If RecordID matches no line, no ledger row is written. The refund is
                // a Debit (money out) with Credit 0.
                DB.GetData("insert into POS_CashLedger ([Description], BillNo, ItemNo, BatchDesc, Debit, Credit, PaymentModeDesc, RphID, CreatedBy, CreatedDate) "
                    + "select 2, @BillNo, RxUniqueID, @BatchDesc, @Amount, 0, @PaymentModeDesc, @RphID, @CreatedBy, getdate() from pos_posdetail where RecordID = @RecordID",
                    new[]
                    {
                        new SqlParameter("@BillNo", Convert.ToInt64(posId)), new SqlParameter("@BatchDesc", batchDesc ?? ""), new SqlParameter("@Amount", amount),
                        new SqlParameter("@PaymentModeDesc", (paymentMode ?? "").Length > 50 ? paymentMode.Substring(0, 50) : (paymentMode ?? "")),
                        new SqlParameter("@RphID", string.IsNullOrEmpty(rphRecordId) ? (object)DBNull.Value : Convert.ToInt64(rphRecordId)),
                        new SqlParameter("@CreatedBy", userRID), new SqlParameter("@RecordID", Convert.ToInt64(posDetailRecordId))
                    });
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("POSParent", "updatePOSData", ex.Message, ex);
                return false;
            }
        }

        /// <summary>Tables[0]: active departments (Department_ID, Dept_Name, Tax); Tables[1]: their active categories.</summary>
        public DataSet GetDeptInfo()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(DB.GetData("select Department_ID, Dept_Name, Tax from POS_Department where isnull(Is_Active, 0) = 1 order by Dept_Name"));
            // A category is listed only when both it and its department are active, so every
            // Department_ID in Tables[1] also appears in Tables[0].
            ds.Tables.Add(DB.GetData("select c.Department_ID, c.Category_ID, c.CategoryName as Category_Name, c.CategoryDescription as Description "
                + "from POS_Category c inner join POS_Department d on d.Department_ID = c.Department_ID where isnull(c.Active, 0) = 1 and isnull(d.Is_Active, 0) = 1 order by c.Category_ID"));
            return ds;
        }

        /// <summary>Prescriptions picked up between the days from..to (MM/dd/yyyy), optionally of one patient, plan or Rx#.</summary>
        public DataTable GetPickedUp(string fromDate, string toDate, string patientId, string planId, string rxNo)
        {
            string where = "";
            // The range runs from from's midnight up to, but not including, the midnight after to.
            // A from and to on the same day therefore cover that whole day through the strict <
            // used below.
            var p = new System.Collections.Generic.List<SqlParameter>
            {
                new SqlParameter("@From", SqlDbType.DateTime) { Value = Convert.ToDateTime(fromDate, System.Globalization.CultureInfo.InvariantCulture).Date },
                new SqlParameter("@To", SqlDbType.DateTime) { Value = Convert.ToDateTime(toDate, System.Globalization.CultureInfo.InvariantCulture).Date.AddDays(1) }
            };
            // A filter is added only for a numeric value other than "0". Empty, "0" or non-numeric
            // text means all patients (and, on the next line, all plans).
            if (IsNumeric(patientId) == "1" && patientId.Trim() != "0") { where += " and p.PatientID = @PatientID"; p.Add(new SqlParameter("@PatientID", Convert.ToInt32(patientId))); }
            if (IsNumeric(planId) == "1" && planId.Trim() != "0") { where += " and p.InsurancePlanID = @PlanID"; p.Add(new SqlParameter("@PlanID", Convert.ToInt32(planId))); }
            // Rx# is matched as trimmed text.
            if ((rxNo ?? "").Trim() != "") { where += " and p.RxPrintID = @RxNo"; p.Add(new SqlParameter("@RxNo", rxNo.Trim())); }
            // PlanName is always an empty string. Dispense_Status is returned twice, under its own
            // name and as DisS.
            return DB.GetData("select p.RecordID as Recordid, p.RxPrintID as [Rx#], convert(varchar(10), p.Fill_Date, 101) as FillDate, "
                + "convert(varchar(10), p.PickupDate, 101) as PickUpDate, convert(varchar(8), p.PickupDate, 108) as [Time], isnull(pt.PName, '') as PatientName, "
                + "isnull(p.Drug_Name, '') as Drug, p.Qty, '' as PlanName, p.Dispense_Status, p.RxStatus as RxS, p.Dispense_Status as DisS, "
                + "isnull(p.EsignImage, '') as Sign from rx_process p left join rx_patient pt on pt.RecordID = p.PatientID "
                + "where p.PickupDate >= @From and p.PickupDate < @To" + where + " order by p.PickupDate desc", p.ToArray());
        }
    }
}
