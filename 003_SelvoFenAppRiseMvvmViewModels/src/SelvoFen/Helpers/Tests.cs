using System.Linq;
using System.Text.RegularExpressions;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Checks on values typed in the forms that need no data store.
    /// </summary>
    public static class Tests
    {
        /// <summary>
        /// An intra-community VAT number: two letters of country, then 2 to 13 letters or digits
        /// (spaces, dots and dashes are ignored). A French number (FR, a two-digit key, the
        /// 9-digit SIREN) must also carry its key: (12 + 3 × (SIREN mod 97)) mod 97.
        /// </summary>
        public static bool VATtest(string vatnumber)
        {
            if (string.IsNullOrEmpty(vatnumber))
                return false;

            string number = new string(vatnumber.Where(c => !char.IsWhiteSpace(c) && c != '.' && c != '-').ToArray()).ToUpperInvariant();

            if (!Regex.IsMatch(number, "^[A-Z]{2}[0-9A-Z]{2,13}$"))
                return false;

            if (number.StartsWith("FR"))
            {
                if (!Regex.IsMatch(number, "^FR[0-9A-Z]{2}[0-9]{9}$"))
                    return false;

                string key = number.Substring(2, 2);
                if (key.All(char.IsDigit))
                {
                    long siren = long.Parse(number.Substring(4));
                    return int.Parse(key) == (12 + 3 * (siren % 97)) % 97;
                }
            }

            return true;
        }
    }
}
