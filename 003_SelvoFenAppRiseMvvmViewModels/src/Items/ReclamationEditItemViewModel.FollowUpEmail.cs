/*
 * Builds a follow-up email for the current reclamation and opens it as a new message through
 * OutlookManipulator. If the form has unsaved changes and the check is on, it asks the user
 * whether to save first. On yes it registers a callback that reopens the saved reclamation with a
 * post-validation action that calls SendMailClientCommandAsync(false), then runs the validate
 * command. In that case, or if the user declines, the method returns without composing anything.
 * Otherwise it builds a tagged subject and an HTML body with one table row per content line.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Constants;
using System.Windows;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Helpers;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        public async Task SetEmailContentAsync(bool testChanges = true)
        {
            if (HasChanges && testChanges)
            {
                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant d'envoyer un message ?"))
                {
                    // The callback reloads the saved item by id and yields null when nothing is
                    // found, so no form is reopened.
                    GetMyOwnFormToComeBackOnForm = async (id) =>
                    {
                        var itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(id, false);
                        return itemSaved is null ? null : new LazyViewModel<ReclamationEditItemViewModel>(() => new ReclamationEditItemViewModel(itemSaved, onEditItemValidatedActionAsynchronously: async (edititemvm) => await (edititemvm as ReclamationEditItemViewModel).SendMailClientCommandAsync(false)));
                    };
                    await ValidateAndComeBackCommand.Execute();
                }
                // Reached whether the user accepted or declined, so no mail is composed while
                // changes are pending.
                return;
            }

            // A new reclamation has no id yet, so one is predicted as the highest stored
            // Identifiant plus one: a maximum of 41 gives 42, and a null store result gives 0 + 1
            // = 1. When editing, the associated item's id is used, or 0 if there is none.
            var nouveauId = !IsEditing ? ((await DataAccessService.Current.ReclamationDataStore.GetItemsAsync(false))?.Max(x => x.Identifiant) ?? default(long)) + 1 : AssociatedItem?.Identifiant ?? default;

            // The subject prefix is the RECC follow-up tag for that id, then the reclamation
            // number, then " - ".
            var s = $"{SuiviTags.GetTag(TableCoupleCodeSuiviTagEnumValues.RECC.ToString(), nouveauId)} {Numero.Value ?? string.Empty} - ";

            List<string> cci_mail = null;

            var message_corps = string.Empty;
            message_corps = @"Bonjour,  <br />";
            // Any content line selects the plural wording; zero lines or a null collection selects
            // the singular wording with a line break. A missing date leaves the date text empty.
            message_corps += $@"Suite à votre réclamation {Numero_Client?.Value ?? string.Empty} du {Date_Reclamation?.Value.ToString("dd/MM/yyyy") ?? string.Empty} concernant {((Reclamation_Contenus?.Count() ?? default) > 0 ? @"les références suivantes :" : @"la référence suivante <br />")}";
            message_corps += @"<table style=""border:1px solid black""><thead><tr style=""border:1px solid black""><th width=""200"" style=""border:1px solid black"">Réclamation</th><th width=""200"" style=""border:1px solid black"">Client</th><th width=""200"" style=""border:1px solid black"">Facture</th><th width=""200"" style=""border:1px solid black"">Dénomination</th><th width=""200"" style=""border:1px solid black"">Lot</th><th width=""200"" style=""border:1px solid black"">DDM</th><th width=""200"" style=""border:1px solid black"">Quantité</th></tr><tbody>";
            // Each content line adds a row whose seven cells follow the header order. The first
            // cell repeats the reclamation's client number on every row.
            foreach (var c in Reclamation_Contenus)
            {
                message_corps += @"<tr style=""border:1px solid black"">";
                message_corps += @"<td style=""border:1px solid black"" width=""200"" align=""center"">";
                message_corps += $@"{Numero_Client?.Value ?? string.Empty}";
                message_corps += @"</td>";
                message_corps += @"<td width=""200"" align=""center"" style=""border:1px solid black"">";
                message_corps += $@"{c?.Client?.Raison_Sociale ?? string.Empty}";
                message_corps += @"</td>";
                message_corps += @"<td width=""200"" align=""center"" style=""border:1px solid black"">";
                message_corps += $@"{c.Facture_Client?.Numero ?? string.Empty}";
                message_corps += @"</td>";
                message_corps += @"<td width=""200"" align=""center"">";
                // Article code and billing label are joined with a space, so a missing article
                // leaves a single space.
                message_corps += $@"{c.Article?.Code_Article ?? string.Empty} {c.Article?.Libelle_Facture ?? string.Empty}";
                message_corps += @"</td>";

                message_corps += @"<td width=""200"" align=""center"">";
                message_corps += $@"{c.Lot_Numero ?? string.Empty}";
                message_corps += @"</td>";

                message_corps += @"<td width=""200"" align=""center"">";
                // If Lot_DDM has no value, the cell is left empty.
                message_corps += $@"{c.Lot_DDM?.ToString("dd/MM/yyyy") ?? string.Empty}";
                message_corps += @"</td>";

                message_corps += "<td width=\"200\" align=\"center\">";
                // A zero quantity shows as an empty cell: 0 gives "", 5 gives "5".
                message_corps += $@"{(c.Quantite_Reclamee == default ? string.Empty : c.Quantite_Reclamee.ToString())}";
                message_corps += "</td>";
                message_corps += @"</tr>";
            }
            message_corps += @"</tbody></table>";

            // The subject adds a space after the client number only when it is non-empty. For
            // example, number "R12" and subject "Retour" give "<prefix>  R12 Retour".
            OutlookManipulator.OpenNewMailAndTestOutlookInstalled(Mails_Client?.Value ?? string.Empty, ExchangeMail.MAIL_SUIVI,
                $"{s} {Numero_Client?.Value ?? string.Empty}{((Numero_Client?.Value ?? string.Empty) == string.Empty ? string.Empty : " ")}{Echanges_Objet?.Value ?? string.Empty}", cci_mail, message_corps);
        }
    }
}
