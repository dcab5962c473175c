using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;
using System.ComponentModel;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Commande_ClientWindow.xaml
    /// </summary>
    public partial class Import_Commande_ClientWindow : Window
    {
        private Import_Commande_ClientViewModel MyDataContextConverted { get { return DataContext as Import_Commande_ClientViewModel; } }

        /// <summary>
        /// Import of sales contract lines into a client order. The argument is the client, the
        /// depot and the order date; any other type reaches the view model as null.
        /// </summary>
        public Import_Commande_ClientWindow(Object param)
        {
            InitializeComponent();
            var viewModel = new Import_Commande_ClientViewModel(param as Tuple<Vue_Client_List, long?, DateTime?>);
            DataContext = viewModel;
            // Ticking a line takes its depot when none is set and then lists only that depot's
            // lines; unticking every line brings back the depot given by the caller.
            viewModel.List_All.ListChanged += async (s, e) =>
            {
                if (e.ListChangedType == ListChangedType.ItemChanged)
                {
                    await viewModel.RefreshFiltersAsync();
                    viewModel.LoadList();
                }
            };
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
            MyDataContextConverted.SelectAll(Listing_Details_Contrat.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Details_Contrat.Items?.OfType<ISelectableObject>());
        }
    }
}
