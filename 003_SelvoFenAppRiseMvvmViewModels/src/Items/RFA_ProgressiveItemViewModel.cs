/*
 * View model for a progressive RFA row. Static loaders wrap rows from RFA_ProgressiveDataStore
 * into view models, and the instance members are reactive fields with no extra logic. Every
 * Initialize override only awaits its base stage, so all behaviour comes from
 * ObservableItemViewModel.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using Telerik.Windows.Controls;
using System.Reactive.Linq; using SelvoFen.Strings;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Le ViewModel de RFA_Progressive
    /// </summary>
    public class RFA_ProgressiveItemViewModel : ObservableItemViewModel<Vue_RFA_Progressive_List, RFA_Progressive>
    {
        #region IViewModel
        /// <summary>
        /// Récupère les RFA_ProgressiveItemViewModel
        /// </summary>
        /// <returns>Les RFA_ProgressiveItemViewModel</returns>
        public static async Task<IEnumerable<RFA_ProgressiveItemViewModel>> GetItemsAsync()
        {
            // Unlike the purchase-price loader, no ordering is applied, so rows keep the order the
            // store returns. Select is deferred, and each enumeration creates new instances.
            return (await DataAccessService.Current.RFA_ProgressiveDataStore.GetViewItemsAsync()).Select(x => new RFA_ProgressiveItemViewModel(x));
        }

        /// <summary>
        /// Récupère le RFA_ProgressiveItemViewModel identifié par identifiant
        /// </summary>
        /// <param name="identifiant">L'identifiant discriminant du RFA_ProgressiveItemViewModel</param>
        /// <returns>Le RFA_ProgressiveItemViewModel</returns>
        public static async Task<RFA_ProgressiveItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_RFA_Progressive_List item = await DataAccessService.Current.RFA_ProgressiveDataStore.GetViewItemAsync(identifiant);

            // Returns null when the store finds no row for the identifiant.
            return item == null ? null : new RFA_ProgressiveItemViewModel(item);
        }

        /// <summary>
        /// Crée un nouveau RFA_ProgressiveItemViewModel
        /// </summary>
        public RFA_ProgressiveItemViewModel() : base(null)
        { EndConstructor(); }

        /// <summary>
        /// Crée un nouveau RFA_ProgressiveItemViewModel à partir d'un RFA_Progressive
        /// </summary>
        public RFA_ProgressiveItemViewModel(Vue_RFA_Progressive_List item) : base(item)
        { EndConstructor(); }

        #endregion IViewModel

        /// <summary>
        /// A new instance holds 0 here until something assigns it.
        /// </summary>
        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long RFA { get; set; }

        [Reactive]
        public bool Prog_CA_Vol { get; set; }

        /// <summary>
        /// Nullable, so an unset percentage is null and stays distinct from 0.
        /// </summary>
        [Reactive]
        public double? Prog_CA_Vol_Pourcentage { get; set; }

        /// <summary>
        /// Also nullable; it is independent of Prog_CA_Vol_Pourcentage, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        [Reactive]
        public double? Prog_CA_Vol_Pourcentage_Prog { get; set; }

        [Reactive]
        public string MappedInformation_RFA { get; set; }

        /// <summary>
        /// None of these five overrides adds work. A new step belongs after the base await, so that
        /// the base stage has run first, as done in GroupeItemViewModel.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_1_FKAsync(Vue_RFA_Progressive_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        public override async Task Initialize_2_NNAsync(Vue_RFA_Progressive_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_RFA_Progressive_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_RFA_Progressive_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
    }
}
