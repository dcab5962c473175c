/*
 * Runs a CRUD list page for payment-type budget records by overriding hooks of CrudPageViewModel,
 * with every data call going through DataAccessService.Current.Type_Paiement_BudgetDataStore. List
 * rows are loaded as view items from the store. Add, duplicate and edit each return a lazily built
 * Type_Paiement_BudgetEditItemViewModel, and duplicate and edit first re-read the record by its
 * Identifiant. Deletion goes to the store by id, and a separate check counts the budgets linked to
 * the row.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Types_Paiement_BudgetPageViewModel : CrudPageViewModel<Vue_Type_Paiement_Budget_List>
    {
        /// <summary>
        /// The row's Identifiant is the long key, and it is also the value the store lookup below
        /// accepts.
        /// </summary>
        public override Func<Vue_Type_Paiement_Budget_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_Paiement_BudgetDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Types_Paiement_Budgets_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Types_Paiement_Budgets_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Types_Paiement_Budgets_Delete;

        public Types_Paiement_BudgetPageViewModel() : base(Strings.Enums.ResourceKeys.Types_Paiement_Budget_Text)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Type_Paiement_Budget_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Type_Paiement_BudgetDataStore.GetViewItemsAsync();

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Paiement_BudgetEditItemViewModel(), false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Type_Paiement_Budget_List item)
        {
            // A null item falls back to id 0 through ?. and ??; otherwise the full view item is
            // fetched again, for example GetViewItemAsync(42) for a row with Identifiant 42.
            var clone = await DataAccessService.Current.Type_Paiement_BudgetDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike EditAsync, the fetched item goes through Cloner.Clone before it reaches the
            // edit view model.
            var itemDuplicate = Cloner.Clone(clone);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Paiement_BudgetEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Type_Paiement_Budget_List item)
        {
            var clone = await DataAccessService.Current.Type_Paiement_BudgetDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = clone;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Paiement_BudgetEditItemViewModel(itemUpdate), false));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Type_Paiement_Budget_List item)
        {
            // item must not be null because Identifiant is read directly; the store's nullable
            // result is returned as it comes.
            var result = await DataAccessService.Current.Type_Paiement_BudgetDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int>? listAssociations, Vue_Type_Paiement_Budget_List item)
        {
            var budgets = await DataAccessService.Current.Type_Paiement_BudgetDataStore.GetBudgetsAsync((Type_Paiement_Budget)item);
// Dictionary.Add throws if the key is already present, so the dictionary passed in must not
// already hold "Budget(s)"; a null result from the store is counted as 0.
listAssociations.Add("Budget(s)", budgets != null ? budgets.Count() : 0);
            

            return listAssociations;
        }
    }
}
