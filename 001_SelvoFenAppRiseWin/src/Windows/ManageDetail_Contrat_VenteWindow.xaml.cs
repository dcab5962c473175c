/*
 * Dialog for choosing among contract detail rows passed in as a BindingList, with the view model
 * holding the rows and Result. Yes sets Result true before closing while No closes without
 * touching it, and the mouse handlers select or clear the selectable rows shown in
 * Listing_Details.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities_Lists;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ManageDetail_Contrat_VenteWindow.xaml
    /// </summary>
    public partial class ManageDetail_Contrat_VenteWindow : Window
    {
        /// <summary>
        /// Null whenever DataContext is not this view model type, so the handlers below depend on
        /// the constructor's assignment staying in place.
        /// </summary>
        private ManageDetail_Contrat_VenteViewModel MyDataContextConverted
        {
            get
            {
                return DataContext as ManageDetail_Contrat_VenteViewModel;
            }
        }

        public ManageDetail_Contrat_VenteWindow(object Detail_Contrat_Ventes)
        {
            InitializeComponent();
            // Any other collection type, even a List of the same rows, casts to null here.
            DataContext = new ManageDetail_Contrat_VenteViewModel(Detail_Contrat_Ventes as BindingList<Vue_Detail_Contrat_Vente_List>);
        }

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
            MyDataContextConverted.SelectAll(Listing_Details.Items?.OfType<ISelectableObject>());
        }
        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Details.Items?.OfType<ISelectableObject>());
        }
    }
}
