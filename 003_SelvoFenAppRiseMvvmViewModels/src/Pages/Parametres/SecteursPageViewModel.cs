/*
 * Drives the list page for sectors (Vue_Secteur_List rows) and sends each operation to
 * DataAccessService.Current.SecteurDataStore. Reading, adding, editing, duplicating and deleting
 * follow the same pattern as the other parameter pages: the store is fetched from by Identifiant,
 * and each edit view model is built lazily inside a LazyViewModel factory. Before a delete,
 * PossibiliteSuppressionAsync counts the clients and suppliers the store links to the sector. It
 * adds those counts to the dictionary it receives, under fixed labels.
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class SecteursPageViewModel : CrudPageViewModel<Vue_Secteur_List>
    {
        public override Func<Vue_Secteur_List, long> FuncToGetIdentifier() =>
            new(x => x.Identifiant);

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => new(async (x) => await DataAccessService.Current.SecteurDataStore.GetViewItemAsync(x));

        public override SecurityKeys? GetSecurityKey_Add() 
            => SecurityKeys.SecteursPage_AddButton;

        public override SecurityKeys? GetSecurityKey_Edit() 
            => SecurityKeys.SecteursPage_EditButton;

        public override SecurityKeys? GetSecurityKey_Delete() 
            => SecurityKeys.SecteursPage_DeleteButton;

        public SecteursPageViewModel() : base(ResourceKeys.Ecran_SecteursPage_Title)
        {
            EndConstructor();
        }

        /// <summary>
        /// The whole sector list comes from one store call, and the token is not used inside this
        /// override.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Secteur_List>> GetAllItemsAsync(CancellationToken cts) =>
            await DataAccessService.Current.SecteurDataStore.GetViewItemsAsync();

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SecteurEditItemViewModel(null!)));

        /// <summary>
        /// Yields a lazy edit view model whose SecteurEditItemViewModel receives the result of
        /// Cloner.Clone rather than the object the store returned.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Secteur_List item)
        {
            // When item is null the lookup asks for identifier 0.
            var itemToEdit = await DataAccessService.Current.SecteurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The clone is taken before the lambda is built, so the lambda captures the finished
            // clone rather than cloning each time it runs.
            Secteur itemDuplicate = Cloner.Clone(itemToEdit);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SecteurEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Secteur_List item)
        {
            var itemToEdit = await DataAccessService.Current.SecteurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            
            Secteur itemUpdate = itemToEdit;
            // The lambda captures the fetched sector itself, so the edit view model works on that
            // object.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SecteurEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Returns the store's nullable result directly; item must be non-null because Identifiant
        /// is read without a null check.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Secteur_List item) =>
            await DataAccessService.Current.SecteurDataStore.DeleteEntityAsync(item.Identifiant);

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Secteur_List item)
        {
            // The row is converted to a Secteur because the store's association queries take the
            // entity type, not the list row.
            var itemToDelete = (Secteur)item;
            var listClient_Bis = await DataAccessService.Current.SecteurDataStore.GetClientsAsync(itemToDelete);
            // A null result counts as 0; for example, 3 linked clients and a null supplier list
            // give {"Client(s)": 3, "Fournisseur(s)": 0}.
            listAssociations.Add("Client(s)", listClient_Bis != null ? listClient_Bis.Count() : 0);
            var listFournisseur_Bis = await DataAccessService.Current.SecteurDataStore.GetFournisseursAsync(itemToDelete);
            // Dictionary.Add throws ArgumentException if the caller's dictionary already holds
            // this label, and the same applies to "Client(s)" above.
            listAssociations.Add("Fournisseur(s)", listFournisseur_Bis != null ? listFournisseur_Bis.Count() : 0);
            return listAssociations;
        }
    }
}
