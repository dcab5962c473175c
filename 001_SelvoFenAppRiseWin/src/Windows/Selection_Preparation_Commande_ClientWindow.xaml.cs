using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Selection_Preparation_Commande_ClientWindow.xaml
    /// </summary>
    public partial class Selection_Preparation_Commande_ClientWindow : Window
    {
        /// <summary>
        /// Choice of the client order to prepare. The argument is the date and the depot; any other
        /// type reaches the view model as null.
        /// </summary>
        public Selection_Preparation_Commande_ClientWindow(object dateDepot)
        {
            InitializeComponent();
            // The view model closes this window itself once a row is picked, through the Close
            // delegate given here.
            this.DataContext = new Selection_Preparation_Commande_ClientViewModel(dateDepot as Tuple<DateTime?, Depot>)
            {
                Close = () => this.Close()
            };
        }

        private Selection_Preparation_Commande_ClientViewModel MyDataContextConverted => DataContext as Selection_Preparation_Commande_ClientViewModel;

        /// <summary>
        /// Cancelling only closes the window and sets no result.
        /// </summary>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
