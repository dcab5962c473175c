/*
 * Confirmation dialog backed by a Preparation_RDVViewModel: Yes awaits Valider and then closes,
 * and No closes without validating.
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
    /// Logique d'interaction pour Preparation_RDVWindow.xaml
    /// </summary>
    public partial class Preparation_RDVWindow : Window
    {
        public Preparation_RDVWindow(object obj)
        {
            InitializeComponent();
            // The view model is built with null, so the constructor's obj argument takes no part
            // in it.
            this.DataContext = new Preparation_RDVViewModel(null);

        }

        private Preparation_RDVViewModel MyDataContextConverted => DataContext as Preparation_RDVViewModel;

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private async void Yes_Click(object sender, RoutedEventArgs e)
        {
            // Close runs only after Valider completes, so if Valider throws, the window stays
            // open.
            await MyDataContextConverted.Valider();
            Close();
        }
    }
}
