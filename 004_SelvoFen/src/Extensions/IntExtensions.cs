/*
 * Widens an int to long; the implicit conversion never loses value.
 */
namespace SelvoFen.Extensions
{
    public static class IntExtensions
    {
        public static long ToLong(this int value)
        {
            return value;
        }
    }
}
