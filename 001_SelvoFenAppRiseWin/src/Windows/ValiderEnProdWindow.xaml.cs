/*
 * Confirmation dialog for putting a supplier order into production: Yes closes with Result set to
 * true. When RenseignerAdresse is on, the loading address must first pass its asynchronous
 * property validation.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    public partial class ValiderEnProdWindow : Window
    {
        public ValiderEnProdWindow(Object label)
        {
            InitializeComponent();

            DataContext = new ValiderEnProdViewModel(label as Entities_Lists.Vue_Commande_Fournisseur_List);
        }

        private ValiderEnProdViewModel MyDataContextConverted { get { return DataContext as ValiderEnProdViewModel; } }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private async void Yes_Click(object sender, RoutedEventArgs e)
        {
            if (MyDataContextConverted.RenseignerAdresse)
            {
                // If validation fails, the window stays open so the user can correct the address
                // and press Yes again.
                if (await MyDataContextConverted.Adresse_Chargement.ValidatePropertiesAsync())
                {
                    MyDataContextConverted.Result = true;
                    Close();
                }
            }
            else
            {
                MyDataContextConverted.Result = true;
                Close();
            }
        }
    }
}
