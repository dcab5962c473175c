/*
 * Code-behind for a detail window that shows a ShowDetailIndicateurEntrepotViewModel built from an
 * optional date. Its only handler, No_Click, closes it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using System;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ShowDetailIndicateurEntrepotWindow.xaml
    /// </summary>
    public partial class ShowDetailIndicateurEntrepotWindow : Window
    {
        private ShowDetailIndicateurEntrepotViewModel MyDataContextConverted => this.DataContext as ShowDetailIndicateurEntrepotViewModel;

        public ShowDetailIndicateurEntrepotWindow(object informations)
        {
            this.InitializeComponent();
            // The 'as DateTime?' cast unboxes a boxed DateTime. It yields null for a null argument
            // or any other type, so the view model can receive no date.
            this.DataContext = new ShowDetailIndicateurEntrepotViewModel(informations as DateTime?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
