/*
 * Backs the security-group list page, pairing Vue_Security_Group_List rows with
 * DataAccessService.Current.Security_GroupDataStore for loading, editing and deleting. Every row
 * is identified by Identifiant, the value passed on to the store. Add, edit and duplicate each
 * hand back a LazyViewModel that builds a Security_GroupEditItemViewModel only when its factory is
 * called. Before a delete, the association check counts the users linked to the group.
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
    public class Security_GroupsPageViewModel : CrudPageViewModel<Vue_Security_Group_List>
    {
        public override Func<Vue_Security_Group_List, long> FuncToGetIdentifier() =>
            new(x => x.Identifiant);

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => new(async (x) => await DataAccessService.Current.Security_GroupDataStore.GetViewItemAsync(x));

        /// <summary>
        /// The return type allows null, but all three of these overrides return a concrete
        /// page-button key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() 
            => SecurityKeys.Security_GroupsPage_AddButton;

        public override SecurityKeys? GetSecurityKey_Edit() 
            => SecurityKeys.Security_GroupsPage_EditButton;

        public override SecurityKeys? GetSecurityKey_Delete() 
            => SecurityKeys.Security_GroupsPage_DeleteButton;

        public Security_GroupsPageViewModel() : base(ResourceKeys.Ecran_Security_GroupsPage_Title)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Security_Group_List>> GetAllItemsAsync(CancellationToken cts) =>
            await DataAccessService.Current.Security_GroupDataStore.GetViewItemsAsync();

        /// <summary>
        /// No entity is fetched for an add; the edit view model is given null instead.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Security_GroupEditItemViewModel(null!)));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Security_Group_List item)
        {
            // A null row requests identifier 0 from the store.
            var itemToEdit = await DataAccessService.Current.Security_GroupDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            Security_Group itemDuplicate = Cloner.Clone(itemToEdit);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Security_GroupEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Security_Group_List item)
        {
            var itemToEdit = await DataAccessService.Current.Security_GroupDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The fetched group is handed on as is, whereas DuplicateAsync hands on its clone.
            Security_Group itemUpdate = itemToEdit;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Security_GroupEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Security_Group_List item) =>
            await DataAccessService.Current.Security_GroupDataStore.DeleteEntityAsync(item.Identifiant);

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Security_Group_List item)
        {
            // Unlike the sector and service pages, this query gets the nullable identifier rather
            // than an entity converted from the row, so a null row passes null to the store.
            var listUtilisateur_List_Bis = await DataAccessService.Current.Security_GroupDataStore.GetUtilisateursAsync(item?.Identifiant);
            // A null user list is recorded as 0; with 5 linked users the entry is "Utilisateur(s)"
            // → 5. Add throws if that key is already in the dictionary.
            listAssociations.Add("Utilisateur(s)", listUtilisateur_List_Bis != null ? listUtilisateur_List_Bis.Count() : 0);
            return listAssociations;
        }
    }
}
