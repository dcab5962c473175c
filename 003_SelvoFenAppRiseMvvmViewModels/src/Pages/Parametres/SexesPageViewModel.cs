/*
 * Backs the CRUD page for sex records by routing each operation that the CrudPageViewModel base
 * drives to SexDataStore on DataAccessService.Current. Rows are loaded as Vue_Sex_List views. Add,
 * duplicate and edit each return a LazyViewModel that wraps a factory for SexEditItemViewModel.
 * Before a delete, the linked contacts and salariés are counted for the base to weigh.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class SexesPageViewModel : CrudPageViewModel<Vue_Sex_List>
    {
        /// <summary>
        /// Rows are told apart by Identifiant, and this same value is passed to the store's
        /// GetViewItemAsync when a full item is needed.
        /// </summary>
        public override Func<Vue_Sex_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <summary>
        /// The fetched item is returned as object, so the base can load a single row without
        /// knowing its type.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.SexDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Sex_Add;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Sex_Edit;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Sex_Delete;

        public SexesPageViewModel()
            : base(
                  resourceKeyTitle: ResourceKeys.Sex_key)
        {
            // Runs last, after the base constructor has received the title key.
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Sex_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            var temp = await DataAccessService.Current.SexDataStore.GetViewItemsAsync();

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Task.FromResult is already complete, so this returns at once; only the factory
            // lambda is stored and no SexEditItemViewModel is built here.
            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SexEditItemViewModel()));

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Sex_List item)
        {
            // A null item falls back to identifier 0. The fetched item goes through Cloner.Clone
            // before the edit view model gets it, whereas EditAsync hands over the fetched item
            // itself.
            var itemDuplicate = Cloner.Clone(await DataAccessService.Current.SexDataStore.GetViewItemAsync(item?.Identifiant ?? 0));

            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SexEditItemViewModel(itemDuplicate)));

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Sex_List item)
        {
            var itemUpdate = await DataAccessService.Current.SexDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SexEditItemViewModel(itemUpdate)));

            return temp;
        }

        protected async override Task<bool?> DeleteAsync(Vue_Sex_List item)
        {
            // The store's nullable result is passed back unchanged.
            var temp = await DataAccessService.Current.SexDataStore.DeleteEntityAsync(item.Identifiant);

            return temp;
        }

        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int>? listAssociations, Vue_Sex_List item)
        {
            // Adds to the dictionary it receives and returns that same dictionary. For example, 3
            // linked contacts and a null salarié sequence add Contact(s)=3 and Salarié(s)=0.
            // Dictionary.Add throws if either key is already present.
            var contacts = await DataAccessService.Current.SexDataStore.GetContactsAsync(item);
            listAssociations.Add("Contact(s)", contacts != null ? contacts.Count() : 0);

            var salaries = await DataAccessService.Current.SexDataStore.GetSalariesAsync(item);
            listAssociations.Add("Salarié(s)", salaries != null ? salaries.Count() : 0);

            return listAssociations;
        }
    }
}
