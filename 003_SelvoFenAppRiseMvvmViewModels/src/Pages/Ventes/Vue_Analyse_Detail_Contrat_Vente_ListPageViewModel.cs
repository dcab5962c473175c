/*
 * Drives a list page of sales-contract analysis rows, with a detail list of customer order lines
 * for the selected row. The CRUD base loads rows through GetAllItemsAsync, passing the All flag to
 * the data store and sorting by descending identifier. The selection handler calls
 * LoadChildrenAsync, which fetches order lines and sets Children, and the Children handler
 * rebuilds the count caption. A right-click action loads the selected contract with its details
 * and passes it to the contracts page's update routine.
 */
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using Microsoft.Xaml.Behaviors.Core;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public class Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel : CrudPageViewModel<Vue_Analyse_Detail_Contrat_Vente_List>
    {
        [Reactive]
        public bool All { get; set; }

        [Reactive]
        public List<Vue_Detail_Commande_Client_List> Children { get; set; }

        [Reactive]
        public bool ChildrenIsLoading { get; set; }

        [Reactive]
        public string ChildrenCount { get; set; }

        /// <summary>
        /// Rows are identified by Identifiant.
        /// </summary>
        public override Func<Vue_Analyse_Detail_Contrat_Vente_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Add, edit and delete supply no security key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return null;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return null;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return null;
        }

        protected override async Task<IEnumerable<Vue_Analyse_Detail_Contrat_Vente_List>> GetAllItemsAsync(CancellationToken cts)
        {
            var items2 = await DataAccessService.Current.Contrat_VenteDataStore.GetVue_Analyse_Marge_CommandeAsync(All);
            return items2.OrderByDescending(x => x.Identifiant);
        }

        /// <summary>
        /// Bumped on each load so that only the most recent call writes its results.
        /// </summary>
        private int childrenLoadVersion;

        public async Task LoadChildrenAsync()
        {
            // Two quick selections get versions 1 and 2, and when the first finishes the counter
            // reads 2, so it returns without touching Children; the second call clears the loading
            // flag.
            var version = ++this.childrenLoadVersion;
            this.ChildrenIsLoading = true;

            // With no selection, identifier 0 is queried, and a null result becomes an empty list,
            // so Children is never null after this line.
            var children = (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetDetail_Commande_ClientsAsync(SelectedItem?.Identifiant ?? 0))?.OrderBy(dcc => dcc.MappedInformation_Date_Livraison_Commande_Client)?.ToList() ?? new List<Vue_Detail_Commande_Client_List>();

            if (version != this.childrenLoadVersion)
                return;

            this.Children = children;

            this.ChildrenIsLoading = false;
        }

        private async void OnAllChanged(bool x)
        {
            await this.SearchCommandAsync(true);
        }

        private async void OnSelectionItemChanged(Vue_Analyse_Detail_Contrat_Vente_List x)
        {
            await LoadChildrenAsync();
        }

        private void OnChildrenChanged(List<Vue_Detail_Commande_Client_List> x)
        {
            // Three lines give "Lignes de commandes (3)", and a null list counts as 0.
            this.ChildrenCount = "Lignes de commandes (" + (x?.Count ?? 0) + ")";
        }

        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Ajuster infos Contrat", FontAwesomeIcon.Truck, async x =>
                {
                    // With no row selected, identifier 0 is requested.
                    var CV = await DataAccessService.Current.Contrat_VenteDataStore.Get_Contrat_Vente_With_DetailAsync(SelectedItem?.Identifiant ?? 0);
                    await Contrats_VentePageViewModel.UpdateInfosContratAsync(CV);
                }, true)
            };
        }
    }
}
