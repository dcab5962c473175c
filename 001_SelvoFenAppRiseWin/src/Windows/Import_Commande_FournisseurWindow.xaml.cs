using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;
using System.ComponentModel;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Commande_FournisseurWindow.xaml
    /// </summary>
    public partial class Import_Commande_FournisseurWindow : Window
    {
        private Import_Commande_FournisseurViewModel MyDataContextConverted { get { return DataContext as Import_Commande_FournisseurViewModel; } }

        /// <summary>
        /// Import of purchase contract lines into a supplier order. The argument must be the order
        /// being edited (Commande_FournisseurEditItemViewModel); any other type becomes null
        /// through "as".
        /// </summary>
        public Import_Commande_FournisseurWindow(Object param)
        {
            InitializeComponent();
            var viewModel = new Import_Commande_FournisseurViewModel() { List = new BindingList<SelectableObject<Vue_Detail_Contrat_Achat_List>>() };
            DataContext = viewModel;
            // IniAsync fills List, which must exist first, with the open contract lines of the
            // order's supplier at its delivery date.
            Loaded += async (s, e) => await viewModel.IniAsync(param as Commande_FournisseurEditItemViewModel);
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
            MyDataContextConverted.SelectAll(Listing_Articles.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Articles.Items?.OfType<ISelectableObject>());
        }
    }
}
