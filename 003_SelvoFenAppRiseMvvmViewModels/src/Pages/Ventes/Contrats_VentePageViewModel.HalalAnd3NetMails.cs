/*
 * Builds and opens a pre-filled mail for one sales contract, and adds a chosen set of articles to
 * the tariff of several contracts at once. The two mail flows are identical except for the report
 * they render for RHD-sector contracts. Each one rejects a multi-selection, may render that report
 * as an XLS temp file, and composes an HTML body. It then opens the mail, marks the contract as
 * sent, saves it and logs an automatic chat entry. The instance wrapper sets IsLoading around the
 * work and then refreshes each identifier that comes back. The bulk method opens each contract's
 * edit view model in turn, drives an import window from code, regenerates the tariff and saves.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Reports;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {

        /// <summary>
        /// Returns the identifiers it handled: an empty list for a null or empty input or for more
        /// than one item, and one identifier otherwise. It is static and works only through the
        /// shared service singletons, so any caller can use it.
        /// </summary>
        public static async Task<List<long>> CreateMailHalalAsync(IEnumerable<Vue_Contrat_Vente_List> selectedItems)
        {
            var toReturn = new List<long>();

            // A null input counts as 0, and so does an empty one; those fall through to
            // FirstOrDefault, get null and return the empty list. Only two or more items trigger
            // the message.
            if ((selectedItems?.Count() ?? 0) > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }

            var selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
                List<string> listattachement = new List<string>();
                string att = string.Empty;
                var argument_Contrat = new { Identifiant = selectedItem.Identifiant };
                var libelle = selectedItem.Libelle ?? string.Empty;
                // Characters not allowed in file or path names are replaced by "-" so the label
                // can go into the temp file name. For example "Lot/A:B" becomes "Lot-A-B". The
                // escape keeps characters such as the backslash literal inside the [..] class.
                var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                var invalidRegStr = new Regex(string.Format("[{0}]", Regex.Escape(invalidChars)));
                libelle = invalidRegStr.Replace(libelle, "-");
                string adresseadv = string.Empty;
                // Only RHD contracts get the rendered report and the extra copy address.
                if (selectedItem?.MappedInformation_Secteur_IsRHD ?? false)
                {
                    var databsearhd = Rapports.Contrat_RHD_HALAL.Name;
                    adresseadv = "adv-rhd@orteval.example";

                    // The report is rendered in XLS and a URL comes back. The description text and
                    // the connected user's identifier go with the request, and the identifier is
                    // null when no user is connected.
                    var urlOfPdfrhd = await ReportGenerator.CreateAndDownloadReportDocument(databsearhd, argument_Contrat, "XLS", "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant);
                    var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem.Client);
                                                                          
                    // The temp file name is Numero_ClientCode_label. For example Numero 1203,
                    // client code C42 and label "Lot/A" give "1203_C42_Lot-A".
                    att = await ReportGenerator.DownloadDocumentInTempFileAsync(urlOfPdfrhd, selectedItem.Numero + "_" + client.Code + "_" + libelle, "XLS");

                }

                // att is added on every path. Outside the RHD branch it still holds string.Empty.
                listattachement.Add(att);
                // The client is read again here because the RHD-only read above is scoped to that
                // branch. This copy supplies the contract-mail recipient, and the ?. further down
                // allows it to be null.
                var client2 = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem.Client);
                string Msg = string.Empty;

                // The fixed notice is used only for RHD contracts that are not on direct deposit.
                // An RHD contract on direct deposit gets the product-list body and still keeps the
                // report attachment.
                if ((selectedItem?.MappedInformation_Secteur_IsRHD ?? false) && !selectedItem.MappedInformation_Depot_Direct)
                {
                    Msg = @"Bonjour, <br />
                                 <br />
    Vous trouverez en pièce-jointe la mise à jour de notre Tarif au " + selectedItem.Date_Debut.ToString("dd/MM/yyyy") + @" date de livraison.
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
                                L'Equipe ORTEVAL
                                ";

                }
                else
                {
                    // The offer year is the current calendar year, not the contract's start date.
                    Msg = "Bonjour, <br />Vous trouverez ci - joint l’offre " + DateTime.Today.Year + " pour les produits suivants :<br />";
                    bool reppj = false;
                    // In the environment named here no question is asked, reppj stays false and no
                    // technical sheets are attached.
                    if (!(ShellViewModel.Current.EnvironmentName == "LAP'S (Production à distance)"))
                    {
                        reppj = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous ajouter les FT en PJ si possible?", true);
                    }

                    // Details are projected to code, temp code and invoice label, then Distinct is
                    // applied. Anonymous types compare by value, so detail rows that share all
                    // three collapse into one bullet. Two rows for the same article and label
                    // produce a single line.
                    foreach (var de in (await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync(selectedItem)).Select(x => new
                    {
                        Code_Article = x.Code_Article,
                        Code_Article_Temp = x.Code_Article_Temp,
                        Libelle = x.Libelle_Facture
                    }).Distinct())
                    {
                        // The reference shown is Code_Article, or the temp code when Code_Article
                        // is null.
                        Msg += @"<br /> - " + de.Libelle + " Ref ORTEVAL : " + (de.Code_Article ?? de.Code_Article_Temp);

                        if (reppj)
                        {
                            // The folder name is Code_Article, plus "_" and the temp code when
                            // that is not blank. "A100" with "T7" gives "A100_T7", and "A100" with
                            // an empty temp code gives "A100".
                            var codearticle = de.Code_Article + (de.Code_Article_Temp.IsNullOrWhiteSpace() ? string.Empty : "_" + de.Code_Article_Temp);
                            var repTarget = Path.Combine(FoldersLocations.FICHESTECHNIQUES, codearticle);

                            if (Directory.Exists(repTarget))
                            {
                                // Only PDFs directly inside the folder are considered; subfolders
                                // are not searched.
                                FileInfo[] files = (new DirectoryInfo(repTarget))?.GetFiles("*.pdf");
                                FileInfo pjlastly = null;
                                if ((files?.Length ?? 0) > 0)
                                {
                                    // Files whose full path contains "FT_En" are skipped. The loop
                                    // keeps the file with the latest LastWriteTime, and on a tie
                                    // the first one found stays.
                                    foreach (var file in files.Where(file => !file.FullName.Contains("FT_En")))
                                    {
                                        if (pjlastly != null)
                                        {
                                            if (file.LastWriteTime > pjlastly.LastWriteTime)
                                            {
                                                pjlastly = file;
                                            }
                                        }
                                        else
                                        {
                                            pjlastly = file;
                                        }
                                    }
                                    // At most one PDF is attached per distinct product line. A
                                    // folder where every PDF was filtered out adds nothing.
                                    if (pjlastly != null)
                                    {
                                        listattachement.Add(pjlastly.FullName);
                                    }
                                }
                            }
                        }
                    }

                    // The closing text is appended once, after all product lines.
                    Msg += @"<br /><br />Merci de nous retourner vos volumes afin de vous garantir de la matière première.<br /><br />Dans l’attente de votre retour, nous restons à votre disposition pour tout renseignement,";
                }

                // The To address is the client's contract-mail address. The copy line is the
                // follow-up address plus the ADV address for RHD; otherwise it simply ends with
                // the separator. The subject is the "CV" tracking tag for this identifier followed
                // by the raw, unsanitised label.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(client2?.Email_Contrat_Vente, "suivi@orteval.example;" + adresseadv, SuiviTags.GetTag("CV", selectedItem.Identifiant) + " " + (selectedItem.Libelle ?? string.Empty), listattachement, Msg);

                // The status moves only from 1 to 4; any other status is kept. If the status
                // lookup returns null, the status stays unchanged.
                if ((await DataAccessService.Current.Statut_ContratDataStore.GetItemAsync(selectedItem.Statut_Contrat))?.Identifiant == 1)
                {
                    selectedItem.Statut_Contrat = 4;/*Envoyé*/
                }
                // Envoye is set whatever the status was, before the single save below persists
                // both changes.
                selectedItem.Envoye = true;
                // Item1 is the success flag and Item2 is passed to the chat as the contract id.
                // The chat entry is written only when the save succeeded.
                var _resultOfUpdate2 = await DataAccessService.Current.Contrat_VenteDataStore.UpdateEntityAsync(selectedItem);
                if (_resultOfUpdate2.Item1)
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi par mail", _resultOfUpdate2.Item2, (chat, id) => chat.Contrat = id);
                }
                // The identifier is returned even when the update failed, so the caller still
                // refreshes that row.
                toReturn.Add(selectedItem.Identifiant);
                return toReturn;
            }
            return toReturn;
        }

        /// <summary>
        /// The instance command runs the static flow on the page's current selection. It clears
        /// IsLoading before refreshing the rows, one returned identifier at a time. A rejected
        /// selection returns an empty list, so nothing is refreshed.
        /// </summary>
        protected async Task CreateMail3NetAsync()
        {
            IsLoading = true;
            var listSelectedItemProcess = await CreateMail3NetAsync(SelectedItems);

            IsLoading = false;

            await listSelectedItemProcess?.ForEachAsync(async x => await RefreshList_UpdateItem(x));
        }
        /// <summary>
        /// Entry point for a single contract. A null item becomes an empty list, which the flow
        /// treats as nothing selected. The returned identifiers are discarded, so no list refresh
        /// happens here.
        /// </summary>
        public static async Task CreateMail3NetAsync(Vue_Contrat_Vente_List selectedItem)
        {
            var cont = new List<Vue_Contrat_Vente_List>();
            if (selectedItem != null)
            {
                cont.Add(selectedItem);
            }

            _ = await CreateMail3NetAsync(cont);

        }
        /// <summary>
        /// Follows the same steps and rules as CreateMailHalalAsync above. The only difference is
        /// the report rendered for RHD contracts.
        /// </summary>
        public static async Task<List<long>> CreateMail3NetAsync(IEnumerable<Vue_Contrat_Vente_List> selectedItems)
        {
            var toReturn = new List<long>();

            if ((selectedItems?.Count() ?? 0) > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }

            var selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
                List<string> listattachement = new List<string>();
                string att = string.Empty;
                var argument_Contrat = new { Identifiant = selectedItem.Identifiant };
                var libelle = selectedItem.Libelle ?? string.Empty;
                var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                var invalidRegStr = new Regex(string.Format("[{0}]", Regex.Escape(invalidChars)));
                libelle = invalidRegStr.Replace(libelle, "-");
                string adresseadv = string.Empty;
                if (selectedItem?.MappedInformation_Secteur_IsRHD ?? false)
                {
                    // This report choice is the one point where this flow differs from the other.
                    var databsearhd = Rapports.Contrat_RHD_3NET.Name;
                    adresseadv = "adv-rhd@orteval.example";

                    var urlOfPdfrhd = await ReportGenerator.CreateAndDownloadReportDocument(databsearhd, argument_Contrat, "XLS", "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant);
                    var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem.Client);
                    att = await ReportGenerator.DownloadDocumentInTempFileAsync(urlOfPdfrhd, selectedItem.Numero + "_" + client.Code + "_" + libelle, "XLS");
                }
                listattachement.Add(att);
                var client2 = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem.Client);
                string Msg = string.Empty;

                // As in the other flow, the fixed notice applies only to RHD contracts that are
                // not on direct deposit.
                if ((selectedItem?.MappedInformation_Secteur_IsRHD ?? false) && !selectedItem.MappedInformation_Depot_Direct)
                {
                    Msg = @"Bonjour, <br />
                                 <br />
    Vous trouverez en pièce-jointe la mise à jour de notre Tarif au " + selectedItem.Date_Debut.ToString("dd/MM/yyyy") + @" date de livraison.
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
                                L'Equipe ORTEVAL
                                ";

                }
                else
                {
                    Msg = "Bonjour, <br />Vous trouverez ci - joint l’offre " + DateTime.Today.Year + " pour les produits suivants :<br />";
                    bool reppj = false;
                    // Same environment check: in that environment no technical sheets are offered.
                    if (!(ShellViewModel.Current.EnvironmentName == "LAP'S (Production à distance)"))
                    {
                        reppj = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous ajouter les FT en PJ si possible?", true);
                    }
                    foreach (var de in (await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync(selectedItem)).Select(x => new
                    {
                        Code_Article = x.Code_Article,
                        Code_Article_Temp = x.Code_Article_Temp,
                        Libelle = x.Libelle_Facture
                    }).Distinct())
                    {
                        // The reference falls back to the temp code when Code_Article is null.
                        Msg += @"<br /> - " + de.Libelle + " Ref ORTEVAL : " + (de.Code_Article ?? de.Code_Article_Temp);

                        if (reppj)
                        {
                            var codearticle = de.Code_Article + (de.Code_Article_Temp.IsNullOrWhiteSpace() ? string.Empty : "_" + de.Code_Article_Temp);
                            var repTarget = Path.Combine(FoldersLocations.FICHESTECHNIQUES, codearticle);

                            if (Directory.Exists(repTarget))
                            {
                                FileInfo[] files = (new DirectoryInfo(repTarget))?.GetFiles("*.pdf");

                                FileInfo pjlastly = null;
                                if ((files?.Length ?? 0) > 0)
                                {
                                    // The newest PDF not containing "FT_En" in its path wins, and
                                    // the earliest file wins on a tie.
                                    foreach (System.IO.FileInfo file in files.Where(file => !file.FullName.Contains("FT_En")))
                                    {
                                        if (pjlastly != null)
                                        {
                                            if (file.LastWriteTime > pjlastly.LastWriteTime)
                                            {
                                                pjlastly = file;
                                            }
                                        }
                                        else
                                        {
                                            pjlastly = file;
                                        }
                                    }
                                    if (pjlastly != null)
                                    {
                                        listattachement.Add(pjlastly.FullName);
                                    }
                                }
                            }
                        }
                    }

                    Msg += @"<br /><br />Merci de nous retourner vos volumes afin de vous garantir de la matière première.<br /><br />Dans l’attente de votre retour, nous restons à votre disposition pour tout renseignement,";
                }

                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(client2?.Email_Contrat_Vente, "suivi@orteval.example;" + adresseadv, SuiviTags.GetTag("CV", selectedItem.Identifiant) + " " + (selectedItem.Libelle ?? string.Empty), listattachement, Msg);

                // The status moves from 1 to 4 only; Envoye and the save below apply in every
                // case.
                if ((await DataAccessService.Current.Statut_ContratDataStore.GetItemAsync(selectedItem.Statut_Contrat))?.Identifiant == 1)
                {
                    selectedItem.Statut_Contrat = 4;/*Envoyé*/
                }
                selectedItem.Envoye = true;
                var _resultOfUpdate2 = await DataAccessService.Current.Contrat_VenteDataStore.UpdateEntityAsync(selectedItem);
                if (_resultOfUpdate2.Item1)
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi par mail", _resultOfUpdate2.Item2, (chat, id) => chat.Contrat = id);
                }
                toReturn.Add(selectedItem.Identifiant);
                return toReturn;
            }
            return toReturn;
        }

        /// <summary>
        /// Adds one set of chosen articles to every selected contract by driving each contract's
        /// edit screen and import window from code.
        /// </summary>
        protected async Task AjoutRefEnMasseAsync()
        {

            // A null selection gives null >= 1, which is false, so nothing runs.
            if (SelectedItems?.Count() >= 1)
            {
                // The article picker is opened once, with a tuple of two nulls. The items marked
                // Selected in its List are applied to every contract.
                var returnOfSelectArticle = Window_Displayer_Service.Current.Get<Import_CPVViewModel>(Window_Displayer_Service_Keys.WindowBase_Contrat_Vente_SelectArticle, new Tuple<Vue_Fournisseur_List, ObservableCollection<Vue_Article_List>>(null, null));

                var listCVs = new List<Vue_Contrat_Vente_List>();
                // The selection is copied into a separate list first, so the loop below works on a
                // fixed set of contracts while each one is navigated to.
                await SelectedItems.ForEachAsync_Securise(async cv => { listCVs.Add(cv); });

                await listCVs.ForEachAsync_Securise(async cv =>
                {
                    var editVm = new Contrat_VenteEditItemViewModel(cv, true);

                    // The edit view model must finish loading before navigation and before the
                    // import window reads from it.
                    await editVm.WaitUntilEndOfLoadingAsync(true);
                  
                    await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => editVm, false).AutoNavigateAsync();
                    // IsLoading stays true while the import and tariff generation change editVm,
                    // and is cleared just before the message and save.
                    editVm.IsLoading = true;

                    var returnOfSelectTarif = new Import_Contrat_VenteWindowViewModel(editVm, true);

                    // The import list must be loaded before its Selected flags are set.
                    await returnOfSelectTarif.WaitUntilEndOfLoadingAsync(false);

                    foreach (var item in returnOfSelectTarif.List)
                    {
                        if (returnOfSelectArticle.List.Where(a => a.Selected).Any(a => a.Item.Identifiant == item.Item.Identifiant))
                        {
                            item.Selected = true;
                        }
                        else
                        {
                            item.Selected = false;
                        }
                    }

                    // Result is set to true to stand for a confirmed window before ValidateAsync
                    // runs. GenerateTarifAsync then applies the chosen lines to editVm.
                    returnOfSelectTarif.Result = true;
                    await returnOfSelectTarif.ValidateAsync();
                    await TarifGenerator.GenerateTarifAsync(editVm, returnOfSelectTarif);
                    editVm.IsLoading = false;
                    editVm.SetEdition_Automatique_Message("Update ajout Articles en masse");
                    // ExecuteNeedRefresh is cleared before the save. The page list is refreshed
                    // once, after all contracts, by the search call below.
                    editVm.ExecuteNeedRefresh = null;
                    await editVm.ValidateAsFuncAsync(true);
                });
                await SearchCommandAsync(true);
            }

        }
    }
}
