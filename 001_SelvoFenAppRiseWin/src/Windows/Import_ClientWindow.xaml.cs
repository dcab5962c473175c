/*
 * Code-behind for a client import dialog bound to an Import_ClientViewModel built from a
 * Tuple<EntrepriseEditItemViewModel, int>. Unlike the supplier and mail dialogs, both buttons
 * write Result explicitly before closing: false for No and true for Yes. The select and unselect
 * handlers copy the selectable rows of Listing_Aricles into a list and hand them, with the clicked
 * element, to the view model's async methods.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Win.Helpers;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using System.Linq;
using SelvoFen.App.Rise.Mvvm.Helpers;
using System.Windows.Input;
using ReactiveUI;
using Telerik.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using System;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_ClientWindow.xaml
    /// </summary>
    public partial class Import_ClientWindow : Window
    {
        private Import_ClientViewModel MyDataContextConverted => this.DataContext as Import_ClientViewModel;

        public Import_ClientWindow(object client)
        {
            this.InitializeComponent();
            // With any other argument shape, the 'as' cast gives a null tuple to the view model.
            this.DataContext = new Import_ClientViewModel(client as Tuple<EntrepriseEditItemViewModel, int>);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.MyDataContextConverted.Result = false;
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.MyDataContextConverted.Result = true;
            this.Close();
        }

        private void SelectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // ToList copies the matching rows at click time, so the list passed on does not change
            // if the grid's items change afterwards.
            this.MyDataContextConverted.SelectAllAsync(sender, Listing_Aricles.Items.OfType<ISelectableObject>().ToList());
        }

        private void UnselectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // This is the same copy of the rows as for select-all, passed together with the
            // sender.
            this.MyDataContextConverted.UnselectAllAsync(sender, Listing_Aricles.Items.OfType<ISelectableObject>().ToList());
        }
    }
}
