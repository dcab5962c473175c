/*
 * Plugs the shelf list page into CrudPageViewModel. It reads Vue_Rayon_List rows and single rows
 * from DataAccessService.Current.RayonDataStore, keys them by Identifiant, returns fixed Rayon
 * permission keys, and wraps RayonEditItemViewModel factories for add, duplicate and edit. Before
 * deletion, it reports how many depot addresses use the row.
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
    public class RayonsPageViewModel : CrudPageViewModel<Vue_Rayon_List>
    {
        public override Func<Vue_Rayon_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Gives the base class a way to fetch one row by identifier, returned as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => {
                return await DataAccessService.Current.RayonDataStore.GetViewItemAsync(x, false);
            };
        }

        /// <summary>
        /// The add, edit and delete getters each return a fixed Rayon key and never null.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Rayon_Ajouter;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Rayon_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Rayon_Supprimer;
        }

        public RayonsPageViewModel()
            : base(ResourceKeys.Rayons)
        {
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Rayon_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.RayonDataStore.GetViewItemsAsync(false);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Only a factory is handed over; the RayonEditItemViewModel is created whenever
            // LazyViewModel invokes it.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new RayonEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Rayon_List item)
        {
            // A fresh copy of the row is loaded by identifier, falling back to identifier 0 when
            // item is null.
            Vue_Rayon_List itemToDuplicate = await DataAccessService.Current.RayonDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);
            // The Clone result is what the editor receives, so the new record starts from the
            // loaded values.
            Rayon itemDuplicate = itemToDuplicate.Clone<Vue_Rayon_List>();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new RayonEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Rayon_List item)
        {
            Vue_Rayon_List itemModifier = await DataAccessService.Current.RayonDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);
            // No Clone here: the loaded row itself is converted to Rayon for editing.
            Rayon itemUpdate = itemModifier;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new RayonEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Rayon_List item)
        {
            // The bool from the store is returned as a non-null bool?.
            bool success = await DataAccessService.Current.RayonDataStore.DeleteEntityAsync(item.Identifiant);

            return success;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Rayon_List item)
        {
            // A single query is made. For example, 2 linked depot addresses give "Adresse(s)
            // Dépôt"=2, and a null result counts as 0. Add throws if that label is already in the
            // dictionary.
            listAssociations.Add("Adresse(s) Dépôt", (await DataAccessService.Current.RayonDataStore.GetAdresse_DepotsAsync((Rayon)item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
