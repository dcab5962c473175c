/*
 * Returns the given default (1 if omitted) in place of a zero value meant as a divisor.
 */
namespace SelvoFen.Helpers
{
    #region PUBLIC STATIC
    public static class Calculation
    {
        public static double ProtectDivide0(double value, double defaultValue = 1)
        {
            // Évite la division par 0
            return value == 0 ? defaultValue : value;
        }
    }
    #endregion
}
