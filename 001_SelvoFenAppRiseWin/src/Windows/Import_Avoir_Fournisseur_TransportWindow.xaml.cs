/*
 * Code-behind for a dialog driven by an Import_Avoir_Fournisseur_TransportViewModel, which the
 * constructor builds from the object it receives. Yes and No both close the window, and only Yes
 * sets the view model's Result to true first. Two mouse-button handlers pass every row of the
 * Listing_Detail_Detail_Facture_Fournisseur grid that implements ISelectableObject to the view
 * model's SelectAll or UnselectAll.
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

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Avoir_Fournisseur_TransportWindow.xaml
    /// </summary>
    public partial class Import_Avoir_Fournisseur_TransportWindow : Window
    {
        /// <summary>
        /// This is evaluated on each access through an 'as' cast, so it is null whenever
        /// DataContext holds something other than this view model type.
        /// </summary>
        private Import_Avoir_Fournisseur_TransportViewModel MyDataContextConverted => this.DataContext as Import_Avoir_Fournisseur_TransportViewModel;

        public Import_Avoir_Fournisseur_TransportWindow(object fournisseur)
        {
            this.InitializeComponent();
            // An argument that is not a Vue_Fournisseur_List reaches the view model as null
            // instead of throwing here.
            this.DataContext = new Import_Avoir_Fournisseur_TransportViewModel(fournisseur as Entities_Lists.Vue_Fournisseur_List);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            // Result is left as it is, so the caller sees whatever value the view model already
            // held.
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.MyDataContextConverted.Result = true;
            this.Close();
        }

        private void SelectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Because of Items?., SelectAll receives null when Items is null. OfType drops any row
            // that does not implement ISelectableObject.
            this.MyDataContextConverted.SelectAll(Listing_Detail_Detail_Facture_Fournisseur.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAll(Listing_Detail_Detail_Facture_Fournisseur.Items?.OfType<ISelectableObject>());
        }
    }
}
