/*
 * Transport tariff page that plugs tariff data access into the generic CrudPageViewModel. It
 * supplies the row identifier, the security keys for add, edit and delete, and
 * Tarif_TransportEditItemViewModel instances for add, duplicate and edit. The TarifsPerimes flag
 * picks between loading every tariff and only valid ones, and changing it re-runs the search.
 * PossibiliteSuppressionAsync fills two labelled counts of sales contract contents linked to a
 * tariff.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique
{
    using Constants = SelvoFen.Constants;
    public class Tarifs_TransportPageViewModel : CrudPageViewModel<Vue_Tarif_Transport_List>
    {
        #region methodes
        /// <summary>
        /// Rows are keyed by Identifiant, the same long id passed to the data store lookups below.
        /// </summary>
        public override Func<Vue_Tarif_Transport_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Fetches a single view row by id from the tariff data store and hands it back typed
            // as object.
            return async (x) => await DataAccessService.Current.Tarif_TransportDataStore.GetViewItemAsync(x);
        }
        public override Constants.SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Tarifs_Transport_Ajouter;
        }

        public override Constants.SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Tarifs_Transport_Modifier;
        }

        public override Constants.SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Tarifs_Transport_Supprimer;
        }
        #region Search
        /// <summary>
        /// When true, GetAllItemsAsync loads all tariffs including expired ones. When false, it
        /// loads only the valid ones.
        /// </summary>
        [Reactive] public bool TarifsPerimes { get; set; }
        
        #region SearchMethods
        
        #endregion
        #endregion
        #endregion
        #region constructeurs
        public Tarifs_TransportPageViewModel() : base(ResourceKeys.TransportPage_Gestion)
        {
            // Skip(1) drops the value WhenAnyValue emits as soon as it is subscribed. Only later
            // changes of TarifsPerimes start SearchCommandAsync(true), so no search runs from
            // inside the constructor.
            Observable.Skip(this.WhenAnyValue(x => x.TarifsPerimes), 1).Subscribe(async x =>
            {
                await SearchCommandAsync(true);
            });

            EndConstructor();
        }
        #endregion

        /// <summary>
        /// Initialisation des légendes d'affichage de la grille
        /// </summary>
        public override async void SetLegende()
        {
            // Single legend entry, shown in tomato colour.
            AddLegende("Dépassé", System.Windows.Media.Brushes.Tomato);
        }

        protected override async Task<IEnumerable<Vue_Tarif_Transport_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            if (TarifsPerimes)
                return await DataAccessService.Current.Tarif_TransportDataStore.GetViewItemsAsync();
            return await DataAccessService.Current.Tarif_TransportDataStore.GetViewItemsValidesAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Tarif_TransportEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Tarif_Transport_List item)
        {
            // Reloads the row from the store rather than using the grid's copy. A null item falls
            // back to id 0.
            var refreshItem = await DataAccessService.Current.Tarif_TransportDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The duplicate editor receives the clone made by Cloner, not the reloaded instance
            // itself.
            var itemDuplicate = Cloner.Clone<Vue_Tarif_Transport_List>(refreshItem);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Tarif_TransportEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Tarif_Transport_List item)
        {
            var refreshItem = await DataAccessService.Current.Tarif_TransportDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplicate, edit passes the reloaded row directly to the editor.
            var itemUpdate = refreshItem;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Tarif_TransportEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Tarif_Transport_List item)
        {
            // Returns the store's result as is, so this nullable result is never null here.
            bool delete = await DataAccessService.Current.Tarif_TransportDataStore.DeleteEntityAsync(item.Identifiant);
            
            return delete;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(
            Dictionary<string, int> listAssociations, Vue_Tarif_Transport_List item)
        {
            // ?.Count() ?? 0 turns a null result from the store into a count of zero. Add throws
            // if the incoming dictionary already holds the same label.
            listAssociations.Add("Contrat de Vente Contenu(s) (Fournisseur => SELLEVIO)",
                (await (DataAccessService.Current.Tarif_TransportDataStore
                        .GetTarif_Transport_1Async(item)))
                    ?.Count() ?? 0);
            listAssociations.Add("Contrat de Vente Contenu(s) (Fournisseur/Depot => Client)",
                (await DataAccessService.Current.Tarif_TransportDataStore
                    .GetTarif_Transport_2Async(item))
                ?.Count() ?? 0);
            // The same dictionary instance passed in is returned, now with both entries added.
            return listAssociations;
        }
    }
}
