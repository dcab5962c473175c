/*
 * Backs the client list page by supplying the overrides that the generic CrudPageViewModel base
 * expects, all wired to the client data store. Add, duplicate and edit all open the enterprise
 * edit view model tagged as coming from the client module. Before a delete, the page counts the
 * records linked to the client in each category. A right-click action passes the current selection
 * to a tariff-generation window.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.Extensions;
using FontAwesome.WPF;
using System.Collections.ObjectModel;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Windows.Media;
using SelvoFen.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class ClientsPageViewModel : CrudPageViewModel<Vue_Client_List>
    {
        #region Public Properties

        public override Func<Vue_Client_List, long> FuncToGetIdentifier() => x => x.Identifiant;   

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (x) => await DataAccessService.Current.ClientDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.XRMClient_Add;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.XRMClient_Edit;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.XRMClient_Delete;

        #endregion

        #region Constructeur

        public ClientsPageViewModel() : base(ResourceKeys.Clients)
        {
            EndConstructor();
        }

        #endregion

        #region Private Methods

        public override void SetLegende()
        {
            AddLegende("Archivé", Brushes.Tomato);
        }

        /// <summary>
        /// The cancellation token is not forwarded to the store, so a load that has started runs to
        /// completion.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Client_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.ClientDataStore.GetViewItemsAsync();

        /// <summary>
        /// Ajoutes the action.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemEntreprise: null, ComeFromModuleEntreprise.Client)));

        /// <summary>
        /// Duplicates the action.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Client_List item)
        {
            // A null item falls back to identifier 0 rather than throwing here. The full view item
            // is fetched again from the store instead of reusing the list row.
            var itemInSelect = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The edit view model receives the result of Cloner.Clone, not the object that was
            // just fetched.
            var itemDuplicate = Cloner.Clone(itemInSelect);
            // Only a factory lambda is wrapped, so the edit view model is built when LazyViewModel
            // invokes it, not here. Task.FromResult just wraps the finished wrapper.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemDuplicate, ComeFromModuleEntreprise.Client)));
        }

        /// <summary>
        /// Edits the action.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Client_List item)
        {
            // This is the same lookup as in DuplicateAsync, but the fetched item is handed over as
            // is.
            var itemUpdate = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemUpdate, ComeFromModuleEntreprise.Client)));
        }

        /// <summary>
        /// Deletes the action.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Client_List item) => await DataAccessService.Current.ClientDataStore.DeleteEntityAsync(item.Identifiant);

        /// <summary>
        /// Queries for deletable.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Client_List item)
        {
            // Each category is queried in turn and added under a display label, and a null result
            // counts as 0. For example, a client with 2 invoices and nothing else yields 2 for
            // Facture(s) Client and 0 everywhere else. Dictionary.Add throws if the incoming
            // dictionary already holds one of these labels.
            listAssociations.Add("Avoir(s) Client", (await DataAccessService.Current.ClientDataStore.GetAvoir_ClientsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Budget(s)", (await DataAccessService.Current.ClientDataStore.GetBudgetsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Bulletin d'Analyse(s)", (await DataAccessService.Current.ClientDataStore.GetBulletin_AnalysesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Commande(s) Client", (await DataAccessService.Current.ClientDataStore.GetCommande_ClientsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Commande(s) Fournisseur", (await DataAccessService.Current.ClientDataStore.GetCommande_FournisseursAsync(item))?.Count() ?? 0);
            // Unlike the other categories, sale contracts are queried with DateTime.Today, the
            // local date at midnight, as an extra argument.
            listAssociations.Add("Contrat(s) Vente", (await DataAccessService.Current.ClientDataStore.GetContrat_VentesForDeleteAsync(item, DateTime.Today))?.Count() ?? 0);
            listAssociations.Add("Facture(s) Client", (await DataAccessService.Current.ClientDataStore.GetFacture_ClientsAsync(item))?.Count() ?? 0);
            // Groups are looked up by identifier rather than by row, using 0 when item is null.
            listAssociations.Add("Groupe(s) d'Entreprise", (await DataAccessService.Current.ClientDataStore.GetGroupes(item?.Identifiant ?? 0))?.Count() ?? 0);
            listAssociations.Add("Ordre de Transport Contenu(s)", (await DataAccessService.Current.ClientDataStore.GetOrdre_Transport_ContenusAsync(item))?.Count() ?? 0);
            listAssociations.Add("Suivi(s) Commercial", (await DataAccessService.Current.ClientDataStore.GetSuivi_Commercials(item))?.Count() ?? 0);
            return listAssociations;
        }

        /// <summary>
        /// The lambda ignores its argument and reads SelectedItems at the moment it runs, not when
        /// the menu is built.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit() => new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
        {
            GenerateActionSupplementaire("Générer Tarifs", FontAwesomeIcon.CheckSquare, async (x) => await GenererTarifAsync(SelectedItems), true)
        };

        public static async Task GenererTarifAsync(ObservableCollection<Vue_Client_List> selectedItems)
        {
            // A null or empty selection does nothing.
            if (selectedItems?.Any() == true)
            {
                // The selection is copied into a new ObservableCollection, so later changes to
                // SelectedItems do not alter the collection the window received. The tuple's first
                // two values are fixed at null and false.
                Window_Displayer_Service.Current.Get<GenererContrat_RHDViewModel>(Window_Displayer_Service_Keys.GenererTarif_RHD, new Tuple<bool?, bool, ObservableCollection<Vue_Client_List>>(null, false, new ObservableCollection<Vue_Client_List>(selectedItems.ToList())));
            }
        }

        #endregion
    }
}
