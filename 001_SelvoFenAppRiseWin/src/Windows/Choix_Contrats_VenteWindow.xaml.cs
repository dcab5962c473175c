/*
 * Runs a yes/no dialog over the list Listing_Contrats, backed by a new
 * Choix_Contrats_VenteViewModel. Yes sets the view model's Result to true and closes the window,
 * and No closes it without touching Result. Two mouse-press handlers pass the list's selectable
 * items to SelectAll or UnselectAll.
 */
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Choix_Contrats_VenteWindow.xaml
    /// </summary>
    public partial class Choix_Contrats_VenteWindow : Window
    {
        /// <summary>
        /// Yields null, not an exception, when DataContext holds some other type.
        /// </summary>
        private Choix_Contrats_VenteViewModel MyDataContextConverted
        {
            get
            {
                return this.DataContext as Choix_Contrats_VenteViewModel;
            }
        }

        public Choix_Contrats_VenteWindow(object tuple)
        {
            InitializeComponent();

            // The XAML is loaded before the view model is attached, so its bindings resolve
            // against this new instance.
            this.DataContext = new Choix_Contrats_VenteViewModel();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.MyDataContextConverted.Result = true;

            this.Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only entries that implement ISelectableObject are passed on, and null is passed if
            // Items is null.
            this.MyDataContextConverted.SelectAll(this.Listing_Contrats.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAll(this.Listing_Contrats.Items?.OfType<ISelectableObject>());
        }
    }
}
