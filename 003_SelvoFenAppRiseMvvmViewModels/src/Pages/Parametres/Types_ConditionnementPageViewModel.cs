/*
 * Supplies a CrudPageViewModel over Vue_Type_Conditionnement_List rows, with
 * Type_ConditionnementDataStore doing the row-key lookup, single-row and full-list loading and
 * deletion, and with fixed security keys for add, edit and delete. Add, duplicate and edit each
 * return a LazyViewModel whose factory builds a Type_ConditionnementEditItemViewModel. That editor
 * is seeded with null, a Cloner result or the reloaded row. Before a deletion, linked records in
 * five categories are counted into a dictionary supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System.Reactive;
using System.Threading;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.App.Services;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Types_ConditionnementPageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Type_Conditionnement_List>
    {
        #region Methodes pour acting sur le contenu
        public override Func<Vue_Type_Conditionnement_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemAsync(x);
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.DE_Type_ConditionnementPage_Ajouter;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.DE_Type_ConditionnementPage_Editer;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.DE_Type_ConditionnementPage_Supprimer;
        public Types_ConditionnementPageViewModel() : base(ResourceKeys.Type_ConditionnementPageTitre)
        {
            base.EndConstructor();
        }

        #endregion

        #region les commandes de bases

        /// <summary>
        /// The token cts is not passed on, because GetViewItemsAsync is called with no arguments,
        /// so cancelling it does not reach the store call.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Type_Conditionnement_List>> GetAllItemsAsync(CancellationToken cts) =>
           await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemsAsync();
        /// <summary>
        /// Touches no store. The lambda is only stored in the LazyViewModel, and the editor it
        /// builds starts from null rather than from a loaded entity.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
           await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ConditionnementEditItemViewModel(null), false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Conditionnement_List item)
        {
            // Reloads the row by key instead of reusing the list row, and a null item falls back
            // to key 0.
            Vue_Type_Conditionnement_List itemDuplicateVue = await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The reloaded row passes through Cloner.Clone, whose result is the
            // Type_Conditionnement that seeds the duplicate's editor.
            Type_Conditionnement itemDuplicate = Cloner.Clone(itemDuplicateVue);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ConditionnementEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Conditionnement_List item)
        {
            Vue_Type_Conditionnement_List itemUpdateVue = await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Unlike DuplicateAsync, the reloaded row is assigned to the entity type with no
            // Cloner call.
            Type_Conditionnement itemUpdate = itemUpdateVue;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_ConditionnementEditItemViewModel(itemUpdate), false));
        }
        /// <summary>
        /// item is dereferenced without a null check, so it must be non-null here, unlike in the
        /// Edit and Duplicate paths.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Type_Conditionnement_List item) =>
           await DataAccessService.Current.Type_ConditionnementDataStore.DeleteEntityAsync(item.Identifiant);
        /// <summary>
        /// Each category's store call is awaited in turn and its result counted, with null counting
        /// as 0. For example, 3 articles and a null address result give Article(s) 3 and Adresse(s)
        /// Dépôt 0. Dictionary.Add throws ArgumentException on a label already present, so the
        /// dictionary passed in must not hold these keys. The same instance is returned.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Type_Conditionnement_List item)
        {
            listAssociations.Add("Adresse(s) Dépôt", (await DataAccessService.Current.Type_ConditionnementDataStore.GetAdresses_DepotAsync(item))?.Count() ?? 0);



            listAssociations.Add("Article(s)", (await DataAccessService.Current.Type_ConditionnementDataStore.GetArticlesAsync(item))?.Count() ?? 0);



            listAssociations.Add("Conditionnement(s)", (await DataAccessService.Current.Type_ConditionnementDataStore.GetConditionnementsAsync(item))?.Count() ?? 0);



            listAssociations.Add("Particularité(s) de Conditionnement", (await DataAccessService.Current.Type_ConditionnementDataStore.GetParticularite_ConditionnementsAsync(item))?.Count() ?? 0);



            listAssociations.Add("Veille(s) Sanitaire", (await DataAccessService.Current.Type_ConditionnementDataStore.GetVeilles_SanitaireAsync(item))?.Count() ?? 0);


            return listAssociations;
        }
        #endregion
    }
}
