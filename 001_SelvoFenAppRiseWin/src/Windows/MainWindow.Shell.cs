using System.Threading.Tasks;
using System.Windows;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Handlers of MainWindow.xaml: the password box of the login zone, the tiles of the side menu
    /// and the close button of a tab.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// A PasswordBox cannot be bound: it shows the password App put in the login view model
        /// from "-p=" (or, in a copy started from this window, from App.PasswordVariable).
        /// </summary>
        private void PasswordBox_Loaded(object sender, RoutedEventArgs e)
        {
            passwordBox.Password = ShellViewModel.Current?.LoginViewModel?.Password ?? string.Empty;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (ShellViewModel.Current?.LoginViewModel != null)
            {
                ShellViewModel.Current.LoginViewModel.Password = passwordBox.Password;
            }
        }

        private void MenuTiles_Loaded(object sender, RoutedEventArgs e)
        {
            ShellViewModel.Current.FuncToGenerateTilesInMenu = GenerateTilesInMenuAsync;
        }

        /// <summary>
        /// A main menu selected shows its modules; otherwise the modules whose names match the
        /// text, and the favourites when the shell asks for them ("%*FAVS*%") or the text is empty.
        /// </summary>
        private async Task GenerateTilesInMenuAsync(string filter)
        {
            MainMenus? menu = ShellViewModel.Current.SideMenuItem;
            if (menu.HasValue && menu != MainMenus.Favorites && menu != MainMenus.Results)
            {
                menuTiles.Content = await SelvoFen.App.Rise.Win.Module.Modules.GeneratePage(menu.Value, ShellViewModel.Current);
            }
            else
            {
                menuTiles.Content = await SelvoFen.App.Rise.Win.Module.Modules.GenerateInSearchZone(filter == "%*FAVS*%" ? string.Empty : filter, ShellViewModel.Current);
            }
        }

        private void CloseTab_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as FrameworkElement)?.DataContext is TabItemModel tab)
            {
                ShellViewModel.Current.ModelsOfTabControl.Remove(tab);
            }
        }
    }
}
