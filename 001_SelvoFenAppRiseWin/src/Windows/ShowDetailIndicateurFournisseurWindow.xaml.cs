/*
 * Code-behind for a detail window whose ShowDetailIndicateurFournisseurViewModel is built from an
 * optional date. No_Click is its single handler and simply closes the window.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Win.Helpers;
using System;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ShowDetailIndicateurFournisseurWindow.xaml
    /// </summary>
    public partial class ShowDetailIndicateurFournisseurWindow : Window
    {
        private ShowDetailIndicateurFournisseurViewModel MyDataContextConverted => this.DataContext as ShowDetailIndicateurFournisseurViewModel;

        public ShowDetailIndicateurFournisseurWindow(object informations)
        {
            this.InitializeComponent();
            // A boxed DateTime is unwrapped here. Anything else, null included, reaches the view
            // model as a null DateTime?.
            this.DataContext = new ShowDetailIndicateurFournisseurViewModel(informations as DateTime?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
