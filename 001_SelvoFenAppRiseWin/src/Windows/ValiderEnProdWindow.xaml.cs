using SelvoFen.App.Logic;
using SelvoFen.App.Rise.Mvvm.ViewModels.Cards.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Lists.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.WpfUtilitiesOld;
using SelvoFen.App.Rise.Win.Cards.Base;
using SelvoFen.App.Services;
using SelvoFen.App.Services.Factories;
using SelvoFen.Mapping.Extensions;
using SelvoFen.Presentation.Reporting_V2_Light.ViewModels.Report;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    public partial class ValiderEnProdWindow : Window
    {
        /// <summary>
        /// Confirmation dialog; Result is set to true only on an accepted Yes, so closing any other
        /// way leaves it unset.
        /// </summary>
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
            // When a loading address is required, Yes closes only after the address validates; on
            // failure the dialog stays open.
            if (MyDataContextConverted.RenseignerAdresse)
            {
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
