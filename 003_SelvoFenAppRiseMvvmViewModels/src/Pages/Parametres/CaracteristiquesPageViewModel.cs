/*
 * Adapts the generic CRUD page base to characteristic records, with every data operation going
 * through DataAccessService.Current.CaracteristiqueDataStore while the base class drives the page
 * through these overrides. Rows come from GetAllItemsAsync and are keyed by FuncToGetIdentifier.
 * Add, duplicate and edit each hand back a LazyViewModel wrapping a
 * CaracteristiqueEditItemViewModel, while delete goes straight to the store. The constructor calls
 * EndConstructor as its final step, after the base constructor has run.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Helpers;
using SelvoFen.Constants;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using System.Reactive.Linq;
using System.Reactive;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
  using Constants = SelvoFen.Constants;
  public class CaracteristiquesPageViewModel : CrudPageViewModel<Vue_Caracteristique_List>
  {
    /// <summary>
    /// Identifiant is the key the base class uses for rows, and the same long is what
    /// GetViewItemAsync and DeleteEntityAsync receive below.
    /// </summary>
    public override Func<Vue_Caracteristique_List, long> FuncToGetIdentifier()
    {
      return x => x.Identifiant;
    }

    /// <summary>
    /// Returns a lambda rather than data, so nothing is fetched until the base invokes it with an
    /// identifier; the awaited view item comes back typed as object.
    /// </summary>
    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
      return async x => await DataAccessService.Current.CaracteristiqueDataStore.GetViewItemAsync(x);
    }

    /// <summary>
    /// Each of the three security keys is a fixed constant and never null, although the return type
    /// allows null.
    /// </summary>
    public override SecurityKeys? GetSecurityKey_Add()
    {
      return Constants.SecurityKeys.Mes_Donnees_Caracteristiques_Ajouter;
    }
    public override SecurityKeys? GetSecurityKey_Edit()
    {
      return Constants.SecurityKeys.Mes_Donnees_Caracteristiques_Modifier;
    }
    public override SecurityKeys? GetSecurityKey_Delete()
    {
      return Constants.SecurityKeys.Mes_Donnees_Caracteristiques_Supprimer;
    }

    public CaracteristiquesPageViewModel() : base(ResourceKeys.Caracteristiques, null)
    {
      EndConstructor();
    }

    /// <summary>
    /// The cancellation token is not passed on, so cancelling does not stop the store call.
    /// </summary>
    protected override async Task<IEnumerable<Vue_Caracteristique_List>> GetAllItemsAsync(CancellationToken cts)
    {
      return await DataAccessService.Current.CaracteristiqueDataStore.GetViewItemsAsync();
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CaracteristiqueEditItemViewModel(null)));
    }


    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Caracteristique_List item)
    {
      // With a null item, the null-conditional and ?? 0 send identifier 0 to the store instead of
      // throwing.
      var local = await DataAccessService.Current.CaracteristiqueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      var itemDuplicate = Cloner.Clone(local);
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CaracteristiqueEditItemViewModel(itemDuplicate)));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Caracteristique_List item)
    {
      var local = await DataAccessService.Current.CaracteristiqueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CaracteristiqueEditItemViewModel(local)));
    }

    protected override async Task<bool?> DeleteAsync(Vue_Caracteristique_List item)
    {
      var status = await DataAccessService.Current.CaracteristiqueDataStore.DeleteEntityAsync(item.Identifiant);
      return status;
    }

    protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Caracteristique_List item)
    {
      return await Task.FromResult(listAssociations);
    }

  }
}
