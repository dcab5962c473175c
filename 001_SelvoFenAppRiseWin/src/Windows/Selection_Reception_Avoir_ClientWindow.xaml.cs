using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Selection_Reception_Avoir_ClientWindow.xaml
    /// </summary>
    public partial class Selection_Reception_Avoir_ClientWindow : Window
    {
        /// <summary>
        /// Choice of the client credit note to receive. The argument is the date and the depot; any
        /// other type reaches the view model as null.
        /// </summary>
        public Selection_Reception_Avoir_ClientWindow(object dateDepot)
        {
            InitializeComponent();
            // The view model closes this window itself once a row is picked, through the Close
            // delegate given here.
            this.DataContext = new Selection_Reception_Avoir_ClientViewModel(dateDepot as Tuple<DateTime?, Depot>)
            {
                Close = () => this.Close()
            };
        }

        private Selection_Reception_Avoir_ClientViewModel MyDataContextConverted => DataContext as Selection_Reception_Avoir_ClientViewModel;

        /// <summary>
        /// Cancelling only closes the window and sets no result.
        /// </summary>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
