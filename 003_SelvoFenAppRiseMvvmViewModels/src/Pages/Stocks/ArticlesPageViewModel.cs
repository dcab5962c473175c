/*
 * Lists goods articles, those not flagged IsNotMarchandise, in a CRUD page and adds right-click
 * actions for them. Add, edit and duplicate reload the article by Identifiant from the article
 * datastore and hand it to an ArticleEditItemViewModel built lazily, all with the Marchandise
 * module origin. The extra actions mail technical-sheet PDFs, send an update window or a GDSN
 * post, and toggle archiving or set counter-validation. The archive and counter-validation work is
 * in static methods that take a list and return the Identifiants they touched, and the instance
 * wrappers refresh each of those rows.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    using DataStores;
    using Entities;
    using Entities_Lists;
    using Helpers;
    using ReactiveUI;
    using ReactiveUI.Legacy;
    using Services;
    using Strings.Enums;
    using Mvvm.ViewModels.Base;
    using Mvvm.ViewModels.Items;
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Media;
    using SelvoFen.Constants;
    using Constants = SelvoFen.Constants;
    using FontAwesome.WPF;
    using System.Collections.Generic;
    using System.IO;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
    using SelvoFen.App.Rise.Mvvm.ViewModels;
    using SelvoFen.InternalEntities;
    using SelvoFen.App.DataStores;
    using SelvoFen.Entities_Lists_Light;
    using SelvoFen.Extensions;
    using SelvoFen.Helpers;

    public class ArticlesPageViewModel : CrudPageViewModel<Vue_Article_List>
    {
        /// <summary>
        /// Maps a row to its Identifiant, the same key used for every datastore lookup in this
        /// class.
        /// </summary>
        public override Func<Vue_Article_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (long x) => await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(x);

        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.MVM_Gestion_Loc_Marchandises_Ajouter;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.MVM_Gestion_Loc_Marchandises_Editer;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.MVM_Gestion_Loc_Marchandises_Supprimer;
        }
        
        public ArticlesPageViewModel() :
        base(ResourceKeys.Gestion_Loc_des_Marchandises_File_Home_Title)
        {

            EndConstructor();
        }

        /// <summary>
        /// Adds a single legend entry, "Archivé" in tomato, for rows shown as archived.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Archivé", Brushes.Tomato);
        }

        protected override async Task<IEnumerable<Vue_Article_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            // Loads every article view item and keeps only those not flagged IsNotMarchandise, so
            // non-goods articles never reach this page.
            return (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync()).Where(x=>!x.IsNotMarchandise);
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The edit view model is created only when the LazyViewModel factory runs, and it has
            // no item, so it starts as a new article.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ArticleEditItemViewModel(comeFromModuleArticle: ComeFromModuleArticle.Marchandise)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Article_List item)
        {
            // Reloads the row from the datastore instead of using the grid instance, with
            // Identifiant 0 when the item is null.
            Vue_Article_List b = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The clone is what goes to the editor, so the loaded article is not the one being
            // edited.
            var itemDuplicate = b.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ArticleEditItemViewModel(itemDuplicate, comeFromModuleArticle: ComeFromModuleArticle.Marchandise)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Article_List item)
        {
            // Unlike DuplicateAsync, the freshly loaded instance itself goes to the editor without
            // a clone.
            Vue_Article_List b = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

           var itemUpdate = b;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ArticleEditItemViewModel(itemUpdate, comeFromModuleArticle: ComeFromModuleArticle.Marchandise)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Article_List item)
        {
            // Returns the datastore's nullable result as is, keyed by Identifiant.
            var delete = await DataAccessService.Current.ArticleDataStore.DeleteEntityAsync(item.Identifiant);

            return delete;
        }
        /// <summary>
        /// Builds the extra context-menu entries from the user's rights. Counter-validation needs
        /// Archivage_Contrevalidation. Archive, FT update and GDSN need the Bouton_Envoyer_FT key.
        /// "Envoi Mail FT" is added for every user.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            var toReturn = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();

            if (SecurityService.Current.GetSecurity(SecurityKeys.Archivage_Contrevalidation))
            {
                toReturn.Add(GenerateActionSupplementaire("Contrevalidation", FontAwesomeIcon.Venus,
                    async (x) => await ContreValidationAsync(), true));

               
            }
            if (SecurityService.Current.GetSecurity(SecurityKeys.MVM_Gestion_Loc_Marchandises_Bouton_Envoyer_FT))
            {
                toReturn.Add(GenerateActionSupplementaire("Archiver/Desarchiver", FontAwesomeIcon.Unlock,
                    async (x) => await ArchiverAsync(), true));
                toReturn.Add(GenerateActionSupplementaire("Envoi MAJ FT", FontAwesomeIcon.PaperPlane,
                    async (x) => await EnvoiMAJFTAsync(), true));
                toReturn.Add(GenerateActionSupplementaire("Envoi GDSN", FontAwesomeIcon.PaperPlane,
                    async (x) => await EnvoiGDSNAsync(), true));
            }
            toReturn.Add(GenerateActionSupplementaire("Envoi Mail FT", FontAwesomeIcon.PaperPlane,
                async (x) => await EnvoiMailFTAsync(), true));
            
            return toReturn;
        }

        protected async Task EnvoiMailFTAsync()
        {

            // Both FT sending actions are blocked for one fixed remote-connection environment
            // name, with an information message and no further work.
            if (ShellViewModel.Current.EnvironmentName == "LAP'S (Production à distance)")
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité Indisponible avec ce mode de connexion", true);
                return;
            }

            // With nothing selected the method does nothing and no mail opens.
            if (SelectedItems?.Count() >= 1)
            {
                
                // Choice 1 picks French sheets and choice 2 picks English ones. The filter below
                // checks only whether Item2 equals 1.
                var choices = new List<Tuple<long, string>>()
                {
                    new Tuple<long, string>(1, "Français"),
                    new Tuple<long, string>(2, "Anglais")
                };

                var retourchoices =
                    MessageBoxService.Current.ShowMessageBoxWhithChoices("Merci de séléctionner la langue de la fiche technique",
                        choices);

                var body = "Bonjour, Vous Trouverez ci-joint les fiches techniques des produits suivants :<br /><br />";
                var subject = string.Empty;

                // Collects the full paths of the chosen PDFs, one at most per article, for
                // attachment.
                var files = new List<string>();

                foreach (var article in SelectedItems)
                {
                    try
                    {
                        

                       // The folder name is the code, plus "_" and the temporary code when that
                       // one is not blank. For example, "A100" with "T5" gives "A100_T5", and
                       // "A100" with a blank temporary code gives "A100".
                       var codearticle = article.Code_Article + (string.IsNullOrWhiteSpace(article.Code_Article_Temp) ? string.Empty : "_" + article.Code_Article_Temp);

                       var codepath = Path.Combine(Constants.FoldersLocations.FICHESTECHNIQUES, codearticle);

                        if (Directory.Exists(codepath))
                        {
                            var directoryName = new DirectoryInfo(codepath);

                            var files1 = directoryName?.GetFiles("*.pdf");

                            FileInfo fileToPrint = null;

                            // French sheets are PDFs whose full path lacks "FT_En", and English
                            // sheets are those whose path contains it.
                            var filesToPrint = files1?.Where(file =>
                                retourchoices.Item2 == 1 ? !file.FullName.Contains("FT_En") : file.FullName.Contains("FT_En"));

                            // Only sheets written on or before the counter-validation date
                            // qualify. A fixed fallback limit is used when the article has no such
                            // date.
                            var limitdate = article?.Contrevalidation_FT_Date ?? new DateTime(2021, 1, 1);

                            if (filesToPrint != null && filesToPrint.Any())
                            {
                                // Keeps the most recently written sheet among those within the
                                // limit. For example, with sheets written two days and one day
                                // before the limit and one after it, the one-day-before sheet is
                                // chosen.
                                foreach (var file in filesToPrint)
                                {
                                    if (file.LastWriteTime <= limitdate)
                                    {
                                        if (fileToPrint != null)
                                        {
                                            if (file.LastWriteTime > fileToPrint.LastWriteTime)
                                            {
                                                fileToPrint = file;
                                            }
                                        }
                                        else
                                        {
                                            fileToPrint = file;
                                        }
                                    }
                                }
                                if (fileToPrint != null)
                                {
                                    files.Add(fileToPrint.FullName);
                                    // Lines of the HTML body name the article by Code_Article, or
                                    // by the temporary code when Code_Article is null.
                                    body += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : " + fileToPrint.Name + "<br /><br />";
                                }
                                else
                                {
                                    body += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : Pas de fiche technique disponible.<br /><br />";
                                }
                            }
                            else
                            {
                                body += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : Pas de fiche technique disponible.<br /><br />";
                            }

                               // Only articles whose folder exists add their code to the
                               // comma-separated subject list.
                               subject+= (subject != string.Empty ? ", " : string.Empty) + (article.Code_Article ?? article.Code_Article_Temp);
                        }
                        else
                        {
                            body += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : Pas de fiche technique disponible.<br /><br />";
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failure on one article shows its code and the error, then the loop
                        // goes on with the next article.
                        MessageBoxService.Current.ShowMessageBoxInformation(
                            "Erreur lors de la récupération de la FT du code " + (article.Code_Article ?? article.Code_Article_Temp) + " Erreur : " + ex.Message, true);
                    }
                }

                // Opens a draft mail with no recipients that holds the gathered attachments and
                // the HTML body.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, string.Empty, $"CONTOSO - Envoi de Fiche Technique ({subject})", files, body);
            }
        }
        protected async Task EnvoiMAJFTAsync()
        {
            if (ShellViewModel.Current.EnvironmentName == "LAP'S (Production à distance)")
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité Indisponible avec ce mode de connexion", true);
                return;
            }

            // Needs exactly one selected article, and that article must be counter-validated,
            // before the update window opens with it.
            if (SelectedItems?.Count() == 1)
            {
                if (((Article)this.SelectedItem).ContreValidation_FT)
                {
                    Window_Displayer_Service.Current.Get<Send_MAJ_FTViewModel>(Window_Displayer_Service_Keys.MVM, SelectedItem);
                }
                else
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'envoyer une FT non contre validée", true);
                }
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Un article à la fois svp", true);
            }
        }

        protected async Task EnvoiGDSNAsync()
        {
            // The data built here holds one selected item, so the send runs once per selected
            // item with that item alone.
            foreach (var item in SelectedItems)
            {
                var data = new PostData_GDSN();
                data.listArticles.Add(item);
                // Falls back to an empty Vue_Salarie_List when the connected user's employee
                // record is not found.
                data.salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current.ConnectedUser.Salarie) ?? new Vue_Salarie_List();

                await DataAccessService.Current.ArticleDataStore.GDSNSendArticlesAsync(data);
            }
        }
        /// <summary>
        /// Wraps one item in a list. A null item gives an empty list, which still brings up the
        /// confirmation prompt.
        /// </summary>
        public static async Task ArchiverAsync(Vue_Article_List selectedItem)
        {
            var selectedItems = new List<Vue_Article_List>();

            if ((object)selectedItem != null) selectedItems.Add(selectedItem);


            await ArchiverAsync(selectedItems);

        }
        /// <summary>
        /// Toggles Valide on each article after a single global confirmation and returns the
        /// Identifiants processed, or an empty list when declined or given null.
        /// </summary>
        public static async Task<List<long>> ArchiverAsync(List<Vue_Article_List> selectedItems)
        {

            var toReturn = new List<long>();

            if (
                selectedItems != null &&
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse(
                    "Souhaitez-vous rééllement archiver ou desarchiver cet(ces) Article(s) ?", true))
            {
                await selectedItems?.ForEachAsync(async (Vue_Article_List currentItem) =>
                {

                    // Works on a fresh copy from the datastore, not on the grid row.
                    var toupdate = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(currentItem.Identifiant);

                    toupdate.Valide = !toupdate.Valide;

                    // A false or null Valide after the toggle counts as archiving. With an
                    // original null, the toggle leaves null, so that article takes the archiving
                    // path.
                    if (!(toupdate.Valide ?? false))
                    {

                        // Archiving also archives the linked sales-contract lines, so a second
                        // confirmation is asked. Declining toggles Valide back before the update.
                        if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'archivage de cet article archivera automatiquement toutes les lignes de contrat vente associées." + Environment.NewLine + "Souhaitez vous vraiment continuer?", true))
                        {


                            // Only warns about articles that refer to this code as parent and
                            // changes nothing on them. The user is told to update them by hand.
                            var listarticleparent = await DataAccessService.Current.ArticleDataStore.GetArticlesReferentsOuEnfantAsync(toupdate.Identifiant);

                            if (listarticleparent.Any())
                            {
                                var message = "Attention, ce code est parent des codes suivants :";
                                foreach (var articlelight in listarticleparent)
                                {
                                    message += Environment.NewLine + articlelight.Code_Article + " " + articlelight.Libelle_Long;
                                }

                                message += Environment.NewLine + "Pensez à changer leur code parent.";

                                MessageBoxService.Current.ShowMessageBoxInformation(message, true);
                            }

                        }
                        else
                        {
                            toupdate.Valide = !toupdate.Valide;
                        }

                    }

                    await DataAccessService.Current.ArticleDataStore.UpdateEntityAsync(toupdate);

                    // Logs an automatic chat entry on the article, "Desarchivage" when Valide ends
                    // true and "Archivage" otherwise.
                    await ChatGenerator.GenerateAndInsertChatAutomatic((toupdate.Valide ?? false) ? "Desarchivage" : "Archivage", toupdate.Identifiant, (chat, id) => chat.Article = id);




                    toReturn.Add(toupdate.Identifiant);
                });
            }
            return toReturn;
        }
        /// <summary>
        /// Shows the loading state around the static archive call, then refreshes each returned row
        /// so the grid matches the datastore.
        /// </summary>
        async protected Task ArchiverAsync()
        {
            IsLoading = true;

            var retour = await ArchiverAsync(SelectedItems.ToList());

            IsLoading = false;

            await retour?.ForEachAsync(async (x) =>
            {



                await RefreshList_UpdateItem(x);

            });

        }
        /// <summary>
        /// Wraps one item in a list the same way as the single-item ArchiverAsync overload.
        /// </summary>
        public static async Task ContreValidationAsync(Vue_Article_List selectedItem)
        {
            var selectedItems = new List<Vue_Article_List>();

            if ((object)selectedItem != null) selectedItems.Add(selectedItem);


            await ContreValidationAsync(selectedItems);

        }
        /// <summary>
        /// After one confirmation, marks each article as counter-validated and returns the
        /// Identifiants updated.
        /// </summary>
        public static async Task<List<long>> ContreValidationAsync(List<Vue_Article_List> selectedItems)
        {

            var toReturn = new List<long>();

            if (selectedItems != null && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement contrevalider cet(ces) Article(s) ?", true))
            {
                await selectedItems?.ForEachAsync(async (Vue_Article_List currentItem) =>
                {

                    var toupdate = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(currentItem.Identifiant);

                    // Stamps the flag, the current time and the connected employee.
                    // EnvoiMAJFTAsync requires the flag, and EnvoiMailFTAsync uses the date as its
                    // sheet cutoff.
                    toupdate.ContreValidation_FT = true;
                    toupdate.Contrevalidation_FT_Date = DateTime.Now;
                    toupdate.ContreValidation_FT_Salarie = ShellViewModel.Current.ConnectedUser.Salarie;

                    await DataAccessService.Current.ArticleDataStore.UpdateEntityAsync(toupdate);

                    await ChatGenerator.GenerateAndInsertChatAutomatic("Contrevalidation", toupdate.Identifiant, (chat, id) => chat.Article = id);

                    toReturn.Add(toupdate.Identifiant);

                    // Runs label-module generation for the article after the update, passing 0 as
                    // employee when the connected user has none.
                    await DataAccessService.Current.ArticleDataStore.GenerationModulesEtiquettesAsync(DateTime.Now, ShellViewModel.Current.ConnectedUser.Salarie.GetValueOrDefault(), toupdate.Identifiant);
                });
            }
            return toReturn;
        }
        /// <summary>
        /// Same loading and refresh steps as the instance ArchiverAsync, around the
        /// counter-validation call.
        /// </summary>
        async protected Task ContreValidationAsync()
        {
            IsLoading = true;

            var retour = await ContreValidationAsync(SelectedItems.ToList());

            IsLoading = false;

            await retour?.ForEachAsync(async (x) =>
            {
                await RefreshList_UpdateItem(x);

            });

        }
    }
}
