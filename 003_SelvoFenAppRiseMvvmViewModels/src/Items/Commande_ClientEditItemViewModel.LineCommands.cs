/*
 * Backs the client-order edit screen with three jobs: importing order lines from the client's
 * contract lines or from free articles, recalculating line prices and totals, and deleting a line
 * together with its sub-lines. The import and delete paths both end by calling RecalculateTotal.
 * That method does nothing while DisableCalculTotal is set, so the contract import sets this flag
 * and clears TriggerListChange while it adds lines. It then restores both flags before the single
 * final recalculation.
 */
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Rise.Mvvm.Helpers;
using static SelvoFen.Logic.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Client>
    {
        /// <summary>
        /// Adds lines to the order from the client's contract lines (or free articles) picked in
        /// the import window.
        /// </summary>
        public ReactiveCommand<Object, Unit> Import_ContenuCommand { get; private set; }

        /// <summary>
        /// Removes the selected line and its sub-lines (the lines' Remove button).
        /// </summary>
        public ReactiveCommand<Object, Unit> Delete_LigneCommand { get; private set; }

        private async void Import_ContenuCommandAsync()
        {
            // A delivery date is required and its absence is reported to the user; a missing
            // client only ends the import silently.
            if (Date_Livraison?.Value == null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de renseigner une date de livraison", true);
                return;
            }

            if (Client?.Value == null)
                return;

            // Clients not marked free, ordering from a depot that is not a sample depot, import
            // priced contract lines. Free clients or sample depots import articles instead.
            if (Client?.Value?.Gratuite != true && Depot?.Value?.IsEchantillons != true)
            {
                var returnOfSelectTarif = Window_Displayer_Service.Current.Get<Import_Commande_ClientViewModel>(Window_Displayer_Service_Keys.Import_Commande_ClientViewModel, new Tuple<Vue_Client_List, long?, DateTime?>(Client?.Value, Depot?.Value?.Identifiant, Date_Livraison?.Value));

                if (returnOfSelectTarif?.Result == true)
                {
                    IsLoading = true;
                    // Keeps RecalculateTotal from running once per added line; the total is
                    // computed once after the whole batch.
                    DisableCalculTotal = true;
                    try
                    {
                        // Replaces the current depot with the List_Depot entry that has the same
                        // Identifiant, which becomes null if the list holds none.
                        Depot.Value = List_Depot?.Items?.FirstOrDefault(x => x.Identifiant == Depot?.Value?.Identifiant);
                        TriggerListChange = false;
                        // Only ticked rows are added, ordered by when they were selected; rows
                        // with no selection time sort as today.
                        await returnOfSelectTarif.List.Where(d => d.Selected).OrderBy(d => d.dateTimeSelection ?? DateTime.Today).ForEachAsync(AddDetailFromContratVenteAsync);
                        DisableCalculTotal = false;
                        TriggerListChange = true;
                        // Flags are cleared first, otherwise this recalculation would return
                        // immediately.
                        await RecalculateTotal();
                        await LoadTransport();
                    }
                    catch (Exception ex)
                    {
                        Log.ForObject(this).Error(ex).Send();
                    }
                    finally
                    {
                        // Runs even when an import throws. The exception is only logged, so the
                        // flags are always restored here.
                        IsLoading = false;
                        DisableCalculTotal = false;
                        TriggerListChange = true;
                    }
                }
            }
            else
            {
                var importGratuite = Window_Displayer_Service.Current.Get<Import_Commande_Client_GratuiteViewModel>(Window_Displayer_Service_Keys.Import_Commande_Client_GratuiteViewModel, Depot?.Value?.IsEchantillons ?? false);

                if (importGratuite?.Result == true)
                {
                    // Unlike the contract branch, no total recalculation or transport reload
                    // follows the added articles here.
                    await importGratuite.List.Where(d => d.Selected).OrderBy(d => d.dateTimeSelection ?? DateTime.Today).ForEachAsync(AddDetailFromArticleAsync);
                    DisableCalculTotal = false;
                    TriggerListChange = true;
                }
            }
        }
        /// <summary>
        /// Reprices every line linked to a contract, then recomputes each line total. It returns
        /// without effect while DisableCalculTotal is set or while Nombre_Palette_Sol has no value.
        /// </summary>
        public override async Task RecalculateTotal(DateTime? date = null, bool reloadtransport = false)
        {
            if (!DisableCalculTotal)
            {
                if (Nombre_Palette_Sol?.Value != null)
                {
                    var alerte = string.Empty;

                    var transport = Detail_Commande_Clients?.FirstOrDefault(x => x.Article_Selected?.Is_Transport == true);

                    // Only the first transport line is considered, and the user is asked before
                    // its price is updated. When reloadtransport is true, the question is skipped.
                    if (transport != null && !reloadtransport && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez vous mettre à jour le prix du transport?", true))
                        await RecalculTransport(transport);

                    await Detail_Commande_Clients?.Where(x => x.Detail_Contrat != null).ForEachAsync(async x =>
                    {
                        if (x?.Detail_Contrat?.Sell_By == Sell_By.Unite)
                        {
                            // Unit-sold lines take the price for the order date; a result that
                            // does not parse as a number becomes 0.
                            x.PA = double.TryParse(await x.Get_PA(Date_Commande?.Value), out var result) ? result : 0;

                            x.PA_HT = x.PA;
                        }
                        else
                        {
                            // Other lines are priced from the pallet count, which counts as 0 when
                            // unset. Free lines then get PA_HT 0.
                            x.PA = double.TryParse(x.Get_Prix(x.Detail_Contrat, Nombre_Palette_Sol?.Value ?? 0, Date_Commande?.Value), out var result) ? result : 0;

                            x.PA_HT = x.Is_Gratuite == false ? x.PA : 0;
                        }

                        // Compared before CalculTotal runs, so this checks the stored total. Each
                        // mismatching line adds one message line, e.g. two mismatches give two
                        // identical lines joined by CRLF.
                        if (x.Total != x.Total_Calcul && x.Total != 0)
                        {
                            if (!string.IsNullOrWhiteSpace(alerte))
                            {
                                alerte += "\r\n";
                            }

                            alerte += $"Calcul différent de la commande. Commande n°{Numero?.Value}";
                        }

                        if (!x.Is_Gratuite)
                            x.PA = 0;

                        x.CalculTotal();
                    });

                    // The gathered warnings are shown once, and never during a transport reload.
                    if (alerte != string.Empty && !reloadtransport)
                        MessageBoxService.Current.ShowMessageBoxInformation(alerte, true);
                }
            }
        }

        public async void Delete_Ligne()
        {
            // A line with prepared quantity cannot be deleted, and none of its sub-lines are
            // touched.
            if (Detail_Commande_Clients_Selected?.AssociatedItem?.Qte_Prepare > 0)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible de supprimer une ligne de commande liée à une préparation.", true);
                return;
            }

            // A sub-line with a parent object is matched by reference to the selected line. A
            // sub-line without one is matched by comparing Detail_Parent to the selected line's
            // Identifiant. Listed before the removals, which change the collection.
            var list = Detail_Commande_Clients.Where(x => x.Detail_Parent_Object == null ? x.Detail_Parent != null && x.Detail_Parent == Detail_Commande_Clients_Selected?.Identifiant : x.Detail_Parent_Object == Detail_Commande_Clients_Selected).ToList();

            Detail_Commande_Clients.TryToRemove(Detail_Commande_Clients_Selected, Detail_Commande_Clients_Removed);

            list.ForEach(x =>
            {
                Detail_Commande_Clients.TryToRemove(x, Detail_Commande_Clients_Removed);
            });

            // Line totals are recomputed before the order total so that the order total uses the
            // remaining lines.
            await RecalculateTotalDesLignes();

            await RecalculateTotal();
        }
    }
}
