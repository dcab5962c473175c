/*
 * Code-behind for a detail window backed by a ShowDetailIndicateurADVViewModel built from a
 * Tuple<DateTime, int>. Its only handler, No_Click, closes the window.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Win.Helpers;
using System;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ShowDetailIndicateurADVWindow.xaml
    /// </summary>
    public partial class ShowDetailIndicateurADVWindow : Window
    {
        private ShowDetailIndicateurADVViewModel MyDataContextConverted => this.DataContext as ShowDetailIndicateurADVViewModel;

        public ShowDetailIndicateurADVWindow(object informations)
        {
            this.InitializeComponent();
            // If the argument is not exactly that tuple type, the view model is constructed with
            // null.
            this.DataContext = new ShowDetailIndicateurADVViewModel(informations as Tuple<DateTime, int>);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
