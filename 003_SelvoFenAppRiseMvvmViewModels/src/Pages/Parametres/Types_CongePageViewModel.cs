/*
 * Supplies a CrudPageViewModel over Vue_Type_Conge_List rows, with Type_CongeDataStore doing the
 * loading, single-row lookup and deletion, and with fixed add, edit and delete security keys. Add,
 * duplicate and edit hand back a LazyViewModel whose factory builds a Type_CongeEditItemViewModel
 * from null, a Cloner result or the reloaded row. The delete check reports one category, the count
 * of linked Congé(s) records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System.Reactive;
using System.Threading;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.App.Services;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Types_CongePageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Type_Conge_List>
    {
        #region Methodes pour acting sur le contenu
        public override Func<Vue_Type_Conge_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// The lambda looks up one row by its long key and returns it boxed as object, so the
        /// caller gets no row type.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_CongeDataStore.GetViewItemAsync(x);
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.DE_Type_CongePage_Ajouter;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.DE_Type_CongePage_Editer;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.DE_Type_CongePage_Supprimer;
        public Types_CongePageViewModel() : base(ResourceKeys.Type_CongePageTitre)
        {
            // Runs last, after the base constructor has received the page title key.
            base.EndConstructor();
        }

        #endregion

        #region les commandes de bases

        protected override async Task<IEnumerable<Vue_Type_Conge_List>> GetAllItemsAsync(CancellationToken cts) =>
           await DataAccessService.Current.Type_CongeDataStore.GetViewItemsAsync();
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
           await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_CongeEditItemViewModel(null), false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Conge_List item)
        {
            // Reloads the row from the store by Identifiant, using key 0 when item is null.
            Vue_Type_Conge_List itemDuplicateVue = await DataAccessService.Current.Type_CongeDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            Type_Conge itemDuplicate = Cloner.Clone(itemDuplicateVue);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_CongeEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Conge_List item)
        {
            Vue_Type_Conge_List itemUpdateVue = await DataAccessService.Current.Type_CongeDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Assigned to Type_Conge directly, whereas DuplicateAsync first goes through
            // Cloner.Clone.
            Type_Conge itemUpdate = itemUpdateVue;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_CongeEditItemViewModel(itemUpdate), false));
        }
        /// <summary>
        /// There is no null check on item here, so a null row throws NullReferenceException before
        /// any store call.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Type_Conge_List item) =>
           await DataAccessService.Current.Type_CongeDataStore.DeleteEntityAsync(item.Identifiant);
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Type_Conge_List item)
        {
            // A null result from GetCongesAsync counts as 0, and 2 linked records give Congé(s) 2.
            // Add throws ArgumentException if the caller's dictionary already holds that label.
            listAssociations.Add("Congé(s)", (await DataAccessService.Current.Type_CongeDataStore.GetCongesAsync(item))?.Count() ?? 0);

            return listAssociations;
        }
        #endregion
    }
}
