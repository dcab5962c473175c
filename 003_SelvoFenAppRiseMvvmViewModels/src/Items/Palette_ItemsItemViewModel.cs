using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// One item received on a pallet (a drum, a bag...): its lot, weight, drum number and whether
    /// it arrived broken. The lot is entered by its number and best-before date; the reception
    /// screen finds or creates the lot from them before saving the row.
    /// </summary>
    public class Palette_ItemsItemViewModel : ObservableItemViewModel<Vue_Palette_Items_List, Palette_Items>
    {
        #region IViewModel
        public static async Task<IEnumerable<Palette_ItemsItemViewModel>> GetItemsAsync()
        {
            return (await DataAccessService.Current.Palette_ItemsDataStore.GetViewItemsAsync()).Select(x => new Palette_ItemsItemViewModel(x));
        }

        public static async Task<Palette_ItemsItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_Palette_Items_List item = await DataAccessService.Current.Palette_ItemsDataStore.GetViewItemAsync(identifiant);

            return item == null ? null : new Palette_ItemsItemViewModel(item);
        }

        public Palette_ItemsItemViewModel() : base(null)
        { EndConstructor(); }

        public Palette_ItemsItemViewModel(Vue_Palette_Items_List item) : base(item)
        { EndConstructor(); }
        #endregion IViewModel

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long Palette { get; set; }

        /// <summary>
        /// Null until the lot is found or created from Lot_Numero and Lot_DLUO.
        /// </summary>
        [Reactive]
        public long? Lot { get; set; }

        [Reactive]
        public double Poids { get; set; }

        [Reactive]
        public bool Casse { get; set; }

        [Reactive]
        public string Numero_Fut { get; set; }

        [Reactive]
        public string Lot_Numero { get; set; }

        [Reactive]
        public DateTime? Lot_DLUO { get; set; }

        [Reactive]
        public string MappedInformation_Palette { get; set; }

        [Reactive]
        public string MappedInformation_Lot { get; set; }

        /// <summary>
        /// A saved row shows the number and best-before date of its lot.
        /// </summary>
        public override async Task Initialize_1_FKAsync(Vue_Palette_Items_List item)
        {
            await base.Initialize_1_FKAsync(item);

            Lot = item == null || item.Lot == 0 ? null : item.Lot;
            if (Lot.HasValue)
            {
                Vue_Lot_List lot = await DataAccessService.Current.LotDataStore.GetViewItemAsync(Lot.Value, false);
                Lot_Numero = lot?.Numero;
                Lot_DLUO = lot?.Date_DLUO;
            }
        }

        public override Vue_Palette_Items_List ToNewEntitySpecifics(Vue_Palette_Items_List item)
        {
            item.Lot = Lot ?? 0;
            return item;
        }
    }
}
