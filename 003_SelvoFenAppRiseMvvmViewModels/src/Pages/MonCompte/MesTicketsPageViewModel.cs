using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte
{
    /// <summary>
    /// Query returning a list of Ticket
    /// </summary>
    public class MesTicketsPageViewModel : CrudPageViewModel<Vue_Ticket_List>
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary> 
        public MesTicketsPageViewModel() :
            base(ResourceKeys.Ticket_Query)
        {
            // EndConstructor runs last, so everything the base constructor set up is in place
            // before it.
            EndConstructor();
        }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public async override void SetLegende()
        {
            // Each label is paired with the colour used for ticket rows; renaming a label here
            // changes only the legend text, not the rows it describes.
            AddLegende("Clos", Brushes.LimeGreen);
            AddLegende("Retard", Brushes.Tomato);
            AddLegende("Echec", Brushes.MediumPurple);
        }

        /// <summary>
        /// Get all items from database
        /// </summary>
        /// <returns>List of items</returns>
        protected override async Task<IEnumerable<Vue_Ticket_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // The whole ticket view is loaded with no filter on the connected user, unlike the
            // alert and leave pages.
            return await DataAccessService.Current.TicketDataStore.GetViewItemsAsync(false);
        }

        /// <summary>
        /// Create a new instance of TicketEditItemViewModel
        /// </summary>
        /// <returns>New instance of ObservableEditItemViewModel</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Null tells the edit view model to start a new ticket; the view model is built only
            // when the lazy wrapper is first read.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new TicketEditItemViewModel(null, true), false));
        }

        /// <summary>
        /// Create a duplicate instance of TicketEditItemViewModel
        /// </summary>
        /// <param name="item">Item to duplicate</param>
        /// <returns>Copy of item in ObservableEditItemViewModel</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Ticket_List item)
        {
            // The view row is cloned so that the edit screen never changes the row still shown in
            // the grid.
            Ticket itemDuplicate = Cloner.Clone(item);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new TicketEditItemViewModel(itemDuplicate, true), false));
        }

        /// <summary>
        /// Create a new instance of TicketEditItemViewModel
        /// </summary>
        /// <param name="item">Item to edit</param>
        /// <returns>Edit ViewModel with item</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Ticket_List item)
        {
            // Edit hands over the grid row itself as a Ticket, so changes made in the editor land
            // on the row displayed.
            Ticket itemUpdate = item;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new TicketEditItemViewModel(itemUpdate, true), false));
        }

        /// <summary>
        /// Delete an item from database
        /// </summary>
        /// <param name="item">Item to delete</param>
        /// <returns>Result of delete operation</returns>
        protected override async Task<bool?> DeleteAsync(Vue_Ticket_List item)
        {
            // Only the identifier is passed; the result is true only when the data store reports
            // the row as deleted.
            bool rep = await DataAccessService.Current.TicketDataStore.DeleteEntityAsync(item.Identifiant);
            return rep;
        }

        /// <summary>
        /// Customize associations dict before deleting item
        /// </summary>
        /// <param name="listAssociations">Dictionary with names and counts of associations with item</param>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Ticket_List item)
        {
            // Tickets add no blocking reasons of their own, so deletion depends only on the
            // associations found by the base class.
            return listAssociations;
        }

        /// <summary>
        /// List of additionnal RadialMenuItems used in InitializeMoreRadialMenu.
        /// </summary>
        protected override ObservableCollection<SelvoFenRadialMenuItem> InitializeMoreRadialMenu()
        {
            ObservableCollection<SelvoFenRadialMenuItem> rep = new ObservableCollection<SelvoFenRadialMenuItem>();
            // The menu action awaits the assignment, so a failure in it goes to the menu handler
            // and not to an unobserved task.
            rep.Add(new SelvoFenRadialMenuItem(Translation.GetTranslation(ResourceKeys.Ticket_MeToggleTickets), FontAwesomeIcon.Medkit, async x => await MeAssignerTicketsAsync(), true));
            return rep;
        }

        /// <summary>
        /// Me assigner un ticket
        /// </summary>
        protected async Task MeAssignerTicketsAsync()
        {
            if (SelectedItems?.Any() == true)
            {
                // Assignment goes ahead only when the user accepts this question.
                if (!MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous vous assigner ce(s) ticket(s) ?", true))
                    return;
                await SelectedItems?.ForEachAsync(async (Vue_Ticket_List currentItem) =>
                {
                    // With no connected employee the responder becomes 0, and the update is still
                    // sent.
                    currentItem.Salarie_Repondeur = ShellViewModel.Current?.ConnectedUser?.Salarie ?? 0;
                    // Item1 says whether the update worked and Item2 holds the ticket identifier
                    // that the chat note is attached to.
                    var res=  await DataAccessService.Current.TicketDataStore.UpdateEntityAsync( currentItem);
                    if (res.Item1) { 
                       // The automatic chat note is written only after a successful update, so
                       // failed tickets get no note.
                       await ChatGenerator.GenerateAndInsertChatAutomatic($"Je m'assigne ce ticket",res.Item2, (chat, id)=>chat.Ticket = id); 
                    }
                });
                // Reload after every ticket is processed so the grid shows the new responders.
                LoadedCommand.Execute().Subscribe(_ => { }, _ => { });
            }
        }

        #endregion
    }
}
