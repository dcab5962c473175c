/*
 * Runs a yes/no dialog over Listing_Adresses. Its view model receives a pair of a
 * Vue_Fournisseur_List and an ObservableCollection of Vue_Adresse_List taken from the constructor
 * argument. The list's selectable items go to SelectAll or UnselectAll on mouse press, Yes sets
 * Result to true before closing, and No just closes.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_AdresseWindow.xaml
    /// </summary>
    public partial class Import_AdresseWindow : Window
    {
        /// <summary>
        /// Returns null if DataContext is not an ImportAdresseViewModel.
        /// </summary>
        private ImportAdresseViewModel MyDataContextConverted
        {
            get
            {
                return this.DataContext as ImportAdresseViewModel;
            }
        }

        public Import_AdresseWindow(object tuple)
        {
            InitializeComponent();

            // Any argument that is not exactly this Tuple type, including null, reaches the view
            // model as null.
            this.DataContext = new ImportAdresseViewModel(tuple as Tuple<Vue_Fournisseur_List,ObservableCollection< Vue_Adresse_List>>);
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
            // Items that do not implement ISelectableObject are skipped without error.
            this.MyDataContextConverted.SelectAll(this.Listing_Adresses.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAll(this.Listing_Adresses.Items?.OfType<ISelectableObject>());
        }
    }
}
