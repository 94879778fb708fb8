/*
 * Fetches drug master records changed after a given date from a remote web service and returns
 * them as a DataTable. GetNewData builds a SQL query around the supplied year, month and day,
 * first reducing each part to digits with DigitsOnly. It sends the query through
 * ClsGeneral.EncodePassword, together with the configured web service username and password.
 */
using DrateFen.BLL;
using GlobalData;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
namespace DrateFen.POS
{
    public class GARLADORDrugDBService
    {

        #region Web service integration

        /// <summary>
        /// Created on the first call to GetNewData and reused on later calls.
        /// </summary>
        DrateFen.SelnoRaWebservices.SelnoRaWebService SelnoRaServiceRef;


        /// <summary>
        /// Returns MasterDrugDB rows with recordstatus 1 whose LastModified date is after the given
        /// date; style 101 conversion drops the time part, so rows changed later on the same day
        /// are excluded.
        /// </summary>
        private DataTable GetNewData(string Year, string Month, string Day)
        {

            if (SelnoRaServiceRef == null)
                SelnoRaServiceRef = new DrateFen.SelnoRaWebservices.SelnoRaWebService();

            // Only digits reach the concatenated SQL text; e.g. " 07/" becomes "07".
            Year = DigitsOnly(Year);
            Month = DigitsOnly(Month);
            Day = DigitsOnly(Day);

            return SelnoRaServiceRef.GetRetailData(ClsGeneral.EncodePassword("select DrugId,DrugNDCID as 'NDC#',Lexi_Drug_ID,Lexi_Genproduct_ID,DrugName,case DrugClass when 'R' then 'Regular' when 'CI' then 'C1' when 'CII' then 'C2' when 'CIII' then 'C3' when 'CIV' then 'C4' when 'CV' then 'C5' when 'CVI' then 'C6' end AS 'Class',DrugDosageForm as 'DosageForm',DrugPackageSize as 'PkzSize',DrugStrength as 'Strength',DrugManufacturer as 'Manufacturer',DrugRoute as 'Route',ImagePath,DrugImage,MonoGraphImage,isnull(MonographSpanish,'') as'MonographSpanish',DrugImprint,BackID,DrugColour,isnull(DrugFColour,'') as 'DrugFColour',isnull(DrugBColour,'') as 'DrugBColour',DrugShape,DrugEducation,DrugInteraction,DrugAwp_Price as 'AWPPrice',AWPUpdatedDate,DrugMcd_Price,DrugDirect_Price as 'DirectPrice',WholeSaleUpdatedDate,GenericStatus,GenericCode,TherapeuticClass,RxIndicator,isnull(SideEffect,'') as 'SideEffect',CreatedDate,RecordStatus,LastModified from MasterDrugDB where convert(datetime, convert(varchar(50),LastModified,101)) > convert(datetime,convert(varchar(50),'" + Year + "-" + Month + "-" + Day + "',101))  and (recordstatus=1)")
              , GlobalData.GlobalVariables.GARLADORWebServiceUsername, GlobalData.GlobalVariables.GARLADORWebServicePassword);

        }

        /// <summary>
        /// Null or empty input gives an empty string; otherwise ASCII digits are kept in order, so
        /// "12a/5" yields "125".
        /// </summary>
        private static string DigitsOnly(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            StringBuilder digits = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c >= '0' && c <= '9')
                    digits.Append(c);
            }
            return digits.ToString();
        }
    
        public void UpdateLexiID(string LocalRecordID,bool IsUpdate)
        {
          
        }
        #endregion


        private DataTable DrugIngrediant = null;
    }
}
