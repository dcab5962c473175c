/*
 * Builds and opens a pre-filled e-mail for one sales contract, then marks that contract as sent.
 * CreateMailAsync loads the contract's client and renders one or more report files into temporary
 * files. It picks a message body from the client's export flag and the contract's sector, can
 * attach technical-sheet PDFs from a shared folder, and can let the user pick recipients before
 * handing everything to the mail helper. It then updates status and the sent flag, saves, and logs
 * a chat entry. The EnvoiAutoAsync methods wrap a selection in a list, call the list overload and
 * refresh the returned rows.
 */
using SelvoFen.Entities;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Extensions;
using SelvoFen.App.Rise.Mvvm.Helpers;
using ReactiveUI;
using System.IO;
using System.Text.RegularExpressions;
using SelvoFen.App.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    using Constants = SelvoFen.Constants;
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {
        public static async Task<List<long>> CreateMailAsync(IEnumerable<Vue_Contrat_Vente_List> selectedItems, bool choix_contact)
        {
            // The empty list is what callers get back on multi-selection or when nothing is
            // selected, so they refresh nothing.
            List<long> toReturn = new List<long>();
            // With a null selection the lifted comparison is false, so control falls through and
            // FirstOrDefault through the null-conditional yields null.
            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }
            Vue_Contrat_Vente_List selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
                List<string> listattachement = new List<string>();
                string attachement = string.Empty;
                // Anonymous parameter object passed to report generation on the standard path,
                // keyed by the contract identifier.
                var parameters = new { ContratID = selectedItem.Identifiant };
                var libelle = selectedItem.Libelle ?? string.Empty;
                // Every character invalid in a file name or path is replaced by a hyphen, because
                // the label becomes part of attachment file names; for example "A/B" becomes
                // "A-B".
                var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                var invalidRegStr = new Regex($"[{Regex.Escape(invalidChars)}]");
                libelle = invalidRegStr.Replace(libelle, "-");
                string adresseadv = string.Empty;
                Vue_Client_List cli = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem.Client, false);
                var msg = string.Empty;
                // Cleared when the export path is taken, which skips the standard report, body and
                // technical sheets below.
                bool keepitnormal = true;
                if (cli.Export && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous envoyer le tarif à Marc?", true))
                {
                    //On envoi le tarif sans les produits remises uniquement
                    keepitnormal = false;
                    // The export report is generated twice, with VueLangue 1 and 2, and saved as
                    // XLS with the suffixes _FR and _EN so the two files stay distinct.
                    var tempb = await Reports.ReportGenerator.CreateAndDownloadReportDocument(Enums.Rapports.Contrat_RHD_Export.Name,
                        new { Contrat = selectedItem.Identifiant, VueLangue = 1 }, "XLS", "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant);
                    var path = await Reports.ReportGenerator.DownloadDocumentInTempFileAsync(tempb, selectedItem.Numero + "_" + cli.Code + "_" + libelle + "_FR", "XLS");
                    listattachement.Add(path);
                    var tempb2 = await Reports.ReportGenerator.CreateAndDownloadReportDocument(Enums.Rapports.Contrat_RHD_Export.Name,
                        new { Contrat = selectedItem.Identifiant, VueLangue = 2 }, "XLS", "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant);
                    var path2 = await Reports.ReportGenerator.DownloadDocumentInTempFileAsync(tempb2, selectedItem.Numero + "_" + cli.Code + "_" + libelle + "_EN", "XLS");
                    listattachement.Add(path2);
                    msg = $"Bonjour Marc, <br /><br />Tu trouveras ci - joint l’offre pour le client {cli.Raison_Sociale} <br /><br />Un fichier en français avec les taux de marge et un fichier en anglais sans les taux de marge pour le client";
                    
                }
                if (keepitnormal)
                {

                    // Sector branch: RHD contracts get an XLS report that includes the client code
                    // in its file name, and other contracts get a PDF that does not.
                    if (selectedItem?.MappedInformation_Secteur_IsRHD ?? false)
                    {
                        // Report choice inside the RHD branch: a direct depot gives the direct
                        // variant, otherwise IsRHDDirect gives the complete variant, otherwise the
                        // plain RHD report.
                        string rapport = selectedItem?.MappedInformation_Secteur_IsRHD ?? false ?
                            (selectedItem.MappedInformation_Depot_Direct ? Rapports.Contrat_RHD_Direct.Name : (selectedItem?.IsRHDDirect ?? false) ? Rapports.Contrat_RHD_Complet.Name : Rapports.Contrat_RHD.Name) : Rapports.Contrat_Industrie.Name;
                        // This address is appended to the copy line of the mail, so only RHD
                        // contracts add it; elsewhere it stays empty and the copy line ends with a
                        // bare separator.
                        adresseadv = "advrhd@ortea.example";
                        attachement = await Reports.ReportGenerator.DownloadDocumentInTempFileAsync(await ReportGenerator.CreateAndDownloadReportDocument(rapport, parameters, "XLS", "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant),
                                                 selectedItem.Numero + "_" + cli.Code + "_" + libelle, "XLS");
                    }
                    else
                    {
                        attachement = await Reports.ReportGenerator.DownloadDocumentInTempFileAsync(await ReportGenerator.CreateAndDownloadReportDocument(Rapports.Contrat_Industrie.Name, parameters, "PDF", "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant),
                            selectedItem.Numero + "_" + libelle, "PDF");

                    }
                    listattachement.Add(attachement);

                    // RHD contracts without a direct depot get a fixed tariff letter dated from
                    // the contract start date in dd/MM/yyyy form; all others get a generated
                    // product list.
                    if ((selectedItem?.MappedInformation_Secteur_IsRHD ?? false) && !(selectedItem.MappedInformation_Depot_Direct))
                    {
                        msg = $@"Bonjour, <br />
                                 <br />
    Vous trouverez en pièce-jointe la mise à jour de notre Tarif au {selectedItem.Date_Debut.ToString("dd/MM/yyyy")} date de livraison.
                                 <br /><br />
    Nous vous rappelons que les produits que nous proposons sont des produits récoltés en plein champs et que les récoltes sont dépendantes des conditions météorologiques qui sont très défavorables (sécheresse à répétition, violents orages, grêle, etc…)
                                 <br /><br />
Nous traversons actuellement une période de tension sur le marché de l’ananas, avec une offre limitée en raison de conditions climatiques défavorables et de défis logistiques. Cette situation est d’autant plus impactée par l’instabilité des coûts du fret, accentuée par les grèves des dockers, qui affectent les délais et les conditions d’approvisionnement.
                                 <br /><br />
Pour rappel, le thon que nous mettons sur le marché respecte strictement la réglementation française et européenne en matière de sécurité alimentaire. Contrairement à certaines affirmations alarmistes, des contrôles rigoureux et réguliers sont réalisés par des laboratoires indépendants, confirmant que les taux de metaux lourds sont largement inférieurs aux seuils autorisés. Nos clients peuvent donc continuer à acheter et à consommer nos produits en toute confiance, dans le cadre d’une alimentation équilibrée.
<br /><br />
                                Cordialement 
                                 <br />
                                 <br />
                                L'Equipe ORTEA
                                ";
                    }
                    else
                    {
                        msg = $@"Bonjour, <br />Vous trouverez ci - joint l’offre {DateTime.Today.Year} pour les produits suivants :<br />";
                        bool reppj = false;
                        // In the one environment named here the prompt is skipped and reppj stays
                        // false, so no technical sheets are attached.
                        if (ShellViewModel.Current.EnvironmentName != "LAP'S (Production à distance)")
                        {
                            reppj = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous ajouter les FT en PJ si possible?", true);
                        }
                        // Distinct on the anonymous type compares all three properties, so a
                        // detail line repeated with the same codes and label is listed once.
                        var lst = (await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync((Contrat_Vente)selectedItem)).Select(de => new { de.Code_Article, de.Code_Article_Temp, de.Libelle_Facture }).Distinct().ToList();
                        foreach (var d in lst)
                        {
                            // The reference shown is Code_Article, falling back to the temporary
                            // code when Code_Article is null.
                            msg = msg + "<br /> - " + d.Libelle_Facture + " Ref ORTEA : " + (d.Code_Article ?? d.Code_Article_Temp);
                            if (reppj)
                            {
                                // Folder name joins both codes: article "A12" with temporary code
                                // "T3" gives "A12_T3", and without a temporary code it is just
                                // "A12".
                                var refart = d.Code_Article + (string.IsNullOrWhiteSpace(d.Code_Article_Temp) ? string.Empty : "_" + d.Code_Article_Temp);
                                var fichierstechniques = Path.Combine(Constants.FoldersLocations.FICHESTECHNIQUES, refart);
                                if (Directory.Exists(fichierstechniques))
                                {
                                    var fichiers = (new DirectoryInfo(fichierstechniques))?.GetFiles("*.pdf");
                                    FileInfo fileInfo = null;
                                    if ((fichiers?.Length ?? 0) > 0)
                                    {
                                        // Keeps the most recently written PDF whose full path
                                        // lacks "FT_En", so at most one sheet is attached per
                                        // article.
                                        foreach (FileInfo file in fichiers.Where(file => !file.FullName.Contains("FT_En")))
                                        {
                                            if (fileInfo != null)
                                            {
                                                if (file.LastWriteTime > fileInfo.LastWriteTime)
                                                {
                                                    fileInfo = file;
                                                }
                                            }
                                            else
                                            {
                                                fileInfo = file;
                                            }
                                        }
                                        if (fileInfo != null)
                                        {
                                            listattachement.Add(fileInfo.FullName);
                                        }
                                    }
                                }
                            }
                        }
                        // Closing paragraph appended to every product-list body, after all
                        // articles.
                        msg += @"<br /><br />Merci de nous retourner vos volumes afin de vous garantir de la matière première.<br /><br />Dans l’attente de votre retour, nous restons à votre disposition pour tout renseignement,";
                    }
                }
                
                // Default recipient comes from the client record; the contact dialog below
                // replaces it only when at least one contact is selected.
                string dest_mail = cli?.Email_Contrat_Vente;
                if (choix_contact)
                {
                    // The contact dialog is opened for the contract's client and its result is
                    // read only when it reports a positive result.
                    var res = Window_Displayer_Service.Current.Get<Choix_ContactsViewModel>(Window_Displayer_Service_Keys.Choix_Contacts, selectedItem?.Client);
                    if (res.Result)
                    {
                        if (res.List.Where(l => l.Selected).Any())
                        {
                            dest_mail = string.Empty;
                        }
                        foreach (var d in res.List.Where(l => l.Selected))
                        {
                            // Each selected address is followed by a semicolon, and a contact with
                            // no e-mail contributes just the separator.
                            dest_mail += (d.Item?.Email ?? string.Empty) + ";";
                        }
                    }
                }
                // Subject combines a follow-up tag built from "CV" and the contract identifier
                // with the original label, not the sanitized one used for file names.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(dest_mail,
                    "laps_suivi@ortea.example;" + adresseadv,
                    Constants.SuiviTags.GetTag("CV", selectedItem.Identifiant) + " " + (selectedItem.Libelle ?? string.Empty),
                    listattachement,
                    msg
                    );
                // Only a contract whose status record has identifier 1 is moved to status 4; if
                // the lookup returns null the status is left as is.
                if ((await DataAccessService.Current.Statut_ContratDataStore.GetItemAsync(selectedItem.Statut_Contrat, false))?.Identifiant == 1)
                {
                    selectedItem.Statut_Contrat = 4;
                }
                // The sent flag is set and saved once the mail helper returns, without reading any
                // result from it.
                selectedItem.Envoye = true;
                // Item1 reports whether the save succeeded; Item2 is the identifier that the chat
                // generator writes into the chat's Contrat field.
                var rep = await DataAccessService.Current.Contrat_VenteDataStore.UpdateEntityAsync(selectedItem);
                if (rep.Item1)
                {
                    await Entities_Lists.ChatGenerator.GenerateAndInsertChatAutomatic("Envoi par mail", rep.Item2, (chat, id) => { chat.Contrat = id; });
                }
                // The identifier is returned so the caller can refresh that row in its list.
                toReturn.Add(selectedItem.Identifiant);
                return toReturn;
            }
            return toReturn;
        }

        /// <summary>
        /// Page-level entry point: IsLoading covers the send itself, and the rows are refreshed
        /// afterwards one at a time from the returned identifiers.
        /// </summary>
        protected async Task EnvoiAutoAsync(bool avenant = false)
        {
            IsLoading = true;
            List<long> list_id_a_refresh = await EnvoiAutoAsync(SelectedItems, avenant);
            IsLoading = false;
            // Each returned identifier is awaited in turn so every list row is reloaded after the
            // save.
            await list_id_a_refresh?.ForEachAsync(async x =>
                {
                    await RefreshList_UpdateItem(x);
                });
        }

        /// <summary>
        /// Static single-contract form: a null contract becomes an empty list, which is still
        /// passed to the list overload.
        /// </summary>
        public static async Task EnvoiAutoAsync(Vue_Contrat_Vente_List selectedItem, bool avenant = false)
        {
            List<Vue_Contrat_Vente_List> list = new List<Vue_Contrat_Vente_List>();
            if (selectedItem != null)
            {
                list.Add(selectedItem);
            }
            await EnvoiAutoAsync(list, avenant);
        }
    }
}
