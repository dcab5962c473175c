/*
 * Runs a yes/no dialog over Listing_CaracteristiquesPC whose view model takes no input. Yes sets
 * Result to true and closes, and No just closes. Mouse presses routed to SelectAllButtonDown and
 * UnselectAllButtonDown forward the list's selectable items to the view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities_Lists;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_CaracteristiquePCWindow.xaml
    /// </summary>
    public partial class Import_CaracteristiquePCWindow : Window
    {
        private Import_CaracteristiquePCViewModel MyDataContextConverted
        {
            get
            {
                return this.DataContext as Import_CaracteristiquePCViewModel;
            }
        }

        public Import_CaracteristiquePCWindow()
        {
            InitializeComponent();

            // A new view model is created for every instance of this window.
            this.DataContext = new Import_CaracteristiquePCViewModel();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // Closing by any means other than Yes, including the window's own close button, leaves
            // Result as the view model set it.
            this.MyDataContextConverted.Result = true;

            this.Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes null rather than an empty sequence when Items is null.
            this.MyDataContextConverted.SelectAll(this.Listing_CaracteristiquesPC.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAll(this.Listing_CaracteristiquesPC.Items?.OfType<ISelectableObject>());
        }
    }
}
