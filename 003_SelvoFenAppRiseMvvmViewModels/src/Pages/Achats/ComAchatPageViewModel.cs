/*
 * Connects the purchase-order list page to the ComAchat data store: the CRUD page base calls these
 * overrides to read each row's identifier, check the add, edit and delete security keys, load the
 * rows, and create, duplicate, edit or delete an order. Edit and duplicate both fetch the row
 * again from the store by its identifier, then pass a factory to a LazyViewModel that builds a
 * ComAchatEditItemViewModel from that data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class ComAchatPageViewModel : CrudPageViewModel<Vue_ComAchat_List>
    {
        public override Func<Vue_ComAchat_List, long> FuncToGetIdentifier() => x => x.Identifiant;


        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.ComAchatDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.ComAchat_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.ComAchat_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.ComAchat_Delete;

        /// <summary>
        /// Passes the page's resource key and report type to the base, then calls EndConstructor as
        /// the last step of construction.
        /// </summary>
        public ComAchatPageViewModel() : base(ResourceKeys.ComAchat_MVVM, Enums.Rapports.ComAchat)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_ComAchat_List>> GetAllItemsAsync(System.Threading.CancellationToken cts) =>
            await DataAccessService.Current.ComAchatDataStore.GetViewItemsAsync();

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(()=> new ComAchatEditItemViewModel()));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_ComAchat_List item)
        {
            // A null item falls back to identifier 0 for the store lookup.
            Vue_ComAchat_List newcurrentitemVue = await DataAccessService.Current.ComAchatDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The duplicate is a Cloner copy of the fetched view row, typed as a ComAchat and
            // handed to a new editor.
            ComAchat itemDuplicate = Cloner.Clone(newcurrentitemVue);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new ComAchatEditItemViewModel(itemDuplicate)
            ));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_ComAchat_List item)
        {
            Vue_ComAchat_List newcurrentitemVue = await DataAccessService.Current.ComAchatDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Edit does not clone: the fetched row itself is handed to the editor, which relies on
            // Vue_ComAchat_List being assignable to ComAchat.
            ComAchat itemUpdate = newcurrentitemVue;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new ComAchatEditItemViewModel(itemUpdate)
            ));
        }

        /// <summary>
        /// Returns the store's boolean delete result as it is, so this override never yields null
        /// even though the return type allows it.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_ComAchat_List item)
        {bool newbool = await DataAccessService.Current.ComAchatDataStore.DeleteEntityAsync(item.Identifiant);
            return newbool;
        }
    }
}
