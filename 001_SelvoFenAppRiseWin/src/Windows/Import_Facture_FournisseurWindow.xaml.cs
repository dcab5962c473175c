using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Facture_FournisseurWindow.xaml
    /// </summary>
    public partial class Import_Facture_FournisseurWindow : Window
    {
        private Import_Facture_FournisseurViewModel MyDataContextConverted { get { return DataContext as Import_Facture_FournisseurViewModel; } }

        /// <summary>
        /// Import of the supplier's order lines still to invoice into a supplier invoice. The
        /// argument is the supplier (Vue_Fournisseur_List); any other type reaches the view model
        /// as null.
        /// </summary>
        public Import_Facture_FournisseurWindow(Object param)
        {
            InitializeComponent();
            DataContext = new Import_Facture_FournisseurViewModel(param as Vue_Fournisseur_List);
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
            MyDataContextConverted.SelectAll(Listing_Details.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Details.Items?.OfType<ISelectableObject>());
        }
    }
}
