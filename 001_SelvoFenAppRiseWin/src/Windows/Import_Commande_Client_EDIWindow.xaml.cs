/*
 * Confirmation dialog over a list of sales contract detail rows: the constructor hands the passed
 * object to Import_Commande_Client_EDIViewModel. Yes sets the view model's Result to true and
 * closes only when exactly one row is selected, and No closes without setting Result.
 */
using System.Collections.Generic;
using System.Windows;
using System.Linq;

using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using System;
using SelvoFen.App.Services;


namespace SelvoFen.App.Rise.Win.Windows
{
    public partial class Import_Commande_Client_EDIWindow : Window
    {
        public Import_Commande_Client_EDIWindow(Object detailscontrat)
        {
            InitializeComponent();

            // The `as` cast gives null when the argument is not a List of
            // Vue_Detail_Contrat_Vente_List_Light, and the view model then receives null.
            DataContext = new Import_Commande_Client_EDIViewModel(detailscontrat as List<Vue_Detail_Contrat_Vente_List_Light>);
        }

        private Import_Commande_Client_EDIViewModel MyDataContextConverted { get { return DataContext as Import_Commande_Client_EDIViewModel; } }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // Seul une ligne de detail de contrat doit etre coche pour continuer
            if (MyDataContextConverted.List.Count(x => ((ISelectableObject)x).Selected) == 1)
            {
                MyDataContextConverted.Result = true;
                Close();
            }
            else
            {
                // With zero rows selected, or two or more, the window stays open and only this
                // message is shown.
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de selectionner une ligne, sinon la génération de commande EDI sera annulée.", true);
            }
        }
    }
}
