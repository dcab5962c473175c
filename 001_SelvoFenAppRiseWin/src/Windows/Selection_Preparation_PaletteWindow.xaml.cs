using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Selection_Preparation_PaletteWindow.xaml
    /// </summary>
    public partial class Selection_Preparation_PaletteWindow : Window
    {
        /// <summary>
        /// Choice of the palette to prepare from. The argument is the article, the date and the
        /// depot; any other type reaches the view model as null.
        /// </summary>
        public Selection_Preparation_PaletteWindow(object articleDateDepot)
        {
            InitializeComponent();
            // The view model closes this window itself once a row is picked, through the Close
            // delegate given here.
            this.DataContext = new Selection_Preparation_PaletteViewModel(articleDateDepot as Tuple<long?, DateTime?, long?>)
            {
                Close = () => this.Close()
            };
        }

        private Selection_Preparation_PaletteViewModel MyDataContextConverted => DataContext as Selection_Preparation_PaletteViewModel;

        /// <summary>
        /// Cancelling only closes the window and sets no result.
        /// </summary>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
