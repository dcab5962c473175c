namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// What a form hands to the form it opens.
    /// </summary>
    public class NavigationParam
    {
        public object Object { get; set; }
    }
}
