/*
 * Dialog for choosing among a collection of client rows. The constructor casts its argument for
 * the view model. Confirming sets the view model's Result to true before closing, and the two
 * select handlers pass the list's current items to the view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Entities_Lists;

using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Microsoft.Win32;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ManageClientWindow.xaml
    /// </summary>
    public partial class ManageClientWindow : Window
    {
        public ManageClientWindow(object clients)
        {
            InitializeComponent();
            // The as cast yields null when the argument is not an ObservableCollection of
            // Vue_Client_List, so the view model then receives null.
            DataContext = new ManageClientViewModel(clients as ObservableCollection<Vue_Client_List>);

        }

        private ManageClientViewModel MyDataContextConverted => DataContext as ManageClientViewModel;

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType passes on only items that implement ISelectableObject and skips the others.
            this.MyDataContextConverted.SelectAll(this.Listing_Clients.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAll(this.Listing_Clients.Items?.OfType<ISelectableObject>());
        }
    }
}
