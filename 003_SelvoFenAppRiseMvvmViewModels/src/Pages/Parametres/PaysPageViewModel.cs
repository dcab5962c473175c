/*
 * Supplies the country list page with its entity-specific parts by overriding CrudPageViewModel
 * hooks. It loads Vue_Pays_List rows from DataAccessService.Current.PaysDataStore, keys each row
 * by Identifiant, names the add, edit and delete permission keys, and builds a
 * PaysEditItemViewModel for add, duplicate and edit. Duplicate and edit each reload the selected
 * row by identifier before the editor is made. The delete check counts six kinds of related
 * records.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class PaysPageViewModel : CrudPageViewModel<Vue_Pays_List>
    {
        public override Func<Vue_Pays_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Returns a delegate that loads one view row by identifier and hands it back typed as
        /// object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => {
                return await DataAccessService.Current.PaysDataStore.GetViewItemAsync(x, false);
            };
        }

        /// <summary>
        /// Each of the three security getters returns a fixed key for this entity, never null,
        /// though the return type allows null.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Pays_Ajouter;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Pays_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Pays_Supprimer;
        }

        public PaysPageViewModel()
            : base(ResourceKeys.Pays)
        {
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Pays_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The editor is not built here: LazyViewModel receives a factory lambda, and awaiting
            // Task.FromResult completes at once.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new PaysEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Pays_List item)
        {
            // The row is reloaded from the data store rather than taken from the list. A null item
            // makes the lookup use identifier 0.
            Vue_Pays_List itemToDuplicate = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);
            Pays itemDuplicate = itemToDuplicate.Clone<Vue_Pays_List>();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new PaysEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Pays_List item)
        {
            Vue_Pays_List itemModifier = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);
            // Unlike DuplicateAsync, the fetched row goes to Pays with no Clone call, so the
            // editor receives the record as loaded.
            Pays itemUpdate = itemModifier;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new PaysEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Pays_List item)
        {
            // The store's plain bool becomes a bool? that is never null on this path.
            bool success = await DataAccessService.Current.PaysDataStore.DeleteEntityAsync(item.Identifiant);

            return success;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Pays_List item)
        {
            // The six awaited queries run one after another, and each stores its count, with a
            // null collection counted as 0. For example, a country with 3 addresses and no
            // articles yields "Adresse(s)"=3 and "Article(s)"=0. Dictionary.Add throws if the
            // caller already put one of these labels in.
            listAssociations.Add("Adresse(s)", (await DataAccessService.Current.PaysDataStore.GetAdressesAsync((Pays)item))?.Count() ?? 0);
            listAssociations.Add("Article(s)", (await DataAccessService.Current.PaysDataStore.GetArticlesAsync((Pays)item))?.Count() ?? 0);
            listAssociations.Add("Tarif Transport(s) Arrivée", (await DataAccessService.Current.PaysDataStore.GetPays_ArriveesAsync((Pays)item))?.Count() ?? 0);
            listAssociations.Add("Tarif Transport(s) Départ", (await DataAccessService.Current.PaysDataStore.GetPays_DepartsAsync((Pays)item))?.Count() ?? 0);
            listAssociations.Add("Ville(s)", (await DataAccessService.Current.PaysDataStore.GetVillesAsync((Pays)item))?.Count() ?? 0);
            listAssociations.Add("Veille(s) Sanitaire", (await DataAccessService.Current.PaysDataStore.GetVeille_SanitairesAsync((Pays)item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
