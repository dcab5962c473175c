/*
 * Builds and opens a carrier email for a reclamation. If there are unsaved changes and the caller
 * asked for the check, the user is offered a save first. On that path, a factory is set up that
 * reloads the saved reclamation and builds a fresh edit view model whose delegate calls
 * SendMailTransporteurCommandAsync(false), and then the validate-and-return command runs.
 * Otherwise the method works out the reclamation id, a subject, temporary attachment files, and an
 * HTML table body with an optional amount to be invoiced. It then hands all of this to
 * OutlookManipulator to open a new mail.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<SelvoFen.Entities.Reclamation>
    {
        /// <summary>
        /// When testChanges is true and HasChanges is set, nothing is mailed here; the user is only
        /// asked about saving. When testChanges is false, the mail is built at once, even with
        /// pending changes.
        /// </summary>
        async Task SendThroughMail(Boolean testChanges)
        {
            // If the user declines the save, the method ends without opening any mail.
            if (HasChanges && testChanges)
            {
                //On oublie les modifs pour eviter tout quitus de demande si pas de réponse
                if (SelvoFen.App.Services.MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant d'envoyer un message ?", true))
                {
                    // The factory takes the id of the saved reclamation and returns a lazily built
                    // view model, or null when the reload finds nothing.
                    GetMyOwnFormToComeBackOnForm = async (id) =>
                    {
                        // Reloads through the read-only cloud store with false as the second
                        // argument, so the new view model starts from the saved data rather than
                        // from this instance.
                        var itemSaved = await ((BaseDataStoreCloudOnlyRead<SelvoFen.Entities.Reclamation, Vue_Reclamation_List>)DataAccessService.Current.ReclamationDataStore).GetViewItemAsync(id, false);
                        if (itemSaved != null)
                            return new LazyViewModel<ReclamationEditItemViewModel>(() =>
                            {
                                // The third constructor argument is a delegate that calls
                                // SendMailTransporteurCommandAsync(false) on the new view model,
                                // so it is not asked about saving again.
                                return new ReclamationEditItemViewModel(itemSaved, null, async edititemvm =>
                                {
                                    await (edititemvm as ReclamationEditItemViewModel).SendMailTransporteurCommandAsync(false);
                                });
                            }, false);
                        else
                            return null;
                    };
                    // The factory is assigned before this command runs.
                    await this.ValidateAndComeBackCommand.Execute();
                }
            }
            else
            {
                //je recupere l'id de l'objet (ou son futur id)
                Int64 id = 0;
                // An edited reclamation uses its own Identifiant, or 0 if AssociatedItem is null.
                if (this.IsEditing)
                {
                    id = AssociatedItem?.Identifiant ?? 0;
                }
                else
                {
                    // A new reclamation has no id yet, so the next one is predicted as the highest
                    // stored Identifiant plus one. For example, a maximum of 41 gives 42, and a
                    // null list gives 1.
                    var res = await ((SelvoFen.App.DataStores.BaseDataStoreCloudOnlyReadList<SelvoFen.Entities.Reclamation>)DataAccessService.Current.ReclamationDataStore).GetItemsAsync(false);
                    id = (res?.Max(x => x.Identifiant) ?? 0) + 1;
                }

                // The subject starts with the tag built from "RECT" and the id, then the
                // reclamation number and a dash.
                String objet = SuiviTags.GetTag("RECT", id) + " " + (this.Numero.Value ?? string.Empty) + " - ";

                List<string> paths = null;
                String body = string.Empty;
                // Attachments are added only when no carrier follow-up entry has Envoi set.
                // Otherwise paths stays null.
                if (!(this.Reclamation_Suivis_Transporteur?.Any(x => x.Envoi) ?? false))
                {
                    //On ajoute les PJ

                    paths = new List<string>();
                    foreach (var pjtoSend in this.File_Laps.Value)
                    {
                        // If an attachment fails to load or write, it is left out and the loop
                        // moves on to the next one.
                        try
                        {
                            //on gère le fait qu'elles ne soient pas en mémoire
                            var content = pjtoSend.Contenu ?? await DataAccessService.Current.FILE_LAPSDataStore.GetContentAsync(pjtoSend.Identifiant);
                            // The extension is the text after the last dot, so "photo.scan.jpg"
                            // gives "jpg".
                            var extension = pjtoSend.Nom_Fichier.Split('.').Last();
                            // Each attachment gets a randomly named temporary file that keeps the
                            // original extension.
                            String path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"{FilenameGenerator.GenerateRandomName(25)}.{extension}");
                            // Création d'un fichier temporaire avec la bonne extension.
                            System.IO.File.WriteAllBytes(path, content);
                            paths.Add(path);
                        }
                        catch (Exception)
                        {
                         
                        }

                    }
                }

                // The body is HTML, using <br /> line breaks and an inline-styled bordered table.
                body = "Bonjour,  <br />";
                body += "Une anomalie a été detectée concernant " + (this.Reclamation_Contenus?.Count() > 0 ? "les références suivantes :" : "la référence suivante <br />");
                body +=
                "<table style=\"border:1px solid black\"><thead><tr style=\"border:1px solid black\"><th width=\"200\" style=\"border:1px solid black\">Réclamation</th><th width=\"200\" style=\"border:1px solid black\">Date Livraison</th>" +
                "<th width=\"200\" style=\"border:1px solid black\">Client</th><th width=\"200\" style=\"border:1px solid black\">Ordre Transport</th>" +
                "<th width=\"200\" style=\"border:1px solid black\">Dénomination</th><th width=\"200\" style=\"border:1px solid black\">Lot</th><th width=\"200\" style=\"border:1px solid black\">DDM</th>" +
                "<th width=\"200\" style=\"border:1px solid black\">Quantité Livrée</th></tr><tbody>";

                // One table row is written for each content line, and each row repeats the
                // reclamation number in its first cell.
                foreach (var item in Reclamation_Contenus)
                {
                    body += "<tr style=\"border:1px solid black\">";

                    body += "<td style=\"border:1px solid black\" width=\"200\" align=\"center\">";
                    body += (this.Numero?.Value ?? string.Empty);
                    body += "</td>";


                    body += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                    body += item?.Ordre_Transport_Contenu?.Date_Livraison?.ToString("dd/MM/yyyy") ?? string.Empty;
                    body += "</td>";

                    body += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                    body += item?.Client?.Raison_Sociale ?? string.Empty;
                    body += "</td>";

                    body += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                    body += item?.Ordre_Transport?.Numero ?? string.Empty;
                    body += "</td>";

                    body += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                    body += (item?.Article?.Code_Article ?? string.Empty) + " " + (item?.Article?.Libelle_Facture ?? string.Empty);
                    body += "</td>";

                    body += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                    body += item?.Lot_Numero ?? string.Empty;
                    body += "</td>";

                    body += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                    body += item?.Lot_DDM?.ToString("dd/MM/yyyy") ?? string.Empty;
                    body += "</td>";

                    body += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                    // The delivered quantity is the supplier-claimed quantity divided by
                    // PCB_Colis, or by 1 when no article is set. For example, 48 with PCB_Colis 12
                    // shows 4. A null quantity leaves the cell number empty.
                    var qte = item?.Quantite_Reclamee_Fournisseur;
                    var pcb = item?.Article?.PCB_Colis ?? 1;
                    var value = qte != null ? qte / pcb : null;
                    body += value;
                    body += " ";
                    // The unit label is MappedInformation_Conditionnement when PCB_Palette equals
                    // 1, and "Colis" otherwise.
                    body += item?.Article?.PCB_Palette == 1 ? item?.Article?.MappedInformation_Conditionnement : "Colis";
                    body += "</td>";

                    body += "</tr>";
                }
                body += "</tbody></table>";
                // The amount to be invoiced is added only when the invoicing request is true.
                if (this?.Demande_Facturation?.Value == true)
                {
                    //je calcule le montant des avoirs
                    double totalAvoir = 0;
                    foreach (var item in this.Reclamation_Contenus)
                    {
                        // Lines without a client order detail use the supplier-claimed quantity;
                        // the others use Quantite_Reclamee.
                        var quantite = item?.Detail_Commande_Client == null ? item?.Quantite_Reclamee_Fournisseur : item?.Quantite_Reclamee;
                        // The unit price comes from the client invoice line first, then the client
                        // order, then the supplier invoice, then the supplier order, and is 0 when
                        // none exists.
                        var pu = item?.Detail_Facture_Client?.Prix_Unitaire ?? item?.Detail_Commande_Client?.Prix_Unitaire ?? item?.Detail_Facture_Fournisseur?.Prix_Unitaire ?? item?.Detail_Commande_Fournisseur?.Prix_Unitaire ?? 0;
                        // Each line is rounded to two decimals before it is added, so 3 × 1.333
                        // counts as 4.00. A null quantity counts as 0.
                        totalAvoir += Math.Round((quantite.GetValueOrDefault() * pu), 2);
                    }
                    // When the supplement label is not empty, its price and label are appended;
                    // otherwise the sentence ends with a period. The total is formatted with the
                    // current culture.
                    body += "<br /> Vous serez facturés de " + totalAvoir.ToString() + "€" + (((this.Supplement_Transporteur_Libelle.Value ?? string.Empty) != string.Empty) ? " + " + this.Supplement_Transporteur_Prix.Value.ToString() + "€ de " + this.Supplement_Transporteur_Libelle.Value : ".");
                }

                // Recipients fall back to an empty string. A null exchange subject adds nothing,
                // because concatenating null gives an empty string.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(this.Mails_Transporteur?.Value ?? String.Empty, ExchangeMail.MAIL_SUIVI, objet + " " + this.Echanges_Objet?.Value ?? String.Empty, paths, body);
            }
        }
    }
}
