/*
 * Wraps Salarie_Type_Contrat view rows in reactive item view models. Two static helpers load one
 * row or all rows from the data store. The staged Initialize overrides first queue a load of every
 * contract type. They then pick the entry that matches the entity's Type_Contrat, and
 * ToNewEntitySpecifics writes that choice back onto the entity.
 */
using SelvoFen.App.DataStores;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Attributes;
using SelvoFen.App.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    #region EDIT ONLY
    public class Salarie_Type_ContratItemViewModel : ObservableItemViewModel<Vue_Salarie_Type_Contrat_List, Salarie_Type_Contrat>
    {
        #region Public static methods

        public async static Task<System.Collections.Generic.IEnumerable<Salarie_Type_ContratItemViewModel>> GetItemsAsync()
        {
            // Date_Debut is nullable, so in descending order rows without a start date come after
            // all dated ones, and the latest start comes first.
            var result = (await DataAccessService.Current.Salarie_Type_ContratDataStore.GetViewItemsAsync()).OrderByDescending(x => x.Date_Debut);
            // Select is deferred, so each enumeration of the returned sequence builds fresh view
            // model instances.
            return result.Select(x => new Salarie_Type_ContratItemViewModel(x));
        }

        public async static Task<Salarie_Type_ContratItemViewModel> GetItemAsync(long identifiant)
        {
            var result = await DataAccessService.Current.Salarie_Type_ContratDataStore.GetViewItemAsync(identifiant);
            // Returns null, not an empty view model, when the store finds no row for the
            // identifiant.
            return result == null ? null : new Salarie_Type_ContratItemViewModel(result);
        }

        #endregion

        public Salarie_Type_ContratItemViewModel() : base() => EndConstructor();
        public Salarie_Type_ContratItemViewModel(Vue_Salarie_Type_Contrat_List item) : base(item) => EndConstructor();

        #region Specifics Properties

        [Reactive]
        public long Identifiant { get; set; }
        [Reactive]
        public long Salarie { get; set; }
        [Reactive]
        public long Type_Contrat { get; set; }
        [Reactive]
        public DateTime? Date_Debut { get; set; }
        [Reactive]
        public DateTime? Date_Fin { get; set; }
        /// <summary>
        /// Holds the single selected contract type, which is bound to the Type_Contrat foreign key,
        /// while ListType_Contrat holds the choices; Hide(true) is set on both.
        /// </summary>
        [Reactive, Hide(true)]
        public Vue_Type_Contrat_List Type_Contrats { get; set; }
        [Reactive, Hide(true)]
        public List<Vue_Type_Contrat_List> ListType_Contrat { get; set; }
        #endregion

        #region Initialisation

        public async override Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The load is only queued here, and Initialize_1_FKAsync reads ListType_Contrat, so
            // the queued load must have finished before that step runs.
            AddLoadListTask(async () => ListType_Contrat = (await DataAccessService.Current.Type_ContratDataStore.GetViewItemsAsync()).ToList());
        }

        public async override Task Initialize_1_FKAsync(Vue_Salarie_Type_Contrat_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // When item is not a Salarie_Type_Contrat, the lookup uses 0. For example,
            // Type_Contrat 3 selects the list entry whose Identifiant is 3, or null when none
            // matches.
            Type_Contrats = ListType_Contrat.FirstOrDefault(x => x.Identifiant == ((item as Salarie_Type_Contrat)?.Type_Contrat ?? 0));
        }
        public async override Task Initialize_2_NNAsync(Vue_Salarie_Type_Contrat_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }
        public async override Task Initialize_3_WhenAnyAsync(Vue_Salarie_Type_Contrat_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }
        public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Salarie_Type_Contrat_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        /// <summary>
        /// Mirrors the lookup in Initialize_1_FKAsync: writes the selected entry's Identifiant, or
        /// 0 when nothing is selected, onto the same item and returns it.
        /// </summary>
        public override Vue_Salarie_Type_Contrat_List ToNewEntitySpecifics(Vue_Salarie_Type_Contrat_List item)
        {
            (item as Salarie_Type_Contrat).Type_Contrat = Type_Contrats?.Identifiant ?? 0;
            return item;
        }
        #endregion
    }

    #endregion EDIT ONLY
}
