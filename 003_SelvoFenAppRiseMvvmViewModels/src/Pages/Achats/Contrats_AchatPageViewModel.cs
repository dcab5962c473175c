/*
 * Drives the purchase-contract list page by plugging contract-specific data access, security keys,
 * document-folder naming and a report into the generic CRUD page base. Add, edit and duplicate
 * each hand back a lazily wrapped edit view model. Duplicate also copies the detail lines with
 * their keys and amounts cleared and the dates moved one year ahead. A right-click action sends
 * one selected contract through Outlook as a PDF in a chosen language with an HTML body listing
 * its lines. It then flags the contract as sent, may advance its status, saves it, logs a chat
 * entry and refreshes the affected rows.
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
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Contrats_AchatPageViewModel : CrudPageViewModel<Vue_Contrat_Achat_List>
    {
        /// <summary>
        /// A null item yields a null name rather than throwing.
        /// </summary>
        public override string FuncForGED_DocumentName(Vue_Contrat_Achat_List item)
        {
            return item?.Numero;
        }

        public override string FuncForGED_DocumentFolder()
        {
            return "Contrats achat";
        }

        public override Func<Vue_Contrat_Achat_List, long> FuncToGetIdentifier()
        {
            return (x => x.Identifiant);
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Loads one view row by identifier from the contract data store and returns it typed
            // as object.
            return (async x => await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync(x));
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Page_Contrat_Achat_Ajout;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Page_Contrat_Achat_Edition;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Page_Contrat_Achat_Suppression;
        }

        /// <summary>
        /// EndConstructor runs last, after the base has received the page label and the French
        /// contract report.
        /// </summary>
        public Contrats_AchatPageViewModel() : base(ResourceKeys.PageLibelle_Contrat_Achat, Rapports.Contrat_Achat)
        {
            EndConstructor();
        }

        #region Methodes

        /// <summary>
        /// Being async void, this cannot be awaited, so legend entries appear only once the status
        /// query completes.
        /// </summary>
        public async override void SetLegende()
        {
            foreach (var c in await DataAccessService.Current.Statut_ContratDataStore.GetViewItemsAsync())
            {
                var bc = new System.Windows.Media.BrushConverter();
                // A status with no background gets a transparent brush, and the `as` cast gives
                // null if the converted brush is not a solid colour.
                var b = bc.ConvertFromString(c.BackgroundToSet ?? "Transparent") as System.Windows.Media.SolidColorBrush;
                AddLegende(c.Libelle, b);
            }
        }

        protected async override Task<IEnumerable<Vue_Contrat_Achat_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Select is deferred, so the time-stripping runs each time the sequence is enumerated
            // and mutates the loaded rows. For example, a start at 14:30 becomes midnight of the
            // same day.
            return (await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemsAsync()).Select(x =>
            {
                x.Date_Debut = x.Date_Debut.Date;
                x.Date_Fin = x.Date_Fin.Date;
                return x;
            });
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null entity tells the edit view model to create a new contract, and it is built
            // only when the lazy wrapper is first read.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Contrat_AchatEditItemViewModel(null);
            }));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Contrat_Achat_List item)
        {
            // Works on a clone so that the object returned by the data store is left unchanged by
            // the edits below.
            var itemDuplicate = Cloner.Clone(await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync(item?.Identifiant ?? 0));

            // A zero key makes the copy save as a new contract with status 1. AddYears keeps the
            // period length, so a contract ending 29 February ends on 28 February of the next
            // year.
            itemDuplicate.Contrat = 0;
            itemDuplicate.Statut_Contrat = 1L;
            itemDuplicate.Date_Debut = item.Date_Debut.AddYears(1);
            itemDuplicate.Date_Fin = item.Date_Fin.AddYears(1);

            var contentAchatEditItemVM = new Contrat_AchatEditItemViewModel(itemDuplicate);
            // Loading must finish before detail lines are added, because the detail collection is
            // read from this view model further down.
            await contentAchatEditItemVM.WaitUntilEndOfLoadingAsync(true);

            // Details come from the source contract, and each is cloned with every key zeroed so
            // the copy references neither the source contract nor its existing rows.
            await (await DataAccessService.Current.Contrat_AchatDataStore.GetDetails_Contrat_AchatAsync(item)).ForEachAsync(async x =>
            {
                var detailCopy = Cloner.Clone(x);

                detailCopy.Detail = 0;
                detailCopy.Detail_Contrat = 0;
                detailCopy.Base_Article = 0;
                detailCopy.Identifiant = 0;
                detailCopy.Contrat_Achat = 0;
                // The detail line is bound to the source contract's supplier.
                var detailContentVM = new Detail_Contrat_AchatItemViewModel(detailCopy, item.Fournisseur);

                await detailContentVM.WaitUntilEndOfLoadingAsync(false);


                // Cleared only after the detail view model has loaded, so quantity and both prices
                // start empty on the duplicated line.
                detailContentVM.Quantite = null;
                detailContentVM.Prix_Unitaire = null;
                detailContentVM.Prix_Base = null;

                // If the collection or its value is null, the copied line is silently dropped.
                contentAchatEditItemVM.Detail_Contrat_Achats?.Value?.TryToAdd(detailContentVM);
                ;
            });

            // Unlike AddAsync, the view model is already built here, so the lazy wrapper simply
            // returns it.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => contentAchatEditItemVM));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Contrat_Achat_List item)
        {
            // Reloads the row from the data store instead of editing the list instance directly.
            var itemUpdate = await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Contrat_AchatEditItemViewModel(itemUpdate)));
        }

        protected async override Task<bool?> DeleteAsync(Vue_Contrat_Achat_List item)
        {
            var result = await DataAccessService.Current.Contrat_AchatDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Contrat_Achat_List item)
        {
            // Each count of dependent rows is stored under a readable label, and a null query
            // result counts as zero.
            listAssociations.Add("Commande Fournisseur Contenu(s)", (await DataAccessService.Current.Contrat_AchatDataStore.GetDetails_Commande_FournisseurAsync(item))?.Count() ?? 0);
            listAssociations.Add("Contrat Vente Contenu(s)", (await DataAccessService.Current.Contrat_AchatDataStore.GetDetails_Contrat_VenteAsync(item))?.Count() ?? 0);
            return listAssociations;
        }

        #endregion Methodes

        #region actions plus

        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>()
            {
                GenerateActionSupplementaire("Envoi Outlook",FontAwesomeIcon.PaperPlaneOutline,async x=>await CreateMailAsync(), true),
            };
        }

        /// <summary>
        /// The loading flag covers only the mail creation, and each returned identifier is then
        /// refreshed in the list one at a time.
        /// </summary>
        protected async Task CreateMailAsync()
        {
            IsLoading = true;
            var identifiantsToRefresh = await CreateMailAsync(SelectedItems);
            IsLoading = false;
            await identifiantsToRefresh?.ForEachAsync(async x =>
            {
                await RefreshList_UpdateItem(x);
            });
        }

        /// <summary>
        /// A null item gives an empty list, which the main overload treats as nothing to send. The
        /// returned identifiers are ignored.
        /// </summary>
        public async static Task CreateMailAsync(Vue_Contrat_Achat_List selectedItem)
        {
            List<Vue_Contrat_Achat_List> selectedItems = new List<Vue_Contrat_Achat_List>();
            if (selectedItem != null)
                selectedItems.Add(selectedItem);
            await CreateMailAsync(selectedItems);
        }

        public async static Task<List<long>> CreateMailAsync(IEnumerable<Vue_Contrat_Achat_List> selectedItems)
        {
            List<long> toReturn = new List<long>();
            // More than one selection shows a notice and returns an empty list, and an empty or
            // null selection also ends with an empty list below.
            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }

            var selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
                var listPopupLang = new List<Tuple<long, string>>()
{
    new Tuple<long, string>(1L, "Français"),
    new Tuple<long, string>(2L, "Anglais")
};

                // An Item2 value of 1 selects French for both the report and the body, and any
                // other value selects English.
                var choice = MessageBoxService.Current.ShowMessageBoxWhithChoices("Merci de choisir la langue du contrat", listPopupLang);

                List<string> listattachement = new List<string>();

                var generatedFile = String.Empty;
                //impression du contrat
                var parameters = new { Identifiant = selectedItem.Identifiant };

                var libelle = selectedItem.Libelle;
                // Every invalid file-name and path character becomes a regex character class, so
                // each match in the label is replaced by "-", turning "A/B" into "A-B".
                var invalids = new String(Path.GetInvalidFileNameChars()) + new String(Path.GetInvalidPathChars());

                var removeInvalidChars = new Regex(string.Format("[{0}]", Regex.Escape(invalids)));
                libelle = removeInvalidChars.Replace(libelle ?? String.Empty, "-");

                // The report is rendered as PDF and downloaded to a temporary file named from the
                // contract number and the sanitised label.
                generatedFile = await (await ReportGenerator.CreateAndDownloadReportDocument(choice.Item2 == 1L ? Rapports.Contrat_Achat.Name : Rapports.Contrat_Achat_En.Name, parameters, "PDF", "FROM APP : Envoi à partir de l'APP (Contrats_AchatPageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant)).DownloadDocumentInTempFileAsync(selectedItem.Numero + "_" + libelle);

                listattachement.Add(generatedFile);

                var fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(selectedItem.Fournisseur);
                string msg = string.Empty;

                // The body starts with a greeting and then adds one line per contract detail,
                // giving the invoice label in the chosen language and the article code.
                msg = choice.Item2 == 1L ? "Bonjour, <br />Vous trouverez ci - joint le contrat " + selectedItem.Numero + " pour les produits suivants :<br />" : "Hello, <br /> Attached you will find the contract " + selectedItem.Numero + " for the following products:<br />";

                foreach (var x in await DataAccessService.Current.Contrat_AchatDataStore.GetDetails_Contrat_AchatAsync(selectedItem))
                {
                    msg += choice.Item2 == 1L ? "<br /> - " + x.Libelle_Facture + " Ref BREVANT : " + x.Code_Article : "<br /> - " + x.Libelle_Facture_En + " Ref BREVANT : " + x.Code_Article;
                }

                msg += choice.Item2 == 1L ? "<br /><br />Merci de nous retourner le contrat signé" : "<br /><br /> Please return the signed contract to us";

                // The recipient is the supplier's purchase-contract address, or null if the
                // supplier lookup returns nothing. The subject combines the tag built from "CA"
                // and the identifier with the label.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(fournisseur?.Email_Contrat_Achat, ExchangeMail.MAIL_SUIVI, SuiviTags.GetTag("CA", selectedItem.Identifiant) + " " + (selectedItem.Libelle ?? String.Empty), listattachement, msg);

                // The list row itself is modified and saved, and its status changes to 4 only when
                // the stored status identifier is 1.
                selectedItem.Envoye = true;
                if ((await DataAccessService.Current.Statut_ContratDataStore.GetItemAsync(selectedItem.Statut_Contrat))?.Identifiant == 1L)
                {
                    selectedItem.Statut_Contrat = 4L;
                }
                var resultUpdate = await DataAccessService.Current.Contrat_AchatDataStore.UpdateEntityAsync(selectedItem);

                // A chat entry is logged only when the update succeeds, and it is linked to the
                // contract through the identifier returned by the update.
                if (resultUpdate.Item1)
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi par mail", resultUpdate.Item2,
                       (chat, id) =>
                       {
                           chat.Contrat = id;
                       });
                }

                // The identifier is returned even if the update failed, so the caller refreshes
                // that row in either case.
                toReturn.Add(selectedItem.Identifiant);

                return toReturn;
            }

            return toReturn;
        }

        #endregion actions plus
    }
}
