using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class SalesDashboardPageViewModel
    {
        #region Selections under the names GenerateDatas reads

        /// <summary>
        /// GenerateDatas (DataGeneration piece) reads the filter selections under these names; they are the
        /// selections the filters properties hold (SelectedVendeur, SelectedSecteur, ...).
        /// </summary>
        public Vue_Salarie_List Salaries_Selected => SelectedVendeur;
        public Vue_Secteur_List Secteurs_Selected => SelectedSecteur;
        public Vue_Famille_List Familles_Selected => SelectedFamille;
        public Vue_Marque_List Marques_Selected => SelectedMarque;
        public Vue_Fournisseur_List Fournisseurs_Selected => SelectedFournisseur;
        public ObservableCollection<Vue_Article_List> Articles_Selected => SelectedArticles;
        public Vue_Client_List Clients_Selected => SelectedClient;
        public Vue_Client_List Groupes_Selected => SelectedClientGroupe;

        #endregion

        /// <summary>
        /// Customers that bought last year and nothing this year: name, then last year's revenue,
        /// weight and margin; filled by GenerateDatas.
        /// </summary>
        [Reactive] public List<Tuple<string, double, double, double>> Clients_Non_Mouvementes { get; set; }
    }
}
