/*
 * Shows a dialog over an Import_Commande_Fournisseur_EchantillonViewModel built from the
 * Commande_FournisseurEditItemViewModel passed in. Both buttons write the outcome before closing:
 * Yes sets Result to true and No sets it to false. Mouse-down handlers forward the
 * ISelectableObject entries of Listing_Detail_Contrat_Achat to the view model's SelectAll or
 * UnselectAll.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;

using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Commande_Fournisseur_EchantillonWindow.xaml
    /// </summary>
    public partial class Import_Commande_Fournisseur_EchantillonWindow : Window
    {
        ///<Summary>
        ///The AVMoinstance
        ///</Summary>
        private Import_Commande_Fournisseur_EchantillonViewModel MyDataContextConverted { get { return DataContext as Import_Commande_Fournisseur_EchantillonViewModel; } }

        public Import_Commande_Fournisseur_EchantillonWindow(Object commande)
        {
            InitializeComponent();
            // Any argument that is not a Commande_FournisseurEditItemViewModel reaches the view
            // model as null.
            DataContext = new Import_Commande_Fournisseur_EchantillonViewModel(commande as Commande_FournisseurEditItemViewModel);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            // Writing false explicitly means a No answer replaces any true the view model may
            // already hold.
            MyDataContextConverted.Result = false;
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType drops entries that do not implement ISelectableObject, so only selectable
            // rows are affected.
            MyDataContextConverted.SelectAll(Listing_Detail_Contrat_Achat.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Detail_Contrat_Achat.Items?.OfType<ISelectableObject>());
        }
    }
}
