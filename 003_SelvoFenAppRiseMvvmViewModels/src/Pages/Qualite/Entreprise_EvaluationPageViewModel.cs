/*
 * Connects the CRUD page base to the Entreprise_Evaluation data store and adds two right-click
 * actions. The send action runs on the selected row. It collects the active contact addresses of
 * that row's company and renders the evaluation report as a PDF in a temp file. It then opens a
 * prefilled mail with that file attached and marks the evaluation as sent. The generate action
 * finds the companies due for evaluation for the previous calendar year and lets the user pick
 * some in a dialog. It adds one blank evaluation per pick and then refreshes the list. Add,
 * duplicate, edit and delete follow the same pattern as the other CRUD pages.
 */
using FontAwesome.WPF;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
// ReSharper disable All

#region RaltaLor
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class Entreprise_EvaluationPageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Entreprise_Evaluation_List>
    {
        /// <summary>
        /// Rows are identified by Identifiant, which is also the key given to the store lookup.
        /// </summary>
        public override Func<SelvoFen.Entities_Lists.Vue_Entreprise_Evaluation_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.Entreprise_EvaluationDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Entreprise_Evaluation_AddButton_Enabled;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Entreprise_Evaluation_EditButton_Enabled;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Entreprise_Evaluation_DeleteButton_Enabled;
        }

        /// <summary>
        /// The report passed here is the one SendReportAsync renders by name.
        /// </summary>
        public Entreprise_EvaluationPageViewModel() : base(SelvoFen.Strings.Enums.ResourceKeys.Evaluation_Prestataire, Rapports.Evaluation_Prestataire)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<SelvoFen.Entities_Lists.Vue_Entreprise_Evaluation_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.Entreprise_EvaluationDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Entreprise_EvaluationEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(SelvoFen.Entities_Lists.Vue_Entreprise_Evaluation_List item)
        {
            // A null row falls back to identifier 0 before the store lookup.
            var toBeDuplicate = await DataAccessService.Current.Entreprise_EvaluationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The clone keeps the duplicate's edits off the fetched instance.
            var itemDuplicate = Cloner.Clone(toBeDuplicate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Entreprise_EvaluationEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(SelvoFen.Entities_Lists.Vue_Entreprise_Evaluation_List item)
        {
            var toBeUpdated = await DataAccessService.Current.Entreprise_EvaluationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // No copy is made for editing; the editor receives the fetched instance itself.
            var itemUpdate = toBeUpdated;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Entreprise_EvaluationEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(SelvoFen.Entities_Lists.Vue_Entreprise_Evaluation_List item)
        {
            var successfullyDeleted = await DataAccessService.Current.Entreprise_EvaluationDataStore.DeleteEntityAsync(item.Identifiant);
            return successfullyDeleted;
        }

        /// <summary>
        /// Each tuple holds the label, the icon, the action and a flag. Sending is always offered.
        /// Generation is added only when the connected user's security grants its key. Both actions
        /// ignore their argument and act on page state.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            var actionsSupplementaires = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();
            actionsSupplementaires.Add(GenerateActionSupplementaire("Envoi", FontAwesomeIcon.Print, async x => await SendReportAsync(), true));
            if (SecurityService.Current.GetSecurity(SecurityKeys.Entreprise_Evaluation_Button_CommandeEvaluation_Enabled))
            {
                actionsSupplementaires.Add(GenerateActionSupplementaire("Générer les évaluations Prestataires", FontAwesomeIcon.CreativeCommons, async x => await GenererEvaluationsAsync(), true));
            }
            return actionsSupplementaires;
        }
        public async Task SendReportAsync()
        {
            // With no selected row the method does nothing.
            if (SelectedItem != null)
            {
                var mailto = string.Empty;
                // The company is looked up from the row's Entreprise identifier so its contacts
                // can be listed.
                var entreprise = await DataAccessService.Current.EntrepriseDataStore.GetViewItemAsync(SelectedItem.Entreprise);
                // Only contacts whose Parti equals false and that have an Email are used.
                foreach (var contactDestinataire in (await DataAccessService.Current.ContactDataStore.GetContactsOfEntrepriseAsync(entreprise)).Where(c => c.Parti == false && c.Email != null))
                {
                    // Builds a semicolon-separated list with no repeats. For contacts a@x, b@x and
                    // a@x, the steps give "a@x", then "a@x;b@x", and the third is skipped because
                    // the text already contains it.
                    mailto += mailto.Contains(contactDestinataire.Email) ? string.Empty : mailto == string.Empty ? contactDestinataire.Email : ";" + contactDestinataire.Email;
                }
                string msgfr = string.Empty;
                msgfr = msgfr + "Bonjour,<br /><br />\r\n\r\n                        Dans le cadre de notre amélioration continue, nous avons procédé à l’évaluation de vos produits et services.<br />\r\n                        Vous trouverez en pièce jointe votre feuille d’évaluation qui récapitule l’appréciation de notre courant d’affaires.<br /><br />\r\n\r\n                        Dans l’attente de vos commentaires et de votre plan d’action, nous sommes à votre disposition si vous avez des questions.<br /><br />\r\n\r\n                        Cordialement,<br /><br />\r\n\r\n                        L’équipe SELLEVIO.\r\n";
                msgfr = msgfr.Replace("@annee", DateTime.Today.Year.ToString());
                List<string> attachments = new List<string>();
                // The report parameter object carries only the evaluation's identifier.
                var report =
                        new
                        {
                            P_Identifiant = SelectedItem!.Identifiant
                        };
                // The report is rendered as PDF for the connected user and saved to a temp file
                // named from the company label and the evaluation year, for example "Evaluation
                // ACME 2023". The returned path becomes the single attachment.
                string FilePath = await ReportGenerator.DownloadDocumentInTempFileAsync(await ReportGenerator.CreateAndDownloadReportDocument(Rapports.Evaluation_Prestataire.Name, report, "PDF", "FROM APP : Envoi à partir de l'APP (Entreprise_EvaluationPageViewModel.SendReportAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant), "Evaluation " + SelectedItem.MappedInformation_Entreprise + " " + SelectedItem!.Date_Evaluation.Year.ToString());
                attachments.Add(FilePath);
                // Opens a new mail for the collected recipients. The subject starts with the
                // tracking tag built from "EE" and the evaluation identifier.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(mailto, SelvoFen.Helpers.ExchangeMail.MAIL_SUIVI, SuiviTags.GetTag("EE", SelectedItem!.Identifiant) + "Evaluation Prestataire SELLEVIO (" + SelectedItem.MappedInformation_Entreprise + ")", attachments, msgfr);
                // The record is reloaded and flagged Envoye as soon as the mail is opened; no
                // outcome of the mail is checked first.
                var itemToModify = await DataAccessService.Current.Entreprise_EvaluationDataStore.GetViewItemAsync(SelectedItem?.Identifiant);
                if (itemToModify != null)
                {
                    (itemToModify as Entreprise_Evaluation)!.Envoye = true;
                    await DataAccessService.Current.Entreprise_EvaluationDataStore.UpdateEntityAsync((Entreprise_Evaluation)itemToModify);
                }
            }
        }
        public async Task GenererEvaluationsAsync()
        {
            // The window is the whole previous calendar year: when today falls in year Y, it runs
            // from 1 January to 31 December of Y-1.
            var PrestatairesAEvaluer = (await DataAccessService.Current.EntrepriseDataStore.GetPrestatairesAEvaluerAsync(new DateTime(DateTime.Today.Year - 1, 1, 1), new DateTime(DateTime.Today.Year - 1, 12, 31)))?.ToList();
            List<Tuple<long, string, string>> entreprises = new List<Tuple<long, string, string>>();
            foreach (var entreprise in PrestatairesAEvaluer)
            {
                // Each tuple is (identifier, company name, free comment). Item2 names the company
                // in error messages, and Item3 becomes the new evaluation's Objet.
                entreprises.Add(new Tuple<long, string, string>(entreprise.Identifiant, entreprise.Raison_Sociale, entreprise.Commentaire_Libre));
            }
            var dialog = Window_Displayer_Service.Current.Get<Choix_EntrepriseViewModel>(Window_Displayer_Service_Keys.Choix_Entreprise, entreprises);
            // Evaluations are created only when the dialog's Result is true.
            if (dialog.Result)
            {
                IsLoading = true;
                // Only entries ticked in the dialog produce an evaluation.
                foreach (var entreprise in dialog.List?.Where(l => l.Selected))
                {
                    Entreprise_Evaluation newItem = new Entreprise_Evaluation();
                    // Identifiant 0 marks a record that does not exist yet. The evaluation date is
                    // today, while the entry stamp takes the current time and the connected user.
                    newItem.Identifiant = 0;
                    newItem.Entreprise = entreprise.Item.Item1;
                    newItem.Objet = entreprise.Item.Item3;
                    newItem.Date_Evaluation = DateTime.Today;
                    newItem.Salarie_Saisie = ShellViewModel.Current.ConnectedUser.Identifiant;
                    newItem.Date_Saisie = DateTime.Now;
                    var result = await DataAccessService.Current.Entreprise_EvaluationDataStore.AddEntityAsync(newItem);
                    // A failed add only shows a message naming the company; the loop goes on with
                    // the remaining selections.
                    if (result.Item1 == false)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de l'ajout de l'évaluation de l'entreprise " + entreprise.Item.Item2, true);
                    }
                }
                IsLoading = false;
                // Reloads the list so the new evaluations appear.
                await SearchCommandAsync(true);
            }
        }

    }
}
#endregion
