/*
 * Shared UI helpers for message boxes and field checks, each using GlobalVariables.PharmacyName as
 * the caption. The length checks and EmailValidation trim the text; on failure they show an
 * information box, focus the control and return false, so a caller can stop at the first failing
 * field. DateValidation shows its box without refocusing, while CheckDEA, IsInteger and isLeapYear
 * show nothing and only return a result.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;
using System.Linq;
using DrateFen;
namespace DrateFen
{
    public class Validation
    {
        /// <summary>
        /// Single shared instance, created by the static initializer, so callers can write
        /// Validation.v.MsgBox(...) without constructing one.
        /// </summary>
        public static Validation v = new Validation();

        /// <summary>
        /// Upper-cases the text and returns OK when the user confirms, otherwise DialogResult.No.
        /// </summary>
        public DialogResult MsgBox(string msg)
        {
            msg = msg.ToUpper();
            if (MessageBox.Show(msg, GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                return DialogResult.OK;
            else
                return DialogResult.No;
        }
        /// <summary>
        /// Cancel, or closing the box, comes back as No rather than Cancel, so callers compare
        /// against OK only.
        /// </summary>
        public DialogResult MsgBoxWarningOKCancel(string msg)
        {
            msg = msg.ToUpper();
            if (MessageBox.Show(msg, GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                return DialogResult.OK;
            else
                return DialogResult.No;
        }
        public DialogResult MsgBoxWarningYesNo(string msg)
        {
            msg = msg.ToUpper();
            if (MessageBox.Show(msg, GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                return DialogResult.Yes;
            else
                return DialogResult.No;
        }
        /// <summary>
        /// Shows Yes, No and Cancel buttons but returns nothing, so the user's choice is not
        /// available to the caller.
        /// </summary>
        public void MsgBoxWarningYesNoCancel(string msg)
        {
            msg = msg.ToUpper();
            MessageBox.Show(msg, GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Unlike the other helpers, the message is fixed, it is not upper-cased, and the raw Yes,
        /// No or Cancel result is returned.
        /// </summary>
        public DialogResult MsgBoxDelete()
        {
            DialogResult DResult;
            DResult = MessageBox.Show("Do you want to delete the record?", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            return DResult;

        }
        /// <summary>
        /// Email Validation Function
        /// </summary>
        public bool EmailValidation(TextBox ctxt)
        {
            // Blank input counts as valid, so the field is optional.
            if (ctxt.Text.Trim() != "")
            {

                string strMatchPattern = @"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,})$";
                // Trim(' ') strips only spaces, unlike the Trim() above, so a leading or trailing
                // tab makes the match fail.
                Match emailMatch = Regex.Match(ctxt.Text.Trim(' '), strMatchPattern, RegexOptions.IgnoreCase);
                if (emailMatch.Success == false)
                {
                    MessageBox.Show("Please Enter a valid Email-Address ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctxt.Focus();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else return true;
        }
        /// <summary>
        /// The second character must equal the first letter of LName, case-sensitive. Then the
        /// digits at zero-based positions 2 to 7 are summed as the odd places plus twice the even
        /// places, and the last digit of that sum must equal the character at position 8. Example:
        /// AB1234563 with a name starting B gives 1+3+5=9 and 2+4+6=12, so 9+24=33, and 3 matches.
        /// A blank DENNo returns true. Any exception, such as from a short string, a non-digit or
        /// an empty LName, returns false.
        /// </summary>
        public bool CheckDEA(string DENNo, string LName)
        {
            try
            {
                int cnt = 1;
                decimal Adds = 0, Addt = 0;
                int cnt1 = 0;
                string tot = "", totd = "", num = "";
                if (DENNo.Trim() == "") { return true; }

                if (DENNo.Substring(1, 1) == LName.Substring(0, 1))
                {
                    num = DENNo.Substring(2, 6);
                    IEnumerable<string> digits = num.Select(digit => digit.ToString());

                    foreach (string i in digits)
                    {
                        if (cnt1 < 7)
                        {

                            switch (cnt)
                            {
                                case 1:
                                case 3:
                                case 5: Addt = Addt + Convert.ToDecimal(i.ToString());
                                    cnt++;
                                    break;
                                case 2:
                                case 4:
                                case 6: Adds = Adds + Convert.ToDecimal(i.ToString());
                                    cnt++;
                                    break;
                            }
                        }
                        cnt1++;
                    }


                    tot = (Addt + (Adds * 2)).ToString();
                    // The sum is at most 27+54=81, so it has one or two digits. Substring(1,1)
                    // then takes the units digit, e.g. 33 gives "3".
                    if (Convert.ToInt32(tot) > 9)
                    {
                        totd = tot.Substring(1, 1);
                    }
                    else if (Convert.ToInt32(tot) < 10)
                    {
                        totd = tot.Substring(0, 1);
                    }

                    if (totd == DENNo.Substring(8, 1))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Like CardValidation below, accepts exactly 14 characters after trimming. The content is
        /// not checked, so letters pass.
        /// </summary>
        public bool CreditcardValidation(TextBox ctxt)
        {
            if (ctxt.Text.Trim().Length != 14)
            {
                MessageBox.Show("Creditcard No. Digits Should be equal to 14 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool CardValidation(TextBox ctxt)
        {
            if (ctxt.Text.Trim().Length != 14)
            {
                MessageBox.Show("CardID Length Should be equal to 14 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Passes only when the trimmed text is exactly 12 characters. MaskedTextBox.Text includes
        /// literal characters by default, so the count covers the mask's literals too.
        /// </summary>
        public bool PhoneValidation(MaskedTextBox ctxt)
        {
            if (ctxt.Text.Trim().Length != 12)
            {
                MessageBox.Show("Length Should be equal to 10 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Gregorian rule: divisible by 4 and not by 100, or divisible by 400. So 2024 and 2000 are
        /// leap years and 1900 is not. Non-numeric text throws FormatException.
        /// </summary>
        public bool isLeapYear(TextBox ctxtYear)
        {
            int intYear = Convert.ToInt32(ctxtYear.Text);
            if (((intYear % 4 == 0) && (intYear % 100 != 0)) || (intYear % 400 == 0))
            {

                return true;
            }
            else
            {

                return false;
            }

        }
        /// <summary>
        /// All three fields are parsed before the length test, so non-numeric or empty text throws
        /// instead of showing the message. Day and month may be one or two characters and the year
        /// exactly four. The month sets the day limit, e.g. 29/2/2023 fails and 29/2/2024 passes.
        /// </summary>
        public bool DateValidation(TextBox ctxtDate, TextBox ctxtMonth, TextBox ctxtYear)
        {
            int intDay = Convert.ToInt32(ctxtDate.Text);
            int intMonth = Convert.ToInt32(ctxtMonth.Text);
            int intyear = Convert.ToInt32(ctxtYear.Text);
            if (ctxtDate.Text.Trim().Length <= 2 && ctxtMonth.Text.Trim().Length <= 2 && ctxtYear.Text.Trim().Length == 4)
            {
                
                switch (intMonth)
                {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:

                    if (intDay <= 31 & intDay>0)
                        return true;
                    else
                    {
                        MessageBox.Show("Enter the Valid Date", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                case 4:
                case 6:
                case 9:
                case 11:
                    if (intDay <= 30 & intDay > 0)
                        return true;
                    else
                    {
                        MessageBox.Show("Enter the Valid Date", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                case 2:
                    if (isLeapYear(ctxtYear) == true)
                    {
                        if (intDay <= 29 & intDay > 0)
                            return true;
                        else
                        {
                            MessageBox.Show("Enter the Valid Date", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    else
                    {
                        if (intDay <= 28 & intDay > 0)
                        {
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("Enter the Valid Date", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                // Months outside 1 to 12, including 0, land here and fail.
                default:
                    
                MessageBox.Show("Enter the Valid Date", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            
            }
            else
            {
                
                MessageBox.Show("Enter the Valid Date", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }
        /// <summary>
        /// Accepts 10 to 15 trimmed characters, inclusive.
        /// </summary>
        public bool PharmacyNoValidation(TextBox ctxt)
        {
            if (ctxt.Text.Trim().Length < 10 | ctxt.Text.Trim().Length > 15)
            {
                MessageBox.Show("Length Should be between 10 to 15 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Empty text passes; only more than 10 characters fails.
        /// </summary>
        public bool ProcessorCodeValidation(TextBox ctxt)
        {
            if (ctxt.Text.Trim().Length > 10)
            {
                MessageBox.Show("Length Should not be more then 10 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool ZipValidation(TextBox ctxt)
        {
            if (ctxt.Text.Trim().Length != 5)
            {
                MessageBox.Show("Length Should be equal to 5 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Accepts any input and shows nothing.
        /// </summary>
        public bool PasswordValidation(TextBox ctxt)
        {
            return true;
        }
        /// <summary>
        /// Requires exactly 9 characters, so a dashed form of 11 characters fails.
        /// </summary>
        public bool SocialSecurityValidation(TextBox ctxt)
        {
            if (ctxt.Text.Trim().Length != 9)
            {
                MessageBox.Show("Length Should be equal to 9 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Allows an optional leading minus followed by one or more digits: "-12" and "7" pass,
        /// while "1-2", "-", "+5" and "" fail. The first regex rejects any character other than
        /// digits and minus, and the second fixes the shape. There is no range check, so values
        /// beyond Int32 still pass.
        /// </summary>
        public bool IsInteger(string strNumber)
        {
            Regex objNotIntPattern = new Regex("[^0-9-]");
            Regex objIntPattern = new Regex("^-[0-9]+$|^[0-9]+$");

            return !objNotIntPattern.IsMatch(strNumber) &&
		    objIntPattern.IsMatch(strNumber);
        }
        /// <summary>
        /// Requires exactly 6 characters after trimming.
        /// </summary>
        public bool BinValidation(TextBox ctxt)
        {
            if (ctxt.Text.Trim().Length != 6)
            {
                MessageBox.Show("Length Should be equal to 6 ",GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Takes any UserControl and checks its Text property, with the same 10-character limit as
        /// ProcessorCodeValidation.
        /// </summary>
        public bool PlanCodeValidation(UserControl ctxt)
        {
            if (ctxt.Text.Trim().Length > 10)
            {
                MessageBox.Show("Length Should not be more then 10 ", GlobalData.GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctxt.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
