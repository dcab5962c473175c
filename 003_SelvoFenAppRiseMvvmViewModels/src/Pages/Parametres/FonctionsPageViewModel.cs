/*
 * Backs the list page for fonction records, and all of its data access goes through
 * DataAccessService.Current.FonctionDataStore. It supplies the row key, the create, modify and
 * delete permission keys, and edit view models for add, duplicate and edit. Duplicate and edit
 * load the full view item first, then defer building the edit view model to a LazyViewModel
 * factory. Before a delete, it counts the contacts and salariés linked to the row.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class FonctionsPageViewModel : CrudPageViewModel<Vue_Fonction_List>
    {
        /// <summary>
        /// Identifiant is the long key of a row, the same value the view-item accessor and
        /// DeleteAsync take.
        /// </summary>
        public override Func<Vue_Fonction_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// The lambda awaits the lookup and returns the view item typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.FonctionDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Fonction_Creer;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Fonction_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Fonction_Supprimer;
        }

        public FonctionsPageViewModel() : base(ResourceKeys.Fonction_Nom)
        {
            // Runs last, after the base constructor has received the page name resource key.
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Fonction_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.FonctionDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Nothing is awaited: the delegate that creates a blank FonctionEditItemViewModel is
            // stored, not invoked.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new FonctionEditItemViewModel();
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Fonction_List item)
        {
            // A null row becomes id 0, because item?.Identifiant is null and ?? 0 gives 0. The
            // load runs now, before the lazy factory is made.
            var itemLoaded = await DataAccessService.Current.FonctionDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The factory captures the Cloner.Clone result, whereas EditAsync passes the loaded
            // instance itself.
            var itemDuplicate = Cloner.Clone(itemLoaded);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new FonctionEditItemViewModel(itemDuplicate);
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Fonction_List item)
        {
            var itemLoaded = await DataAccessService.Current.FonctionDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemLoaded;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new FonctionEditItemViewModel(itemUpdate);
                }
            ));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Fonction_List item)
        {
            // Needs a non-null item, since Identifiant is read without the null-to-0 mapping used
            // above.
            var result = await DataAccessService.Current.FonctionDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Fonction_List item)
        {
            // The lookups run one after another, and a null result counts as 0. Add throws if the
            // label already exists, so the incoming dictionary must hold neither label. For
            // example, 3 contacts and a null salarié result give {"Contact(s)": 3, "Salarié(s)":
            // 0}.
            listAssociations.Add("Contact(s)", (await DataAccessService.Current.FonctionDataStore.GetContactsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Salarié(s)", (await DataAccessService.Current.FonctionDataStore.GetSalariesAsync(item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
