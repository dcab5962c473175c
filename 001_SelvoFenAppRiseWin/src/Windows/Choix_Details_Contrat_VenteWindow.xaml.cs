/*
 * Runs the same yes/no dialog pattern over Listing_Articles, but builds the view model from the
 * value given to the constructor. Yes sets Result to true before closing, No just closes, and
 * mouse presses forward the list's selectable items to SelectAll or UnselectAll.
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
    /// Logique d'interaction pour Choix_Details_Contrat_VenteWindow.xaml
    /// </summary>
    public partial class Choix_Details_Contrat_VenteWindow : Window
    {
        private Choix_Details_Contrat_VenteViewModel MyDataContextConverted
        {
            get
            {
                return this.DataContext as Choix_Details_Contrat_VenteViewModel;
            }
        }

        public Choix_Details_Contrat_VenteWindow(object tuple)
        {
            InitializeComponent();

            // The as cast succeeds only for a boxed long: passing 42L gives 42, while a boxed int
            // 42, any other object or null gives null.
            this.DataContext = new Choix_Details_Contrat_VenteViewModel(tuple as long?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // Result is set before Close, so it already holds true when the window shuts. The No
            // path never sets it.
            this.MyDataContextConverted.Result = true;

            this.Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The filtered sequence, or null when Items is null, goes to the view model, whose
            // SelectAll does the selecting.
            this.MyDataContextConverted.SelectAll(this.Listing_Articles.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAll(this.Listing_Articles.Items?.OfType<ISelectableObject>());
        }
    }
}
