/*
 * Emails sales contracts in bulk and runs the other bulk actions of the contract list page:
 * editing one contract's header, deleting several, showing a detail report, and reapplying
 * purchase prices to chosen articles. For each contract, EnvoiAutoAsync generates a report through
 * ReportGenerator and loads it into memory. It then builds an HTML body, finds the recipients from
 * the client and its representative, sends through MailSender's nested builder calls and records
 * an automatic chat entry. The static overloads take explicit items so other code can call them.
 * The protected instance methods pass the page's SelectedItems to them and then refresh the list.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Reports;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows;
using System.Reactive.Disposables;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using Telerik.Windows.Data;
using SelvoFen.Entities.Base;
using System.Runtime;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {
        /// <summary>
        /// Has two modes: avenant mode sends an amendment to eligible contracts only, and the
        /// default mode sends the full contract offer to every selected contract. Only the default
        /// mode adds identifiers to the returned list, so avenant mode always returns an empty
        /// list.
        /// </summary>
        public async static Task<List<long>> EnvoiAutoAsync(IEnumerable<Vue_Contrat_Vente_List> selectedItems, bool avenant = false)
        {
            List<long> toReturn = new List<long>();
            if (avenant)
            {
                // Built as a comma-separated list of the article identifiers ticked in the dialog,
                // e.g. articles 12 and 40 give "12,40". It stays empty when none are ticked and is
                // passed unchanged to every contract's report.
                string articles_id_selectionnes = string.Empty;

                var dialogue = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Choisir_Details);
                // If the dialog cannot be shown or is cancelled, nothing is sent and the method
                // returns the empty list.
                if (dialogue?.Result == true)
                {
                    foreach (SelectableObject<Vue_Article_List> item in dialogue.List.Where(arti => arti.Selected))
                        articles_id_selectionnes += (articles_id_selectionnes == string.Empty ? item.Item.Identifiant.ToString() : "," + item.Item.Identifiant.ToString());

                    // A single yes/no answer applies to the whole batch. Yes selects the
                    // tariff-correction body with no extra file; no selects the other body and
                    // adds the static PDF.
                    bool typeavenant = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Maj Tarif Oui / Nouveautées Non", true);

                    foreach (Vue_Contrat_Vente_List item in selectedItems)
                    {
                        // Only RHD-sector contracts with Depot_Direct false receive an amendment.
                        // Every other selected contract produces its own information message in
                        // the else branch, one per contract.
                        if (item?.MappedInformation_Secteur_IsRHD == true && item.MappedInformation_Depot_Direct == false)

                        {
                            List<Tuple<MemoryStream, string>> listattachements = new List<Tuple<MemoryStream, string>>();


                            // Envoi du document à l'utilisateur
                            var rapport_parameters = new
                            {
                                Contrat = item.Identifiant,
                                articles_id_selectionnes = articles_id_selectionnes
                            };

                            string format = string.Empty;

                            string document_code = Rapports.Contrat_RHD_Avenant.Name;


                            // The lowercased format also names the attachment, e.g. Numero "A17"
                            // becomes "A17.xls".
                            format = "XLS";

                            // The inner call generates the report document and the outer call
                            // downloads it into a MemoryStream. The connected user's identifier is
                            // passed when available and is null otherwise.
                            MemoryStream fileInMemory = await ReportGenerator.DownloadDocumentInMemoryAsync(await ReportGenerator.CreateAndDownloadReportDocument(document_code, rapport_parameters, format, "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.EnvoiAutoAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant));
                            listattachements.Add(new Tuple<MemoryStream, string>(fileInMemory, $"{item.Numero}.{format.ToLower()}"));

                            // The static PDF is read from the attachments folder for every
                            // eligible contract, whatever the answer was, but it is attached only
                            // when typeavenant is false. If the file is missing, FileStream throws
                            // and the remaining contracts are not processed.
                            MemoryStream pdfmemory = new MemoryStream();
                            using (var file = new FileStream(Path.Combine(FoldersLocations.STATIQUESPIECESJOINTES, "DENOTEKRAKER_2025.pdf"), FileMode.Open, FileAccess.Read))
                                file.CopyTo(pdfmemory);

                            if (typeavenant == false)
                            {
                                listattachements.Add(new Tuple<MemoryStream, string>(pdfmemory, "DENOTEKRAKER_2025.pdf"));
                            }



                            // A missing client yields a null representative when the
                            // representative is looked up below.
                            Vue_Client_List client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item.Client);
                            string msg = string.Empty;
                            // The verbatim strings keep their indentation and line breaks, but the
                            // mail is sent as HTML, so the explicit br tags produce the visible
                            // line breaks.
                            msg += typeavenant ? @"Bonjour, <br />
                            <br />
                            Suite à une erreur de tarif de notre partenaire, vous avez peut-être reçu récemment une version incorrecte de notre tarif innovations REITZEL.
                             <br />
                             <br />
                            Nous vous prions de bien vouloir ne pas tenir compte de ce document et vous remercions de vous référer au tarif corrigé en pièce jointe, applicable à compter du 22 avril 2025, et annulant et remplaçant toute version antérieure.
                             <br />
                             <br />
                            Nous vous prions de nous excuser pour la confusion éventuelle et toute l’équipe DISTRIBEX reste à votre entière disposition pour toute précision. 
                             <br />
                             <br />
                            Cordialement 
                             <br />
                             <br />
                            L'Equipe DISTRIBEX
                            " : @"Bonjour, <br />
                            <br />
                            L’heure de l’apéro est lancée chez Distribex découvrez de toute urgence notre gamme Apéritive DE Notekraker.
                             <br />
                             <br />
                            Cordialement 
                             <br />
                             <br />
                            L'Equipe DISTRIBEX
                            ";

                            // With a null client the representative key is null, which leads to a
                            // null representative here rather than an exception, as the earlier
                            // comment notes.
                            var salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(client?.Salarie_Representant);


                            // The recipient is the client's contract email if present, otherwise
                            // the representative's professional email, otherwise an empty string.
                            // The CC adds two fixed addresses plus the representative's email. The
                            // subject is the tracking tag built from "CV" and the contract
                            // identifier, followed by the label.
                            await SelvoFen.Helpers.MailSender.SendMessageAsync(SelvoFen.Helpers.MailSender.WithAttachments(SelvoFen.Helpers.MailSender.WithHtmlContent(SelvoFen.Helpers.MailSender.WithSubject(SelvoFen.Helpers.MailSender.WithCC(SelvoFen.Helpers.MailSender.InitializeMail(client?.Email_Contrat_Vente ?? salarie?.Email_Pro ?? string.Empty, null), "suivi@distribex.example;adv@distribex.example;" + (salarie?.Email_Pro ?? string.Empty)), SuiviTags.GetTag("CV", item.Identifiant) + " " + (item.Libelle ?? string.Empty)), msg), listattachements));

                            // The report stream is disposed only after SendMessageAsync has
                            // completed, because the attachment reads from it.
                            fileInMemory.Dispose();



                            // Unlike the default mode, this path does not change the contract's
                            // status or its Envoye flag; it only records the chat entry.
                            await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi automatique Avenant par mail", item.Identifiant, (chat, id) => chat.Contrat = id);
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation($"Le contrat {item.Numero} n'est pas un tarif RHD Départ LAVAL, aucun avenant envoyé", true);
                        }
                    }
                }
            }
            else
            {
                // In the default mode every selected contract is sent, with no sector filter.
                foreach (Vue_Contrat_Vente_List item in selectedItems)
                {
                    List<Tuple<MemoryStream, string>> listattachements = new List<Tuple<MemoryStream, string>>();
                    // Envoi du document à l'utilisateur

                    var rapport_parameters = new
                    {
                        Contrat = item.Identifiant,
                    };
                    // In this branch the variable holds the report format, "XLS" for RHD contracts
                    // and "PDF" otherwise. The format also sets the attachment extension.
                    string articles_id_selectionnes = string.Empty;

                    MemoryStream fileInMemory;
                    if (item?.MappedInformation_Secteur_IsRHD == true)
                    {
                        // Report choice: Depot_Direct true gives Contrat_RHD_Direct; otherwise
                        // IsRHDDirect true gives Contrat_RHD_Complet; otherwise Contrat_RHD.
                        string document_code = item.MappedInformation_Depot_Direct ? Rapports.Contrat_RHD_Direct.Name : item?.IsRHDDirect == true ? Rapports.Contrat_RHD_Complet.Name : Rapports.Contrat_RHD.Name;

                        articles_id_selectionnes = "XLS";
                        fileInMemory = await ReportGenerator.DownloadDocumentInMemoryAsync(await ReportGenerator.CreateAndDownloadReportDocument(document_code, rapport_parameters, articles_id_selectionnes, "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.EnvoiAutoAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant));

                    }
                    else
                    {

                        // Contracts outside the RHD sector always get the industry contract report
                        // as a PDF.
                        string document_code = Rapports.Contrat_Industrie.Name;

                        articles_id_selectionnes = "PDF";
                        fileInMemory = await ReportGenerator.DownloadDocumentInMemoryAsync(await ReportGenerator.CreateAndDownloadReportDocument(document_code, rapport_parameters, articles_id_selectionnes, "FROM APP : Envoi à partir de l'APP (Contrats_VentePageViewModel.EnvoiAutoAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant));

                    }



                    listattachements.Add(new Tuple<MemoryStream, string>(fileInMemory, $"{item.Numero}.{articles_id_selectionnes.ToLower()}"));


                    Vue_Client_List client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item.Client);
                    string msg = string.Empty;
                    // RHD contracts that are not direct-depot get a fixed text with Date_Debut
                    // formatted as day/month/year. All others get a dated offer listing each
                    // contract detail line.
                    if (item?.MappedInformation_Secteur_IsRHD == true && item.MappedInformation_Depot_Direct == false)
                    {
                        msg += @"Bonjour, <br />
                                 <br />
    Vous trouverez en pièce-jointe la mise à jour de notre Tarif au " + item.Date_Debut.ToString("dd/MM/yyyy") + @" date de livraison.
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
                                L'Equipe DISTRIBEX
                                ";
                    }
                    else
                    {
                        // The year is taken from today's date rather than from the contract, and
                        // each detail line adds its invoice label and article code.
                        msg += "Bonjour, <br />Vous trouverez ci - joint l’offre " + DateTime.Today.Year.ToString() + " pour les produits suivants :<br />";
                        foreach (Vue_Detail_Contrat_Vente_List item_detail in await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync(item))
                        {
                            msg += $"<br /> - {item_detail.Libelle_Facture} Ref DISTRIBEX : {item_detail.Code_Article}";
                        }

                        msg += "<br /><br />" +
        "Merci de nous retourner vos volumes afin de vous garantir de la matière première." +
        "<br /><br />" +
        "Dans l’attente de votre retour, nous restons à votre disposition pour tout renseignement,";
                    }

                    // As in the avenant path, a missing client here yields a null representative
                    // and does not throw.
                    Vue_Salarie_List salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(client?.Salarie_Representant);

                    // Envoi du mail à l'utilisateur avec le document joint

                    await MailSender.SendMessageAsync(MailSender.WithAttachments(MailSender.WithHtmlContent(MailSender.WithSubject(MailSender.WithCC(MailSender.InitializeMail(client?.Email_Contrat_Vente ?? salarie?.Email_Pro ?? string.Empty, null), "suivi@distribex.example;adv@distribex.example;" + (salarie?.Email_Pro ?? string.Empty)), SuiviTags.GetTag("CV", item.Identifiant) + " " + (item.Libelle ?? string.Empty)), msg), listattachements));

                    // Disposed after sending, as in the avenant path.
                    fileInMemory.Dispose();
                    // On passe le contrat e envoyé à oui
                    if (!((await DataAccessService.Current.Statut_ContratDataStore.GetItemAsync(item.Statut_Contrat))?.Valide ?? false))
                        item.Statut_Contrat = 4;

                    item.Envoye = true;
                    // UpdateEntityAsync returns a tuple: Item1 reports success and Item2 is the
                    // identifier used to attach the chat entry. The chat entry is written only on
                    // success.
                    var updateresult = await DataAccessService.Current.Contrat_VenteDataStore.UpdateEntityAsync(item);
                    if (updateresult.Item1)
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi automatique par mail", updateresult.Item2, (chat, id) => chat.Contrat = id);

                    // The identifier is added even when the update reported failure, so the list
                    // reflects contracts mailed, not contracts saved.
                    toReturn.Add(item.Identifiant);
                }
            }
            return toReturn;

        }

        /// <summary>
        /// Wraps a single contract in a list. A null contract gives an empty list, so the list
        /// overload shows no window and returns null.
        /// </summary>
        public static async Task UpdateInfosContratAsync(Vue_Contrat_Vente_List selectedItem)
        {
            List<Vue_Contrat_Vente_List> selectedItems = new List<Vue_Contrat_Vente_List>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await UpdateInfosContratAsync(selectedItems);
        }
        public static async Task<long?> UpdateInfosContratAsync(IEnumerable<Vue_Contrat_Vente_List> selectedItems)
        {
            // More than one selected item shows a flyout and returns null before any window opens.
            if (selectedItems?.Count() > 1)
            {
                FlyoutService.Current.ShowFlyout("Selection d'élément", "Veuillez ne choisir qu'un élément");
                return null;
            }

            Vue_Contrat_Vente_List selectedItem = selectedItems.FirstOrDefault();

            if (selectedItem != null)
            {
                // The window collects start and end dates, label and status. Its values are copied
                // onto the contract only when Result is true.
                var viewmodel = new AskInformationsContratVenteWindowViewModel(selectedItem);
                await viewmodel.ShowTheWindow();
                if (viewmodel.Result)
                {
                    selectedItem.Date_Debut = viewmodel.Date_Debut.Value;
                    selectedItem.Date_Fin = viewmodel.Date_Fin.Value;
                    selectedItem.Libelle = viewmodel.Libelle.Value;
                    selectedItem.Statut_Contrat = viewmodel.Statut_Contrat.Value.Identifiant;


                    var updateresult = await DataAccessService.Current.Contrat_VenteDataStore.UpdateEntityAsync(selectedItem);
                    if (updateresult.Item1)
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Modification en-tête du contrat", updateresult.Item2, (chat, id) => chat.Contrat = id);

                    // The edited identifier is returned so the page can refresh just that row
                    // instead of rerunning the search.
                    return selectedItem?.Identifiant;
                }
            }
            return null;
        }

        protected async Task UpdateInfosContratAsync()
        {
            // Null means nothing was saved (cancelled, empty or multiple selection), so no refresh
            // happens.
            long? toRefresh = await UpdateInfosContratAsync(SelectedItems);
            if (toRefresh != null)
            {
                await RefreshList_UpdateItem(toRefresh);
            }
        }

        /// <summary>
        /// A null contract is wrapped as a one-element list and then skipped by the null check in
        /// the loop.
        /// </summary>
        public async static Task DeleteMasseAsync(Vue_Contrat_Vente_List selectedItem)
        {
            await DeleteMasseAsync(new List<Vue_Contrat_Vente_List>() { selectedItem });
        }
        public async static Task DeleteMasseAsync(IEnumerable<Vue_Contrat_Vente_List> selectedItems)
        {


            // One confirmation covers the whole set. When selectedItems is null no prompt appears
            // at all.
            if (selectedItems != null && MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Êtes vous bien sûr de vouloir supprimer tous ces contrats?" + Environment.NewLine + "!!! Action non réversible !!!", true))
            {
                // The selection is copied first, so the awaited deletes below enumerate a fixed
                // snapshot even if the source collection changes meanwhile.
                List<Vue_Contrat_Vente_List> baseItem = new List<Vue_Contrat_Vente_List>();
                baseItem.AddRange(selectedItems);

                foreach (Vue_Contrat_Vente_List item in baseItem)
                {
                    if (item != null)
                    {

                        // Deletes run one at a time, and their results are not checked.
                        await DataAccessService.Current.Contrat_VenteDataStore.DeleteEntityAsync(item.Identifiant);
                    }
                }

            }
        }
        protected async Task DeleteMasseAsync()
        {
            if (SelectedItems != null)
            {
                await DeleteMasseAsync(SelectedItems);
                // The search is rerun with the same argument whether or not the user confirmed the
                // deletion.
                await SearchCommandAsync(true);
            }
        }


        public async static Task AfficherDetailAsync(Vue_Contrat_Vente_List selectedItem)
        {

            if (selectedItem != null)
            {
                // Shows the RHD detail report for the contract's identifier; a null contract shows
                // nothing.
                await ReportingService.Current.ShowReportAsync(Rapports.Contrat_RHD_Detail, false, identifiant: selectedItem.Identifiant);
            }
        }

        /// <summary>
        /// Opens the contract in its edit view model and waits for loading to end before navigating
        /// to it. It then reimports the purchase price on each first-version detail whose article
        /// is in la, sets the automatic edit message and returns the result of validation.
        /// </summary>
        protected async static Task<bool> MAJCVPAAsync(Vue_Contrat_Vente_List cv, List<long> la)
        {
            Contrat_VenteEditItemViewModel contrat_VenteEditItemViewModel = new Contrat_VenteEditItemViewModel(cv);
            await contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync(true);

            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => contrat_VenteEditItemViewModel).AutoNavigateAsync();
            // IsLoading is set after navigation and is not reset in this method.
            contrat_VenteEditItemViewModel.IsLoading = true;

            foreach (Detail_Contrat_VenteItemViewModel detail in contrat_VenteEditItemViewModel.Details_Version1.Value)
            {
                // A detail with no article is compared as 0, so it is updated only if la contains
                // 0.
                if (la.Contains(detail.Article ?? 0))
                {
                    await detail.ImportPrix_Achat();
                }
            }
            contrat_VenteEditItemViewModel.SetEdition_Automatique_Message("Update du prix de produit automatique");
            // The returned value is the outcome of ValidateAsFuncAsync, so callers know whether
            // the price changes were saved.
            return await contrat_VenteEditItemViewModel.ValidateAsFuncAsync(true);

        }

    }
}
