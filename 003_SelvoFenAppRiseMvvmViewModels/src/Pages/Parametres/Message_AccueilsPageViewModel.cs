/*
 * Supplies the generic CRUD page with everything specific to welcome messages: their list and
 * single-item loads, their deletion and the three permission keys, all through
 * Message_AccueilDataStore. Each action that opens an editor yields a LazyViewModel whose factory
 * creates a Message_AccueilEditItemViewModel. Add passes null, edit passes the loaded item and
 * duplicate passes a clone of it.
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
  public class Message_AccueilsPageViewModel : CrudPageViewModel<Vue_Message_Accueil_List>
  {
    /// <summary>
    /// Rows are matched to store records by Identifiant alone.
    /// </summary>
    public override Func<Vue_Message_Accueil_List, long> FuncToGetIdentifier()
    {
      return x => x.Identifiant;
    }

    /// <summary>
    /// The base calls this with a row key to reload one item; for example, a row with Identifiant 5
    /// triggers GetViewItemAsync(5).
    /// </summary>
    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
      return async x => await DataAccessService.Current.Message_AccueilDataStore.GetViewItemAsync(x);
    }

    /// <summary>
    /// Add, edit and delete each map to their own Mes_Donnees_Messages_Accueil key.
    /// </summary>
    public override SecurityKeys? GetSecurityKey_Add()
    {
      return Constants.SecurityKeys.Mes_Donnees_Messages_Accueil_Ajouter;
    }
    public override SecurityKeys? GetSecurityKey_Edit()
    {
      return Constants.SecurityKeys.Mes_Donnees_Messages_Accueil_Modifier;
    }
    public override SecurityKeys? GetSecurityKey_Delete()
    {
      return Constants.SecurityKeys.Mes_Donnees_Messages_Accueil_Supprimer;
    }

    public Message_AccueilsPageViewModel() : base(ResourceKeys.Messages_Accueil, null)
    {
      EndConstructor();
    }

    /// <summary>
    /// Loads every row in one call, and because the token is ignored, a cancelled refresh still
    /// waits for the store.
    /// </summary>
    protected override async Task<IEnumerable<Vue_Message_Accueil_List>> GetAllItemsAsync(CancellationToken cts)
    {
      return await DataAccessService.Current.Message_AccueilDataStore.GetViewItemsAsync();
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Message_AccueilEditItemViewModel(null)));
    }


    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Message_Accueil_List item)
    {
      // A missing row falls back to identifier 0 rather than throwing.
      var local = await DataAccessService.Current.Message_AccueilDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      var itemDuplicate = Cloner.Clone(local);
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Message_AccueilEditItemViewModel(itemDuplicate)));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Message_Accueil_List item)
    {
      var local = await DataAccessService.Current.Message_AccueilDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
      return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Message_AccueilEditItemViewModel(local)));
    }

    protected override async Task<bool?> DeleteAsync(Vue_Message_Accueil_List item)
    {
      // Requires a non-null item, unlike the null-tolerant duplicate and edit paths.
      var status = await DataAccessService.Current.Message_AccueilDataStore.DeleteEntityAsync(item.Identifiant);
      return status;
    }

    /// <summary>
    /// Returns the received dictionary itself, unmodified, so the associations considered before
    /// deletion are only those the caller supplied.
    /// </summary>
    protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Message_Accueil_List item)
    {
      return await Task.FromResult(listAssociations);
    }

  }
}
