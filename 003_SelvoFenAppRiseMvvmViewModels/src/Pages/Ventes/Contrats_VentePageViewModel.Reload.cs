/*
 * Lets the user pick one of nine bulk updates and applies it to the sales contracts currently
 * selected in the list page. ReloadActifAsync captures the selected identifiers and shows a choice
 * box. For most options it then opens a selection window (article or tariff details, or reference
 * contracts). It then loads each contract's view item from the contract data store, one at a time,
 * and passes it to the matching MAJ helper of this partial class. Once its loop ends, each branch
 * calls SearchCommandAsync to refresh the list; options 1, 6, 7 and 8 do so only when their
 * selection window returned Result true.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {
        #region Public Methods
        /// <summary>
        /// Reload l'actif
        /// </summary>
        public override async Task ReloadActifAsync()
        {
            // When SelectedItems is null nothing happens and no dialog opens; an empty selection
            // still shows the dialogs, but every loop below then does nothing.
            if (SelectedItems != null)
            {
                // The identifiers are copied into their own list before any dialog opens, so the
                // loops work from a fixed set of ids rather than enumerating SelectedItems across
                // the awaits.
                List<long> Ids = new List<long>();
                Ids.AddRange(SelectedItems.Select(x => x.Identifiant));
                // The long in each tuple is the code that the branches below compare with reponse;
                // the list order differs from the code order, e.g. code 4 is added second.
                var MAJs = new List<Tuple<long, string>>();
                //Remplace : 1
                MAJs.Add(new Tuple<long, string>(1, "Reload Prix Achat"));
                //Remplace : 4
                MAJs.Add(new Tuple<long, string>(4, "Reload Transport Amont"));
                //Remplace : 2
                MAJs.Add(new Tuple<long, string>(2, "Reload Habillage"));
                //Remplace : 3
                MAJs.Add(new Tuple<long, string>(3, "Reload Marges Groupe"));
                //Remplace : 5
                MAJs.Add(new Tuple<long, string>(5, "Reload Transport + Marge Groupe"));
                //Remplace : 6
                MAJs.Add(new Tuple<long, string>(6, "Reload Marge Article Forcé"));
                //Marge => 7
                MAJs.Add(new Tuple<long, string>(7, "Copier les marges d'autres contrats"));
                //7 + prix bruts
                MAJs.Add(new Tuple<long, string>(8, "Copier les prix d'autres contrats"));
                //Action à la fin
                MAJs.Add(new Tuple<long, string>(9, "Mettre a jour la rep"));
                // Each branch requires valid as well as a matching code, so when valid is false,
                // or reponse matches none of 1 to 9, no contract is touched and the list is not
                // refreshed.
                var (valid, reponse) = MessageBoxService.Current.ShowMessageBoxWhithChoices("Merci de choisir la MAJ a effectuer", MAJs);
                if (valid && reponse == 1)
                {
                    // Option 1 opens the tariff detail chooser and goes on only if it comes back
                    // with Result true.
                    var result = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Vente);
                    if (result.Result)
                    {
                        // Collects the identifiers of the checked rows; with three rows and two
                        // checked this gives two ids, and that same list is passed to every
                        // contract, empty if nothing is checked.
                        var articles = new List<long>();
                        foreach (var arti in result.List.Where(arti => arti.Selected))
                        {
                            articles.Add(arti.Item.Identifiant);
                        }
                        foreach (var id in Ids)
                        {
                            // Each contract is loaded by id in turn and awaited before the next
                            // one; ids whose view item comes back null are skipped without notice.
                            var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                            if (detailContrat != null)
                            {
                                await MAJCVPAAsync(detailContrat, articles);
                            }
                        }
                        // The list is refreshed once, after all selected contracts have been
                        // updated.
                        await SearchCommandAsync();
                        articles = null;
                    }
                }
                else if (valid && reponse == 2)
                {
                    // Here the chooser's Result is not consulted; only its checked rows are used,
                    // and a null result or list passes null to the helper.
                    var result = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Vente);
                    var response = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Double("Merci de saisir l'habillage souhaité", true);
                    // Goes on only when Item1 is true and the entered value is non-zero; a null
                    // value counts as 0 through GetValueOrDefault, so an empty entry skips the
                    // updates.
                    if (response.Item1 && response.Item2.GetValueOrDefault() != 0)
                    {
                        foreach (var id in Ids)
                        {
                            var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                            if (detailContrat != null)
                            {
                                // The same habillage value and the same article list are applied
                                // to each contract.
                                await MAJCVHabillageAsync(detailContrat, response.Item2.GetValueOrDefault(), result?.List?.Where(x => x.Selected).Select(x => x.Item).ToList());
                            }
                        }
                    }
                    // This refresh runs even when the entry was refused or zero.
                    await SearchCommandAsync();
                    result = null;
                    response = null;
                }
                else if (valid && reponse == 3)
                {
                    // Option 3 follows the same pattern as option 2 without a value prompt: the
                    // checked rows, or null, go to the margin helper.
                    var result = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Vente);
                    foreach (var id in Ids)
                    {
                        var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                        if (detailContrat != null)
                        {
                            await MAJCVMargeAsync(detailContrat, result?.List?.Where(x => x.Selected).Select(x => x.Item).ToList());
                        }
                    }
                    await SearchCommandAsync();
                    result = null;
                }
                else if (valid && reponse == 4)
                {
                    // Option 4 is the same loop with the upstream transport helper; the chooser's
                    // Result is not checked.
                    var result = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Vente);
                    foreach (var id in Ids)
                    {
                        var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                        if (detailContrat != null)
                        {
                            await MAJCVTransportAmontAsync(detailContrat, result?.List?.Where(x => x.Selected).Select(x => x.Item).ToList());
                        }
                    }
                    await SearchCommandAsync();
                    result = null;
                }
                else if (valid && reponse == 5)
                {
                    // Option 5 is the same loop, with MAJCVallAsync handling transport and group
                    // margin together.
                    var result = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Vente);
                    foreach (var id in Ids)
                    {
                        var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                        if (detailContrat != null)
                        {
                            await MAJCVallAsync(detailContrat, result?.List?.Where(x => x.Selected).Select(x => x.Item).ToList());
                        }
                    }
                    await SearchCommandAsync();
                    result = null;
                }
                else if (valid && reponse == 6)
                {
                    // Option 6 guards on Result like option 1, but passes the checked rows
                    // themselves rather than their identifiers.
                    var result = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Vente);
                    if (result.Result)
                    {
                        foreach (var id in Ids)
                        {
                            var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                            if (detailContrat != null)
                            {
                                await MAJCVMargeArticleAsync(detailContrat, result?.List?.Where(x => x.Selected).Select(x => x.Item).ToList());
                            }
                        }
                        await SearchCommandAsync();
                    }
                    result = null;
                }
                else if (valid
                    && reponse == 7)
                {
                    //contrat de réference
                    Choix_Contrats_VenteViewModel models = Window_Displayer_Service.Current.Get<Choix_Contrats_VenteViewModel>(Window_Displayer_Service_Keys.Choix_Contrat_Vente);
                    // Options 7 and 8 choose reference contracts instead of articles, and stop
                    // without refreshing if that window is not confirmed.
                    if (models.Result)
                    {
                        // The transport question is asked once, before the loop, so the same
                        // answer applies to every selected contract.
                        var response2 = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aligner aussi le transport amont?", true);
                        foreach (var id in Ids)
                        {
                            var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                            if (detailContrat != null)
                            {
                                // The checked reference contracts are passed as a list; with
                                // several checked, the helper receives all of them for each target
                                // contract.
                                await MAJCVMargeArticleFromContratAsync(detailContrat, models?.List?.Where(x => x.Selected).Select(x => x.Item).ToList(), response2);
                            }
                        }
                        await SearchCommandAsync();
                    }
                    models = null;
                }
                else if (valid
                   && reponse == 8)
                {
                    //contrat de réference
                    Choix_Contrats_VenteViewModel models = Window_Displayer_Service.Current.Get<Choix_Contrats_VenteViewModel>(Window_Displayer_Service_Keys.Choix_Contrat_Vente);
                    if (models.Result)
                    {
                        foreach (var id in Ids)
                        {
                            var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                            if (detailContrat != null)
                            {
                                // Option 8 asks this question inside the loop, so the user answers
                                // once per contract and can target lines for some contracts and
                                // not others.
                                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous cibler certaine lignes du contrat?", true))
                                {
                                    // The line chooser is opened with the current contract id, so
                                    // it offers that contract's lines only.
                                    Choix_Details_Contrat_VenteViewModel modelsDetails = Window_Displayer_Service.Current.Get<Choix_Details_Contrat_VenteViewModel>(Window_Displayer_Service_Keys.Choix_Details_Contrat_Vente, id);
                                    await MAJPrixFinalFromContratAsync(detailContrat, models?.List?.Where(x => x.Selected).Select(x => x.Item).ToList(), modelsDetails?.List?.Where(x => x.Selected).Select(x => x.Item).ToList());
                                }
                                else
                                {
                                    // Without targeted lines the overload taking only the
                                    // reference contracts is used.
                                    await MAJPrixFinalFromContratAsync(detailContrat, models?.List?.Where(x => x.Selected).Select(x => x.Item).ToList());
                                }
                            }
                        }
                        await SearchCommandAsync();
                    }
                    models = null;
                }
                else if (valid
                    && reponse == 9)
                {
                    // Option 9 needs no selection window and goes straight to the per-contract
                    // update.
                    foreach (var id in Ids)
                    {
                        var detailContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                        //maj des rep
                        if (detailContrat != null)
                        {
                            await MAJRepContratAsync(detailContrat);
                        }
                    }
                    // Refreshes the list after the rep update, as the other options do.
                    await SearchCommandAsync();
                }

            }
        }
        #endregion
    }
}
