/*
 * Rewrites an 11-character code that begins with EMP so that its four two-character groups are
 * prefixed S, A, R and H in turn; any other input is returned as given.
 */
using System;
using System.Linq;

namespace SelvoFen.Helpers
{
    #region PUBLIC STATIC
    public static class AltaTraduction
    {
        public static string AdresseDepotFromAlta(string content)
        {
            try
            {
                // A null string fails this test because null?.Length is not 11.
                if (content?.Length == 11 && content.StartsWith("EMP"))
                {
                    content = content.Replace("EMP", string.Empty);
                    var cd = content.Substring(0, 2);
                    var from = content.Substring(2, 2);
                    var stack = content.Substring(4, 2);
                    var level = content.Substring(6, 2);

                    // Example: EMP12345678 becomes S12A34R56H78.
                    content = "S" + cd + "A" + from + "R" + stack + "H" + level;
                }
            }
            catch (Exception)
            {

            }
            return content;
        }
    }
    #endregion
}
