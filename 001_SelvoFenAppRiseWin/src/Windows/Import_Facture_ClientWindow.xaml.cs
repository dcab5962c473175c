using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;
using System.Collections.Generic;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Facture_ClientWindow.xaml
    /// </summary>
    public partial class Import_Facture_ClientWindow : Window
    {
        private Import_FactureViewModel MyDataContextConverted { get { return DataContext as Import_FactureViewModel; } }

        /// <summary>
        /// Choice of client invoices, on the view model of Import_FactureWindow. The argument pairs
        /// client rows with invoice rows; any other type reaches the view model as null.
        /// </summary>
        public Import_Facture_ClientWindow(Object param)
        {
            InitializeComponent();
            DataContext = new Import_FactureViewModel(param as Tuple<List<Vue_Client_List>, List<Vue_Facture_Client_List>>);
        }

        /// <summary>
        /// Closes without touching Result.
        /// </summary>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Result is set before Close so the caller reads it after the dialog returns.
        /// </summary>
        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the rows the grid holds that implement ISelectableObject are selected.
            MyDataContextConverted.SelectAll(Listing_Facture_Client.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Facture_Client.Items?.OfType<ISelectableObject>());
        }
    }
}
