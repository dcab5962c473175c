using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Selection_Emplacement_LibreWindow.xaml
    /// </summary>
    public partial class Selection_Emplacement_LibreWindow : Window
    {
        /// <summary>
        /// Choice of a free address of the depot chosen; the flags say which addresses are offered
        /// (on the ground or not).
        /// </summary>
        public Selection_Emplacement_LibreWindow(Tuple<bool, bool> ausol)
        {
            InitializeComponent();
            // The view model closes this window itself once a row is picked, through the Close
            // delegate given here.
            this.DataContext = new Selection_Emplacement_LibreViewModel(ausol)
            {
                Close = () => this.Close()
            };
        }

        private Selection_Emplacement_LibreViewModel MyDataContextConverted => DataContext as Selection_Emplacement_LibreViewModel;

        /// <summary>
        /// Cancelling only closes the window and sets no result.
        /// </summary>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
