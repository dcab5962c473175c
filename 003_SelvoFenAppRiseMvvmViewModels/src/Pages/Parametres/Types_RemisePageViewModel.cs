/*
 * Connects the generic CRUD page base to Type_Remise records, sending every load, delete and
 * dependency count through DataAccessService.Current.Type_RemiseDataStore. List rows are
 * Vue_Type_Remise_List views keyed by Identifiant. Edit and duplicate both reload the row by that
 * key before building a Type_RemiseEditItemViewModel: duplicate passes a Cloner.Clone copy, while
 * edit passes the reloaded object itself. Edit view models are returned wrapped in LazyViewModel
 * lambdas rather than built directly.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using System.Collections.Generic;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Types_RemisePageViewModel : CrudPageViewModel<Vue_Type_Remise_List>
    {
        /// <summary>
        /// A row's long Identifiant is its key, and the second function turns such a key back into
        /// one view row returned as object.
        /// </summary>
        public override System.Func<Vue_Type_Remise_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (x) => await DataAccessService.Current.Type_RemiseDataStore.GetViewItemAsync(x);

        /// <summary>
        /// Add, edit and delete each return their own fixed key; the nullable return type could
        /// express "no key", but all three return one.
        /// </summary>
        public override System.Nullable<SecurityKeys> GetSecurityKey_Add() { return SecurityKeys.Dropdown_PageType_RemiseDeFidélité_Ajouter; }
        public override System.Nullable<SecurityKeys> GetSecurityKey_Edit() { return SecurityKeys.Dropdown_PageType_RemiseDeFidélité_Modifier; }
        public override System.Nullable<SecurityKeys> GetSecurityKey_Delete() { return SecurityKeys.Dropdown_PageType_RemiseDeFidélité_Supprimer; }

        public Types_RemisePageViewModel() : base(ResourceKeys.TypesRemise_Title)
        {
            // Runs as the last step of construction, after the base has received the page title
            // key.
            this.EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Type_Remise_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Type_RemiseDataStore.GetViewItemsAsync();

        /// <summary>
        /// A new record starts from the parameterless edit view model, and Task.FromResult
        /// completes at once. Only this path passes fromWeakBuffer as false; duplicate and edit
        /// leave it at its default.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_RemiseEditItemViewModel(), fromWeakBuffer: false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Remise_List item)
        {
            // A null row falls back to key 0 instead of throwing here, and the row is fetched
            // again from the store rather than taken from the list.
            Vue_Type_Remise_List it = await DataAccessService.Current.Type_RemiseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The edit view model receives this clone, not the reloaded row.
            Type_Remise itemDuplicate = Cloner.Clone(it);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_RemiseEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Remise_List item)
        {
            Vue_Type_Remise_List it = await DataAccessService.Current.Type_RemiseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplicate, edit hands the reloaded row itself to the view model, taken as a
            // Type_Remise by plain assignment.
            Type_Remise itemUpdate = it;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_RemiseEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Type_Remise_List item) => await DataAccessService.Current.Type_RemiseDataStore.DeleteEntityAsync(item.Identifiant);

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Type_Remise_List item)
        {
            // Adds one entry keyed "Budget(s)" holding the number of budgets linked to this
            // record. For example, three linked budgets give ("Budget(s)", 3), and a null result
            // counts as 0. Dictionary.Add throws if the key is already present. The caller's
            // dictionary instance is returned.
            listAssociations.Add("Budget(s)", (await DataAccessService.Current.Type_RemiseDataStore.GetBudgetsAsync((Type_Remise)item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
