/*
 * Item view model that lets the user pick a family for an Assignation_Ticket row. ListFamilles
 * holds the choices and Familles holds the chosen one. Initialize_0_LoadListsAsync queues the
 * loading of every family view row, Initialize_1_FKAsync selects the row whose Identifiant matches
 * the entity's Famille, and ToNewEntitySpecifics writes that row's identifier back into the
 * entity.
 */
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using static SelvoFen.App.Services.ByPassService_WithReturn;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Assignation_TicketItemViewModel : ObservableItemViewModel<Vue_Assignation_Ticket_List, Assignation_Ticket>
    {
        #region Identifiants et Navigations
        [Reactive] public Int64 Identifiant { get; set; }
        [Reactive] public Int64 Famille { get; set; }
        [Reactive] public Int64 Salarie { get; set; }
        /// <summary>
        /// Chosen family row. It is null when the entity's Famille matches no row in ListFamilles.
        /// </summary>
        [Reactive] [Hide(true)] public Vue_Famille_List Familles { get; set; }
        [Reactive] [Hide(true)] public List<Vue_Famille_List> ListFamilles { get; set; }
        #endregion Identifiants et Navigations
        #region Specifics
        public Assignation_TicketItemViewModel() : base(null)
        {
            this.EndConstructor();
        }
        public Assignation_TicketItemViewModel(Vue_Assignation_Ticket_List item) : base(item)
        {
            this.EndConstructor();
        }
        #endregion Specifics
        #region Initialisations
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The load is registered through AddLoadListTask rather than awaited here, so
            // ListFamilles stays unset until that task runs.
            this.AddLoadListTask(async () =>
            {
                ListFamilles = (await DataAccessService.Current.FamilleDataStore.GetViewItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Vue_Assignation_Ticket_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // ListFamilles must already be filled by the queued load, or FirstOrDefault has no
            // list to search. A null item, or an item that is not an Assignation_Ticket, compares
            // null against every Identifiant, which leaves Familles null.
            Familles = ListFamilles.FirstOrDefault(x => x.Identifiant == (item as Assignation_Ticket)?.Famille);

        }

        public override async Task Initialize_2_NNAsync(Vue_Assignation_Ticket_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Assignation_Ticket_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Assignation_Ticket_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        /// <summary>
        /// Copies the selected family onto the entity. With no selection, Famille is stored as 0.
        /// </summary>
        public override Vue_Assignation_Ticket_List ToNewEntitySpecifics(Vue_Assignation_Ticket_List item)
        {
            (item as Assignation_Ticket).Famille = this.Familles?.Identifiant ?? 0;

            return item;
        }
        #endregion
    }
}
