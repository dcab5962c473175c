/*
 * Supplies the packaging-materials settings page with its data access and permission keys by
 * overriding the CrudPageViewModel hooks for Vue_Emballage_Materiaux_List rows. Every read, delete
 * and lookup goes through DataAccessService.Current.Emballage_MateriauxDataStore, keyed by the
 * row's Identifiant. Add, duplicate and edit each hand back a LazyViewModel whose factory builds
 * an Emballage_MateriauxEditItemViewModel. The deletion check counts linked articles.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    /// <summary>
    /// Classe de viewmodel de la page des Emballage materiaux
    /// </summary>
    public class Emballage_MateriauxsPageViewModel : CrudPageViewModel<Vue_Emballage_Materiaux_List>
    {
        public override Func<Vue_Emballage_Materiaux_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Returns a lookup that fetches one view item by identifier and hands it back typed as
        /// object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (long x) => await DataAccessService.Current.Emballage_MateriauxDataStore.GetViewItemAsync(x);
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.pageEmballage_MateriauxAddAccess;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.pageEmballage_MateriauxEditAccess;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.pageEmballage_MateriauxDeleteAccess;
        /// <summary>
        /// Constructeur de la classe <see cref="Emballage_MateriauxsPageViewModel"/>
        /// </summary>
        public Emballage_MateriauxsPageViewModel() : base(ResourceKeys.Emballage_Materiaux_title) => EndConstructor();


        protected override async Task<System.Collections.Generic.IEnumerable<Vue_Emballage_Materiaux_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Emballage_MateriauxDataStore.GetViewItemsAsync();
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Emballage_MateriauxEditItemViewModel()));
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Emballage_Materiaux_List item)
        {
            // The record is re-read from the datastore rather than taken from the list row, then
            // passed through Cloner.Clone. A null row is looked up with identifier 0.
            var itemDuplicate = Cloner.Clone(await DataAccessService.Current.Emballage_MateriauxDataStore.GetViewItemAsync(item?.Identifiant ?? 0));
            // Only the creation of the edit view model is deferred into the factory lambda. The
            // fetch and the clone above have already happened by the time this returns.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Emballage_MateriauxEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Emballage_Materiaux_List item)
        {
            // Unlike DuplicateAsync, this passes the fetched object to the editor without
            // Cloner.Clone.
            var item2 = await DataAccessService.Current.Emballage_MateriauxDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = item2;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Emballage_MateriauxEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// item.Identifiant is read without a null check, so item must not be null here.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Emballage_Materiaux_List item) => await DataAccessService.Current.Emballage_MateriauxDataStore.DeleteEntityAsync(item.Identifiant);


        protected override async Task<System.Collections.Generic.Dictionary<string, int>> PossibiliteSuppressionAsync(System.Collections.Generic.Dictionary<string, int> listAssociations, Vue_Emballage_Materiaux_List item)
        {
            // Stores the number of linked articles under the key "Articles", counting 0 when the
            // datastore returns null. The nullable identifier is passed as is. Dictionary.Add
            // throws if listAssociations already holds that key.
            listAssociations.Add("Articles", (await DataAccessService.Current.Article_Emballage_MateriauxDataStore.GetItemsOfEmballage_MateriauxAsync(item?.Identifiant))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
