using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities_Lists;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ValidationPreparationWindow.xaml
    /// </summary>
    public partial class ValidationPreparationWindow : Window
    {
        /// <summary>
        /// End of a preparation: the pallet counts on the ground and in total of the order. The
        /// argument is the order (Vue_Commande_Client_List); any other type reaches the view
        /// model as null.
        /// </summary>
        public ValidationPreparationWindow(Object commande)
        {
            InitializeComponent();

            var viewModel = new ValidationPreparationViewModel() { Commande = commande as Vue_Commande_Client_List };
            // The view model asks to close once the order is saved; OkClick then tells the caller
            // the counts were validated.
            viewModel.ClosingRequest += (sender, e) => this.Close();
            DataContext = viewModel;
        }

        private ValidationPreparationViewModel MyDataContextConverted => DataContext as ValidationPreparationViewModel;

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The window stays open when a count is missing or the save fails.
        /// </summary>
        private async void Yes_Click(object sender, RoutedEventArgs e)
        {
            await MyDataContextConverted.Validation_Preparation();
        }
    }
}
