/*
 * Connects CrudPageViewModel to Vue_Type_Budget_List rows, routing all data access through the
 * shared DataAccessService.Current.Type_BudgetDataStore. Add, duplicate and edit return a
 * LazyViewModel whose factory builds a Type_BudgetEditItemViewModel from null, a cloned record or
 * the record as fetched. PossibiliteSuppressionAsync supplies the count of linked budgets for the
 * delete check. The identifier selector, the fetch-by-identifier delegate and the three security
 * keys complete what the base class needs.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;

using ReactiveUI;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
  public class Types_BudgetPageViewModel : CrudPageViewModel<Vue_Type_Budget_List>
  {
    #region Constructors

    public Types_BudgetPageViewModel() : base(ResourceKeys.TypesBudget, null)
    {
      EndConstructor();
    }
    #endregion

    #region Abstract Methods

    /// <summary>
    /// Obtient la liste complète des éléments.
    /// </summary>
    protected override async Task<IEnumerable<Vue_Type_Budget_List>> GetAllItemsAsync(CancellationToken cts)
    {
      // The CancellationToken is ignored; the data store receives only false.
      return await DataAccessService.Current.Type_BudgetDataStore.GetViewItemsAsync(false);
    }

    /// <summary>
    /// Obtient une nouvelle instance de l'élément.
    /// </summary>
    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
      // The null argument gives the edit view model no existing record, and Task.FromResult just
      // wraps the already built LazyViewModel.
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_BudgetEditItemViewModel(null)));
    }

    /// <summary>
    /// Obtient une nouvelle instance de l'élément, par duplication d'un élément existant.
    /// </summary>
    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Type_Budget_List item)
    {
      // When item is null, identifier 0 is requested.
      var itemInDatabase = await DataAccessService.Current.Type_BudgetDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      // The edit view model is given the Cloner.Clone result instead of the fetched record, which
      // is what makes this a duplicate rather than an edit.
      var itemDuplicate = Cloner.Clone(itemInDatabase);

      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_BudgetEditItemViewModel(itemDuplicate)));
    }

    /// <summary>
    /// Obtient une nouvelle instance de l'élément, par Edition d'un élément existant.
    /// </summary>
    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Type_Budget_List item)
    {
      var itemUpdate = await DataAccessService.Current.Type_BudgetDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Type_BudgetEditItemViewModel(itemUpdate)));
    }

    /// <summary>
    /// Suppression d'un élément existant.
    /// </summary>
    protected override async Task<bool?> DeleteAsync(Vue_Type_Budget_List item)
    {
      // Item is dereferenced without a null guard, so callers must pass a non-null row.
      var result = await DataAccessService.Current.Type_BudgetDataStore.DeleteEntityAsync(item.Identifiant);

      return result;
    }

    /// <summary>
    /// Vérifie si l'élément peut être supprimé. Retourne un dictionnaire avec le nom des données associées et son nombre.
    /// </summary>
    protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Type_Budget_List item)
    {
      // A null collection counts as 0; for 2 linked budgets the entry is Budget(s)=2.
      // Dictionary.Add throws if the label is already present in the incoming dictionary.
      listAssociations.Add("Budget(s)", (await DataAccessService.Current.Type_BudgetDataStore.GetBudgetsAsync(item))?.Count() ?? 0);

      return await Task.FromResult(listAssociations);
    }
    #endregion
    public override Func<Vue_Type_Budget_List, long> FuncToGetIdentifier()
    {
      return (Vue_Type_Budget_List x) => x.Identifiant;
    }

    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
      // Fetches a record by identifier, passing false as the second argument, and returns it typed
      // as object.
      return async (x) => await DataAccessService.Current.Type_BudgetDataStore.GetViewItemAsync(x, false);
    }

    /// <summary>
    /// All three security overrides return fixed, non-null keys.
    /// </summary>
    public override SecurityKeys? GetSecurityKey_Add()
    {
      return SecurityKeys.ParamètreTypeBudget_Ajout;
    }
    public override SecurityKeys? GetSecurityKey_Edit()
    {
      return SecurityKeys.ParamètreTypeBudget_Modification;
    }
    public override SecurityKeys? GetSecurityKey_Delete()
    {
      return SecurityKeys.ParamètreTypeBudget_Suppression;
    }
  }
}
