/*
 * Backs the analyses page in the quality area as a CrudPageViewModel over Vue_Analyse_List rows.
 * Loading, single-item lookup and deletion all go through
 * DataAccessService.Current.AnalyseDataStore. The overrides give the base class the row key, the
 * permission keys for add, edit and delete, and edit view models wrapped in LazyViewModel. Add,
 * duplicate and edit differ only in what they pass to AnalyseEditItemViewModel.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class AnalysesPageViewModel : CrudPageViewModel<Vue_Analyse_List>
    {
        /// <summary>
        /// Identifiant is the row key, and AccesToGetViewItemFuncOfDatastore turns the same long
        /// back into a stored view item.
        /// </summary>
        public override Func<Vue_Analyse_List, long> FuncToGetIdentifier()
        {
            return (x) => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.AnalyseDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Qualite_Analyse_Ajouter;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Qualite_Analyse_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Qualite_Analyse_Supprimer;
        }

        public AnalysesPageViewModel()
            : base(ResourceKeys.Analyse_Title)
        {
            // Called last, after the base constructor has run with the page title resource key.
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Analyse_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.AnalyseDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Null is passed in place of an existing analysis, and the editor is created inside
            // the factory lambda rather than here.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new AnalyseEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Analyse_List item)
        {
            // Reloads the row from the data store instead of using the list row; a null item
            // becomes a lookup for id 0. The editor then receives the result of Clone, not the
            // fetched object.
            var itemToDuplicate = await DataAccessService.Current.AnalyseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = itemToDuplicate.Clone();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new AnalyseEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Analyse_List item)
        {
            // Unlike DuplicateAsync, the fetched object itself goes to the editor, with no clone.
            var itemToEdit = await DataAccessService.Current.AnalyseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemToEdit;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new AnalyseEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Analyse_List item)
        {
            // Deletion goes through AnalyseDataStore using the analysis Identifiant.
            var value = await DataAccessService.Current.AnalyseDataStore.DeleteEntityAsync(item.Identifiant);
            return value;

        }
    }
}
