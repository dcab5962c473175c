/*
 * Runs a yes/no dialog over Listing_Caracteristiques with a parameterless
 * Import_CaracteristiqueViewModel. Only the Yes handler sets Result to true. The two mouse-press
 * handlers give the list's ISelectableObject items to SelectAll or UnselectAll.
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
    /// Logique d'interaction pour Import_CaracteristiqueWindow.xaml
    /// </summary>
    public partial class Import_CaracteristiqueWindow : Window
    {
        private Import_CaracteristiqueViewModel MyDataContextConverted
        {
            get
            {
                return this.DataContext as Import_CaracteristiqueViewModel;
            }
        }

        public Import_CaracteristiqueWindow()
        {
            InitializeComponent();

            // The view model is attached after InitializeComponent, so the XAML's bindings pick it
            // up once it is set.
            this.DataContext = new Import_CaracteristiqueViewModel();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.MyDataContextConverted.Result = true;

            this.Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType filters lazily, so the list is only walked when the view model enumerates the
            // sequence.
            this.MyDataContextConverted.SelectAll(this.Listing_Caracteristiques.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Mirrors the select-all handler using UnselectAll, with the same filtering and null
            // handling.
            this.MyDataContextConverted.UnselectAll(this.Listing_Caracteristiques.Items?.OfType<ISelectableObject>());
        }
    }
}
