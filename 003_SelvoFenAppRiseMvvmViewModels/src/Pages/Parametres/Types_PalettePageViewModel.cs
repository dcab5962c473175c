/*
 * Runs a CRUD list page for pallet-type records by overriding CrudPageViewModel hooks, with every
 * data call going through DataAccessService.Current.Type_PaletteDataStore. List rows come from
 * GetViewItemsAsync. Add opens an empty Type_PaletteEditItemViewModel, while duplicate and edit
 * first fetch the full record again by Identifiant and pass it to that view model through a lazy
 * factory. Before deletion, PossibiliteSuppressionAsync counts how many depot addresses, articles,
 * orders, depots and transport orders reference the pallet type.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Helpers;
using SelvoFen.Constants;
using System.Linq;
using SelvoFen.App.DataStores;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Types_PalettePageViewModel : CrudPageViewModel<Vue_Type_Palette_List>
    {
        public override Func<Vue_Type_Palette_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_PaletteDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Types_Palette_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Types_Palette_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Types_Palette_Delete;

        public Types_PalettePageViewModel() : base(Strings.Enums.ResourceKeys.Types_Palette_Text)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Type_Palette_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Type_PaletteDataStore.GetViewItemsAsync();

        /// <summary>
        /// The edit view model is built only when the LazyViewModel factory lambda runs;
        /// Task.FromResult just wraps the wrapper, which already exists.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_PaletteEditItemViewModel(), false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Type_Palette_List item)
        {
            // For a null item the id becomes 0; in both cases the record is fetched again instead
            // of reusing the list row.
            var clone = await DataAccessService.Current.Type_PaletteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Cloner.Clone(clone);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_PaletteEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Type_Palette_List item)
        {
            var clone = await DataAccessService.Current.Type_PaletteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Edit passes the fetched object as it is, whereas DuplicateAsync first passes it
            // through Cloner.Clone.
            var itemUpdate = clone;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_PaletteEditItemViewModel(itemUpdate), false));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Type_Palette_List item)
        {
            // item must be non-null here, since its Identifiant is read without a check.
            var result = await DataAccessService.Current.Type_PaletteDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int>? listAssociations, Vue_Type_Palette_List item)
        {
            // The related sets are fetched one after another, each with the row cast to
            // Type_Palette, and a null set counts as 0; for example, a type used only by 3
            // articles yields Adresse(s) Dépôt 0, Article(s) 3, Commande(s) 0, Dépôt(s) 0 and
            // Ordre(s) de Transport 0.
            var adresse_Depots = await DataAccessService.Current.Type_PaletteDataStore.GetAdresse_DepotsAsync((Type_Palette)item);
// Dictionary.Add throws on a key that already exists, so none of the five labels may be in the
// dictionary passed in.
listAssociations.Add("Adresse(s) Dépôt", adresse_Depots != null ? adresse_Depots.Count() : 0);
            var articles = await DataAccessService.Current.Type_PaletteDataStore.GetArticlesAsync((Type_Palette)item);
listAssociations.Add("Article(s)", articles != null ? articles.Count() : 0);
            var commande_Type_Palettes = await DataAccessService.Current.Type_PaletteDataStore.GetCommande_Type_PalettesAsync((Type_Palette)item);
listAssociations.Add("Commande(s)", commande_Type_Palettes != null ? commande_Type_Palettes.Count() : 0);
            var depot_Palettes = await DataAccessService.Current.Type_PaletteDataStore.GetDepot_PalettesAsync((Type_Palette)item);
listAssociations.Add("Dépôt(s)", depot_Palettes != null ? depot_Palettes.Count() : 0);
            var ordre_Transport_Type_Palettes = await DataAccessService.Current.Type_PaletteDataStore.GetOrdre_Transport_Type_PalettesAsync((Type_Palette)item);
listAssociations.Add("Ordre(s) de Transport", ordre_Transport_Type_Palettes != null ? ordre_Transport_Type_Palettes.Count() : 0);
            

            // The same dictionary instance that was passed in is returned, now holding the five
            // added counts.
            return listAssociations;
        }
    }
}
