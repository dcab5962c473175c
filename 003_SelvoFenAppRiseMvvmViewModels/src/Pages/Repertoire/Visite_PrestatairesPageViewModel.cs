/*
 * Backs the page of service-provider visits for the CrudPageViewModel base. The list, the lookup
 * by id, duplicate, edit and delete all go through the one Visite_Prestataire data store, keyed by
 * the row's Identifiant. Add, duplicate and edit each return a lazy wrapper around a
 * Visite_PrestataireEditItemViewModel, which is given null for a new record or a fetched view item
 * otherwise.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using SelvoFen.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class Visite_PrestatairesPageViewModel : CrudPageViewModel<Vue_Visite_Prestataire_List>
    {
        /// <summary>
        /// Rows are keyed by Identifiant, the same id later passed to the store for lookup and
        /// deletion.
        /// </summary>
        public override System.Func<Vue_Visite_Prestataire_List, long> FuncToGetIdentifier()
        {
            return new System.Func<Vue_Visite_Prestataire_List, long>((Vue_Visite_Prestataire_List x) => x.Identifiant);
        }

        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // The store's view item is returned typed as object so the base can use it in a lookup
            // by id that is not tied to one entity type.
            return new System.Func<long, Task<object>>(async x => await DataAccessService.Current.Visite_PrestataireDataStore.GetViewItemAsync(x));
        }

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.ModuleRepertoire_Visites_Prestataires_Ajouter;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.ModuleRepertoire_Visites_Prestataires_Modifier;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.ModuleRepertoire_Visites_Prestataires_Supprimer;

        /// <summary>
        /// No SetLegende override is declared, so this class adds no legend entries.
        /// </summary>
        public Visite_PrestatairesPageViewModel() : base(ResourceKeys.Visites_Prestataires)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Visite_Prestataire_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Visite_PrestataireDataStore.GetViewItemsAsync();

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null item gives an editor with no existing record, and because the constructor
            // sits inside the lambda it only runs when the lambda is invoked.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Visite_PrestataireEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Visite_Prestataire_List item)
        {
            // When no row is given, item?.Identifiant ?? 0 sends id 0 to the store.
            var _itemFromCatalog = await DataAccessService.Current.Visite_PrestataireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Both the fetched item and the clone keep the type Vue_Visite_Prestataire_List, and
            // the editor is given what Cloner.Clone returns.
            var itemDuplicate = Cloner.Clone<Vue_Visite_Prestataire_List>(_itemFromCatalog);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Visite_PrestataireEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Visite_Prestataire_List item)
        {
            var _itemFromCatalog = await DataAccessService.Current.Visite_PrestataireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The fetched item goes to the editor unchanged, with no Cloner call.
            var itemUpdate = _itemFromCatalog;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Visite_PrestataireEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Visite_Prestataire_List item)
        {
            // The store's nullable result is returned unchanged as the outcome of the deletion.
            var _visite = await DataAccessService.Current.Visite_PrestataireDataStore.DeleteEntityAsync(item.Identifiant);
            return _visite;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Visite_Prestataire_List item)
        {
            // The incoming association counts are returned untouched, and awaiting the completed
            // task adds no delay.
            await Task.CompletedTask;
            return listAssociations;
        }
    }
}
