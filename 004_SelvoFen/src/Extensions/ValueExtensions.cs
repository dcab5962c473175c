using System;

namespace SelvoFen.Extensions
{
    /// <summary>
    /// Tests on a value that may be missing: whether it is there, and whether it is there and
    /// equal to (or satisfies) what is asked; and whether a text holds anything.
    /// </summary>
    public static class ValueExtensions
    {
        public static bool HasValue<T>(this T? value) where T : struct
        {
            return value.HasValue;
        }

        public static bool HasValueAndEqualTo<T>(this T? value, T expected) where T : struct
        {
            return value.HasValue && value.Value.Equals(expected);
        }

        /// <summary>
        /// False for a missing object; otherwise what the test says of it.
        /// </summary>
        public static bool HasValueAndEqualTo<T>(this T value, Func<T, bool> test) where T : class
        {
            return value != null && test(value);
        }

        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
