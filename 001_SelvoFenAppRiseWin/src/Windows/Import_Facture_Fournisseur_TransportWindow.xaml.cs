/*
 * Confirmation window for importing transport supplier invoices. The constructor builds the view
 * model from the object it is given, and that view model is the window's only state. The Yes and
 * No buttons store the user's answer in the view model's Result and then close the window. The
 * select-all and unselect-all handlers pass the grid's selectable rows to the view model.
 */
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Splat;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Facture_Fournisseur_TransportWindow.xaml
    /// </summary>
    public partial class Import_Facture_Fournisseur_TransportWindow : Window
    {
        // Propriété getter-only qui convertit le DataContext en Import_Facture_Fournisseur_TransportViewModel
        private Import_Facture_Fournisseur_TransportViewModel MyDataContextConverted => DataContext as Import_Facture_Fournisseur_TransportViewModel;

        public Import_Facture_Fournisseur_TransportWindow(object vue_fournisseur_list)
        {
            InitializeComponent();

            // The "as" cast gives null when the argument is not a Vue_Transporteur_List, and the
            // view model then receives that null.
            DataContext = new Import_Facture_Fournisseur_TransportViewModel(vue_fournisseur_list as Vue_Transporteur_List);
        }

        #region Yes/No

        private void No_Click(object sender, RoutedEventArgs e)
        {
            // Result is set before Close so that code reading the view model after the window
            // closes sees the choice; closing by any other means does not set it here.
            MyDataContextConverted.Result = false;
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            this.Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType skips rows that do not implement ISelectableObject, and ToList takes a
            // snapshot of the rows. The returned call is not awaited, so the handler returns at
            // once.
            MyDataContextConverted.SelectAllAsync(sender, Listing_Ordre_Transport.Items.OfType<ISelectableObject>().ToList());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAllAsync(sender, Listing_Ordre_Transport.Items.OfType<ISelectableObject>().ToList());
        }

        #endregion
    }
}
