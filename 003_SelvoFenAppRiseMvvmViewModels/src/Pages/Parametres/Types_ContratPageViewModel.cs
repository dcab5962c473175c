/*
 * Supplies a CrudPageViewModel over Vue_Type_Contrat_List rows, with Type_ContratDataStore doing
 * the loading, single-row lookup and deletion, and with fixed security keys for add, edit and
 * delete. Add, duplicate and edit each wrap a factory for a Type_ContratEditItemViewModel in a
 * LazyViewModel, seeded with null, a Cloner result or the reloaded row. The delete check counts
 * linked Salarié(s) records through GetSalarie_Type_ContratsAsync.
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
    public class Types_ContratPageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Type_Contrat_List>
    {
        #region Methodes pour acting sur le contenu
        public override Func<Vue_Type_Contrat_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_ContratDataStore.GetViewItemAsync(x);
        /// <summary>
        /// The return type allows null, but each of the three key getters here returns a fixed
        /// DE_Type_ContratPage key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.DE_Type_ContratPage_Ajouter;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.DE_Type_ContratPage_Editer;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.DE_Type_ContratPage_Supprimer;
        public Types_ContratPageViewModel() : base(ResourceKeys.Type_ContratPageTitre)
        {
            base.EndConstructor();
        }

        #endregion

        #region les commandes de bases

        /// <summary>
        /// cts is ignored, because the store's GetViewItemsAsync is called without it.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Type_Contrat_List>> GetAllItemsAsync(CancellationToken cts) =>
           await DataAccessService.Current.Type_ContratDataStore.GetViewItemsAsync();
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
           await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ContratEditItemViewModel(null), false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Contrat_List item)
        {
            // The row is fetched again from the store by key rather than reusing the list row, and
            // a null item yields key 0.
            Vue_Type_Contrat_List itemDuplicateVue = await DataAccessService.Current.Type_ContratDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            Type_Contrat itemDuplicate = Cloner.Clone(itemDuplicateVue);

            // Task.FromResult over an already built LazyViewModel adds no further asynchronous
            // work, and the factory lambda is not invoked here.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ContratEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Contrat_List item)
        {
            Vue_Type_Contrat_List itemUpdateVue = await DataAccessService.Current.Type_ContratDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            Type_Contrat itemUpdate = itemUpdateVue;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ContratEditItemViewModel(itemUpdate), false));
        }
        /// <summary>
        /// item must be non-null, because Identifiant is read without the ?. used in EditAsync and
        /// DuplicateAsync.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Type_Contrat_List item) =>
           await DataAccessService.Current.Type_ContratDataStore.DeleteEntityAsync(item.Identifiant);
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Type_Contrat_List item)
        {
            // Counts the Salarié(s) links, treating a null result as 0, and adds them under that
            // label. Add throws ArgumentException if the label already exists in the caller's
            // dictionary.
            listAssociations.Add("Salarié(s)", (await DataAccessService.Current.Type_ContratDataStore.GetSalarie_Type_ContratsAsync(item))?.Count() ?? 0);


            return listAssociations;
        }
        #endregion
    }
}
