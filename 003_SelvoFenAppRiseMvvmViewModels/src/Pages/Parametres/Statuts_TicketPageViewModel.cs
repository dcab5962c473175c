/*
 * Connects the Statut_Ticket data store to the generic CrudPageViewModel. List rows of
 * Vue_Statut_Ticket_List are loaded in one call and keyed by Identifiant. Add, duplicate and edit
 * each return a LazyViewModel wrapping a Statut_TicketEditItemViewModel, and duplicate and edit
 * first reload the full entity by key. Before a delete, the page counts the tickets that carry the
 * status, and the Ticket_Statuts security keys gate add, edit and delete.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Statuts_TicketPageViewModel : CrudPageViewModel<Vue_Statut_Ticket_List>
    {
        public override Func<Vue_Statut_Ticket_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <summary>
        /// Returns the full status entity for a key as object, in the shape the base class expects
        /// from every page.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Statut_TicketDataStore.GetViewItemAsync(x);
        
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Ticket_Statuts_Ticket_AJOUTER;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Ticket_Statuts_Ticket_MODIFIER;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Ticket_Statuts_Ticket_SUPPRIMER;
        /// <summary>
        /// EndConstructor is called after the base constructor has received the page's resource
        /// key.
        /// </summary>
        public Statuts_TicketPageViewModel() : base(Strings.Enums.ResourceKeys.Status)
        {
            EndConstructor();
        }

        /// <summary>
        /// The token is not forwarded, so this load cannot be cancelled once it has begun.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Statut_Ticket_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Statut_TicketDataStore.GetViewItemsAsync(false);

        /// <summary>
        /// The edit view model is created only when the lazy factory runs, with
        /// fromWeakBuffer set to false.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Statut_TicketEditItemViewModel(), fromWeakBuffer: false));

        /// <summary>
        /// A null row gives key 0; cloning keeps the duplicate separate from the instance the store
        /// returned.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Statut_Ticket_List item)
        {
            var itemDuplicate = (await DataAccessService.Current.Statut_TicketDataStore.GetViewItemAsync(item?.Identifiant ?? 0)).Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Statut_TicketEditItemViewModel(itemDuplicate), fromWeakBuffer: false));
        }

        /// <summary>
        /// Hands the loaded entity itself to the editor, without the copy that duplicate makes.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Statut_Ticket_List item)
        {
            var itemUpdate = await DataAccessService.Current.Statut_TicketDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Statut_TicketEditItemViewModel(itemUpdate), fromWeakBuffer: false));
        }

        /// <summary>
        /// The result is the store's boolean, so null is never returned here.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Statut_Ticket_List item)
        {
            var result = await DataAccessService.Current.Statut_TicketDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Statut_Ticket_List item)
        {
            // Counts the tickets linked to this status under "Ticket(s)", and a null list from the
            // store counts as 0. Dictionary.Add throws if the label is already present.
            listAssociations.Add("Ticket(s)", (await DataAccessService.Current.TicketDataStore.GetItemsOfStatut_Ticket(item as Statut_Ticket))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
