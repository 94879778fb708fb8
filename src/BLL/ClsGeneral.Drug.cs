using System;
using System.Windows.Forms;

namespace DrateFen.BLL
{
    public static partial class ClsGeneral
    {
        /// <summary>Moves the focus to one control (no control to leave).</summary>
        public static void setctrlfocus(Control to)
        {
            setctrlfocus(null, to);
        }

        /// <summary>The unit-of-measure code (EA "124", GM "125", ML "126") a dosage form is counted in; "0" when none fits.</summary>
        public static string GetDrugUnitCode(string dosageForm)
        {
            string form = (dosageForm ?? "").ToUpper();
            if (form.Contains("CREAM") || form.Contains("OINT") || form.Contains("GEL") || form.Contains("POWDER"))
                return "125";
            if (form.Contains("SOL") || form.Contains("SUSP") || form.Contains("LIQ") || form.Contains("SYRUP") || form.Contains("ELIX") || form.Contains("DROP") || form.Contains("INJ"))
                return "126";
            if (form.Contains("TAB") || form.Contains("CAP") || form.Contains("PATCH") || form.Contains("SUPP") || form.Contains("LOZ"))
                return "124";
            return "0";
        }
    }
}
