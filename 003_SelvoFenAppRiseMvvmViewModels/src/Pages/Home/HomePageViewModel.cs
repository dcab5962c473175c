/*
 * Home page view model whose four child view models start as null and are only created in
 * InitializeAfterUserConnectionAsync. Anything bound to them sees null until that method has run.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Home;
using SelvoFen.Constants;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Home
{
    public class HomePageViewModel : ObservablePageViewModel
    {
        #region proprietes

        [Reactive] public HomeUserViewModel HomeUserViewModel { get; set; } = null;
        [Reactive] public HomeInfoUsersViewModel HomeInfoUsersViewModel { get; set; } = null;
        [Reactive] public HomeCitationViewModel HomeCitationViewModel { get; set; } = null;

        [Reactive] public MonDepotViewModel MonDepotViewModel { get; set; } = null;
        #endregion

        public HomePageViewModel() : base(ResourceKeys.HomePageViewModel_Accueil)
        {
            EndConstructor();
        }

        public async Task InitializeAfterUserConnectionAsync()
        {
            MonDepotViewModel = new MonDepotViewModel();
            // ShellViewModel.Current.ConnectedUser is read at the moment of the call, so calling
            // this before a user is connected passes whatever that property holds then.
            HomeUserViewModel = new HomeUserViewModel(ShellViewModel.Current.ConnectedUser);
            HomeInfoUsersViewModel = new HomeInfoUsersViewModel();
            HomeCitationViewModel = new HomeCitationViewModel();
        }
    }
}
