/*
 * View model for a row linking a super budget and a budget. It loads the list of super budgets,
 * selects the one matching the row's Super_Budget, and writes the selection back in
 * ToNewEntitySpecifics. Both constructors also fetch a BudgetEditItemViewModel from
 * ByPassService_WithReturn into budget_parent before calling EndConstructor.
 * Initialize_0_LoadListsAsync must have filled ListSuper_Budgets before Initialize_1_FKAsync reads
 * it.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using Telerik.Windows.Controls;
using System.Reactive.Linq; using SelvoFen.Strings;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Le ViewModel de Super_Budget_Budget
    /// </summary>
    public class Super_Budget_BudgetItemViewModel : ObservableItemViewModel<Vue_Super_Budget_Budget_List, Super_Budget_Budget>
    {
        /// <summary>
        /// Taken from ByPassService_WithReturn under the BudgetEditItemViewModel key in each
        /// constructor, before EndConstructor runs, and stored as returned.
        /// </summary>
        private BudgetEditItemViewModel budget_parent;

        #region IViewModel
        /// <summary>
        /// Récupère les Super_Budget_BudgetItemViewModel
        /// </summary>
        /// <returns>Les Super_Budget_BudgetItemViewModel</returns>
        public static async Task<IEnumerable<Super_Budget_BudgetItemViewModel>> GetItemsAsync()
        {
            // No ordering is applied. Select is deferred, so each enumeration builds new view
            // models, and each of them fetches budget_parent again in its constructor.
            return (await DataAccessService.Current.Super_Budget_BudgetDataStore.GetViewItemsAsync()).Select(x => new Super_Budget_BudgetItemViewModel(x));
        }

        /// <summary>
        /// Récupère le Super_Budget_BudgetItemViewModel identifié par identifiant
        /// </summary>
        /// <param name="identifiant">L'identifiant discriminant du Super_Budget_BudgetItemViewModel</param>
        /// <returns>Le Super_Budget_BudgetItemViewModel</returns>
        public static async Task<Super_Budget_BudgetItemViewModel> GetItemAsync(long identifiant)
        {
            Vue_Super_Budget_Budget_List item = await DataAccessService.Current.Super_Budget_BudgetDataStore.GetViewItemAsync(identifiant);

            // Null when the store finds no row for the identifiant.
            return item == null ? null : new Super_Budget_BudgetItemViewModel(item);
        }

        /// <summary>
        /// Crée un nouveau Super_Budget_BudgetItemViewModel
        /// </summary>
        public Super_Budget_BudgetItemViewModel() : base(null)
        { budget_parent = ByPassService_WithReturn.Current.Get<BudgetEditItemViewModel>(ByPassService_WithReturn_Keys.BudgetEditItemViewModel); EndConstructor(); }

        /// <summary>
        /// Crée un nouveau Super_Budget_BudgetItemViewModel à partir d'un Super_Budget_Budget
        /// </summary>
        public Super_Budget_BudgetItemViewModel(Vue_Super_Budget_Budget_List item) : base(item)
        { budget_parent = ByPassService_WithReturn.Current.Get<BudgetEditItemViewModel>(ByPassService_WithReturn_Keys.BudgetEditItemViewModel); EndConstructor(); }

        #endregion IViewModel

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long? Super_Budget { get; set; }

        [Reactive]
        public long? Budget { get; set; }

        [Reactive]
        public double? Montant { get; set; }

        /// <summary>
        /// Holds the single selected super budget. It is set by Initialize_1_FKAsync and read by
        /// ToNewEntitySpecifics.
        /// </summary>
        [Reactive]
        [Hide(true)]
        public Vue_Super_Budget_List Super_Budgets { get; set; }

        [Reactive]
        [Hide(true)]
        public List<Vue_Super_Budget_List> ListSuper_Budgets { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // Only registered with AddLoadListTask here, not awaited, so ListSuper_Budgets is
            // unset until that task runs.
            AddLoadListTask(async () =>
            {
                ListSuper_Budgets = (await DataAccessService.Current.Super_BudgetDataStore.GetViewItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Vue_Super_Budget_Budget_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // A null item and a null Super_Budget both search for Identifiant 0. If
            // ListSuper_Budgets is still null, FirstOrDefault throws. Super_Budget 7 with no row
            // of Identifiant 7 leaves Super_Budgets null.
            Super_Budgets = ListSuper_Budgets.FirstOrDefault(x => x.Identifiant == (item?.Super_Budget ?? 0L));
        }

        public override async Task Initialize_2_NNAsync(Vue_Super_Budget_Budget_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Super_Budget_Budget_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Super_Budget_Budget_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public override Vue_Super_Budget_Budget_List ToNewEntitySpecifics(Vue_Super_Budget_Budget_List item)
        {
            // Super_Budget is nullable, but with nothing selected this writes 0, not null. The
            // item is changed in place and must not be null. Budget and Montant are left as they
            // are on item.
            item.Super_Budget = Super_Budgets?.Identifiant ?? 0L;
            return item;
        }
    }
}
