/*
 * Regex checks on typed text; a null argument is matched as "" and fails both.
 */
using System.Text.RegularExpressions;

namespace DrateFen.Utils
{
    public class Verify
    {
        /// <summary>(999)999-9999 or 999-999-9999 or ten digits.</summary>
        public bool IsPhoneFormate(string phone)
        {
            // Each hyphen is optional on its own, so "555123-4567" also passes, and one space may
            // follow the parenthesis.
            return Regex.IsMatch(phone ?? "", @"^(\(\d{3}\)\s?|\d{3}-?)\d{3}-?\d{4}$");
        }

        public bool IsInteger(string number)
        {
            return Regex.IsMatch(number ?? "", @"^\d+$");
        }
    }
}
