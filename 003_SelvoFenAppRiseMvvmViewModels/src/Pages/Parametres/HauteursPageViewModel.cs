/*
 * Serves the list page for hauteur records, routing every load and delete through
 * DataAccessService.Current.HauteurDataStore. It gives the row key, the create, modify and delete
 * permission keys, and edit view models for add, duplicate and edit. Duplicate and edit fetch the
 * view item before wrapping the edit view model's construction in a LazyViewModel delegate.
 * Deletion checks count the depot addresses that reference the row.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class HauteursPageViewModel : CrudPageViewModel<Vue_Hauteur_List>
    {
        /// <summary>
        /// The row key is Identifiant, and the same long feeds the view-item accessor and the
        /// delete call.
        /// </summary>
        public override Func<Vue_Hauteur_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Awaits HauteurDataStore.GetViewItemAsync and hands back its result as object.
            return async (x) => await DataAccessService.Current.HauteurDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Hauteur_Creer;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Hauteur_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Hauteur_Supprimer;
        }

        public HauteursPageViewModel() : base(ResourceKeys.Hauteur_Nom)
        {
            // EndConstructor comes after the base constructor has received the hauteur name
            // resource key.
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Hauteur_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.HauteurDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The lambda is stored, not run, so no HauteurEditItemViewModel exists when this task
            // completes.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new HauteurEditItemViewModel();
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Hauteur_List item)
        {
            // Without a row, item?.Identifiant ?? 0 evaluates to 0, and the lookup is made with id
            // 0.
            var itemLoaded = await DataAccessService.Current.HauteurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Only the clone reaches the edit view model; itemLoaded itself is not captured.
            var itemDuplicate = Cloner.Clone(itemLoaded);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new HauteurEditItemViewModel(itemDuplicate);
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Hauteur_List item)
        {
            var itemLoaded = await DataAccessService.Current.HauteurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The edit view model is given itemLoaded itself.
            var itemUpdate = itemLoaded;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new HauteurEditItemViewModel(itemUpdate);
                }
            ));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Hauteur_List item)
        {
            // Reads item.Identifiant directly, so item must be set.
            var result = await DataAccessService.Current.HauteurDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Hauteur_List item)
        {
            // Counts the depot addresses linked to the row. Two addresses add "Adresse(s) Dépôt"
            // with 2, and a null result adds 0. Add throws if that label is already a key.
            listAssociations.Add("Adresse(s) Dépôt", (await DataAccessService.Current.HauteurDataStore.GetAdresse_DepotsAsync(item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
