/*
 * Adapts CrudPageViewModel to Vue_Taux_TVA_List rows, sending every list, add, duplicate, edit and
 * delete step through the shared DataAccessService.Current.Taux_TVADataStore. Add, duplicate and
 * edit each return a LazyViewModel whose factory builds a Taux_TVAEditItemViewModel from null, a
 * cloned record or the fetched record. PossibiliteSuppressionAsync reports counts for five kinds
 * of linked data. The remaining overrides give the base class an identifier selector, a
 * fetch-by-identifier delegate and three security keys.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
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
  public class Taux_TVAPageViewModel : CrudPageViewModel<Vue_Taux_TVA_List>
  {
    #region Constructors

    public Taux_TVAPageViewModel() : base(ResourceKeys.TauxTVA, null)
    {
      EndConstructor();
    }
    #endregion

    #region Abstract Methods

    /// <summary>
    /// Obtient la liste complète des éléments.
    /// </summary>
    protected override async Task<IEnumerable<Vue_Taux_TVA_List>> GetAllItemsAsync(CancellationToken cts)
    {
      // The CancellationToken is not passed on; the data store is called with false as its only
      // argument.
      return await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(false);
    }

    /// <summary>
    /// Obtient une nouvelle instance de l'élément.
    /// </summary>
    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
      // A new record needs no data store call, so Task.FromResult only wraps the LazyViewModel,
      // and the null argument gives the edit view model no existing record.
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Taux_TVAEditItemViewModel(null)));
    }

    /// <summary>
    /// Obtient une nouvelle instance de l'élément, par duplication d'un élément existant.
    /// </summary>
    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Taux_TVA_List item)
    {
      // A null item falls back to identifier 0 for the lookup.
      var itemInDatabase = await DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      // The edit view model receives the result of Cloner.Clone, not the fetched record itself;
      // that is the only difference from EditAsync.
      var itemDuplicate = Cloner.Clone(itemInDatabase);

      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Taux_TVAEditItemViewModel(itemDuplicate)));
    }

    /// <summary>
    /// Obtient une nouvelle instance de l'élément, par Edition d'un élément existant.
    /// </summary>
    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Taux_TVA_List item)
    {
      var itemUpdate = await DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(item?.Identifiant ?? 0);

      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Taux_TVAEditItemViewModel(itemUpdate)));
    }

    /// <summary>
    /// Suppression d'un élément existant.
    /// </summary>
    protected override async Task<bool?> DeleteAsync(Vue_Taux_TVA_List item)
    {
      // Item must not be null here, since Identifiant is read without the ?. guard used in
      // DuplicateAsync and EditAsync.
      var result = await DataAccessService.Current.Taux_TVADataStore.DeleteEntityAsync(item.Identifiant);

      return result;
    }

    /// <summary>
    /// Vérifie si l'élément peut être supprimé. Retourne un dictionnaire avec le nom des données associées et son nombre.
    /// </summary>
    protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Taux_TVA_List item)
    {
      // Each lookup is awaited in turn and a null result counts as 0. For example, 3 linked
      // articles and nothing else gives Article(s)=3 and 0 for the other four labels.
      // Dictionary.Add throws on an existing key, so the incoming dictionary must not already hold
      // these labels.
      listAssociations.Add("Article(s)", (await DataAccessService.Current.Taux_TVADataStore.GetArticlesAsync(item))?.Count() ?? 0);
      listAssociations.Add("Client(s)", (await DataAccessService.Current.Taux_TVADataStore.GetClientsAsync(item))?.Count() ?? 0);
      listAssociations.Add("Fournisseur(s)", (await DataAccessService.Current.Taux_TVADataStore.GetFournisseursAsync(item))?.Count() ?? 0);
      listAssociations.Add("Ordre(s) de Transport", (await DataAccessService.Current.Taux_TVADataStore.GetOrdre_TransportsAsync(item))?.Count() ?? 0);
      listAssociations.Add("Transporteur(s)", (await DataAccessService.Current.Taux_TVADataStore.GetTransporteursAsync(item))?.Count() ?? 0);

      return await Task.FromResult(listAssociations);
    }
    #endregion
    public override Func<Vue_Taux_TVA_List, long> FuncToGetIdentifier()
    {
      return (Vue_Taux_TVA_List x) => x.Identifiant;
    }

    /// <summary>
    /// The delegate fetches one record by identifier, passing false as the second argument, and
    /// returns it typed as object.
    /// </summary>
    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
      return async (x) => await DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(x, false);
    }

    /// <summary>
    /// These three security overrides return fixed, non-null keys although the return type allows
    /// null.
    /// </summary>
    public override SecurityKeys? GetSecurityKey_Add()
    {
      return SecurityKeys.ParamètreTauxTVA_Ajout;
    }
    public override SecurityKeys? GetSecurityKey_Edit()
    {
      return SecurityKeys.ParamètreTauxTVA_Modification;
    }
    public override SecurityKeys? GetSecurityKey_Delete()
    {
      return SecurityKeys.ParamètreTauxTVA_Suppression;
    }
  }
}
