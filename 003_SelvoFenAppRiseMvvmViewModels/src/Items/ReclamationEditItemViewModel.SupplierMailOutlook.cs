/*
 * Builds a supplier complaint mail for a reclamation and passes it to the Outlook helper, which
 * opens it as a new message. If there are unsaved edits and the caller asks for the check, the
 * method offers to save first and then returns. In that case it arranges for a reloaded edit view
 * model to call it again with the check turned off. Otherwise it builds a subject from a tracking
 * tag and the reclamation number, and writes the stored files to the temp folder as attachments
 * while no supplier message has been sent. It then renders an HTML table of the reclamation lines,
 * with an optional credit request.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using Microsoft.Win32;
using Microsoft.Xaml.Behaviors.Core;
using ReactiveUI;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<SelvoFen.Entities.Reclamation>
    {
        // Outlook variant of the supplier mail; the command runs SendMailFournisseurCommandAsync (ReclamationEditItemViewModel.Commands.cs).
        protected async Task SendMailFournisseurOutlookCommandAsync(bool testChanges)
        {
            string Sujet = string.Empty;
            List<string> Fichiers = null;
            string Corps = string.Empty;

            // Passing false for testChanges skips this prompt, which is how the reloaded view
            // model calls back in without asking again. Whichever answer the user gives, the
            // method returns here without opening a mail.
            if (this.HasChanges && testChanges)
            {
                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant d'envoyer un message ?", true))
                {
                    // This callback is kept on the view model and receives the id of the saved
                    // reclamation. It reloads that record and wraps a new edit view model whose
                    // completion action resumes this method with testChanges false. A null result
                    // from the store yields null instead of a view model.
                    GetMyOwnFormToComeBackOnForm = async (long id) =>
                    {
                        Vue_Reclamation_List itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(id);

                        if (itemSaved != null)
                            return new LazyViewModel<ReclamationEditItemViewModel>(() => new ReclamationEditItemViewModel(itemSaved, null, async (object edititemvm) => { await (edititemvm as ReclamationEditItemViewModel).SendMailFournisseurOutlookCommandAsync(false); }));
                        else return null;
                    };

                    // The save runs only after the callback is in place, so that the return to the
                    // form can use it.
                    await this.ValidateAndComeBackCommand.Execute();
                }

                return;
            }

            // Le sujet du mail reproduit l'identifiant de la réclamation ainsi que son numéro
            long identifiant = 0;

            // An edited reclamation uses its own identifier. A new one has none yet, so the code
            // predicts one as the highest stored identifier plus one. For example, a stored
            // maximum of 41 gives 42, and a null list from the store gives 1.
            if (this.IsEditing)
                identifiant = (this.AssociatedItem as EntityWithoutCreationInformations)?.Identifiant ?? 0;
            else
                identifiant = ((await DataAccessService.Current.ReclamationDataStore.GetItemsAsync())?.Max(x => x.Identifiant) ?? 0) + 1;

            // The subject ends with " - ", and the mail subject later appends a space and the
            // exchange object. For example, the result reads "tag number -  object".
            Sujet = SuiviTags.GetTag("RECF", identifiant) + " " + this.Numero.Value + " - ";

            // Les fichiers apparaissent si et seulement si aucun message n'a été envoyé au fournisseur
            if (!(this.Reclamation_Suivis_Fournisseur?.Any(x => x.Envoi) ?? false))
            {
                // Attachments are gathered only while no supplier follow-up is flagged as sent.
                // Otherwise Fichiers stays null and the mail opens with no files.
                Fichiers = new List<string>();

                foreach (Vue_FILE_LAPS_List laps in this.File_Laps.Value)
                    try
                    {
                        // Content already loaded on the item is used as is. Otherwise it is
                        // fetched by identifiant from the file store.
                        byte[] bytes = laps.Contenu ?? await DataAccessService.Current.FILE_LAPSDataStore.GetContentAsync(laps.Identifiant);
                        string extension = laps.Nom_Fichier.Split('.').Last();
                        // The file gets a random 25-character name in the temp folder and keeps
                        // the original extension, taken as the text after the last dot.
                        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), FilenameGenerator.GenerateRandomName(25) + "." + extension);

                        System.IO.File.WriteAllBytes(path, bytes);
                        Fichiers.Add(path);
                    }
                    catch (Exception e)
                    {
                    }
            }

            // Les fichiers fournisseur apparaissent si et seulement si aucun message n'a été envoyé
            Corps = string.Empty;

            if (!(this.Reclamation_Suivis_Fournisseur?.Any(x => x.Envoi) ?? false))
            {
                Fichiers = new List<string>();

                foreach (Vue_FILE_LAPS_List laps in this.File_Laps.Value)
                    try
                    {
                        byte[] bytes = laps.Contenu ?? await DataAccessService.Current.FILE_LAPSDataStore.GetContentAsync(laps.Identifiant);
                        string extension = laps.Nom_Fichier.Split('.').Last();
                        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), FilenameGenerator.GenerateRandomName(25) + "." + extension);

                        System.IO.File.WriteAllBytes(path, bytes);
                        Fichiers.Add(path);
                    }
                    catch (Exception e)
                    {
                    }
            }

            // Le corps présente bien entendu un tableau résumant les informations techniques de la réclamation
            Corps = "Bonjour,  <br />";
            Corps += "Une anomalie a été détectée concernant " + (this.Reclamation_Contenus?.Count() > 0 ? "les références suivantes :" : "la référence suivante <br />");
            Corps += "<table style=\"border:1px solid black\"><thead><tr style=\"border:1px solid black\"><th width=\"200\" style=\"border:1px solid black\">Réclamation</th><th width=\"200\" style=\"border:1px solid black\">Fournisseur</th><th width=\"200\" style=\"border:1px solid black\">Facture</th><th width=\"200\" style=\"border:1px solid black\">Commande</th><th width=\"200\" style=\"border:1px solid black\">Dénomination</th><th width=\"200\" style=\"border:1px solid black\">Lot</th><th width=\"200\" style=\"border:1px solid black\">DDM</th><th width=\"200\" style=\"border:1px solid black\">Quantité</th></tr><tbody>";

            string SigleDevise = string.Empty;

            // Each reclamation line gives one table row. Null parts of a line, such as a missing
            // supplier, invoice or order, leave their cells empty.
            foreach (var contenu in this.Reclamation_Contenus)
            {
                Corps += "<tr style=\"border:1px solid black\">";
                Corps += "<td style=\"border:1px solid black\" width=\"200\" align=\"center\">";
                Corps += this.Numero?.Value ?? string.Empty;
                Corps += "</td>";
                Corps += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                Corps += contenu?.Fournisseur?.Raison_Sociale ?? string.Empty;
                Corps += "</td>";
                Corps += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                Corps += (contenu?.Facture_Fournisseur?.Numero_Fournisseur ?? string.Empty) + " // " + (contenu?.Facture_Fournisseur?.Numero_Interne ?? string.Empty);
                Corps += "</td>";
                Corps += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                Corps += contenu?.Commande_Fournisseur?.Numero ?? string.Empty;
                Corps += "</td>";
                Corps += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                Corps += (contenu?.Article?.Code_Article ?? string.Empty) + " " + (contenu.Article as Base_Article)?.Libelle_Facture ?? string.Empty;
                Corps += "</td>";
                Corps += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                Corps += contenu?.Lot_Numero ?? string.Empty;
                Corps += "</td>";
                Corps += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                // The DDM date is written as day/month/year, and the cell stays empty when there
                // is no date.
                Corps += (contenu?.Lot_DDM?.ToString("dd/MM/yyyy")) ?? string.Empty;
                Corps += "</td>";
                Corps += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                // A claimed quantity of zero shows as an empty cell instead of "0".
                Corps += (contenu.Quantite_Reclamee_Fournisseur != 0 ? (double?)contenu.Quantite_Reclamee_Fournisseur : null)?.ToString() ?? string.Empty;
                Corps += "</td>";
                Corps += "</tr>";

                // The currency comes from the invoice, or from the order when the invoice has
                // none. It is reassigned on every row, so after the loop SigleDevise holds the
                // currency of the last row.
                SigleDevise = (await DataAccessService.Current.DeviseDataStore.GetViewItemAsync(contenu?.Facture_Fournisseur?.Devise ?? contenu?.Commande_Fournisseur?.Devise))?.Sigle;
            }

            Corps += "</tbody></table><br />";

            Corps += "Sujet : " + this.Echanges_Objet.Value + "<br />";

            // The credit paragraph is added only when a supplier credit is requested.
            if (this?.Demande_Avoir_Fournisseur?.Value == true)
            {
                double prixtotal = 0;

                foreach (var rclcont in this.Reclamation_Contenus)
                    prixtotal += Math.Round((rclcont?.Quantite_Reclamee_Fournisseur ?? 0) * (rclcont?.Prix_Reclame_Fournisseur ?? 0), 2);

                // The supplement is added as "+ price currency de label" only when its label is
                // non-empty. The paragraph ends by asking the supplier to quote the reclamation
                // number. The finished body, subject, recipients and attachment paths then go to
                // the Outlook helper together with the tracking mailbox.
                Corps += "<br /> Merci d’avance pour vos commentaires et actions correctives ainsi que de nous faire parvenir un avoir de " + prixtotal.ToString() + SigleDevise +
                    ((this.Supplement_Fournisseur_Libelle.Value ?? string.Empty) != string.Empty ? " + " + this.Supplement_Fournisseur_Prix.Value.ToString() + SigleDevise + " de " + this.Supplement_Fournisseur_Libelle.Value : string.Empty) +
                    " en rappelant la référence de cette réclamation : " + this.Numero.Value;
            }

            // Commande
            OutlookManipulator.OpenNewMailAndTestOutlookInstalled(
                this.Mails_Fournisseur?.Value ?? string.Empty,
                ExchangeMail.MAIL_SUIVI,
                Sujet + " " + (this.Echanges_Objet?.Value ?? string.Empty),
                Fichiers,
                Corps);
        }
    }
}
