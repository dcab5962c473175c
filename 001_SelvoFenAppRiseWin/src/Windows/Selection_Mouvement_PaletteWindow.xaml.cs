using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Selection_Mouvement_PaletteWindow.xaml
    /// </summary>
    public partial class Selection_Mouvement_PaletteWindow : Window
    {
        /// <summary>
        /// Choice of the palette to move, among the palettes of the depot chosen.
        /// </summary>
        public Selection_Mouvement_PaletteWindow(object nothingToSet)
        {
            InitializeComponent();
            // The view model closes this window itself once a row is picked, through the Close
            // delegate given here.
            this.DataContext = new Selection_Mouvement_PaletteViewModel(nothingToSet)
            {
                Close = () => this.Close()
            };
        }

        private Selection_Mouvement_PaletteViewModel MyDataContextConverted => DataContext as Selection_Mouvement_PaletteViewModel;

        /// <summary>
        /// Cancelling only closes the window and sets no result.
        /// </summary>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
