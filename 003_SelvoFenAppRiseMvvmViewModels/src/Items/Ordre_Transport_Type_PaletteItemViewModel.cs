/*
 * Wraps one row of the transport-order/pallet-type view as a reactive item view model and converts
 * it back into an entity. The static factories fetch view rows through the shared data access
 * service and wrap each one. The numbered Initialize overrides depend on one another in order:
 * step 0 registers loading of the pallet-type list, step 1 picks the selected entry from that
 * list, and step 3 keeps the Type_Palette id in step with later selection changes.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Ordre_Transport_Type_PaletteItemViewModel : ObservableItemViewModel<Vue_Ordre_Transport_Type_Palette_List, Ordre_Transport_Type_Palette>
    {
        public static async Task<IEnumerable<Ordre_Transport_Type_PaletteItemViewModel>> GetItemsAsync()
        {
            var items = await DataAccessService.Current.Ordre_Transport_Type_PaletteDataStore.GetViewItemsAsync(false);
            // Select is deferred, so each enumeration of the result builds fresh view model
            // instances.
            return items.Select(x=> new Ordre_Transport_Type_PaletteItemViewModel(x));
        }

        public static async Task<Ordre_Transport_Type_PaletteItemViewModel> GetItemAsync(long identifiant)
        {
            var item = await DataAccessService.Current.Ordre_Transport_Type_PaletteDataStore.GetViewItemAsync(identifiant, false);
            // A missing row gives null rather than an empty view model.
            if (item == null)
                return null;

            return new Ordre_Transport_Type_PaletteItemViewModel(item);
        }

        /// <summary>
        /// Passes a null row to the base class, so no source item backs this instance.
        /// </summary>
        public Ordre_Transport_Type_PaletteItemViewModel() : base(null)
        {
            EndConstructor();
        }

        public Ordre_Transport_Type_PaletteItemViewModel(Vue_Ordre_Transport_Type_Palette_List item) : base(item)
        {
            EndConstructor();
        }
        

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long Ordre_Transport { get; set; }

        [Reactive]
        public int Quantite { get; set; }

        [Reactive]
        public long Type_Palette { get; set; }

        #region ListViewModel Clés Etrangères

        [Reactive]
        public List<Vue_Type_Palette_List> List_Type_Palette { get; set; }

        #endregion //ListViewModel Clés Etrangères

        #region ItemViewModel Clés Etrangères

        [Reactive]
        public Vue_Type_Palette_List Type_Palette_Selected { get; set; }

        #endregion //ItemViewModel Clés Etrangères
        
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

#region ListViewModel Clés Etrangères
            AddLoadListTask(async () =>
            {
                // Runs inside a task handed to AddLoadListTask; step 1 reads this list and would
                // throw on it while it is still null.
                List_Type_Palette = (await DataAccessService.Current.Type_PaletteDataStore.GetViewItemsAsync(false)).ToList();
            });
#endregion //ListViewModel Clés Etrangères
        }

        public override async Task Initialize_1_FKAsync(Vue_Ordre_Transport_Type_Palette_List item)
        {
            await base.Initialize_1_FKAsync(item);

#region ListViewModel Clés Etrangères
            // With a null item the key falls back to 0, so the selection is the entry whose
            // Identifiant is 0, or null when none matches.
            Type_Palette_Selected = List_Type_Palette.FirstOrDefault(x => x.Identifiant == (item?.Type_Palette ?? 0));
#endregion //ListViewModel Clés Etrangères
        }
        

        public override async Task Initialize_2_NNAsync(Vue_Ordre_Transport_Type_Palette_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Ordre_Transport_Type_Palette_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

#region ListViewModel Clés Etrangères
            // WhenAnyValue emits the current value on subscribing, and Skip(1) drops it. Only
            // later selection changes write Type_Palette, and clearing the selection writes 0.
            this.WhenAnyValue(x => x.Type_Palette_Selected)
                .Skip(1)
                .Subscribe(x => 
                {
                    this.Type_Palette = x?.Identifiant ?? 0;
                });
#endregion //ListViewModel Clés Etrangères
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Ordre_Transport_Type_Palette_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        
        public async Task<Ordre_Transport_Type_Palette> ToOrdre_Transport_Type_PaletteEntity()
        {
            // Completes at once; no asynchronous work happens here.
            await Task.Delay(0);
            // Identifiant is not copied, so the returned entity has no id.
            return new Ordre_Transport_Type_Palette()
            {
                Ordre_Transport = Ordre_Transport,            
                Type_Palette = Type_Palette,            
                Quantite = Quantite
            };
        }
    }
}
