/*
 * Code-behind for a detail window backed by a ShowDetailIndicateurTransportViewModel created from
 * an optional date. The window closes through No_Click, its only handler.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Win.Helpers;
using System;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ShowDetailIndicateurTransportWindow.xaml
    /// </summary>
    public partial class ShowDetailIndicateurTransportWindow : Window
    {
        private ShowDetailIndicateurTransportViewModel MyDataContextConverted => this.DataContext as ShowDetailIndicateurTransportViewModel;

        public ShowDetailIndicateurTransportWindow(object informations)
        {
            this.InitializeComponent();
            // The nullable cast passes a boxed DateTime through and turns any other argument into
            // null.
            this.DataContext = new ShowDetailIndicateurTransportViewModel(informations as DateTime?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
