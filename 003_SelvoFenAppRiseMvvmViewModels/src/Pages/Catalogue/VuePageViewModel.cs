using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    /// <summary>
    /// Base of the screens the catalogue of Modules.tt.cs opens: a page that holds only its title.
    /// </summary>
    public class VuePageViewModel : ObservablePageViewModel
    {
        public VuePageViewModel(ResourceKeys resourceKeyTitle) : base(resourceKeyTitle)
        {
            EndConstructor();
        }

        public VuePageViewModel(string pageTitle) : base(pageTitle)
        {
            EndConstructor();
        }
    }
}
