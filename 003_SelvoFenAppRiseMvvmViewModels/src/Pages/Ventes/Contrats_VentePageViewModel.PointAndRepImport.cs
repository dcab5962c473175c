/*
 * Adds two sales-contract actions. PointContratAsync handles a single selected contract. It builds
 * an xlsx detail report and saves it to a temp file. It then opens a mail to the client's contract
 * address with the report and a tracking-tag subject, and logs an automatic chat entry.
 * ImportRepAsync may pull the latest-version details of another chosen contract. It opens the
 * contract's editor and copies REP amounts for matching articles, recalculating the rest, then
 * validates the editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Reports;
using SelvoFen.Strings.Enums;
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Diagnostics.Contracts;
using static SelvoFen.App.Rise.Mvvm.Helpers.OutlookManipulator;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {

        /// <summary>
        /// Returns the identifiers handled: empty when several items, none, or a null sequence are
        /// given (null?.Count() &gt; 1 is false, then FirstOrDefault yields null); otherwise a
        /// single id.
        /// </summary>
        protected static async Task<List<long>> PointContratAsync(IEnumerable<Vue_Contrat_Vente_List> selectedItems)
        {
            List<long> r = new List<long>();

            if (selectedItems?.Count() > 1) MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément");
            else
            {
                var tmp = selectedItems?.FirstOrDefault();
                if (tmp != null)
                {
                    List<string> tmpFiles = new List<string>();


                    // The report is requested with parameter Contrat set to the contract's
                    // Identifiant, tagged with the connected user's identifier when there is one.
                    var temp = await ReportGenerator.CreateAndDownloadReportDocument("STAT_Details_Contrat_Vente_Unique", new { Contrat = tmp?.Identifiant }, "xlsx", "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.PointContratAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant);
                    // Slashes in the formatted date are replaced by underscores so the date can
                    // sit in the file name.
                    var xlsFileTmp = await ReportGenerator.DownloadDocumentInTempFileAsync(temp, $"Contrats Vente {tmp?.Numero ?? string.Empty}_{DateTime.Today.ToString("dd/MM/yyyy").Replace("/", "_")}", Reports.Enums.ReportTypes.XLS);
                    tmpFiles.Add(xlsFileTmp);

                    // mailTo is null when the client view item is not found.
                    string mailTo = (await DataAccessService.Current.ClientDataStore.GetViewItemAsync(tmp.Client))?.Email_Contrat_Vente;
                    // The subject starts with the "CV" tracking tag for this contract, followed by
                    // its Libelle or nothing.
                    string subject = $"{SuiviTags.GetTag("CV", tmp.Identifiant)} {tmp.Libelle ?? string.Empty}";
                    string body = string.Empty;
                    body = $"Bonjour, <br />Vous trouverez ci - joint le point sur le contrat {tmp?.Numero}";

                    // tmpFiles holds only the report file created above.
                    OpenNewMailAndTestOutlookInstalled(mailTo, "suivi@entreprise.example;", subject, tmpFiles, body);

                    // The callback receives the chat and the id passed here and links the chat to
                    // the contract through chat.Contrat.
                    var resultInsertChat = await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi par mail d'un point quantité", tmp?.Identifiant ?? 0, (chat, id) =>
                    {
                        chat.Contrat = id;
                    }, false);


                    r.Add(tmp.Identifiant);
                    return r;
                }


            }
            return r;
        }

        /// <summary>
        /// The result is whatever the editor's validation returns.
        /// </summary>
        protected async Task<bool> ImportRepAsync(Vue_Contrat_Vente_List cv)
        {
            List<Vue_Detail_Contrat_Vente_List> detailsAutreContrat = new List<Vue_Detail_Contrat_Vente_List>();

            // If the user declines, cancels the chooser or selects nothing, detailsAutreContrat
            // stays empty and every line goes through MAJRepSpecific below.
            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez-vous importer la REP d'un autre contrat?", true))
            {
                var choix = Window_Displayer_Service.Current.Get<Choix_Contrats_VenteViewModel>(Window_Displayer_Service_Keys.Choix_Contrats_Vente, null);
                if (choix.Result)
                {
                    // Only the first entry marked Selected is used; with none, a null identifier
                    // is passed to the store.
                    var autreContrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(choix.List.FirstOrDefault(c => c.Selected)?.Item?.Identifiant);
                    if (autreContrat != null)
                    {
                        // The REP amounts are taken from the other contract's last version only.
                        foreach (var detail in await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteOfLastVersionAsync(autreContrat?.Identifiant ?? 0))
                        {
                            detailsAutreContrat.Add(detail);
                        }
                    }
                }
            }

            var contratViewModel = new Contrat_VenteEditItemViewModel(cv, _fromTarifGenerator: true, null);
            // Loading is awaited before navigating and before Details_Version1 is read, so the
            // editor's lines exist when they are rewritten.
            await contratViewModel.WaitUntilEndOfLoadingAsync();
            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => contratViewModel).AutoNavigateAsync();

            // IsLoading is raised while the lines are changed in bulk.
            contratViewModel.IsLoading = true;
            foreach (var item in contratViewModel.Details_Version1.Value)
            {
                // Lines are matched on Article; if the other contract has that article more than
                // once, its first detail supplies the amount.
                if (detailsAutreContrat != null && detailsAutreContrat.Any(x => x.Article == item.Article))
                {
                    item.Montant_REP_Affiche = detailsAutreContrat.FirstOrDefault(x => x.Article == item.Article).Montant_REP_Affiche;
                }
                else
                {
                    await item.MAJRepSpecific();
                }
            }
            // The automatic edit message is set before validation.
            contratViewModel.SetEdition_Automatique_Message("Update alignement des prix de la rep");

            return await contratViewModel.ValidateAsFuncAsync();
        }

    }







}
