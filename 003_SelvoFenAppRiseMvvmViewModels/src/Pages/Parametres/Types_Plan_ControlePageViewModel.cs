/*
 * Runs a CRUD list page for control-plan types by overriding CrudPageViewModel hooks, with every
 * data call going through DataAccessService.Current.Type_Plan_ControleDataStore. List rows are
 * loaded as view items. Add, duplicate and edit return a lazily built
 * Type_Plan_ControleEditItemViewModel, empty for add and filled with a freshly fetched record
 * otherwise. Permission keys come from the Param_Types_Plans_Controle_ group, and the deletion
 * check counts the control plans that use the type.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Helpers;
using SelvoFen.Constants;
using System.Linq;
using SelvoFen.App.DataStores;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Types_Plan_ControlePageViewModel : CrudPageViewModel<Vue_Type_Plan_Controle_List>
    {
        public override Func<Vue_Type_Plan_Controle_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_Plan_ControleDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Param_Types_Plans_Controle_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Param_Types_Plans_Controle_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Param_Types_Plans_Controle_Delete;

        /// <summary>
        /// The title resource key goes to the base constructor first, and EndConstructor is the
        /// last step of construction.
        /// </summary>
        public Types_Plan_ControlePageViewModel() : base(Strings.Enums.ResourceKeys.Param_Types_Plans_Controle_Title)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Type_Plan_Controle_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Type_Plan_ControleDataStore.GetViewItemsAsync();

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Plan_ControleEditItemViewModel(), false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Type_Plan_Controle_List item)
        {
            // A null item gives id 0; otherwise the record is fetched again by its Identifiant
            // rather than taken from the list row.
            var clone = await DataAccessService.Current.Type_Plan_ControleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The fetched item goes through Cloner.Clone here, whereas EditAsync passes the
            // fetched object unchanged.
            var itemDuplicate = Cloner.Clone(clone);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Plan_ControleEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Type_Plan_Controle_List item)
        {
            var clone = await DataAccessService.Current.Type_Plan_ControleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = clone;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_Plan_ControleEditItemViewModel(itemUpdate), false));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Type_Plan_Controle_List item)
        {
            // Identifiant is read without a null check, so item must be non-null; the store's
            // nullable result is returned unchanged.
            var result = await DataAccessService.Current.Type_Plan_ControleDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int>? listAssociations, Vue_Type_Plan_Controle_List item)
        {
            var plan_Controles = await DataAccessService.Current.Type_Plan_ControleDataStore.GetPlan_ControlesAsync((Type_Plan_Controle)item);
// Dictionary.Add throws if "Plan(s) de Contrôle" is already present; a null result from the store
// is counted as 0, and three linked plans would be recorded as 3.
listAssociations.Add("Plan(s) de Contrôle", plan_Controles != null ? plan_Controles.Count() : 0);
            

            return listAssociations;
        }
    }
}
