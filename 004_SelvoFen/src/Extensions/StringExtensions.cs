/*
 * Extension methods for strings: cut to a maximum length, swap a few accented letters for plain
 * ones, and test for null or blank.
 */
using System;

namespace SelvoFen.Extensions
{
    public static class StringExtensions
    {
        public static string Truncate(this string variable, int Length)
        {
            if (String.IsNullOrEmpty(variable))
            {
                return variable;
            }

            // Strings at or under Length come back as they are, and Length must not be negative,
            // since Substring would then throw.
            if (variable.Length>Length)
            {
                return variable.Substring(0, Length);
            }

            return variable;
        }
        
        public static string WithoutAccents(this string chaine)
        {
            if (String.IsNullOrEmpty(chaine))
            {
                return chaine;
            }
            
            // Only these five lowercase letters are mapped, so "Été" becomes "Éte".
            return chaine.Replace('î', 'i').Replace('ô', 'o').Replace('à', 'a').Replace('é', 'e').Replace('è', 'e');
        }

        /// <summary>
        /// True for a null or empty string or one of white space only, as string.IsNullOrWhiteSpace.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string chaine)
        {
            return String.IsNullOrWhiteSpace(chaine);
        }
    }
}
