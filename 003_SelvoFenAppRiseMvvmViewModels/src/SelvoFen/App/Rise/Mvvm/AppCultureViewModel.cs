using System.Globalization;

namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// The culture the application shows numbers and dates in: the texts' culture when set,
    /// else the current one.
    /// </summary>
    public class AppCultureViewModel
    {
        public CultureInfo Culture => SelvoFen.Strings.Resources.AppResources.Culture ?? CultureInfo.CurrentCulture;
    }
}
