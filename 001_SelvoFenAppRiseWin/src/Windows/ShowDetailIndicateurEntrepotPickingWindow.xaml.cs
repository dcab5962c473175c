/*
 * Read-only detail window whose view model receives an optional date; its one handler closes it,
 * and no result flag is set.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ShowDetailIndicateurEntrepotPickingWindow.xaml
    /// </summary>
    public partial class ShowDetailIndicateurEntrepotPickingWindow : Window
    {
        ShowDetailIndicateurEntrepotPickingViewModel MyDataContextConverted
        {
            get
            {
                return DataContext as ShowDetailIndicateurEntrepotPickingViewModel;
            }
        }

        public ShowDetailIndicateurEntrepotPickingWindow(object informations)
        {
            InitializeComponent();
            // An argument that is not a boxed DateTime becomes null through the as-cast, so the
            // view model then gets no date.
            DataContext = new ShowDetailIndicateurEntrepotPickingViewModel(informations as DateTime?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
