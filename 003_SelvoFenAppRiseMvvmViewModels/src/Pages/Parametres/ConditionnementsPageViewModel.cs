/*
 * Runs the Conditionnement list page on top of the generic CrudPageViewModel base for
 * Vue_Conditionnement_List rows. Every data operation, including the deletion check, goes through
 * ConditionnementDataStore on DataAccessService.Current. Add, Edit and Duplicate each return a
 * LazyViewModel that creates a ConditionnementEditItemViewModel only when its factory is called.
 * For Edit and Duplicate the row is loaded first. Before a delete, four kinds of dependent records
 * are counted into the dictionary the base passes in.
 */
using Entities = SelvoFen.Entities;
using MVVM_Main = SelvoFen.App.Rise.Mvvm.ViewModels.CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Conditionnement_List>;
using Constants = SelvoFen.Constants;
using DataStore = SelvoFen.App.DataStores;
using EL = SelvoFen.Entities_Lists;
using Helpers = SelvoFen.Helpers;
using MVVM_Items = SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using Resources_Strings = SelvoFen.Strings;
using Services = SelvoFen.App.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    using Constants = SelvoFen.Constants;
    using Helpers = SelvoFen.Helpers;
    public class ConditionnementsPageViewModel : MVVM_Main
    {
        /// <summary>
        /// Identifiant is the long key the base uses for rows and that every datastore lookup here
        /// takes.
        /// </summary>
        public override Func<EL.Vue_Conditionnement_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Supplies the base with a by-id loader; false is passed as the datastore's second
        /// argument and the row is returned as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await Services.DataAccessService.Current.ConditionnementDataStore.GetViewItemAsync(x, false);
        public override Constants.SecurityKeys? GetSecurityKey_Add()
        {
            return Constants.SecurityKeys.ConditionnementList_Add;
        }
        public override Constants.SecurityKeys? GetSecurityKey_Edit()
        {
            return Constants.SecurityKeys.ConditionnementList_Update;
        }
        public override Constants.SecurityKeys? GetSecurityKey_Delete()
        {
            return Constants.SecurityKeys.ConditionnementList_Delete;

        }

        /// <summary>
        /// Passes the Conditionnement resource key to the base, and EndConstructor closes
        /// construction.
        /// </summary>
        public ConditionnementsPageViewModel() : base(Resources_Strings.Enums.ResourceKeys.Conditionnement)
        {
            EndConstructor();
        }

        /// <summary>
        /// The cancellation token is ignored; GetViewItemsAsync is called without it.
        /// </summary>
        protected override async Task<IEnumerable<EL.Vue_Conditionnement_List>> GetAllItemsAsync(CancellationToken cts) =>
            await Services.DataAccessService.Current.ConditionnementDataStore.GetViewItemsAsync();

        /// <summary>
        /// A new entry starts from a null item, and the view model is only built when the lazy
        /// wrapper's factory is invoked.
        /// </summary>
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() => new MVVM_Items.ConditionnementEditItemViewModel(null) as ObservableEditItemViewModel, false));

        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(EL.Vue_Conditionnement_List item)
        {
            // When item is null the lookup uses id 0. The fetched row is cloned through
            // Cloner.Clone (second argument null), and the clone is what the new edit view model
            // receives.
            var itemForDuplicate = await Services.DataAccessService.Current.ConditionnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Helpers.Cloner.Clone<EL.Vue_Conditionnement_List>(itemForDuplicate, null);
            return await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new MVVM_Items.ConditionnementEditItemViewModel(itemDuplicate);
            }, false));
        }
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(EL.Vue_Conditionnement_List item)
        {
            // Loads a current copy of the row by id before wrapping it; construction of the edit
            // view model waits for the lazy factory.
            var itemUpdate = await Services.DataAccessService.Current.ConditionnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new Base.LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new MVVM_Items.ConditionnementEditItemViewModel(itemUpdate);
            }, false));
        }
        protected override async Task<bool?> DeleteAsync(EL.Vue_Conditionnement_List item)
        {
            // Needs a non-null item, since Identifiant is read directly. The nullable bool from
            // the datastore is passed straight back.
            var result = await Services.DataAccessService.Current.ConditionnementDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, EL.Vue_Conditionnement_List item)
        {
            // Each line adds one label with the count of linked records, treating a null
            // collection as 0. With 2 depot addresses, 5 articles and nothing else, the dictionary
            // gains entries with values 2, 5, 0 and 0.
            listAssociations.Add("Adresse(s) Dépôt", (await Services.DataAccessService.Current.ConditionnementDataStore.GetAdresse_DepotsAsync(item))?.Count() ?? 0);
            // Dictionary.Add throws if the incoming dictionary already holds any of these labels,
            // so they must be absent on entry.
            listAssociations.Add("Article(s)", (await Services.DataAccessService.Current.ConditionnementDataStore.GetArticlesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Sous Conditionnement(s)", (await Services.DataAccessService.Current.ConditionnementDataStore.GetSous_ConditionnementsAsync(item))?.Count() ?? 0);
            // The awaits run one after another, so the four lookups happen in order, not in
            // parallel.
            listAssociations.Add("Veille(s) Sanitaire", (await Services.DataAccessService.Current.ConditionnementDataStore.GetVeille_SanitairesAsync(item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
