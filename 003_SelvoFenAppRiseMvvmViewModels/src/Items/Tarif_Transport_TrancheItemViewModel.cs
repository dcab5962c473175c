/*
 * Wraps transport tariff tranche rows as reactive item view models for lists. The static loaders
 * fetch view rows from the shared data access service and wrap each one. The reactive properties
 * carry the price, pallet count and mapped tariff text for binding. ToLocalUpdatedEntity turns the
 * current values back into a Tarif_Transport_Tranche entity. The staged Initialize overrides add
 * nothing beyond their base calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.DataStores;
using System.Reactive.Linq;
using System.Reactive;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

using SelvoFen.App.Services;

namespace  SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Tarif_Transport_TrancheItemViewModel : ObservableItemViewModel<Vue_Tarif_Transport_Tranche_List, Tarif_Transport_Tranche>
    {
        #region CRUD

        // Retrieve all items
        public static async Task<IEnumerable<Tarif_Transport_TrancheItemViewModel>> GetItemsAsync()
        {
            // Rows are sorted ascending by Nombre_Palette, and rows whose count is null sort
            // first. Select is deferred, so each enumeration of the result builds fresh view
            // models rather than reusing earlier ones.
            return (await DataAccessService.Current.Tarif_Transport_TrancheDataStore.GetViewItemsAsync())
                                     .OrderBy(x => x.Nombre_Palette)
                                     .Select(x => new Tarif_Transport_TrancheItemViewModel(x));
        }

        // Retrieve one item by Identifiant
        public static async Task<Tarif_Transport_TrancheItemViewModel> GetItemAsync(long identifier)
        {
            // The lookup goes by the view row's identifier through the same data store used by
            // GetItemsAsync.
            var item = await DataAccessService.Current.Tarif_Transport_TrancheDataStore.GetViewItemAsync(identifier);
            // A missing row yields null rather than an empty view model, so callers must check the
            // result before using it.
            return item == null ? null : new Tarif_Transport_TrancheItemViewModel(item);
        }

        // Used for UnlistedItem creation
        public Tarif_Transport_TrancheItemViewModel(Vue_Tarif_Transport_Tranche_List item) : base(item)
        {
            this.EndConstructor();
        }
        // Used for new item creation
        public Tarif_Transport_TrancheItemViewModel() : base()
        {
            // Both constructors end with EndConstructor, so a view model built empty goes through
            // the same closing step as one built from a row.
            this.EndConstructor();
        }
        #endregion
        #region Fields
        [Reactive] public long Identifiant { get; set; } = default(long);
        /// <summary>
        /// Prix is shown right-aligned in currency format, and its column footer sums the values of
        /// all listed rows.
        /// </summary>
        [Reactive] [Attributes.AlignmentFormat(Attributes.AlignmentFormatValue.Right)]  [Attributes.StringFormat(Attributes.StringFormatStandard.Currency)]  [Attributes.Footer(Attributes.FooterType.Sum)] public double? Prix { get; set; } = default(double?);
        [Reactive] public int? Nombre_Palette { get; set; } = default(int?);
        /// <summary>
        /// This text is only shown in the list; ToLocalUpdatedEntity does not copy it into the
        /// entity.
        /// </summary>
        [Reactive] public string MappedInformation_Tarif_Transport { get; set; } = default(string);
        
        #endregion

        #region Initialization

        #region INITIALIZE 0 : LISTS
        /// <summary>
        /// Like the other staged overrides below, this one only awaits the base stage and adds no
        /// behavior of its own.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

        }
        #endregion

        #region INITIALIZE 1 : FK
        public override async Task Initialize_1_FKAsync(Vue_Tarif_Transport_Tranche_List item)
        {
            await base.Initialize_1_FKAsync(item);

        }
        #endregion

        #region INITIALIZE 2 : NN
        public override async Task Initialize_2_NNAsync(Vue_Tarif_Transport_Tranche_List item)
        {
            await base.Initialize_2_NNAsync(item);

        }
        #endregion

        #region INITIALIZE 4 : WHEN ANY
        public override async Task Initialize_3_WhenAnyAsync(Vue_Tarif_Transport_Tranche_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

        }
        #endregion

        #region INITIALIZE 5 : FromEntitySpecifics AFTER all to get all needed at this point
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Tarif_Transport_Tranche_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

        }
        #endregion

        #endregion

        #region ToUpdatedEntity
        public Tarif_Transport_Tranche ToLocalUpdatedEntity()
        {
            // Builds a fresh entity from the current values. The parent Tarif_Transport is kept
            // only when AssociatedItem is a Tarif_Transport_Tranche, and is null otherwise.
            return new Tarif_Transport_Tranche
            {
                Identifiant   = Identifiant, 
                Nombre_Palette = Nombre_Palette, 
                Prix = Prix, 
                Tarif_Transport = (AssociatedItem as Tarif_Transport_Tranche)?.Tarif_Transport
            };
        }
        #endregion
    }
}
