/*
 * Dialog code-behind that wraps the object it receives in a GenererContrat_RHDViewModel and lets
 * the user confirm or cancel. Confirming awaits the view model's Valider before closing, while
 * cancelling closes at once without calling it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour GenererContrat_RHDWindow.xaml
    /// </summary>
    public partial class GenererContrat_RHDWindow : Window
    {
        public GenererContrat_RHDWindow(object centrale)
        {
            InitializeComponent();
            this.DataContext = new GenererContrat_RHDViewModel(centrale);

        }

        /// <summary>
        /// The as cast yields null if DataContext is ever set to another type.
        /// </summary>
        private GenererContrat_RHDViewModel MyDataContextConverted => DataContext as GenererContrat_RHDViewModel;

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private async void Yes_Click(object sender, RoutedEventArgs e)
        {
            await MyDataContextConverted.Valider();
            Close();
        }
    }
}
