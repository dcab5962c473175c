using System;
using System.ComponentModel;
using System.Reflection;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Reads an enum value's [Description].
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The value's Description attribute text, or its name when it has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field?.GetCustomAttribute<DescriptionAttribute>();
            return description?.Description ?? value.ToString();
        }
    }
}
