/*
 * Binds the CRUD page base to category-characteristic records, with
 * Categorie_CaracteristiqueDataStore as the only data source and
 * Categorie_CaracteristiqueEditItemViewModel as the editor. The base class pulls the row list, row
 * keys, single-item loader and permission keys from these overrides, and calls add, duplicate,
 * edit and delete as the user acts. PossibiliteSuppressionAsync passes the association counts
 * through unchanged, so this page contributes no links of its own to them.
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
  public class Categorie_CaracteristiquesPageViewModel : CrudPageViewModel<Vue_Categorie_Caracteristique_List>
  {
    public override Func<Vue_Categorie_Caracteristique_List, long> FuncToGetIdentifier()
    {
      return x => x.Identifiant;
    }

    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
      return async x => await DataAccessService.Current.Categorie_CaracteristiqueDataStore.GetViewItemAsync(x);
    }

    public override SecurityKeys? GetSecurityKey_Add()
    {
      return Constants.SecurityKeys.Mes_Donnees_Categories_Caracteristiques_Ajouter;
    }
    public override SecurityKeys? GetSecurityKey_Edit()
    {
      return Constants.SecurityKeys.Mes_Donnees_Categories_Caracteristiques_Modifier;
    }
    public override SecurityKeys? GetSecurityKey_Delete()
    {
      return Constants.SecurityKeys.Mes_Donnees_Categories_Caracteristiques_Supprimer;
    }

    /// <summary>
    /// The null second argument goes to the base constructor as is, and EndConstructor comes last
    /// so that it runs once the base constructor has finished.
    /// </summary>
    public Categorie_CaracteristiquesPageViewModel() : base(ResourceKeys.Categories_Caracteristiques, null)
    {
      EndConstructor();
    }

    protected override async Task<IEnumerable<Vue_Categorie_Caracteristique_List>> GetAllItemsAsync(CancellationToken cts)
    {
      return await DataAccessService.Current.Categorie_CaracteristiqueDataStore.GetViewItemsAsync();
    }

    /// <summary>
    /// Task.FromResult makes this await complete at once, and the factory lambda builds the editor
    /// with a null item, marking a new record, only when it is invoked.
    /// </summary>
    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Categorie_CaracteristiqueEditItemViewModel(null)));
    }


    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Categorie_Caracteristique_List item)
    {
      var local = await DataAccessService.Current.Categorie_CaracteristiqueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      // The editor is given the Cloner.Clone result rather than the instance returned by the
      // store.
      var itemDuplicate = Cloner.Clone(local);
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Categorie_CaracteristiqueEditItemViewModel(itemDuplicate)));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Categorie_Caracteristique_List item)
    {
      // Unlike DuplicateAsync, the fetched item goes to the editor directly, and a null row still
      // loads identifier 0.
      var local = await DataAccessService.Current.Categorie_CaracteristiqueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Categorie_CaracteristiqueEditItemViewModel(local)));
    }

    protected override async Task<bool?> DeleteAsync(Vue_Categorie_Caracteristique_List item)
    {
      // item is dereferenced without a null check, so callers must pass a row; the store's bool?
      // result is returned unchanged, null included.
      var status = await DataAccessService.Current.Categorie_CaracteristiqueDataStore.DeleteEntityAsync(item.Identifiant);
      return status;
    }

    protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Categorie_Caracteristique_List item)
    {
      return await Task.FromResult(listAssociations);
    }

  }
}
