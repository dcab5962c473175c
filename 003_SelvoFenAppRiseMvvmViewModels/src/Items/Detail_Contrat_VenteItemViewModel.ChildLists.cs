/*
 * Builds a sales-contract detail's article choice and its three child lists (additional costs,
 * tranches, FAFs) during staged initialization. Initialize_1_FKAsync narrows the articles offered
 * by the associated contract, selects the one matching Article and reloads purchase contracts for
 * it. Initialize_2_NNAsync picks a source for each child list: a new detail (null item or
 * Identifiant 0) queries the data store, while an existing one filters lists already loaded on the
 * associated contract. Each source row is wrapped in an item view model that holds this detail as
 * parent. The time of each step is logged in one message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Services;
using SelvoFen.Extensions;

using System.ComponentModel;
using SelvoFen.Entities_Lists_Light;

using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.Entities_Lists;
using System.Diagnostics;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
  //! Main
  public partial class Detail_Contrat_VenteItemViewModel
  {
    /// <summary>
    /// Bound list of additional-cost rows; Initialize_2_NNAsync replaces it with a new list rather
    /// than refilling it.
    /// </summary>
    [Reactive]
    public BindingList<Cout_SupplementaireItemViewModel> ListContrat_Vente_Contenu_Cout_Supp { get; set; }
    [Reactive]
    public Cout_SupplementaireItemViewModel Contrat_Vente_Contenu_Cout_Supp_Selectionne { get; set; }
    [Reactive]
    public partial List<Cout_SupplementaireItemViewModel> ListContrat_Vente_Contenu_Cout_Supp_Supprimes { get; set => field = value; }

    [Reactive]
    public BindingList<TrancheItemViewModel> ListContrat_Vente_Contenu_Tranche { get; set; }
    [Reactive]
    public TrancheItemViewModel Contrat_Vente_Contenu_Tranche_Selectionne { get; set; }
    [Reactive]
    public partial List<TrancheItemViewModel> ListContrat_Vente_Contenu_Tranche_Supprimes { get; set => field = value; }

    [Reactive]
    public BindingList<FAFItemViewModel> ListContrat_Vente_Contenu_FAF { get; set; }
    [Reactive]
    public FAFItemViewModel Contrat_Vente_Contenu_FAF_Selectionne { get; set; }
    [Reactive]
    public partial List<FAFItemViewModel> ListContrat_Vente_Contenu_FAF_Supprimes { get; set => field = value; }

    public override async Task Initialize_0_LoadListsAsync()
    {
      await base.Initialize_0_LoadListsAsync();
    }

    public override async Task Initialize_1_FKAsync(Vue_Detail_Contrat_Vente_List item)
    {
      await base.Initialize_1_FKAsync(item);

      // If contratAssocie is null no list call is made and the result is null; ?. guards the
      // null result of the list call.
      Articles = (contratAssocie != null ? await contratAssocie.optimize_forChildrenToOptimize_List_Articles() : null)
          ?.Where(x =>
          {
              // For an existing detail, an article stays if it is valid, if it is not valid and
              // has no code, or if it is the detail's current Article. An invalid article with a
              // code is therefore listed only when it is already chosen.
              if (Identifiant != 0)
              {
                  return (x.Valide ?? false) || !((x.Valide ?? false) || x.Code_Article != null) || x.Identifiant == Article;
              }
              else
              {
                  // For a new detail the current-Article exception does not apply, so only valid
                  // articles or articles with a null Code_Article remain.
                  return ((x.Valide ?? false) || !(x.Valide ?? false) && x.Code_Article == null);
              }
          })
          ?.Where(x => !x.IsNotMarchandise)
          ?.ToList();

      // Null when Article is not among the filtered articles or when there is no article list.
      Articles_Selected = Articles?.FirstOrDefault(x => x.Identifiant == Article);
      PreviousArticles_Selected = Articles_Selected;

      // Runs after the selection is set because it receives Articles_Selected, which may be null.
      await ReloadContrats_AchatsAsync(Articles_Selected);

    }

    public override async Task Initialize_2_NNAsync(Vue_Detail_Contrat_Vente_List item)
    {
      Stopwatch stopwatch = new Stopwatch();
      stopwatch.Restart();

      // Gathers one timing line per step; the whole text is sent as a single log message at the
      // end.
      string resultTemp = string.Empty;

      // For a new detail the base step is awaited. Otherwise it is started without awaiting, and
      // the lists below come from data already held by the associated contract.
      if ((item?.Identifiant ?? 0) == 0)
      {
        await base.Initialize_2_NNAsync(item);
      }
      else
      {
        base.Initialize_2_NNAsync(item);
      }

      stopwatch.Stop();

      resultTemp += "-----Base : " + stopwatch.Elapsed.Humanize() + Environment.NewLine;
      stopwatch.Restart();

      IEnumerable<Vue_FAF_List> FAFs = new List<Vue_FAF_List>();
      // New detail: FAFs come from the data store, or an empty list when item is null. Existing
      // detail: the contract's FAFs whose Detail_Contrat_Vente equals AssociatedItem's
      // Identifiant, or an empty list when either is null.
      if ((item?.Identifiant ?? 0) == 0) { FAFs = item != null ? await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetFAFsAsync(item) : new List<Vue_FAF_List>(); }
      else { FAFs = contratAssocie?.forChildrenToOptimize_ListContrat_Vente_Contenu_FAF?.Where(x => x.Detail_Contrat_Vente == AssociatedItem?.Identifiant) ?? new List<Vue_FAF_List>(); }

      stopwatch.Stop();
      resultTemp += "-----FAFs (Get) : " + stopwatch.Elapsed.Humanize() + Environment.NewLine;
      stopwatch.Restart();

      // Each FAF row becomes a view model with this detail as parent. ToList runs the filter once.
      ListContrat_Vente_Contenu_FAF = new BindingList<FAFItemViewModel>(FAFs.Select(x => new FAFItemViewModel(this, x)).ToList());

      stopwatch.Stop();
      resultTemp += "-----FAFs (Const + Init) : " + stopwatch.Elapsed.Humanize() + Environment.NewLine;
      stopwatch.Restart();

      IEnumerable<Vue_Cout_Supplementaire_List> Cout_Supplementaires = new List<Vue_Cout_Supplementaire_List>();
      // Uses the same choice of source as the FAFs.
      if ((item?.Identifiant ?? 0) == 0) { Cout_Supplementaires = item != null ? await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetCout_SupplementairesAsync(item) : new List<Vue_Cout_Supplementaire_List>(); }
      else { Cout_Supplementaires = contratAssocie?.forChildrenToOptimize_ListContrat_Vente_Contenu_Cout_Supp?.Where(x => x.Detail_Contrat_Vente == AssociatedItem?.Identifiant) ?? new List<Vue_Cout_Supplementaire_List>(); }

      stopwatch.Stop();
      resultTemp += "-----Cout_Supplementaires (Get) : " + stopwatch.Elapsed.Humanize() + Environment.NewLine;
      stopwatch.Restart();

      ListContrat_Vente_Contenu_Cout_Supp = new BindingList<Cout_SupplementaireItemViewModel>(Cout_Supplementaires.Select(x => new Cout_SupplementaireItemViewModel(this, x)).ToList());

      stopwatch.Stop();
      resultTemp += "-----Cout_Supplementaires (Const + Init) : " + stopwatch.Elapsed.Humanize() + Environment.NewLine;
      stopwatch.Restart();

      IEnumerable<Vue_Tranche_List> Tranches = new List<Vue_Tranche_List>();
      if ((item?.Identifiant ?? 0) == 0) { Tranches = item != null ? await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetTranchesAsync(item) : new List<Vue_Tranche_List>(); }
      else { Tranches = contratAssocie?.forChildrenToOptimize_ListContrat_Vente_Contenu_Tranche?.Where(x => x.Detail_Contrat_Vente == AssociatedItem?.Identifiant) ?? new List<Vue_Tranche_List>(); }
      stopwatch.Stop();
      resultTemp += "-----Tranches (Get) : " + stopwatch.Elapsed.Humanize() + Environment.NewLine;
      stopwatch.Restart();

      // Tranche rows also receive the associated contract along with the parent.
      ListContrat_Vente_Contenu_Tranche = new BindingList<TrancheItemViewModel>(Tranches.Select(x => new TrancheItemViewModel(this, contratAssocie, x)).ToList());

      stopwatch.Stop();
      resultTemp += "-----Tranches (Const + Init) : " + stopwatch.Elapsed.Humanize() + Environment.NewLine;
      stopwatch.Restart();

      // Sent only after all three lists have been built.
      Log.ForObject(this).Message(resultTemp).Send();
    }
  }
}
