/*
 * Runs the list page for preparation-limit schedule rows on top of CrudPageViewModel. It supplies
 * the row key, a single-row reload, the add/edit/delete security keys, the full list sorted by
 * Jour, and lazily built Limite_Preparation_CadencierEditItemViewModel editors. Duplicate hands
 * the editor a clone of the re-fetched row, while edit hands over the re-fetched row itself. The
 * deletion check adds no associations.
 */
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{

    public class Limite_Preparation_CadenciersPageViewModel : CrudPageViewModel<Vue_Limite_Preparation_Cadencier_List>
    {
        public override Func<Vue_Limite_Preparation_Cadencier_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// The local async function reloads one row by id and returns it typed as object, matching
        /// the Func&lt;long, Task&lt;object&gt;&gt; signature.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            async Task<object> limite_preparation_cadencierTask(long x)
            {
                Vue_Limite_Preparation_Cadencier_List limite_preparation_cadencier = await DataAccessService.Current.Limite_Preparation_CadencierDataStore.GetViewItemAsync(x);
                return limite_preparation_cadencier;
            }
            return limite_preparation_cadencierTask;
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Limite_Preparation_Cadencier_Add;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Limite_Preparation_Cadencier_Edit;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Limite_Preparation_Cadencier_Delete;
        }

        /// <summary>
        /// EndConstructor runs after the base constructor, so any setup added here belongs above
        /// it.
        /// </summary>
        public Limite_Preparation_CadenciersPageViewModel() : base(ResourceKeys.Limite_Preparation_Cadenciers, null)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Limite_Preparation_Cadencier_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {

            // With ?., a null store result yields null instead of throwing. OrderBy is stable and
            // deferred, so rows with equal Jour keep store order and sorting happens on
            // enumeration.
            var items = (await DataAccessService.Current.Limite_Preparation_CadencierDataStore.GetViewItemsAsync())
                    ?.OrderBy(lpc => lpc.Jour);

            return items;
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null entity opens the editor empty; the editor is built only when the lazy factory
            // runs.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Limite_Preparation_CadencierEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Limite_Preparation_Cadencier_List item)
        {

            // The row is re-read by Identifiant (0 for a null item) and cloned, so edits go to a
            // copy.
            Vue_Limite_Preparation_Cadencier_List elemToDuplicate = await DataAccessService.Current.Limite_Preparation_CadencierDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Limite_Preparation_Cadencier itemDuplicate = elemToDuplicate.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Limite_Preparation_CadencierEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Limite_Preparation_Cadencier_List item)
        {

            Vue_Limite_Preparation_Cadencier_List elemToEdit = await DataAccessService.Current.Limite_Preparation_CadencierDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // No Clone here: the fetched row is passed on as the entity being edited.
            Limite_Preparation_Cadencier itemUpdate = elemToEdit;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Limite_Preparation_CadencierEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Limite_Preparation_Cadencier_List item)
        {
            // item is dereferenced without a null check, so callers must supply a row.
            bool supprim = await DataAccessService.Current.Limite_Preparation_CadencierDataStore.DeleteEntityAsync(item.Identifiant);
            return supprim;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Limite_Preparation_Cadencier_List item)
        {
            // The incoming dictionary is returned unchanged, so no linked records are reported for
            // these rows.
            return listAssociations;
        }
    }
}
