/*
 * Wraps invoice list rows in observable item view models. Static helpers fetch either all rows or
 * one row by identifier from FactureDataStore and wrap each in a new instance. The constructor
 * passes the row to the base class and calls EndConstructor. Every Initialize override here only
 * awaits the matching base step, so invoices add no list loading, foreign-key, non-null or WhenAny
 * work of their own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class FactureItemViewModel : ObservableItemViewModel<SelvoFen.Entities_Lists.Vue_Facture_List, SelvoFen.Entities.Facture>
    {
        /// <summary>
        /// [Reactive] raises property-change notifications whenever these are set.
        /// </summary>
        [Reactive] public long Identifiant { get; set; }
        [Reactive] public string Numero { get; set; }
        
        public static async Task<IEnumerable<FactureItemViewModel>> GetItemsAsync()
        {
            // Select is deferred, so each enumeration of the result builds fresh
            // FactureItemViewModel instances. Enumerating twice gives two different sets of
            // objects.
            return (await DataAccessService.Current.FactureDataStore.GetViewItemsAsync(false)).Select(x => new FactureItemViewModel(x));
        }

        public static async Task<FactureItemViewModel> GetItemAsync(long identifier)
        {
            var itemDetails = await DataAccessService.Current.FactureDataStore.GetViewItemAsync(identifier, false);
            // The cast to object forces a reference null test that bypasses any == overload on the
            // row type. A missing row yields null rather than a view model.
            return (object)itemDetails == null ? null : new FactureItemViewModel(itemDetails);
        }

        public FactureItemViewModel(SelvoFen.Entities_Lists.Vue_Facture_List item) : base(item)
        {
            EndConstructor();
        }

        /// <summary>
        /// This override and the four below it forward their arguments unchanged to the base steps.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_1_FKAsync(SelvoFen.Entities_Lists.Vue_Facture_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        public override async Task Initialize_2_NNAsync(SelvoFen.Entities_Lists.Vue_Facture_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(SelvoFen.Entities_Lists.Vue_Facture_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(SelvoFen.Entities_Lists.Vue_Facture_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
    }
}
