/*
 * Turns text into a WPF brush, first as the name of a static Brushes property and then through
 * BrushConverter; it returns null for blank text or text neither way can convert.
 */
using System;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Win.Helpers
{
    public static class BrushConvert
    {
        #region FromString
        public static Brush FromString(string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                try
                {
                    // An exact-case property name such as "Red" is found here; anything else falls
                    // through to the converter.
                    var property = typeof(Brushes).GetProperty(value);
                    if (property != null)
                        return (Brush)property.GetValue(null, null);
                }
                catch (Exception) { }
                try
                {
                    return (Brush)new BrushConverter().ConvertFromString(value);
                }
                catch (Exception) { }
            }
            return null;
        }
        #endregion
    }
}
