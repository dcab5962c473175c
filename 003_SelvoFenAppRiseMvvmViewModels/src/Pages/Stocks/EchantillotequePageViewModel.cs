/*
 * Shows the pallets in stock for one depot in a CRUD page, and adds per-pallet panels for incoming
 * movements, outgoing movements, in-place moves and preparation lines. The header zone loads the
 * depots first and preselects one, and the item search then filters on that depot, on the sold-out
 * flag and on the MOM-only flag. When a pallet is selected, the four child loaders each query the
 * pallet data store and fill their own list and loading flag, and matching handlers turn the list
 * sizes into tab captions. Right-click actions cover correction, internal movement, lot change and
 * quality blocking or unblocking. The lot and blocking actions are static methods that work on a
 * list, so they can also be called from outside the page, and they return the identifiers that the
 * page then refreshes.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using FontAwesome.WPF;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    /// <summary>
    /// Pallets are keyed by their Identifiant, and single rows are re-read through the palette
    /// store's light item query.
    /// </summary>
    public class EchantillotequePageViewModel : CrudPageViewModel<Vue_Palette_List_Light_Stock>
    {
        #region Overrides


        public override Func<Vue_Palette_List_Light_Stock, long> FuncToGetIdentifier()
            => item => item.Identifiant;

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
            => async (Identifiant) => await DataAccessService.Current.PaletteDataStore.GetLightItemAsync(Identifiant);

        /// <summary>
        /// Each permission key is checked by the base page to enable adding, editing or deleting a
        /// pallet on this page.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Pool_Echantillotages_Page_Action_Ajouter_Palette_Button;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Pool_Echantillotages_Page_Action_Modifier_Palette_Button;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Pool_Echantillotages_Page_Action_Supprimer_Palette_Button;
        #endregion

        #region Properties

        /// <summary>
        /// Child lists are shown for the currently selected pallet, and each has its own caption
        /// string and loading flag.
        /// </summary>
        [Reactive] public List<Vue_Mouvement_Interne_List> ChildrenIn { get; set; }
        [Reactive] public List<Vue_Mouvement_Interne_List> ChildrenOut { get; set; }
        [Reactive] public List<Vue_Mouvement_Interne_List> ChildrenDeplacements { get; set; }
        [Reactive] public List<Vue_Preparation_Contenu_List> ChildrenPreparations { get; set; }
        [Reactive] public string ChildrenOutCount { get; set; }
        [Reactive] public bool ChildrenOutIsLoading { get; set; } = false;
        [Reactive] public string ChildrenInCount { get; set; }
        [Reactive] public bool ChildrenInIsLoading { get; set; } = false;
        [Reactive] public string ChildrenPreparationsCount { get; set; }
        [Reactive] public bool ChildrenPreparationsIsLoading { get; set; } = false;
        [Reactive] public string ChildrenDeplacementsCount { get; set; }
        [Reactive] public bool ChildrenDeplacementsIsLoading { get; set; } = false;

        /// <summary>
        /// When true, the search asks the store for sold-out pallets, because GetAllItemsAsync
        /// passes the negation of this flag.
        /// </summary>
        [Reactive] public bool EchantillotequeSoldees { get; set; }

        /// <summary>
        /// Starts as the first depot flagged IsEchantillons once LoadHeaderZoneAsync has run, and
        /// stays null if no depot has that flag.
        /// </summary>
        [Reactive] public Vue_Depot_List DepotSelectionne { get; set; }
        [Reactive] public List<Vue_Depot_List> List_Depot { get; set; }

        [Reactive] public bool ProduitsMOMOnly { get; set; }

        #endregion

        #region Methodes

        /// <summary>
        /// Builds the incoming history as an optional synthetic first row describing how the pallet
        /// entered stock, followed by stored incoming movements that changed pallet. With no
        /// selection, only the store rows for a null identifier are added.
        /// </summary>
        public async Task LoadChildrenInAsync()
        {
            ChildrenInIsLoading = true;
            List<Vue_Mouvement_Interne_List> children = new List<Vue_Mouvement_Interne_List>();
            // The synthetic row copies the pallet's current depot, address, quantity (0 when
            // null), reception date and receiving user, and the branches below then relabel it.
            if (SelectedItem != null)
            {
                Vue_Mouvement_Interne_List toAdd = new Vue_Mouvement_Interne_List();

                toAdd.MappedInformation_Depot_IN = SelectedItem.MappedInformation_Depot;
                toAdd.MappedInformation_Palette_IN = SelectedItem.Numero;
                toAdd.MappedInformation_Adresse_Depot_IN = SelectedItem.MappedInformation_Adresse_Depot;
                toAdd.Quantite = SelectedItem.Quantite ?? 0;
                toAdd.Date_Saisie = SelectedItem.Date_Reception;
                toAdd.MappedInformation_Salarie_Saisie = SelectedItem.MappedInformation_Utilisateur_Reception;

                // A pallet with no reception date is compared as if received now, so it never
                // falls into this branch. One received before the fixed cutoff is shown as initial
                // stock at its current address.
                if ((SelectedItem?.Date_Reception ?? DateTime.Now) < new DateTime(2021, 01, 01, 00, 00, 01))
                {
                    toAdd.MappedInformation_Type_Mouvement_Interne = "Stock Initial";
                    children.Add(toAdd);
                }
                else if (SelectedItem?.Detail_Commande_Fournisseur != null)
                {
                    toAdd.MappedInformation_Type_Mouvement_Interne = "Réception";
                    toAdd.MappedInformation_Adresse_Depot_IN = "QUAI";
                    toAdd.MappedInformation_Depot_IN = SelectedItem?.MappedInformation_Depot_Reception;
                    children.Add(toAdd);
                }
                else if (SelectedItem?.Avoir_Contenu_Client != null)
                {
                    toAdd.MappedInformation_Type_Mouvement_Interne = "Retour client";
                    toAdd.MappedInformation_Adresse_Depot_IN = "QUAI";
                    toAdd.MappedInformation_Depot_IN = SelectedItem?.MappedInformation_Depot_Reception;
                    children.Add(toAdd);
                }
                else
                {
                    // Pallets received after the cutoff that have neither a supplier order line
                    // nor a customer credit line are still labelled initial stock, but at the quay
                    // like a reception.
                    toAdd.MappedInformation_Type_Mouvement_Interne = "Stock Initial";
                    toAdd.MappedInformation_Adresse_Depot_IN = "QUAI";
                    toAdd.MappedInformation_Depot_IN = SelectedItem?.MappedInformation_Depot_Reception;
                    children.Add(toAdd);
                }
            }

            // Rows whose IN and OUT pallet are the same describe a move of the same pallet, so
            // they are left out here and shown by LoadChildrenDeplacementsAsync instead.
            children.AddRange((await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_INAsync(SelectedItem?.Identifiant))?.Where(x => x.Palette_IN != x.Palette_OUT).ToList() ?? new List<Vue_Mouvement_Interne_List>());

            ChildrenIn = children;
            ChildrenInIsLoading = false;
        }

        /// <summary>
        /// Uses the same outgoing-movement query as LoadChildrenOutAsync, but keeps the
        /// complementary rows: those where the pallet stayed the same.
        /// </summary>
        public async Task LoadChildrenDeplacementsAsync()
        {
            ChildrenDeplacementsIsLoading = true;
            ChildrenDeplacements = ((await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_OUTAsync(SelectedItem?.Identifiant))?.Where(x => x.Palette_IN == x.Palette_OUT))?.Select(x =>
            {
                // A same-pallet move without an outgoing address is relabelled as a storage move.
                // The row object is changed in place before it is collected.
                if (x?.Adresse_Depot_OUT == null)
                    x.MappedInformation_Type_Mouvement_Interne = "Rangement";
                return x;
            })?.ToList() ?? new List<Vue_Mouvement_Interne_List>();
            ChildrenDeplacementsIsLoading = false;
        }

        /// <summary>
        /// Keeps only the outgoing movements that moved stock to a different pallet. A null store
        /// result becomes an empty list, so the caption reads zero.
        /// </summary>
        public async Task LoadChildrenOutAsync()
        {
            ChildrenOutIsLoading = true;
            ChildrenOut = ((await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_OUTAsync(SelectedItem?.Identifiant))?.Where(x => x.Palette_IN != x.Palette_OUT))?.ToList() ?? new List<Vue_Mouvement_Interne_List>();
            ChildrenOutIsLoading = false;
        }

        public async Task LoadChildrenPreparationsAsync()
        {
            ChildrenPreparationsIsLoading = true;
            ChildrenPreparations = (await DataAccessService.Current.PaletteDataStore.GetPreparation_ContenuAsync(SelectedItem?.Identifiant))?.ToList() ?? new List<Vue_Preparation_Contenu_List>();
            ChildrenPreparationsIsLoading = false;
        }

        /// <summary>
        /// Must run before the item search, since GetAllItemsAsync reads DepotSelectionne and uses
        /// 0 as the depot identifier while it is null.
        /// </summary>
        protected override async Task LoadHeaderZoneAsync()
        {
            List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();
            DepotSelectionne = List_Depot.FirstOrDefault(x => x.IsEchantillons);
        }


        /// <summary>
        /// The three filters are forwarded as they are, except that the sold-out flag is inverted.
        /// For example, with EchantillotequeSoldees false the store receives true.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Palette_List_Light_Stock>> GetAllItemsAsync(System.Threading.CancellationToken cts)
       => await DataAccessService.Current.PaletteDataStore.GetViewLightStockItemsOfDepotAndSoldeOrNotAsync(DepotSelectionne?.Identifiant ?? 0, !EchantillotequeSoldees, ProduitsMOMOnly);


        /// <summary>
        /// Adds one count per related record type, so the base page can show what still references
        /// the pallet. A null store result counts as 0. Dictionary.Add throws if one of these
        /// labels is already a key.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Palette_List_Light_Stock item)
        {
            var mouvementsIn = await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_INAsync(item?.Identifiant);
            listAssociations.Add("Mouvement(s) Interne Entrée", mouvementsIn != null ? mouvementsIn.Count() : 0);
            var mouvementsOut = await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_OUTAsync(item?.Identifiant);
            listAssociations.Add("Mouvement(s) Interne Sortie", mouvementsOut != null ? mouvementsOut.Count() : 0);
            var inventaires = await DataAccessService.Current.PaletteDataStore.GetInventaire_ContenuAsync(item?.Identifiant);
            listAssociations.Add("Inventaire Contenu(s)", inventaires != null ? inventaires.Count() : 0);
            var preparations = await DataAccessService.Current.PaletteDataStore.GetPreparation_ContenuAsync(item?.Identifiant);
            listAssociations.Add("Préparation Contenu(s)", preparations != null ? preparations.Count() : 0);

            return listAssociations;
        }

        /// <summary>
        /// Builds extra context-menu entries, each made of a label, an icon, a callback and a flag.
        /// Correction, internal movement and the block/unblock pair each depend on a permission,
        /// while lot change is always added.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> List_Actions = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();

            if (SecurityService.Current.GetSecurity(SecurityKeys.Pool_ListStock_Page_Action_Correction_Palette_Menu))
                List_Actions.Add(GenerateActionSupplementaire("Correction", FontAwesomeIcon.CreativeCommons, async x =>
                {
                    await CorrectionAsync();
                }, true));

            if (SecurityService.Current.GetSecurity(SecurityKeys.Velmann_Actions_Ajouter_Mouvement_Interne_Menu))
                List_Actions.Add(GenerateActionSupplementaire("Mvt Interne", FontAwesomeIcon.Arrows, async x =>
                {
                    await MvtInterneAsync();
                }, true));
            List_Actions.Add(GenerateActionSupplementaire("Modifier Lot", FontAwesomeIcon.Lock, async x =>
               {
                   await ModifierLotPaletteAsync();
               }, true));

            // Blocking and unblocking share one permission, so both entries appear together or not
            // at all.
            if (SecurityService.Current.GetSecurity(SecurityKeys.GED_Actions_Bloquer_Runs_Menu))
            {
                List_Actions.Add(GenerateActionSupplementaire("Bloquer qualité", FontAwesomeIcon.Lock, async x =>
                 {
                     await BloquerQualitePaletteAsync();
                 }, true));
                List_Actions.Add(GenerateActionSupplementaire("Débloquer qualité", FontAwesomeIcon.Unlock, async x =>
                 {
                     await DebloquerQualitePaletteAsync();
                 }, true));
            }

            return List_Actions;
        }

        /// <summary>
        /// Opens the correction window lazily for SelectedItem. Only a multiple selection is
        /// refused, so zero or one selected row goes through.
        /// </summary>
        protected async Task CorrectionAsync()
        {
            if ((SelectedItems?.Count() ?? 0) > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire une correction sur plus d'une palette à la fois");
                return;
            }
            LazyViewModel<CorrectionPaletteWindowViewModel> lazyviewmodel = new LazyViewModel<CorrectionPaletteWindowViewModel>(() => new CorrectionPaletteWindowViewModel(SelectedItem), false);
            await lazyviewmodel.AutoNavigateAsync();
        }

        /// <summary>
        /// Same single-selection guard as CorrectionAsync, then waits for the movement window for
        /// SelectedItem to close.
        /// </summary>
        protected async Task MvtInterneAsync()
        {
            if ((SelectedItems?.Count() ?? 0) > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire un mouvement interne sur plus d'une palette à la fois");
                return;
            }
            MouvementPaletteWindowViewModel MouvementViewModel = new MouvementPaletteWindowViewModel(SelectedItem);
            await MouvementViewModel.ShowTheWindow();
        }


        /// <summary>
        /// Wraps one pallet in a list and drops the returned identifiers. A null pallet gives an
        /// empty list, and the list overload then does nothing.
        /// </summary>
        public static async Task ModifierLotPaletteAsync(Vue_Palette_List_Light_Stock selectedItem)
        {
            List<Vue_Palette_List_Light_Stock> List = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
                List.Add(selectedItem);

            await ModifierLotPaletteAsync(List);
        }

        /// <summary>
        /// Asks once for a lot number and date, then links every pallet to the matching lot,
        /// creating that lot first when none exists. Returns the identifiers of the pallets that
        /// were updated, so callers can refresh only those rows.
        /// </summary>
        public static async Task<List<long>> ModifierLotPaletteAsync(List<Vue_Palette_List_Light_Stock> selectedItems)
        {
            List<long> toReturn = new List<long>();
            // Null or empty input returns an empty list without opening the lot dialog.
            if (selectedItems?.Any() ?? false)
            {
                AskLotWindowViewModel askLot = new AskLotWindowViewModel();

                await askLot.ShowTheWindow();
                if (askLot.Result)
                {

                    string numerolot = askLot.Numero_Lot;
                    // A lot dialog left without a date uses today's date for both the lookup and
                    // the new lot's DLUO.
                    DateTime datelot = askLot.Date_Lot ?? DateTime.Today;

                    await selectedItems?.ForEachAsync(async currentItem =>
                    {
                        // The full pallet record is re-read because the light list row does not
                        // carry the fields that are written back.
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);

                        // A lot is looked up by number, supplier, article and date. A missing
                        // supplier or article is passed as 0.
                        var lot = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(numerolot, toupdate?.Fournisseur ?? 0, toupdate?.Article ?? 0, datelot);
                        if (lot == null)
                        {
                            Lot toInsert = new Lot();
                            toInsert.Article = toupdate?.Article ?? 0;
                            toInsert.Date_DLUO = datelot;
                            toInsert.Salarie_Saisie = ShellViewModel.Current.ConnectedUser.Identifiant;
                            toInsert.Date_Saisie = DateTime.Now;
                            toInsert.Fournisseur = toupdate?.Fournisseur ?? 0;
                            // Spaces are removed from the stored number. For example, "AB 12" is
                            // saved as "AB12".
                            toInsert.Numero = numerolot?.Replace(" ", string.Empty);

                            (bool correct, long Identifiant) = await DataAccessService.Current.LotDataStore.AddEntityAsync(toInsert);
                            // When the insert fails, the return below leaves only the lambda for
                            // this pallet. That pallet is not updated and does not appear in the
                            // returned identifiers.
                            if (correct)
                                lot = await DataAccessService.Current.LotDataStore.GetViewItemAsync(Identifiant);
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la sauvegarde du nouveau lot, contactez votre administrateur.");
                                return;

                            }

                        }
                        toupdate.Lot = lot.Identifiant;

                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);

                        // Records an automatic chat entry attached to the pallet, so the lot
                        // change shows in its history.
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Modification du lot", toupdate.Identifiant,
                           (chat, id) =>
                           {
                               chat.Palette = id;
                           });
                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }

                return toReturn;
            }

            return toReturn;
        }

        /// <summary>
        /// IsLoading covers only the store updates. The changed rows are refreshed afterwards, one
        /// identifier at a time, through RefreshList_UpdateItem.
        /// </summary>
        protected async Task ModifierLotPaletteAsync()
        {
            IsLoading = true;
            var updated = await ModifierLotPaletteAsync(SelectedItems.ToList());
            IsLoading = false;

            await updated?.ForEachAsync(async (x) =>
            {
                await RefreshList_UpdateItem(x);
            });


        }

        /// <summary>
        /// Single-pallet entry point with the same null handling as the lot variant.
        /// </summary>
        public static async Task BloquerQualitePaletteAsync(Vue_Palette_List_Light_Stock selectedItem)
        {
            List<Vue_Palette_List_Light_Stock> List = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
                List.Add(selectedItem);

            await BloquerQualitePaletteAsync(List);
        }

        /// <summary>
        /// Asks once for a confirmation with a reason, then marks every pallet as both blocked and
        /// quality-blocked, storing that reason. Returns the identifiers of the updated pallets.
        /// </summary>
        public static async Task<List<long>> BloquerQualitePaletteAsync(List<Vue_Palette_List_Light_Stock> selectedItems)
        {
            List<long> toReturn = new List<long>();
            if (selectedItems?.Any() ?? false)
            {
                // The prompt returns a confirmation flag in Item1 and the entered reason in Item2.
                var retour = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Souhaitez-vous rééllement bloquer cette(ces) Palette(s) ? Donnez la raison du blocage");

                if (retour.Item1)
                {
                    await selectedItems?.ForEachAsync(async (currentItem) =>
                    {
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);

                        // Both flags are set together, and DebloquerQualitePaletteAsync clears
                        // both.
                        toupdate.Bloque = true;
                        toupdate.Bloque_Qualite = true;
                        toupdate.Commentaire_Blocage = retour.Item2;

                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);

                        // Logs the block on the pallet's chat history after the update is saved.
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Blocage QUalité", toupdate.Identifiant,
                        (chat, id) =>
                        {
                            chat.Palette = id;
                        });

                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Same flow as the lot wrapper: show loading during the block, then refresh each returned
        /// row.
        /// </summary>
        protected async Task BloquerQualitePaletteAsync()
        {
            IsLoading = true;
            var updated = await BloquerQualitePaletteAsync(SelectedItems.ToList());
            IsLoading = false;

            await updated?.ForEachAsync(async (x) =>
            {
                await RefreshList_UpdateItem(x);
            });
        }

        /// <summary>
        /// Single-pallet entry point. A null pallet gives an empty list, and an empty list still
        /// shows the confirmation.
        /// </summary>
        public static async Task DebloquerQualitePaletteAsync(Vue_Palette_List_Light_Stock selectedItem)
        {
            List<Vue_Palette_List_Light_Stock> List = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
                List.Add(selectedItem);

            await DebloquerQualitePaletteAsync(List);
        }

        /// <summary>
        /// Clears both block flags and the block comment on every pallet after a yes/no
        /// confirmation, and returns the identifiers of the updated pallets.
        /// </summary>
        public static async Task<List<long>> DebloquerQualitePaletteAsync(List<Vue_Palette_List_Light_Stock> selectedItems)
        {
            List<long> toReturn = new List<long>();
            // Unlike the blocking path, this checks only for null, so an empty list still asks the
            // question but updates nothing.
            if (selectedItems != null)
            {
                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement débloquer  cette(ces) Palette(s) ?"))
                {
                    await selectedItems?.ForEachAsync(async (currentItem) =>
                    {
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);

                        toupdate.Bloque = false;
                        toupdate.Bloque_Qualite = false;
                        toupdate.Commentaire_Blocage = string.Empty;

                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);

                        await ChatGenerator.GenerateAndInsertChatAutomatic("Déblocage Qualité", toupdate.Identifiant,
                        (chat, id) =>
                        {
                            chat.Palette = id;
                        });

                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Wraps the static unblock for the current selection and refreshes each returned row
        /// afterwards.
        /// </summary>
        protected async Task DebloquerQualitePaletteAsync()
        {
            IsLoading = true;
            var updated = await DebloquerQualitePaletteAsync(SelectedItems.ToList());
            IsLoading = false;

            await updated?.ForEachAsync(async (x) =>
            {
                await RefreshList_UpdateItem(x);
            });
        }

        #endregion

        #region events
        /// <summary>
        /// Reacts to a change in the depot, sold-out or MOM-only filter by running the page search.
        /// The tuple values are not read, because GetAllItemsAsync reads the properties directly.
        /// </summary>
        private async void OnSearchChanged((bool IsEchantillotequeSoldees, Vue_Depot_List DepotSelectionne, bool ProduitsMOMOnly) x)
        {
            await SearchCommandAsync(true);
        }

        /// <summary>
        /// Each selection handler reloads a single child panel from the current SelectedItem, not
        /// from the argument it receives.
        /// </summary>
        private async void EntreeSortieSelectedItemAsync(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenInAsync();
        }

        private async void EntreeSortieSelectedItemAsync_Sortie(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenOutAsync();
        }
        private async void EntreeSortieSelectedItemAsync_Deplacement(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenDeplacementsAsync();
        }
        private async void EntreeSortieSelectedItemAsync_Preparation(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenPreparationsAsync();
        }
        /// <summary>
        /// Turns the incoming list size into its tab caption. For example, three rows give
        /// "Mouvements IN (3)", and a null list gives a count of 0.
        /// </summary>
        private void EntreeSortieList_Entrees_Changed(List<Vue_Mouvement_Interne_List> x)
        {
            ChildrenInCount = "Mouvements IN (" + (x?.Count() ?? 0) + ")";
        }
        private void EntreeSortieList_Sorties_Changed(List<Vue_Mouvement_Interne_List> x)
        {
            ChildrenOutCount = "Mouvements OUT (" + (x?.Count() ?? 0) + ")";
        }
        private void EntreeSortieList_Prepa_Changed(List<Vue_Preparation_Contenu_List> x)
        {
            ChildrenPreparationsCount = "Préparations (" + (x?.Count() ?? 0) + ")";
        }

        private void EntreeSortieList_Deplacements_Changed(List<Vue_Mouvement_Interne_List> x)
        {
            ChildrenDeplacementsCount = "Déplacements (" + (x?.Count() ?? 0) + ")";
        }


        #endregion
    }

}
