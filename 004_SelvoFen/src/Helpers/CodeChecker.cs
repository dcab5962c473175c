/*
 * Validates EAN-8, EAN-13, EAN-14 and SSCC codes with the same ordered checks: not blank, digits
 * only, exact length, then check digit. Each public Check method returns a tuple holding the
 * verdict and a French reason, which is empty on success; the first check that fails supplies the
 * reason. The check digit is computed from every character except the last, with weights 3 and 1
 * alternating from the rightmost data digit. It is then compared with the last character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
// https://fr.wikipedia.org/wiki/European_Article_Number
namespace SelvoFen.Helpers
{
    #region PUBLIC STATIC
    public static class CodeChecker
    {
        /// <summary>
        /// Only ASCII 0 to 9 are accepted, so full-width or other Unicode digits fail the
        /// digits-only check.
        /// </summary>
        private static List<char> numbers = new List<char>() { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        private static bool CheckEmpty(string barcode) => string.IsNullOrWhiteSpace(barcode);
        private static bool CheckNotOnlyNumbers(string barcode)
        {
            return barcode.Any(x => !numbers.Contains(x));
        }
        private static bool CheckLength(string barcode, int size)
        {
            // Null counts as length 0, so the length test does not throw.
            return (barcode ?? string.Empty).Length == size;
        }

        public static Tuple<bool, string> CheckEAN8(string barcode)
        {
            // Order matters: null and whitespace are rejected before the digit scan, which would
            // throw on null, and the digit and length checks ensure the key calculation sees only
            // digits.
            if (CheckEmpty(barcode)) return new Tuple<bool, string>(false, "Code nul ou vide");
            if (CheckNotOnlyNumbers(barcode)) return new Tuple<bool, string>(false, "Tous les caractères ne sont pas numériques");
            if (!CheckLength(barcode, 8)) return new Tuple<bool, string>(false, "Le code n'est pas de la bonne taille (8 caractères avec la clé)");
            if (!CheckKeyCodeEAN8(barcode, CalculateKeyCodeEAN8(barcode))) return new Tuple<bool, string>(false, "La clé du code EAN8 n'est pas valide");

            return new Tuple<bool, string>(true, string.Empty);
        }
        /// <summary>
        /// For 8 digits, indices 0,2,4,6 carry weight 3 and 1,3,5 weight 1; the bound Length-2
        /// leaves the key out. Example 96385074: (9+3+5+7)*3=72, plus 6+8+0=14, total 86, unit 6,
        /// key 10-6=4, matching the last digit.
        /// </summary>
        private static char CalculateKeyCodeEAN8(string barcode)
        {
            // A null string yields key '0' without throwing, since both loops are skipped.
            barcode = barcode ?? string.Empty;
            int resultCalcul = 0;
            for (int i = 0; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            resultCalcul = resultCalcul * 3;
            for (int i = 1; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            var unit = resultCalcul % 10;
            // 10-unit ranges from 1 to 9, so its first character is that digit; a unit of 0 needs
            // the separate '0' branch because 10 would give '1'.
            return unit == 0
                   ? '0'
                   : (10 - unit).ToString().ElementAtOrDefault(0);
        }
        private static bool CheckKeyCodeEAN8(string barcode, char key)
        {
            // Repeats the length check so the fixed index 7 stays in range even with unchecked
            // input.
            if (barcode == null || !CheckLength(barcode, 8)) return false;
            return barcode.ElementAt(7) == key;
        }

        public static Tuple<bool, string> CheckEAN13(string barcode)
        {
            if (CheckEmpty(barcode)) return new Tuple<bool, string>(false, "Code nul ou vide");
            if (CheckNotOnlyNumbers(barcode)) return new Tuple<bool, string>(false, "Tous les caractères ne sont pas numériques");
            if (!CheckLength(barcode, 13)) return new Tuple<bool, string>(false, "Le code n'est pas de la bonne taille (13 caractères avec la clé)");
            if (!CheckKeyCodeEAN13(barcode, CalculateKeyCodeEAN13(barcode))) return new Tuple<bool, string>(false, "La clé du code EAN13 n'est pas valide");

            return new Tuple<bool, string>(true, string.Empty);
        }
        /// <summary>
        /// EAN-13 has 12 data digits, so weight 3 falls on odd indices. Example 4006381333931:
        /// (0+6+8+3+3+3)*3=69, plus 4+0+3+1+3+9=20, total 89, unit 9, key 1.
        /// </summary>
        private static char CalculateKeyCodeEAN13(string barcode)
        {
            barcode = barcode ?? string.Empty;
            int resultCalcul = 0;
            for (int i = 1; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            resultCalcul = resultCalcul * 3;
            for (int i = 0; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            var unit = resultCalcul % 10;
            return unit == 0
                   ? '0'
                   : (10 - unit).ToString().ElementAtOrDefault(0);
        }
        private static bool CheckKeyCodeEAN13(string barcode, char key)
        {
            if (barcode == null || !CheckLength(barcode, 13)) return false;
            return barcode.ElementAt(12) == key;
        }

        public static Tuple<bool, string> CheckEAN14(string barcode)
        {
            if (CheckEmpty(barcode)) return new Tuple<bool, string>(false, "Code nul ou vide");
            if (CheckNotOnlyNumbers(barcode)) return new Tuple<bool, string>(false, "Tous les caractères ne sont pas numériques");
            if (!CheckLength(barcode, 14)) return new Tuple<bool, string>(false, "Le code n'est pas de la bonne taille (14 caractères avec la clé)");
            if (!CheckKeyCodeEAN14(barcode, CalculateKeyCodeEAN14(barcode))) return new Tuple<bool, string>(false, "La clé du code EAN14 n'est pas valide");

            return new Tuple<bool, string>(true, string.Empty);
        }
        /// <summary>
        /// With 13 data digits, even indices 0 to 12 carry weight 3, the same layout as EAN-8.
        /// </summary>
        private static char CalculateKeyCodeEAN14(string barcode)
        {
            barcode = barcode ?? string.Empty;
            int resultCalcul = 0;
            for (int i = 0; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            resultCalcul = resultCalcul * 3;
            for (int i = 1; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            var unit = resultCalcul % 10;
            return unit == 0
                   ? '0'
                   : (10 - unit).ToString().ElementAtOrDefault(0);
        }
        private static bool CheckKeyCodeEAN14(string barcode, char key)
        {
            if (barcode == null || !CheckLength(barcode, 14)) return false;
            // Index 13 is the fourteenth character, the key.
            return barcode.ElementAt(13) == key;
        }

        public static Tuple<bool, string> CheckSSCC(string barcode)
        {
            if (CheckEmpty(barcode)) return new Tuple<bool, string>(false, "Code nul ou vide");
            if (CheckNotOnlyNumbers(barcode)) return new Tuple<bool, string>(false, "Tous les caractères ne sont pas numériques");
            if (!CheckLength(barcode, 18)) return new Tuple<bool, string>(false, "Le code n'est pas de la bonne taille (18 caractères avec la clé)");
            if (!CheckKeyCodeSSCC(barcode, CalculateKeyCodeSSCC(barcode))) return new Tuple<bool, string>(false, "La clé du code SSCC n'est pas valide");

            return new Tuple<bool, string>(true, string.Empty);
        }
        /// <summary>
        /// 17 data digits put weight 3 on even indices 0 to 16; the key is the eighteenth
        /// character, index 17.
        /// </summary>
        private static char CalculateKeyCodeSSCC(string barcode)
        {
            barcode = barcode ?? string.Empty;
            int resultCalcul = 0;
            for (int i = 0; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            resultCalcul = resultCalcul * 3;
            for (int i = 1; i <= barcode.Length - 2; i += 2)
            {
                resultCalcul += barcode[i] - '0';
            }
            var unit = resultCalcul % 10;
            return unit == 0
                   ? '0'
                   : (10 - unit).ToString().ElementAtOrDefault(0);
        }
        private static bool CheckKeyCodeSSCC(string barcode, char key)
        {
            if (barcode == null || !CheckLength(barcode, 18)) return false;
            return barcode.ElementAt(17) == key;
        }
    }
    #endregion
}
