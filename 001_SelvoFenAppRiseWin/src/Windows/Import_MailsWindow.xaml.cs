/*
 * Code-behind for a mail import dialog whose Import_MailsViewModel is built from a filter tuple of
 * three nullable longs and a bool. Yes sets the view model's Result to true and closes, while No
 * only closes. The mouse handlers pass the selectable rows of the Listing_Detail_Contrat_Vente
 * grid to SelectAll or UnselectAll.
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
    /// Logique d'interaction pour Import_MailsWindow.xaml
    /// </summary>
    public partial class Import_MailsWindow : Window
    {
        private Import_MailsViewModel MyDataContextConverted => this.DataContext as Import_MailsViewModel;

        public Import_MailsWindow(object filter)
        {
            this.InitializeComponent();
            // The cast yields null for any other argument, including a tuple whose item types
            // differ in any position.
            this.DataContext = new Import_MailsViewModel(filter as Tuple<long?, long?, long?, bool>);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            // Result is not written on this path.
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.MyDataContextConverted.Result = true;
            this.Close();
        }

        private void SelectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Because of the null-conditional, SelectAll receives null when the grid's Items is
            // null.
            this.MyDataContextConverted.SelectAll(Listing_Detail_Contrat_Vente.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAll(Listing_Detail_Contrat_Vente.Items?.OfType<ISelectableObject>());
        }
    }
}
