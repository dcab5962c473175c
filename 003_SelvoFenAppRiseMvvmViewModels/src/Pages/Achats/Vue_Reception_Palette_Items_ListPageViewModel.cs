/*
 * Lists pallet reception rows, newest identifier first, with add, edit and delete guarded by
 * reception security keys. Add and edit open a Reception_Palette_ItemsEditItemViewModel, and edit
 * loads its data from PaletteDataStore using the row's Identifiant. Delete removes the pallet's
 * items one by one and folds their results into a single outcome.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities_Views;
using SelvoFen.Strings.Enums;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Vue_Reception_Palette_Items_ListPageViewModel : CrudPageViewModel<Vue_Reception_Palette_Items_List>
    {
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Achat_Reception_DeclareArrivee;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Achat_Reception_ModifierEmplacementPalette;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Achat_Reception_SupprimerEmplacementPalette;
        }
        public Vue_Reception_Palette_Items_ListPageViewModel() : base(ResourceKeys.ReceptionEmplacements_Header)
        {
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Reception_Palette_Items_List>> GetAllItemsAsync(CancellationToken cts)
        {
            var res = await DataAccessService.Current.Vue_Reception_Palette_Items_ListDataStore.GetItemsAsync();
            // A null store result stays null; otherwise rows are ordered by Identifiant
            // descending, such as 12, 9, 4.
            return res?.OrderByDescending(x => x.Identifiant);
        }

        protected override async Task<ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passing null opens the editor on a new pallet reception.
            return await Task.FromResult(new ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>(() => new Reception_Palette_ItemsEditItemViewModel(null)));
        }
        protected override async Task<ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Reception_Palette_Items_List item)
        {
            // The row identifier is used as a pallet identifier here, and 0 is used when the item
            // is null.
            var temp = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = temp;
            return await Task.FromResult(new ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>(() => new Reception_Palette_ItemsEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Reception_Palette_Items_List item)
        {
            // Stays null when the pallet has no items, so an empty pallet returns null.
            bool? test = default;
            var palettes = await DataAccessService.Current.Palette_ItemsDataStore.GetItemsOfPaletteAsync(item.Identifiant);
            foreach (var p in palettes)
            {
                var del = await DataAccessService.Current.Palette_ItemsDataStore.DeleteEntityAsync(p.Identifiant);

                // After any deletion reports false, the result stays false while the remaining
                // items are still deleted: true, false, true gives false, and true, true gives
                // true.
                if (test == false)
                    continue;

                test = del;
            }
            return test;
        }
    }
}
