/*
 * Backs the budget list page. It loads budget view rows, opens BudgetEditItemViewModel empty, with
 * a clone of a budget, or with the loaded budget, and deletes by id. Before deletion it reports
 * how many client and supplier invoices are linked to the budget. Unlike the credit-note page, no
 * invoicing authorization check guards any action here.
 */
using System;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Helpers;
using System.Linq;
using SelvoFen.Entities.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    /// <summary>
    /// Rows are identified by Identifiant, which is also the id used when a row is reloaded from
    /// BudgetDataStore.
    /// </summary>
    public class BudgetsPageViewModel : CrudPageViewModel<Vue_Budget_List>
    {
        #region constructeur 

        public override Func<Vue_Budget_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, System.Threading.Tasks.Task<object>> AccesToGetViewItemFuncOfDatastore() => async x =>
            await DataAccessService.Current.BudgetDataStore.GetViewItemAsync(id: x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Configuration_Projets_Budget_CreerBudget_BoutonValider;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Configuration_Projets_Budget_ModifierBudget_BoutonValider;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Configuration_Projets_Budget_SupprimerBudget_BoutonValider;

        /// <summary>
        /// Only a title is passed to the base; no print report is set for this page.
        /// </summary>
        public BudgetsPageViewModel()
        : base(resourceKeyTitle: ResourceKeys.Title_Vente_Budget_Client)
        {
            EndConstructor();
        }
        #endregion
        #region virtual methods inherited

        /// <summary>
        /// Rows are returned exactly as the store gives them, with no date trimming.
        /// </summary>
        protected override async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_Budget_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.BudgetDataStore.GetViewItemsAsync();
        }
        protected override async System.Threading.Tasks.Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new BudgetEditItemViewModel()));
        }

        protected override async System.Threading.Tasks.Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Budget_List item)
        {
            // A null row falls back to id 0. Cloner.Clone receives no list of properties to skip.
            var vsa = await DataAccessService.Current.BudgetDataStore.GetViewItemAsync(id: item?.Identifiant ?? 0);
            Entities.Budget itemDuplicate = Cloner.Clone(vsa);
            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new BudgetEditItemViewModel(itemDuplicate)));
        }

        protected override async System.Threading.Tasks.Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Budget_List item)
        {
            var vsa = await DataAccessService.Current.BudgetDataStore.GetViewItemAsync(id: item?.Identifiant ?? 0);
            // Editing hands over the loaded entity itself, not a copy.
            Entities.Budget itemUpdate = vsa;
            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new BudgetEditItemViewModel(itemUpdate)));
        }
        
        /// <summary>
        /// The row is dereferenced, so a null item cannot reach this method safely.
        /// </summary>
        protected override async System.Threading.Tasks.Task<bool?> DeleteAsync(Vue_Budget_List item)
        {
            var deleted = await DataAccessService.Current.BudgetDataStore.DeleteEntityAsync(item.Identifiant);
            return deleted;
        }
        protected override async System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> PossibiliteSuppressionAsync(System.Collections.Generic.Dictionary<string, int> listAssociations, Vue_Budget_List item)
        {
            // Both entries are always added, even with a count of zero; a null query result counts
            // as 0. Each key throws if it is already in the dictionary.
            listAssociations.Add("Facture(s) Client", (await DataAccessService.Current.BudgetDataStore.GetFacture_ClientsAsync((Entities.Budget)item))?.Count() ?? 0);
            listAssociations.Add("Facture(s) Fournisseur", (await DataAccessService.Current.BudgetDataStore.GetFacture_FournisseursAsync((Entities.Budget)item))?.Count() ?? 0);
            return listAssociations;
        }
        #endregion
    }
}
