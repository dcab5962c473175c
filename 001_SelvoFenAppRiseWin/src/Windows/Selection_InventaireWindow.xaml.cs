/*
 * Dialog whose Selection_InventaireViewModel receives the constructor's argument and a Close
 * delegate. With no confirm handler here, the window closes through No or through the view model
 * invoking that delegate.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Selection_InventaireWindow.xaml
    /// </summary>
    public partial class Selection_InventaireWindow : Window
    {
        public Selection_InventaireWindow(object nothingToSet)
        {
            InitializeComponent();
            // The argument is passed through as object, with no cast.
            this.DataContext = new Selection_InventaireViewModel(nothingToSet)
            {
                Close = () => this.Close()
            };

        }

        private Selection_InventaireViewModel MyDataContextConverted => DataContext as Selection_InventaireViewModel;

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
