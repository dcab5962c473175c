/*
 * A CRUD page view model lists article stock at a chosen date across the selected depots and adds
 * charting and mailing actions for the selected rows. LoadHeaderZoneAsync fills the depot list,
 * preselects one depot and caches the price and consumption series. GetAllItemsAsync then queries
 * stock using DateAAnalyser, the depots in DepotSelectionne and the ProduitsMOMOnly filter.
 * Editing a row opens a detail window instead of returning an edit view model. The price and
 * consumption charts filter the cached series, so they depend on LoadHeaderZoneAsync having run
 * first.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    public class StockFromArticlesPageViewModel : CrudPageViewModel<Vue_Stock_Article_List_A_Date>
    {

        #region Methods



        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.HistoriqueMVTStockList;
        }



        /// <summary>
        /// Loads the pallets available for the selected row's article and depot, with the most
        /// recent DLUO lot first. A null SelectedItem passes null identifiers to the store, and a
        /// null result becomes an empty list. ChildrenIsLoading is raised and lowered around the
        /// query.
        /// </summary>
        public async Task LoadChildrenAsync()
        {
            ChildrenIsLoading = true;
            Children = (await DataAccessService.Current.ArticleDataStore.GetPalettesDisponiblesAsync(this.SelectedItem?.Identifiant_Article, this.SelectedItem?.Identifiant_Depot))?.OrderByDescending(x => x.MappedInformation_DLUO_Lot).ToList() ?? new List<Vue_Palette_List>();
            ChildrenIsLoading = false;
        }

        #endregion Methods

        #region Properties

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Palette_List> Children { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public string ChildrenCount { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ChildrenIsLoading { get; set; }

        /// <summary>
        /// Filled once per header load with every price row; AfficherEvolutionPrixAsync filters it
        /// per article.
        /// </summary>
        public List<Vue_Prix_Stock_List> Vue_Prix_Stock_Lists { get; set; }

        /// <summary>
        /// Overwritten for each selected row that is charted, so it only holds the series of the
        /// last article shown.
        /// </summary>
        public List<Vue_Prix_Stock_List> Vue_Prix_Stock_Lists_SelectedArticle { get; set; }

        /// <summary>
        /// Filled once per header load with every consumption row; AfficherEvolutionConsoAsync
        /// filters it per article.
        /// </summary>
        public List<Vue_Consommation_Stock_List> Vue_Consommation_Stock_Lists { get; set; }

        public List<Vue_Consommation_Stock_List> Vue_Consommation_Stock_Lists_SelectedArticle { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateAAnalyser { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ProduitsMOMOnly { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Depot_List> List_Depot { get; set; }

        /// <summary>
        /// Sélection des dépôts à afficher
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public BindingList<Vue_Depot_List> DepotSelectionne { get; set; }

        #endregion Properties

        #region Protected Methods

        protected override async Task LoadHeaderZoneAsync()
        {
            List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();
            // DepotSelectionne must already exist, since Add is called on it. When the shell has
            // no selected depot, the depot flagged IsDefault is added; otherwise the depot whose
            // Identifiant matches the shell's depot is added.
            DepotSelectionne.Add(List_Depot.FirstOrDefault(x => (ShellViewModel.Current.SelectedDepot == null) ? x.IsDefault : x.Identifiant == ShellViewModel.Current.SelectedDepot?.Identifiant));

            Vue_Prix_Stock_Lists = (await DataAccessService.Current.PaletteDataStore.GetVue_Prix_Stock_ListAsync())?.ToList();

            Vue_Consommation_Stock_Lists = (await DataAccessService.Current.PaletteDataStore.GetVue_Consommation_Stock_ListAsync())?.ToList();
        }

        /// <summary>
        /// The depot identifiers are joined with commas, so depots 3 and 7 give "3,7". An empty or
        /// null selection sends an empty string, and the Any check keeps Aggregate from running on
        /// an empty sequence. When ProduitsMOMOnly is set, only rows flagged
        /// MappedInformation_Produit_MOM are kept. Rows are sorted by article code, then by depot.
        /// A null store result stays null.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Stock_Article_List_A_Date>> GetAllItemsAsync(CancellationToken cts)
        {
            var result = (await DataAccessService.Current.Vue_Stock_Articles_ListDataStore.Get_A_Date_And_DepotAsync(DateAAnalyser, DepotSelectionne?.Any() != true ? string.Empty : (DepotSelectionne?.Select(dep => dep?.Identifiant.ToString()).Aggregate((concat, str) => concat + "," + str)) ?? string.Empty))?.Where(x => ProduitsMOMOnly ? x.MappedInformation_Produit_MOM : true).OrderBy(x => x.Code_Article).ThenBy(x => x.Depot);

            return result;
        }


        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Stock_Article_List_A_Date item)
        {
            // The window receives the row together with DateAAnalyser, so it shows data for the
            // same analysis date as the list.
            if (item != null)
                Window_Displayer_Service.Current.Get<StockFromArticlesADateInformationsViewModel>(Window_Displayer_Service_Keys.StockFromArticlesADateInformationsWindow, new Tuple<Vue_Stock_Article_List_A_Date, DateTime>(item, DateAAnalyser));

            // Returning null means no in-page edit view model is created for the row.
            return await Task.FromResult<LazyViewModel<ObservableEditItemViewModel>>(null);
        }


        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Each handler ignores its argument and acts on SelectedItems, so an action covers all
            // selected rows, not only the row that was clicked.
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Evolution Prix Stock", FontAwesomeIcon.SortAmountAsc, async (x) => await AfficherEvolutionPrixAsync(), true),
                GenerateActionSupplementaire("Consomation Moyenne Stock", FontAwesomeIcon.SortAmountAsc, async (x) => await AfficherEvolutionConsoAsync(), true),
                GenerateActionSupplementaire("Envoi Mail FT", FontAwesomeIcon.PaperPlane, async (x) => await EnvoiMailFTAsync(), true),
            };
        }

        #endregion Protected Methods


        protected async Task EnvoiMailFTAsync()
        {
            #region Protections Acces extérieur
            // In this environment, identified by its exact name string, the action stops after an
            // information message.
            if (ShellViewModel.Current.EnvironmentName == "LAP'S (Production à distance)")
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité Indisponible avec ce mode de connexion", true);
                return;
            }
            #endregion
            // Nothing happens without a selection. Each row's article is fetched again, and rows
            // whose article is not found add nothing to the mail.
            if (SelectedItems?.Count() >= 1)
            {
                string message = "Bonjour, Vous Trouverez ci-joint les fiches techniques des produits suivants :<br /><br />";
                string subjectcodes = string.Empty;
                List<string> attachements = new List<string>();
                foreach (Vue_Stock_Article_List_A_Date item in SelectedItems)
                {
                    Vue_Article_List article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item.Identifiant_Article);
                    if (article != null)
                    {
                        try
                        {
                            // The folder name is the article code, followed by "_" and the
                            // temporary code when one exists; code "A100" with temporary code "T5"
                            // gives "A100_T5".
                            string FolderFTName = article.Code_Article + (string.IsNullOrWhiteSpace(article.Code_Article_Temp) ? string.Empty : "_" + article.Code_Article_Temp);
                            string fichierFtPath = Path.Combine(FoldersLocations.FICHESTECHNIQUES, FolderFTName);
                            if (Directory.Exists(fichierFtPath))
                            {
                                FileInfo[] files = new DirectoryInfo(fichierFtPath)?.GetFiles("*.pdf");
                                // The cutoff is the counter-validation date of the technical
                                // sheet, or a fixed fallback date when it is null. Among the PDFs
                                // whose path does not contain "FT_En", the loop keeps the one
                                // written most recently at or before the cutoff. If files were
                                // written on days 1 and 5 before the cutoff and another after it,
                                // the day 5 file is kept.
                                DateTime lastCreated = article?.Contrevalidation_FT_Date ?? new DateTime(2021, 01, 01);
                                FileInfo lastFile = null;
                                if (files?.Length > 0)
                                {
                                    foreach (var file in files.Where(x => !x.FullName.Contains("FT_En")))
                                    {
                                        if (file.LastWriteTime <= lastCreated)
                                        {
                                            if (lastFile != null)
                                            {
                                                if (file.LastWriteTime > lastFile.LastWriteTime)
                                                {
                                                    lastFile = file;
                                                }
                                            }
                                            else
                                            {
                                                lastFile = file;
                                            }
                                        }
                                    }
                                    // Only the chosen file is attached and named in the body; when
                                    // no file passes the cutoff, the body says no sheet is
                                    // available.
                                    if (lastFile != null)
                                    {
                                        attachements.Add(lastFile.FullName);
                                        message += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : " + lastFile.Name + "<br /><br />";
                                    }
                                    else
                                    {
                                        message += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : Pas de fiche technique disponible.<br /><br />";

                                    }
                                }
                                else
                                {
                                    message += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : Pas de fiche technique disponible.<br /><br />";
                                }

                                // Codes go into the subject only when the article's folder exists,
                                // even if no file was attached for them, and are separated by ",
                                // ".
                                subjectcodes += ((subjectcodes != string.Empty ? ", " : string.Empty) + (article.Code_Article ?? article.Code_Article_Temp));
                            }
                            else
                            {
                                message += (article.Code_Article ?? article.Code_Article_Temp) + " " + article.Libelle_Facture + " : Pas de fiche technique disponible.<br /><br />";
                            }
                        }
                        catch (Exception ep)
                        {
                            // An error on one article is reported in a message box, and the loop
                            // goes on to the next selected row.
                            MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la récupération de la FT du code " + (article.Code_Article ?? article.Code_Article_Temp) + " Erreur : " + ep.Message, true);
                        }
                    }
                }

                // The subject lists the collected codes in parentheses. The HTML body and the
                // attachment paths are passed on, even when no file was attached.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, string.Empty, "ORBALIS - Envoi de Fiche Technique (" + subjectcodes + ")", attachements, message);
            }

        }


        protected async Task AfficherEvolutionPrixAsync()
        {

            if (SelectedItems?.Count() >= 1)
            {
                foreach (Vue_Stock_Article_List_A_Date stock in SelectedItems)
                {
                    // For each selected row, the 12 most recent price entries for its article are
                    // kept and then sorted again in ascending order, so the chart reads oldest to
                    // newest. With 20 entries, the last 12 are shown in date order. Each selected
                    // row opens its own window.
                    Vue_Prix_Stock_Lists_SelectedArticle = Vue_Prix_Stock_Lists.Where(vs => vs.Article == stock.Identifiant_Article).OrderByDescending(vs => vs.Date).Take(12).OrderBy(vs => vs.Date).ToList();

                    string titreFenetre = "Evolution des prix";
                    string titre = "Référence " + stock.Code_Article.ToString() + " - " + stock.Libelle_Article;
                    string encours = "C3";

                    // Each point pairs DATE_STRING with Cout_Revient. The third slot is null
                    // because this chart has a single series.
                    ShowGraphiqueWindowViewModel graph = new ShowGraphiqueWindowViewModel(titreFenetre, titre, encours, Vue_Prix_Stock_Lists_SelectedArticle?.Select(vp => new Tuple<object, object, object>(vp.DATE_STRING, vp.Cout_Revient, null)).ToList());
                    graph.ShowTheWindow();
                }
            }
        }

        protected async Task AfficherEvolutionConsoAsync()
        {

            if (SelectedItems?.Count() >= 1)
            {
                foreach (Vue_Stock_Article_List_A_Date stock in SelectedItems)
                {
                    // The two legend entries match the two series passed below: stock consumption
                    // first, then direct consumption.
                    List<VirtualGrid.LegendeItem> legendesListAllAppearence = new List<VirtualGrid.LegendeItem>()
                    {
                        new VirtualGrid.LegendeItem("Dépôt", System.Windows.Media.Brushes.LightBlue),
                        new VirtualGrid.LegendeItem("Direct", System.Windows.Media.Brushes.LightGreen)
                    };
                    // As with prices, the last 12 consumption entries for the article are taken
                    // and shown oldest first.
                    Vue_Consommation_Stock_Lists_SelectedArticle = Vue_Consommation_Stock_Lists.Where(vs => vs.Article == stock.Identifiant_Article).OrderByDescending(vs => vs.Date).Take(12).OrderBy(vs => vs.Date).ToList();

                    string titreFenetre = "Evolution des consommations UVC";
                    string titre = "Référence " + stock.Code_Article.ToString() + " - " + stock.Libelle_Article;
                    string encours = "0 UVC";

                    // The second tuple slot carries Consommation_Stock and the third carries
                    // Consommation_Direct, in the same order as the legend.
                    ShowGraphiqueWindowViewModel graph = new ShowGraphiqueWindowViewModel(titreFenetre, titre, encours, Vue_Consommation_Stock_Lists_SelectedArticle?.Select(vp => new Tuple<object, object, object>(vp.DATE_STRING, vp.Consommation_Stock, vp.Consommation_Direct)).ToList(), legendesListAllAppearence);
                    graph.ShowTheWindow();
                }
            }
        }
    }
}
