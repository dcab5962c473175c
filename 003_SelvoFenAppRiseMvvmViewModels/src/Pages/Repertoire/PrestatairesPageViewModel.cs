/*
 * Shows service providers as a list of rows from the Prestataire data store. Every lookup by id,
 * duplicate, edit and delete instead goes to the Entreprise data store, keyed by the row's
 * Identifiant. Add, duplicate and edit each return a lazy wrapper around an
 * EntrepriseEditItemViewModel tagged ComeFromModuleEntreprise.Prestataire, and a separate security
 * key is returned for each of the three actions.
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
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class PrestatairesPageViewModel : CrudPageViewModel<Vue_Prestataire_List>
    {
        /// <summary>
        /// Rows are keyed by Identifiant, the same value later sent to the Entreprise store.
        /// </summary>
        public override System.Func<Vue_Prestataire_List, long> FuncToGetIdentifier()
        {
            return new System.Func<Vue_Prestataire_List, long>((Vue_Prestataire_List x) => x.Identifiant);
        }

        /// <summary>
        /// The lookup by id hits the Entreprise store and hands its view item back typed only as
        /// object.
        /// </summary>
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return new System.Func<long, Task<object>>(async x => await DataAccessService.Current.EntrepriseDataStore.GetViewItemAsync(x));
        }

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.ModuleRepertoire_Prestataires_Ajouter;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.ModuleRepertoire_Prestataires_Modifier;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.ModuleRepertoire_Prestataires_Supprimer;

        public PrestatairesPageViewModel() : base(ResourceKeys.Prestataires_205)
        {
            EndConstructor();
        }

        /// <summary>
        /// Adds one legend entry pairing the label with a tomato brush, and nothing in the method
        /// is awaited.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Archivé", Brushes.Tomato);
        }

        protected override async Task<IEnumerable<Vue_Prestataire_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.PrestataireDataStore.GetViewItemsAsync();

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Null means the editor starts with no existing record, and the constructor sits
            // inside the lambda, so this method does not run it.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(null, ComeFromModuleEntreprise.Prestataire)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Prestataire_List item)
        {
            // A null row falls back to id 0, which is still sent to the store.
            var _itemFromCatalog = await DataAccessService.Current.EntrepriseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The editor receives what Cloner.Clone returns, typed as Vue_Entreprise_List, rather
            // than the fetched item itself.
            var itemDuplicate = Cloner.Clone<Vue_Entreprise_List>(_itemFromCatalog);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemDuplicate, ComeFromModuleEntreprise.Prestataire)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Prestataire_List item)
        {
            var _itemFromCatalog = await DataAccessService.Current.EntrepriseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike DuplicateAsync, the fetched item is passed on with no Cloner call.
            var itemUpdate = _itemFromCatalog;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new EntrepriseEditItemViewModel(itemUpdate, ComeFromModuleEntreprise.Prestataire)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Prestataire_List item)
        {
            // The deletion is keyed by Identifiant alone, and the store's nullable outcome is
            // returned as is.
            var _entreprise = await DataAccessService.Current.EntrepriseDataStore.DeleteEntityAsync(item.Identifiant);
            return _entreprise;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Prestataire_List item)
        {
            // Awaiting a completed task adds no delay, so the caller's association counts come
            // back unchanged with nothing added by this page.
            await Task.CompletedTask;
            return listAssociations;
        }
    }
}
