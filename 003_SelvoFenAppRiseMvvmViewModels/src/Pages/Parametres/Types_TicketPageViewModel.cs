/*
 * Handles the CRUD page for ticket types, with each override delegating to Type_TicketDataStore on
 * DataAccessService.Current. The CrudPageViewModel base obtains Vue_Type_Ticket_List rows from
 * GetAllItemsAsync and calls the add, duplicate and edit overrides for LazyViewModel factories
 * that build Type_TicketEditItemViewModel. Before deleting, it asks PossibiliteSuppressionAsync
 * how many tickets use the type.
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
    public class Types_TicketPageViewModel : CrudPageViewModel<Vue_Type_Ticket_List>
    {
        /// <summary>
        /// The base tells rows apart by Identifiant, which is also the value passed to
        /// GetViewItemAsync and DeleteEntityAsync.
        /// </summary>
        public override Func<Vue_Type_Ticket_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_TicketDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Type_Ticket_Add;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Type_Ticket_Edit;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Type_Ticket_Delete;

        public Types_TicketPageViewModel()
            : base(
                  resourceKeyTitle: ResourceKeys.Type_Ticket_key)
        {
            // Runs after the base has received ResourceKeys.Type_Ticket_key for the page title.
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Type_Ticket_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            var temp = await DataAccessService.Current.Type_TicketDataStore.GetViewItemsAsync();

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The awaited task is already finished; the lambda defers construction of the empty
            // edit view model to LazyViewModel.
            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_TicketEditItemViewModel()));

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Ticket_List item)
        {
            // If item is null, identifier 0 is fetched instead. Cloner.Clone is applied to the
            // fetched row before the factory captures it, whereas EditAsync captures the fetched
            // row directly.
            var itemDuplicate = Cloner.Clone(await DataAccessService.Current.Type_TicketDataStore.GetViewItemAsync(item?.Identifiant ?? 0));

            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_TicketEditItemViewModel(itemDuplicate)));

            return temp;
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Ticket_List item)
        {
            var itemUpdate = await DataAccessService.Current.Type_TicketDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            var temp = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_TicketEditItemViewModel(itemUpdate)));

            return temp;
        }

        protected async override Task<bool?> DeleteAsync(Vue_Type_Ticket_List item)
        {
            // The store's bool? result is returned without change.
            var temp = await DataAccessService.Current.Type_TicketDataStore.DeleteEntityAsync(item.Identifiant);

            return temp;
        }

        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int>? listAssociations, Vue_Type_Ticket_List item)
        {
            // Adds one entry to the dictionary passed in and returns that same dictionary. For
            // example, 5 tickets give Ticket(s)=5, and a null sequence gives 0. Dictionary.Add
            // throws if the key is already present.
            var tickets = await DataAccessService.Current.Type_TicketDataStore.GetTicketsAsync(item);
            listAssociations.Add("Ticket(s)", tickets != null ? tickets.Count() : 0);

            return listAssociations;
        }
    }
}
