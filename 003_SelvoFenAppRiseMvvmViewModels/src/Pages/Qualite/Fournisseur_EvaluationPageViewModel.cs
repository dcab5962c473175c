/*
 * Backs a list page of supplier evaluation rows, with add, duplicate, edit and delete, and adds
 * right-click actions that mail an evaluation report in French, English or Spanish. The base class
 * runs the page and calls the overrides here to get row identifiers, security keys, the full list
 * and lazily built edit view-models. For a send, the instance method raises IsLoading and hands
 * SelectedItems to a static overload. That overload handles exactly one row: it gathers contact
 * addresses, builds a PDF into a temp file, opens a mail, then flags the row as sent and saves it.
 * The identifiers it returns tell the page which rows to refresh.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Reports;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    using Constants = SelvoFen.Constants;
    public class Fournisseur_EvaluationPageViewModel : CrudPageViewModel<Vue_Fournisseur_Evaluation_List>
    {
        #region Abstract Methods

        /// <summary>
        /// The base class uses this selector to match rows by Identifiant, for example when
        /// refreshing one updated row.
        /// </summary>
        public override Func<Vue_Fournisseur_Evaluation_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Given a row identifier, fetches that single item from the evaluation data store, boxed
        /// as object for the generic base.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() 
        { 
            return async x => await DataAccessService.Current.Fournisseur_EvaluationDataStore.GetViewItemAsync(x);
        }

        /// <summary>
        /// A null key would leave the action unrestricted, so each of these three overrides returns
        /// a specific key tied to its action.
        /// </summary>
        public override Constants.SecurityKeys? GetSecurityKey_Add()
        {
            return Constants.SecurityKeys.IHM_Qualite_Fournisseur_Evaluation_Add;
        }

        public override Constants.SecurityKeys? GetSecurityKey_Edit()
        {
            return Constants.SecurityKeys.IHM_Qualite_Fournisseur_Evaluation_Edit;
        }

        public override Constants.SecurityKeys? GetSecurityKey_Delete()
        {
            return Constants.SecurityKeys.IHM_Qualite_Fournisseur_Evaluation_Delete;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The base takes the page title resource and the report definition; EndConstructor must
        /// run last, after the base setup.
        /// </summary>
        public Fournisseur_EvaluationPageViewModel() : base(ResourceKeys.Title_Fournisseur_Evaluation_s, Rapports.Fournisseur_Evaluation)
        {
            EndConstructor();
        }


        #endregion

        #region Methods

        /// <summary>
        /// Loads every evaluation view row; the cancellation token is received but not passed to
        /// the store.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Fournisseur_Evaluation_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.Fournisseur_EvaluationDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// A null item means the edit view-model starts from an empty evaluation; the lazy wrapper
        /// delays building it until first use.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Fournisseur_EvaluationEditItemViewModel(null), false));
        }

        /// <summary>
        /// Reloads the full entity by identifier (0 when item is null) and clones it, so edits in
        /// the new form do not touch the fetched original.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Fournisseur_Evaluation_List item)
        {
            var toDuplicate = await DataAccessService.Current.Fournisseur_EvaluationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Fournisseur_Evaluation itemDuplicate = toDuplicate.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Fournisseur_EvaluationEditItemViewModel(itemDuplicate), false));
        }

        /// <summary>
        /// Unlike DuplicateAsync, the fetched entity is passed without a clone, so the form edits
        /// the loaded instance itself.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Fournisseur_Evaluation_List item)
        {
            var itemEdition = await DataAccessService.Current.Fournisseur_EvaluationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemEdition;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Fournisseur_EvaluationEditItemViewModel(itemUpdate), false));
        }

        /// <summary>
        /// Returns the store's nullable result unchanged, so the base can tell success, failure and
        /// no answer apart.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Fournisseur_Evaluation_List item)
        {
            var response = await DataAccessService.Current.Fournisseur_EvaluationDataStore.DeleteEntityAsync(item.Identifiant);
            return response;
        }
        /// <summary>
        /// Each tuple gives label, icon, handler and a flag; the number passed picks the body text:
        /// 1 French, 2 English, 3 Spanish.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Envoi FR", FontAwesomeIcon.EnvelopeOutline, async x => await SendReportAsync(1), true),
                GenerateActionSupplementaire("Envoi EN", FontAwesomeIcon.EnvelopeOutline, async x => await SendReportAsync(2), true),
                GenerateActionSupplementaire("Envoi ES", FontAwesomeIcon.EnvelopeOutline, async x => await SendReportAsync(3), true),
            };
        }
        protected async Task SendReportAsync(int language)
        {
            IsLoading = true;
            // IsLoading is reset as soon as the send returns, before the rows are refreshed.
            var modifiedItems = await SendReportAsync(language, SelectedItems);
            IsLoading = false;
            // Refreshes each row whose Envoye flag was just saved, so the list shows the new sent
            // state.
            await modifiedItems?.ForEachAsync(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Wraps one row in a list so callers that hold a single item reuse the same send logic; a
        /// null row yields an empty list and nothing is sent.
        /// </summary>
        public static async Task SendReportAsync(int language, Vue_Fournisseur_Evaluation_List selectedItem)
        {
            var listToSend = new List<Vue_Fournisseur_Evaluation_List>();
            if (selectedItem != null)
                listToSend.Add(selectedItem);
            await SendReportAsync(language, listToSend);
        }
        /// <summary>
        /// Only one evaluation can go out at a time: two or more rows show a notice and return an
        /// empty list.
        /// </summary>
        public static async Task<List<long>> SendReportAsync(int language, IEnumerable<Vue_Fournisseur_Evaluation_List> selectedItems)
        {
            var toReturn = new List<long>();
            // With a null sequence the lifted comparison is false, so it falls through and
            // FirstOrDefault also yields null.
            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément");
                return toReturn;
            }
            var selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
               
                // Builds a semicolon-separated recipient string from the supplier's contacts that
                // have an email and whose Parti flag is false.
                string mailto = string.Empty;
                var fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(selectedItem.Fournisseur);
                var contacts = await DataAccessService.Current.ContactDataStore.GetContactsOfEntrepriseAsync(fournisseur);
                foreach (var c in contacts.Where(c => c.Parti == false && c.Email != null))
                {
                    // An address already present in the string is skipped; the first one added has
                    // no leading separator, giving for example a@x;b@y.
                    mailto += mailto.Contains(c.Email) ? string.Empty : mailto == string.Empty ? c.Email : (";" + c.Email);
                }

                var msgfr = string.Empty;
                var msgen = string.Empty;
                var msges = string.Empty;

                // The three bodies are HTML fragments using br tags; the @annee placeholder is
                // filled in below.
                msgfr += "Bonjour, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                       Nous venons de procéder à l’évaluation de vos produits et services. <br />\r\n" +
                                    "Veuillez trouver en pièce jointe votre feuille d’évaluation qui récapitule les réclamations reçues sur l’année @annee, ainsi que les appréciations de l’équipe SELLEVIO. <br />\r\n" +
                                    "                                     <br />\r\n" +
                                    "Dans l’attente de vos commentaires et de votre plan d’action. Nous sommes à votre disposition si vous avez des questions.<br /><br />\r\n" +
                                    "\r\n" +
                                    "Cordialement<br /><br />\r\n" +
                                    "\r\n" +
                                    "L’équipe SELLEVIO\r\n";

                msgen += "Hello, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                       We have just evaluated your products and services. <br />\r\n" +
                                    "Please find attached your evaluation sheet which summarizes the complaints received for the year @annee, as well as the assessments of the SELLEVIO team. <br />\r\n" +
                                    "                                     <br />\r\n" +
                                    "Looking forward to your comments and action plan. We are at your disposal if you have any questions.<br /><br />\r\n" +
                                    "\r\n" +
                                    "Sincerely<br /><br />\r\n" +
                                    "\r\n" +
                                    "The SELLEVIO team\r\n";

                msges += "Hola, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                       Acabamos de evaluar sus productos y servicios. <br />\r\n" +
                                    "Adjuntado encontrará su hoja de evaluación que resume las denuncias recibidas para el año @annee, así como las valoraciones del equipo de SELLEVIO. <br />\r\n" +
                                    "                                     <br />\r\n" +
                                    "A la espera de sus comentarios y plan de acción. Quedamos a su disposición para calquiera pregunta.<br /><br />\r\n" +
                                    "\r\n" +
                                    "Atentamente<br /><br />\r\n" +
                                    "\r\n" +
                                    "El equipo SELLEVIO\r\n";
                // Uses the current calendar year, not the evaluation date, so a 2023 evaluation
                // sent during 2024 reads 2024.
                msgfr = msgfr.Replace("@annee", DateTime.Today.Year.ToString());
                msgen = msgen.Replace("@annee", DateTime.Today.Year.ToString());
                msges = msges.Replace("@annee", DateTime.Today.Year.ToString());

                var attachments = new List<string>();
                // Anonymous filter passed to the report generator; Language carries the same 1, 2
                // or 3 code as the body choice.
                var filtreGeneration = new
                {
                    FournisseurId = selectedItem.Identifiant,
                    Language = language,
                };
                // Creates the PDF report on the server, then saves it to a temp file named after
                // the supplier and the evaluation year, and returns that file's path.
                var pdfDownloadPath = await ReportGenerator.DownloadDocumentInTempFileAsync(
                    await ReportGenerator.CreateAndDownloadReportDocument(Rapports.Fournisseur_Evaluation.Name,
                    filtreGeneration, "PDF", "FROM APP : Envoi à partir de l'APP (Fournisseur_EvaluationPageViewModel.SendReportAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant), 
                    "Evaluation " + selectedItem.MappedInformation_Fournisseur + " " + selectedItem.Date_Evaluation.Year.ToString(), "PDF");               
                attachments.Add(pdfDownloadPath);

                // The subject starts with a tracking tag built from "EF" and the row identifier;
                // any language code other than 1 or 2 falls to the Spanish body.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(mailto, ExchangeMail.MAIL_SUIVI,
                     SuiviTags.GetTag("EF", selectedItem.Identifiant)+ "Evaluation Fournisseur SELLEVIO"
                    , attachments, language == 1 ? msgfr : language == 2 ? msgen : msges);
                // The row is marked as sent and saved once the mail helper returns; the code does
                // not check whether the mail was actually sent.
                selectedItem.Envoye = true;
                await DataAccessService.Current.Fournisseur_EvaluationDataStore.UpdateEntityAsync(selectedItem);
                // The identifier returned here lets the instance caller refresh just this row.
                toReturn.Add(selectedItem.Identifiant);
            }
            return toReturn;
        }

        #endregion

    }

}
