using System;
using System.Data;

namespace DrateFen.BLL
{
    /// <summary>Rx awaiting pickup and their patients' HIPAA acknowledgement (rxv_Process).</summary>
    public class HipaaRemark
    {
        /// <summary>The filled Rx that match the screen's where text (" Where …" on rxv_Process columns), oldest fill first.</summary>
        public DataTable GetNonPickedUpList(string whereClause)
        {
            return DB.GetData("select row_number() over(order by Fill_Date, RecordID) as SNo, RxPrintID as [Rx#], convert(varchar(10), Fill_Date, 101) as FillDate, "
                + "PatientName as PatientName, Drug_Name as DrugName, Qty as Qty, [Plan] as PlanName, convert(decimal(18,2), isnull(Total, 0)) as Total, RxStatus as RxS, Dispense_Status as DisS "
                + "from rxv_Process " + whereClause + " order by Fill_Date, RecordID");
        }
    }
}
