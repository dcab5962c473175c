/*
 * Backs a stock page that lists pallet rows and runs stock operations on the selected ones. The
 * base CRUD page loads rows through GetAllItemsAsync, which filters by the depot chosen in the
 * header, the sold-out switch and the ProduitsMOMOnly switch. When a row is selected, four loaders
 * fill the inbound, outbound, relocation and preparation child lists, and the count handlers turn
 * each list into a tab label. The right-click menu is built from the user's security keys. Its
 * actions write Mouvement_Interne records, duplicate pallets, create lots or add inventory lines
 * through DataAccessService, then refresh the changed rows by identifier. The block, unblock and
 * lot operations are static so they can run on any list of rows; the instance wrappers add the
 * IsLoading flag and the row refresh around them.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    using FontAwesome.WPF;
    using SelvoFen.App.DataStores;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
    using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
    using SelvoFen.App.Services;
    using SelvoFen.Constants;
    using SelvoFen.Entities;
    using SelvoFen.Entities.Base;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Entities_Lists_Light;
    using SelvoFen.Extensions;
    using SelvoFen.Helpers;
    using SelvoFen.Strings.Enums;
    using SelvoFen.Strings.Helpers;
    using Microsoft.Xaml.Behaviors.Core;
    using ReactiveUI.Fody.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// The row type is the light stock view of a pallet. Rows are identified by Identifiant, and
    /// every data store call below uses that same key.
    /// </summary>
    public class PalettesPageViewModel : CrudPageViewModel<Vue_Palette_List_Light_Stock>
    {
        #region Variables Binded

        /// <summary>
        /// Filled by LoadChildrenInAsync. It holds one built-in entry for the pallet's own arrival,
        /// followed by the stored IN movements whose source pallet differs from this one.
        /// </summary>
        [Reactive]
        public List<Vue_Mouvement_Interne_List>? ChildrenIn { get; set; }
        /// <summary>
        /// Stored OUT movements in which quantity leaves this pallet for another pallet (Palette_IN
        /// differs from Palette_OUT).
        /// </summary>
        [Reactive]
        public List<Vue_Mouvement_Interne_List>? ChildrenOut { get; set; }
        /// <summary>
        /// Stored OUT movements in which the pallet only changes place, so the same identifier sits
        /// on both sides.
        /// </summary>
        [Reactive]
        public List<Vue_Mouvement_Interne_List>? ChildrenDeplacements { get; set; }
        [Reactive]
        public List<Vue_Preparation_Contenu_List>? ChildrenPreparations { get; set; }

        /// <summary>
        /// Tab label set by ChildrenOut_IsChanged. For example, a list of 3 rows gives "Mouvements
        /// OUT (3)".
        /// </summary>
        [Reactive]
        public string? ChildrenOutCount { get; set; }

        /// <summary>
        /// Set to true only while LoadChildrenOutAsync is waiting on the data store, so the view
        /// can show progress.
        /// </summary>
        [Reactive]
        public bool ChildrenOutIsLoading { get; set; }

        [Reactive]
        public string? ChildrenInCount { get; set; }

        [Reactive]
        public bool ChildrenInIsLoading { get; set; }

        [Reactive]
        public string? ChildrenPreparationsCount { get; set; }

        [Reactive]
        public bool ChildrenPreparationsIsLoading { get; set; }

        [Reactive]
        public string? ChildrenDeplacementsCount { get; set; }

        [Reactive]
        public bool ChildrenDeplacementsIsLoading { get; set; }

        /// <summary>
        /// Sent negated to the data store as its second filter argument. Leaving this false
        /// therefore sends true.
        /// </summary>
        [Reactive]
        public bool PalettesSoldees { get; set; }

        /// <summary>
        /// Its Identifiant is the depot filter in GetAllItemsAsync. A null selection sends 0.
        /// </summary>
        [Reactive]
        public Vue_Depot_List DepotSelectionne { get; set; }

        /// <summary>
        /// Depots offered in the header. Filled by LoadHeaderZoneAsync from the depot store's view
        /// items.
        /// </summary>
        [Reactive]
        public List<Vue_Depot_List> List_Depot { get; set; }

        /// <summary>
        /// Passed unchanged as the third filter argument of the stock query.
        /// </summary>
        [Reactive]
        public bool ProduitsMOMOnly { get; set; }
        #endregion

        #region MandatoryOverride
        /// <summary>
        /// The base page uses this delegate to read a row's key, here the Identifiant.
        /// </summary>
        public override Func<Vue_Palette_List_Light_Stock, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Returns a delegate that fetches one light pallet item by identifier, typed as object so
        /// the generic base can call it.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.PaletteDataStore.GetLightItemAsync(x);

        /// <summary>
        /// Security keys returned to the base page for the add, edit and delete actions.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.PaletteAdd;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.PaletteModification;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.PaletteDelete;
        #endregion

        #region Children

        /// <summary>
        /// Builds ChildrenIn in two parts. The first part is a synthetic entry made from the
        /// selected pallet's reception data, so the arrival shows even though it is not a stored
        /// movement. The second part is the stored IN movements that come from another pallet. The
        /// finished list is assigned in one step, after the awaited fetch.
        /// </summary>
        public async Task LoadChildrenInAsync()
        {
            this.ChildrenInIsLoading = true;
            var childrenIn = new List<Vue_Mouvement_Interne_List>();

            // With no selected row the synthetic entry is skipped, and only stored movements, if
            // any, are shown.
            if (this.SelectedItem != null)
            {
                var test = new Vue_Mouvement_Interne_List
                {
                    MappedInformation_Depot_IN = this.SelectedItem.MappedInformation_Depot,
                    MappedInformation_Palette_IN = this.SelectedItem.Numero,
                    MappedInformation_Adresse_Depot_IN = this.SelectedItem.MappedInformation_Adresse_Depot,
                    Quantite = this.SelectedItem.Quantite.GetValueOrDefault(),
                    Date_Saisie = this.SelectedItem.Date_Reception,
                    MappedInformation_Salarie_Saisie = this.SelectedItem.MappedInformation_Utilisateur_Reception
                };

                // Pallets received before a hard-coded cutoff are labelled "Stock Initial" and
                // keep their current depot and address. A null reception date falls back to the
                // current time, which lands in the else branch.
                if ((this.SelectedItem?.Date_Reception ?? DateTime.Now) < new DateTime(2021, 01, 01, 00, 0, 1))
                {
                    test.MappedInformation_Type_Mouvement_Interne = "Stock Initial";
                    childrenIn.Add(test);
                }
                else
                {
                    // Origin is tested in a fixed order: supplier order line first, then customer
                    // credit, otherwise initial stock. All three branches show the arrival at the
                    // "QUAI" address in the reception depot rather than the pallet's current
                    // place.
                    if (this.SelectedItem?.Detail_Commande_Fournisseur != null)
                    {
                        test.MappedInformation_Type_Mouvement_Interne = "Réception";
                        test.MappedInformation_Adresse_Depot_IN = "QUAI";
                        test.MappedInformation_Depot_IN = this.SelectedItem?.MappedInformation_Depot_Reception;
                        childrenIn.Add(test);
                    }
                    else if (this.SelectedItem?.Avoir_Contenu_Client != null)
                    {
                        test.MappedInformation_Type_Mouvement_Interne = "Retour client";
                        test.MappedInformation_Adresse_Depot_IN = "QUAI";
                        test.MappedInformation_Depot_IN = this.SelectedItem?.MappedInformation_Depot_Reception;
                        childrenIn.Add(test);
                    }
                    else
                    {
                        test.MappedInformation_Type_Mouvement_Interne = "Stock Initial";
                        test.MappedInformation_Adresse_Depot_IN = "QUAI";
                        test.MappedInformation_Depot_IN = this.SelectedItem?.MappedInformation_Depot_Reception;
                        childrenIn.Add(test);

                    }
                }
            }

            // When nothing is selected, a null identifier is passed. A null result adds no rows.
            var ListOfMvtIn = await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_INAsync(this.SelectedItem?.Identifiant);


            // Movements with the same pallet on both sides are relocations and are shown in
            // ChildrenDeplacements instead. For example, a row with Palette_IN 12 and Palette_OUT
            // 7 is kept, while 12 and 12 is dropped.
            childrenIn.AddRange(ListOfMvtIn?.Where(x => x.Palette_IN != x.Palette_OUT).ToList() ?? new List<Vue_Mouvement_Interne_List>());

            this.ChildrenIn = childrenIn;
            this.ChildrenInIsLoading = false;
        }

        public async Task LoadChildrenDeplacementsAsync()
        {
            this.ChildrenDeplacementsIsLoading = true;
            // Reads the same OUT movement source as LoadChildrenOutAsync but keeps only rows where
            // the pallet is on both sides. Rows that have no Adresse_Depot_OUT get the type label
            // "Rangement", set on the returned objects themselves. A null result becomes an empty
            // list.
            ChildrenDeplacements = (await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_OUTAsync(this.SelectedItem?.Identifiant))?.Where(x => x.Palette_IN == x.Palette_OUT).Select(x => { if (x != null && !x.Adresse_Depot_OUT.HasValue) { x.MappedInformation_Type_Mouvement_Interne = "Rangement"; } return x; }).ToList() ?? new List<Vue_Mouvement_Interne_List>();
            this.ChildrenDeplacementsIsLoading = false;
        }

        public async Task LoadChildrenOutAsync()
        {
            this.ChildrenOutIsLoading = true;
            // Keeps the OUT rows that feed another pallet. Transformations and donation or
            // breakage moves made on this page produce such rows, because they write a new pallet
            // as Palette_IN.
            ChildrenOut = (await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_OUTAsync(this.SelectedItem?.Identifiant))?.Where(x => x.Palette_IN != x.Palette_OUT).ToList() ?? new List<Vue_Mouvement_Interne_List>();
            this.ChildrenOutIsLoading = false;
        }

        public async Task LoadChildrenPreparationsAsync()
        {
            this.ChildrenPreparationsIsLoading = true;
            // Preparation lines are shown unfiltered. A null result becomes an empty list.
            ChildrenPreparations = (await DataAccessService.Current.PaletteDataStore.GetPreparation_ContenuAsync(this.SelectedItem?.Identifiant))?.ToList() ?? new List<Vue_Preparation_Contenu_List>();
            this.ChildrenPreparationsIsLoading = false;
        }
        #endregion
        /// <summary>
        /// Loads the depots for the header filter. The pattern match turns a non-null result into a
        /// list and a null result into null.
        /// </summary>
        protected async override Task LoadHeaderZoneAsync()
        {
            List_Depot = await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false) is var x
                  && x != null ? x.ToList() : null;
            // The first depot flagged IsDefault becomes the filter. If none is flagged,
            // DepotSelectionne stays null, which GetAllItemsAsync sends as 0.
            DepotSelectionne = List_Depot.FirstOrDefault(x => x.IsDefault);
        }

        /// <summary>
        /// The tuple argument is not read. The search uses the bound properties DepotSelectionne,
        /// PalettesSoldees and ProduitsMOMOnly instead.
        /// </summary>
        private async void Header_Search((bool, Vue_Depot_List, bool) x)
        {
            await SearchCommandAsync();
        }
        /// <summary>
        /// Registers three legend labels, each with the brush shown next to it.
        /// </summary>
        public async override void SetLegende()
        {
            this.AddLegende("Bloquée Qualité", Brushes.IndianRed);
            this.AddLegende("Bloquée", Brushes.Tomato);
            this.AddLegende("Réservée", Brushes.Plum);
        }

        /// <summary>
        /// Queries the light stock rows for the selected depot (0 when none). The sold-out switch
        /// is inverted before it is sent.
        /// </summary>
        protected async override Task<IEnumerable<Vue_Palette_List_Light_Stock>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.PaletteDataStore.GetViewLightStockItemsOfDepotAndSoldeOrNotAsync(this.DepotSelectionne?.Identifiant ?? 0, !PalettesSoldees, ProduitsMOMOnly);
        }

        /// <summary>
        /// Adds, for each of the four kinds of linked records, a count that the base page shows
        /// before a delete. A null result counts as 0. For example, 2 IN movements and nothing else
        /// give the entries 2, 0, 0, 0. Dictionary.Add throws if the incoming dictionary already
        /// holds one of these labels.
        /// </summary>
        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Palette_List_Light_Stock item)
        {
            //Gestion des associations

            listAssociations.Add("Mouvement(s) Interne Entrée", (await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_INAsync(item?.Identifiant))?.Count() ?? 0);
            listAssociations.Add("Mouvement(s) Interne Sortie", (await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_OUTAsync(item?.Identifiant))?.Count() ?? 0);
            listAssociations.Add("Inventaire Contenu(s)", (await DataAccessService.Current.PaletteDataStore.GetInventaire_ContenuAsync(item?.Identifiant))?.Count() ?? 0);
            listAssociations.Add("Préparation Contenu(s)", (await DataAccessService.Current.PaletteDataStore.GetPreparation_ContenuAsync(item?.Identifiant))?.Count() ?? 0);

            return listAssociations;
        }

        /// <summary>
        /// Builds the extra right-click entries in the order they appear below. Each entry holds a
        /// label, an icon, an action and a flag. Every action ignores its argument and works on the
        /// current selection.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object?>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            var ListAction = new List<Tuple<string, FontAwesomeIcon, Action<object?>, bool?>>();

            // Correction, supplier return, internal movement and single transformation each appear
            // only when the user holds their own security key.
            if (SecurityService.Current.GetSecurity(SecurityKeys.PalettePermettreCorrectionEdition))
                ListAction.Add(GenerateActionSupplementaire("Correction", FontAwesomeIcon.CreativeCommons, async (x) => { await CorrectionAsync(); }, true));
            if (SecurityService.Current.GetSecurity(SecurityKeys.PaletteRetourFournisseurCoordHS))
                ListAction.Add(GenerateActionSupplementaire("RetourFournisseur", FontAwesomeIcon.CreativeCommons, async (x) => { await RetourFournisseurAsync(); }, true));
            if (SecurityService.Current.GetSecurity(SecurityKeys.PaletteMouvementInterne)) ListAction.Add(GenerateActionSupplementaire("Mvt Interne", FontAwesomeIcon.Arrows, async (x) => { await MvtInterneAsync(); }, true));
            if (SecurityService.Current.GetSecurity(SecurityKeys.TransformationStockPermission)) ListAction.Add(GenerateActionSupplementaire("Transformation", FontAwesomeIcon.Magic, async (x) => { await TransformationAsync(); }, true));
            // Label printing, parcel label printing and lot change need no permission.
            ListAction.Add(GenerateActionSupplementaire("Imprimer étiquette", FontAwesomeIcon.Print, async (x) => { await PrintAsync(); }, true));
            ListAction.Add(GenerateActionSupplementaire("Imprimer étiquette Colis", FontAwesomeIcon.Print, async (x) => { await PrintColisAsync(); }, true));

            ListAction.Add(GenerateActionSupplementaire("Modifier Lot", FontAwesomeIcon.Lock, async (x) => { await ModifierLotPaletteAsync(); }, true));

            // Users with the quality permission get quality block and unblock. Everyone else gets
            // the plain block and unblock, with labels read from the translation resources.
            if (SecurityService.Current.GetSecurity(SecurityKeys.PaletteBloquerQualites))
            {
                ListAction.Add(GenerateActionSupplementaire("Bloquer qualité", FontAwesomeIcon.Lock, async (x) => { await BloquerQualitePaletteAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire("Débloquer qualité", FontAwesomeIcon.Unlock, async (x) => { await DebloquerQualitePaletteAsync(); }, true));
            }
            else
            {
                ListAction.Add(GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.BloquerPalette), FontAwesomeIcon.Lock, async (x) => { await BloquerPaletteAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.DebloquerPalette), FontAwesomeIcon.Unlock, async (x) => { await DebloquerPaletteAsync(); }, true));

            }


            // The internal movement key also adds the "(admin)" quality entries. A user holding
            // both keys therefore sees quality block and unblock twice, under two labels that run
            // the same methods.
            if (SecurityService.Current.GetSecurity(SecurityKeys.PaletteMouvementInterne))
            {
                ListAction.Add(GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.DeplacerMasseTexte), FontAwesomeIcon.Ban, async (x) => { await DeplacerEnMasseAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire("Déplacement Dépôt", FontAwesomeIcon.MapMarker, async (x) => { await DeplacerEnMasseDepotAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire("Bloquer qualité (admin)", FontAwesomeIcon.Lock, async (x) => { await BloquerQualitePaletteAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire("Débloquer qualité (admin)", FontAwesomeIcon.Unlock, async (x) => { await DebloquerQualitePaletteAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire("Corriger la réception", FontAwesomeIcon.Calculator, async (x) => { await ModificationReceptionAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire("Inventoriser en masse", FontAwesomeIcon.Indent, async (x) => { await InventoriserEnMasseAsync(); }, true));
                ListAction.Add(GenerateActionSupplementaire("Transformation de masse", FontAwesomeIcon.Magic, async (x) => { await TransformationMasseAsync(); }, true));

            }
            // Parcel traceability is only offered with its own access key.
            if (SecurityService.Current.GetSecurity(SecurityKeys.PaletteTraceabiliteColisAccess))
            {
                ListAction.Add(GenerateActionSupplementaire("Traça Colis", FontAwesomeIcon.Magic, async (x) => { await TracaColisAsync(); }, true));
            }

            return ListAction;
        }

        /// <summary>
        /// Opens the correction window for the focused row, then reruns the search once navigation
        /// completes, so that corrected quantities show in the grid. Multi-selection is refused up
        /// front.
        /// </summary>
        protected async Task CorrectionAsync()
        {
            if (SelectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire une correction sur plus d'une palette à la fois", true);
                return;
            }
            LazyViewModel<CorrectionPaletteWindowViewModel> viewModelToGo = new(() => new CorrectionPaletteWindowViewModel(SelectedItem), false);
            await viewModelToGo.AutoNavigateAsync();
            await SearchCommandAsync();
        }
        /// <summary>
        /// Writes supplier-return movements that carry only an OUT side: pallet, depot and address,
        /// with no IN pallet. With several rows selected, the full remaining quantity of each one
        /// is returned after a single confirmation. With one row, the user types the number of
        /// units to return.
        /// </summary>
        protected async Task RetourFournisseurAsync()
        {
            if (SelectedItems?.Count() > 1)
            {
                // Stays true unless at least one insert reports failure. The loop keeps going
                // after a failure, so the other pallets are still returned.
                bool testGlobal = true;

                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes vous sûr de vouloir retourner ce stock au fournisseur?", true))
                {
                    foreach (var item in SelectedItems)
                    {
                        IsLoading = true;
                        var paletteretournee = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(item.Identifiant);
                        var MouvementInterneRetourFournisseur = new Mouvement_Interne();
                        MouvementInterneRetourFournisseur.Date_Mouvement = DateTime.Now;
                        MouvementInterneRetourFournisseur.Date_Saisie = DateTime.Now;
                        MouvementInterneRetourFournisseur.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                        MouvementInterneRetourFournisseur.Palette_OUT = paletteretournee?.Identifiant;
                        MouvementInterneRetourFournisseur.Depot_OUT = paletteretournee?.Depot;
                        MouvementInterneRetourFournisseur.Adresse_Depot_OUT = paletteretournee.Adresse_Depot;
                        // The movement type is the first one flagged IsRetourFournisseur. If none
                        // is flagged the type stays null. The type list is fetched again for every
                        // pallet.
                        MouvementInterneRetourFournisseur.Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).Where(x => x.IsRetourFournisseur)?.FirstOrDefault()?.Identifiant;
                        MouvementInterneRetourFournisseur.Commentaire_Detail = "Retour Fournisseur";
                        // The whole remaining quantity is returned, not the received quantity.
                        MouvementInterneRetourFournisseur.Quantite = paletteretournee.Quantite_Restante;

                        // AddEntityAsync returns a tuple whose Item1 is the success flag. Item2 is
                        // not needed here.
                        if (!(await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(MouvementInterneRetourFournisseur)).Item1) testGlobal = false;
                    }

                    if (!testGlobal)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors du retour d'une ou plusieurs palettes, merci de réessayer", true);
                    }
                }
                // The flag is reset and the grid reloaded even when the user declined the
                // confirmation.
                IsLoading = false;
                await SearchCommandAsync();
            }
            else
            {
                bool test = true;
                IsLoading = true;

                var palettetomove = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(this.SelectedItem.Identifiant);

                // The prompt shows the allowed range using the pallet's remaining quantity. Item1
                // reports whether the prompt was confirmed, and Item2 holds the integer typed.
                var retour = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Int($"Merci d'indiquer le nombre d'UVC à retourner ( 1 - {palettetomove.Quantite_Restante} UVC)", true);
                if (retour.Item1)
                {
                    // The amount must lie between 1 and the remaining quantity. For example, with
                    // 40 remaining, typing 15 writes a movement of 15. Typing 0 or 41 writes
                    // nothing, and because test stays true no error is shown either.
                    if (retour.Item2 > 0 && (double?)retour.Item2 <= palettetomove.Quantite_Restante)
                    {
                        var MouvementInterneRetourFournisseur = new Mouvement_Interne();
                        MouvementInterneRetourFournisseur.Date_Mouvement = DateTime.Now;
                        MouvementInterneRetourFournisseur.Date_Saisie = DateTime.Now;
                        MouvementInterneRetourFournisseur.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                        MouvementInterneRetourFournisseur.Palette_OUT = palettetomove?.Identifiant;
                        MouvementInterneRetourFournisseur.Depot_OUT = palettetomove?.Depot;
                        MouvementInterneRetourFournisseur.Adresse_Depot_OUT = palettetomove.Adresse_Depot;
                        MouvementInterneRetourFournisseur.Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).Where(x => x.IsRetourFournisseur)?.FirstOrDefault()?.Identifiant;
                        MouvementInterneRetourFournisseur.Commentaire_Detail = "Retour Fournisseur";
                        MouvementInterneRetourFournisseur.Quantite = (double)retour.Item2;

                        test = (await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(MouvementInterneRetourFournisseur)).Item1;
                    }

                    if (!test)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors du retour d'une ou plusieurs palettes, merci de réessayer", true);
                    }
                }
                else
                {
                    // Reached when the entry prompt is dismissed rather than confirmed.
                    MessageBoxService.Current.ShowMessageBoxInformation("Quantité incorrect, merci de réessayer avec un cerveau fonctionnel", true);
                }

                IsLoading = false;
                await SearchCommandAsync();
            }

        }
        /// <summary>
        /// Opens the internal movement window for the focused pallet only. Unlike CorrectionAsync,
        /// no search is rerun afterwards.
        /// </summary>
        protected async Task MvtInterneAsync()
        {
            if (SelectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire un mouvement interne sur plus d'une palette à la fois", true);
                return;
            }
            MouvementPaletteWindowViewModel viewModelToGo = new(SelectedItem);

            await viewModelToGo.ShowTheWindow();
        }
        /// <summary>
        /// Opens the single-pallet transformation window. Multi-selection is refused first.
        /// </summary>
        protected async Task TransformationAsync()
        {
            if (SelectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire une transformation sur plus d'une palette à la fois", true);
                return;
            }
            TransformationPaletteWindowViewModel viewModelToGo = new(SelectedItem);
            await viewModelToGo.ShowTheWindow();
        }
        /// <summary>
        /// Turns each selected pallet into a new pallet of another article. The article choices
        /// come only from the supplier of the focused row, yet the loop works on every row in
        /// SelectedItems. For each row the method duplicates the pallet under the chosen article,
        /// finds or creates a matching lot, saves the new pallet, and records a transformation
        /// movement from the old pallet (OUT) to the new one (IN) for the full remaining quantity.
        /// It then prints the new pallet's label.
        /// </summary>
        protected async Task TransformationMasseAsync()
        {
            var palettemere = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(this.SelectedItem?.Identifiant);
            if (palettemere != null && await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(palettemere?.Fournisseur) is var fourni
                && fourni != null)
            {
                // Only articles whose Valide is true are offered, since a null Valide counts as
                // false. They are sorted by numeric article code and shown as "code-label", with
                // the article identifier as the choice key.
                var listChoice = (await DataAccessService.Current.FournisseurDataStore.GetArticlesAsync(fourni))?.Where(x => x.Valide.GetValueOrDefault()).OrderBy(x => x.Code_Article_Numeric).Select(a => new Tuple<long, string>(a.Identifiant, a.Code_Article + "-" + a.Libelle_Facture)).ToList();
                // Item1 is the confirmation, and Item2 is the identifier of the chosen article.
                var dialog = MessageBoxService.Current.ShowMessageBoxWhithChoices("Merci de choisir l'article de destination", listChoice);
                if (dialog.Item1)
                {
                    IsLoading = true;

                    var article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(dialog.Item2);

                    // This window model is not shown. It is used only for its SSCC numbering and
                    // its label printing.
                    var transfoVM = TransformationPaletteWindowViewModel.Instanciate();

                    // Depots and movement types are loaded once, before the loop, and reused for
                    // every pallet.
                    var list_Depots = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false))
                                   is var x && x != null ? x.ToList() : null;

                    var list_Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false))
                                    is var x_ && x_ != null ? x_.ToList() : null;

                    foreach (var item in SelectedItems)
                    {
                        var palettetomove = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(item.Identifiant);

                        // The quantity comes from the light row, with null treated as 0. It drives
                        // both the movement quantity and the new pallet's weight.
                        var qte_converted = item.Quantite_Restante.GetValueOrDefault();


                        // If SetParent returns null, that pallet is skipped without any message.
                        if (Cloner.SetParent(Cloner.Clone(palettetomove), article) is var paletteDupliquee && paletteDupliquee != null)
                        {
                            // The key, detail links and reception origin are cleared so the copy
                            // is saved as a new pallet that does not point back to the source's
                            // supplier order line or customer credit.
                            paletteDupliquee.Article = article.Identifiant;
                            paletteDupliquee.Identifiant = 0;
                            paletteDupliquee.Detail = 0;
                            paletteDupliquee.Base_Article = 0;
                            paletteDupliquee.Avoir_Contenu_Client = null;
                            paletteDupliquee.Detail_Commande_Fournisseur = null;
                            paletteDupliquee.Detail_Parent = null;
                            paletteDupliquee.Commande_Fournisseur = null;

                            paletteDupliquee.Prix_Unitaire = paletteDupliquee.Prix_Unitaire;
                            paletteDupliquee.Depot = palettetomove.Depot;
                            paletteDupliquee.Depot_Reception = palettetomove.Depot;
                            paletteDupliquee.Adresse_Depot = palettetomove.Adresse_Depot;
                            // The copy starts at quantity 0. The quantity taken from the source is
                            // written on the transformation movement below.
                            paletteDupliquee.Quantite = 0;
                            // Net weight is the per-unit weight times the moved quantity. For
                            // example, 0.5 per unit times 40 units gives 20.
                            paletteDupliquee.Poid_Net_Reception = paletteDupliquee.Poid_Net_UVC.GetValueOrDefault() * qte_converted;

                            paletteDupliquee.Numero = await transfoVM.Generation_SSCC();
                            paletteDupliquee.Date_Reception = DateTime.Now;

                            var lot = await DataAccessService.Current.LotDataStore.GetViewItemAsync(palettetomove.Lot);

                            // A lot is reused when one already exists with the same number,
                            // supplier and DLUO but the new article. A missing DLUO is matched as
                            // today.
                            var result = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(
                                lot.Numero, lot.Fournisseur, article.Identifiant, lot.Date_DLUO ?? DateTime.Today);

                            Tuple<bool, long> newlotTuple;
                            if (result != null)
                            {
                                newlotTuple = new Tuple<bool, long>(true, result.Identifiant);
                            }
                            else
                            {
                                // Otherwise the source lot is cloned under the new article with
                                // key 0 and inserted. Both paths leave a (success, lot id) tuple.
                                var newlot = Cloner.Clone(lot);
                                newlot.Identifiant = 0;
                                newlot.Article = article.Identifiant;
                                newlotTuple = await DataAccessService.Current.LotDataStore.AddEntityAsync(newlot);
                            }

                            if (newlotTuple.Item1)
                            {
                                paletteDupliquee.Lot = newlotTuple.Item2;
                                var resultAddNewPalette = await DataAccessService.Current.PaletteDataStore.AddEntityAsync(paletteDupliquee);
                                if (resultAddNewPalette.Item1)
                                {
                                    var mouvementInterne = new Mouvement_Interne();
                                    mouvementInterne.Date_Mouvement = DateTime.Now;
                                    mouvementInterne.Date_Saisie = DateTime.Now;
                                    mouvementInterne.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                                    // The movement lands in the first depot flagged
                                    // IsTransformation, while the new pallet itself keeps the
                                    // source depot and address.
                                    mouvementInterne.Depot_IN = list_Depots.FirstOrDefault(x => x.IsTransformation)?.Identifiant;
                                    // Without a transformation depot, the new pallet is deleted,
                                    // with any delete error swallowed, and the method returns.
                                    // Pallets later in the selection are not processed.
                                    if (mouvementInterne.Depot_IN == null)
                                    {
                                        SoundService.Current.PlayAsync(SoundType.Error);
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de transformation, contactez votre administrateur logiciel", true);
                                        try
                                        {
                                            await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(resultAddNewPalette.Item2);
                                            return;
                                        }
                                        catch (Exception) { }
                                        return;
                                    }
                                    // The same rollback and early return apply when no movement
                                    // type is flagged IsTransformation.
                                    mouvementInterne.Type_Mouvement_Interne = list_Type_Mouvement_Interne.FirstOrDefault(x => x.IsTransformation)?.Identifiant;
                                    if (mouvementInterne.Type_Mouvement_Interne == null)
                                    {
                                        SoundService.Current.PlayAsync(SoundType.Error);
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode transformation disponible. Contactez votre administrateur logiciel !", true);
                                        try
                                        {
                                            await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(resultAddNewPalette.Item2);
                                            return;
                                        }
                                        catch (Exception) { }
                                        return;
                                    }
                                    mouvementInterne.Commentaire_Detail = "Transformation";
                                    mouvementInterne.Adresse_Depot_IN = paletteDupliquee.Adresse_Depot;
                                    mouvementInterne.Adresse_Depot_OUT = palettetomove.Adresse_Depot;
                                    // The OUT depot is read from the light row, while the OUT
                                    // address is read from the full pallet.
                                    mouvementInterne.Depot_OUT = item.Depot;
                                    mouvementInterne.Quantite = qte_converted;
                                    mouvementInterne.Palette_IN = resultAddNewPalette.Item2;
                                    mouvementInterne.Palette_OUT = item?.Identifiant;

                                    var resultAddNewMouvement = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne);
                                    if (resultAddNewMouvement.Item1)
                                    {
                                        // The new pallet is reloaded by its new identifier before
                                        // printing, so the label uses the saved record.
                                        await transfoVM.PrintAsync(await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(resultAddNewPalette.Item2));
                                    }
                                    else
                                    {
                                        // If the movement cannot be saved, the new pallet is
                                        // deleted and the loop moves on to the next row.
                                        SoundService.Current.PlayAsync(SoundType.Error);
                                        try
                                        {
                                            await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(resultAddNewPalette.Item2);
                                        }
                                        catch (Exception) { }
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet transformation, veuillez réessayer", true);
                                    }
                                }
                                else
                                {
                                    SoundService.Current.PlayAsync(SoundType.Error);
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet transformation, veuillez réessayer", true);
                                }
                            }
                            else
                            {
                                SoundService.Current.PlayAsync(SoundType.Error);
                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet transformation, veuillez réessayer", true);
                            }
                        }
                    }

                    IsLoading = false;
                    // Shown after the loop whatever happened to the individual pallets.
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Transformations Terminées, Merci de récupérer les nouvelles étiquettes dans l'imprimante et d'aller les coller!", true);

                }
            }
        }
        /// <summary>
        /// Prints one label per selected pallet, identified by the connected user's identifier (0
        /// when none). It stops before doing anything when that user has no label printer name.
        /// Each failed print shows its own message.
        /// </summary>
        protected async Task PrintAsync()
        {
            if (string.IsNullOrEmpty(ShellViewModel.Current.ConnectedUser?.EtiquettePrinterName))
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucune imprimante définie pour l'impression d'étiquette", true);
                return;
            }
            // The radial menu is closed before the loading flag is set.
            CloseRadialMenuAction?.Invoke();

            IsLoading = true;

            foreach (var item in SelectedItems ?? new())
            {
                if (!await DataAccessService.Current.PaletteDataStore.PrintAsync(item?.Identifiant, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans l'impression de l'étiquette", true);
                }
            }
            IsLoading = false;
        }
        /// <summary>
        /// Same steps as PrintAsync for parcel labels, except that the print result is not checked.
        /// </summary>
        protected async Task PrintColisAsync()
        {
            if (string.IsNullOrEmpty(ShellViewModel.Current.ConnectedUser?.EtiquettePrinterName))
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucune imprimante définie pour l'impression d'étiquette", true);
                return;
            }
            CloseRadialMenuAction?.Invoke();

            IsLoading = true;

            foreach (var item in SelectedItems ?? new())
            {
                await DataAccessService.Current.PaletteDataStore.PrintColisAsync(item?.Identifiant, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0);
            }
            IsLoading = false;
        }

        /// <summary>
        /// The instance wrappers for block, unblock and lot change all follow this pattern. They
        /// snapshot the selection into a list, let the static method do the work, and refresh only
        /// the rows whose identifiers it returned.
        /// </summary>
        protected async Task BloquerPaletteAsync()
        {
            IsLoading = true;
            var idpalooked = await BloquerPaletteAsync(SelectedItems?.ToList());
            IsLoading = false;
            await idpalooked?.ForEachAsync(async x => { await this.RefreshList_UpdateItem(x); });
        }

        /// <summary>
        /// Single-row entry point for callers outside this page. A null row becomes an empty list,
        /// which the list overload ignores. The returned identifiers are dropped, so no grid is
        /// refreshed from here.
        /// </summary>
        public static async Task BloquerPaletteAsync(Vue_Palette_List_Light_Stock? selectedItem)
        {
            var selectedItems = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await BloquerPaletteAsync(selectedItems);
        }

        /// <summary>
        /// Does nothing and returns an empty list when the list is null or empty. Otherwise it asks
        /// once for a reason, then for each pallet reloads the full record, sets Bloque and stores
        /// the reason, saves it, posts an automatic chat message linked to the pallet and records
        /// its identifier.
        /// </summary>
        public static async Task<List<long>> BloquerPaletteAsync(List<Vue_Palette_List_Light_Stock>? selectedItems)
        {
            List<long> toReturn = new();
            if (selectedItems?.Any() == true)
            {
                // Item1 tells whether the user confirmed, and Item2 is the reason text stored on
                // every pallet in the batch.
                var retour = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Souhaitez-vous rééllement bloquer cette(ces) Palette(s) ? Donnez la raison du blocage", true);
                if (retour.Item1)
                {
                    await selectedItems?.ForEachAsync(async (currentItem) =>
                    {
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);
                        toupdate.Bloque = true;
                        toupdate.Commentaire_Blocage = retour.Item2;
                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);
                        //On envoi si besoin le chat
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Blocage Palette", toupdate.Identifiant, (chat, id) => { chat.Palette = id; });

                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
            }
            return toReturn;
        }

        protected async Task ModifierLotPaletteAsync()
        {
            IsLoading = true;
            var idpalooked = await ModifierLotPaletteAsync(SelectedItems?.ToList());
            IsLoading = false;
            await idpalooked?.ForEachAsync(async x => { await this.RefreshList_UpdateItem(x); });
        }

        public static async Task ModifierLotPaletteAsync(Vue_Palette_List_Light_Stock? selectedItem)
        {
            var selectedItems = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await ModifierLotPaletteAsync(selectedItems);
        }

        /// <summary>
        /// Asks once for a lot number and date, with today used when no date is given. Each pallet
        /// is then attached to the lot with that number, its own supplier, its own article and that
        /// date, and the lot is created when it does not exist yet. Because supplier and article
        /// come from each pallet, one batch can end up on several lots.
        /// </summary>
        public static async Task<List<long>> ModifierLotPaletteAsync(List<Vue_Palette_List_Light_Stock>? selectedItems)
        {
            List<long> toReturn = new();
            if (selectedItems?.Any() == true)
            {
                AskLotWindowViewModel askLot = new();

                await askLot.ShowTheWindow();
                // If the lot window is cancelled, no pallet changes and the list comes back empty.
                if (askLot.Result)
                {
                    var numerolot = askLot.Numero_Lot;
                    var datelot = askLot.Date_Lot ?? DateTime.Today;


                    await selectedItems?.ForEachAsync(async (currentItem) =>
                    {
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);




                        // A pallet whose record could not be loaded is looked up with supplier 0
                        // and article 0.
                        Vue_Lot_List? lot = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(numerolot, toupdate?.Fournisseur
                            ?? 0, toupdate?.Article ?? 0, datelot);

                        if (lot == null)
                        {
                            var newLot = new Lot();
                            newLot.Article = toupdate?.Article ?? 0;
                            newLot.Date_DLUO = datelot;

                            newLot.Salarie_Saisie = ShellViewModel.Current.ConnectedUser.Identifiant;
                            newLot.Date_Saisie = DateTime.Now;
                            newLot.Fournisseur = toupdate?.Fournisseur ?? 0;

                            // The new lot's number has its spaces removed. For example, "AB 12 3"
                            // is saved as "AB123".
                            newLot.Numero = numerolot?.Replace(" ", string.Empty);

                            var addResult = await DataAccessService.Current.LotDataStore.AddEntityAsync(newLot);
                            if (addResult.Item1)
                            {
                                lot = await DataAccessService.Current.LotDataStore.GetViewItemAsync(addResult.Item2); ;
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la sauvegarde du nouveau lot, contactez votre administrateur.", true);
                                // This return leaves only the current pallet's lambda, so the
                                // other pallets are still processed.
                                return;
                            }
                        }


                        // The pallet now points to the found or newly created lot.
                        toupdate.Lot = lot.Identifiant;


                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);
                        //On envoi si besoin le chat
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Modification du lot", toupdate.Identifiant, (chat, id) => { chat.Palette = id; });

                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
                return toReturn;
            }
            return toReturn;
        }

        protected async Task DebloquerPaletteAsync()
        {
            IsLoading = true;
            var idpalooked = await DebloquerPaletteAsync(SelectedItems?.ToList());
            IsLoading = false;
            await idpalooked?.ForEachAsync(async x => { await this.RefreshList_UpdateItem(x); });
        }

        public static async Task DebloquerPaletteAsync(Vue_Palette_List_Light_Stock? selectedItem)
        {
            var selectedItems = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await DebloquerPaletteAsync(selectedItems);
        }

        /// <summary>
        /// A null list returns an empty list. An empty list still reaches the confirmation prompt,
        /// since Any finds no quality block. If any selected pallet is quality-blocked, the whole
        /// batch is refused with a message and nothing is unblocked.
        /// </summary>
        public static async Task<List<long>> DebloquerPaletteAsync(List<Vue_Palette_List_Light_Stock>? selectedItems)
        {
            List<long> toReturn = new();
            if (selectedItems != null)
            {
                if (selectedItems.Any(p => p.Bloque_Qualite))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Une ou plusieurs palette ont été bloquées par la qualité, merci de passer par le service qualité pour le déblocage.", true);
                }
                else if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement débloquer  cette(ces) Palette(s) ?", true))
                {
                    await selectedItems?.ForEachAsync(async (currentItem) =>
                    {
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);
                        // Clears the plain block and empties the reason. Bloque_Qualite is left
                        // untouched, which the check above makes sure is false.
                        toupdate.Bloque = false;
                        toupdate.Commentaire_Blocage = string.Empty;
                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);
                        //On envoi si besoin le chat
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Déblocage Palette", toupdate.Identifiant, (chat, id) => { chat.Palette = id; });

                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Moves every selected pallet to a depot chosen in a dialog. Each pallet goes through
        /// DeplacerPaletteCompleteAsync, and the rows are refreshed together from their
        /// identifiers. One flyout then reports success, or reports that at least one move failed.
        /// </summary>
        protected async Task DeplacerEnMasseDepotAsync()
        {
            if (SelectedItems?.Count() >= 1)
            {
                AskDepotWindowViewModel
                askDepot = new("Merci de sélectionner le dépôt de destination :", false, false, true, true);

                await askDepot.ShowTheWindow();
                Vue_Depot_List? depotToGo;
                long Type_Mouvement_Interne;
                if (askDepot.Result)
                {
                    depotToGo = askDepot?.Selected_Depot;
                    IsLoading = true;
                    if (depotToGo == null)
                    {
                        IsLoading = false;
                        FlyoutService.Current.ShowFlyout("Attention", "Le dépôt est inexistante");
                        return;
                    }
                    //recup list type mouvment interne
                    Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).ToList()?.Where(x => x.IsDeplacement)?.FirstOrDefault()?.Identifiant ?? 0;
                    if (Type_Mouvement_Interne == 0)
                    {
                        IsLoading = false;
                        MessageBoxService.Current.ShowMessageBoxInformation("Aucun type de mouvement interne de déplacement, veuillez contactez votre administrateur", true);
                        return;
                    }

                    var test = true;
                    // Any single failed move turns the final flyout into the error message. The
                    // other pallets are still moved.
                    await SelectedItems?.ForEachAsync(async (x) =>
                    {
                        if (!await DeplacerPaletteCompleteAsync(depotToGo, x, Type_Mouvement_Interne))
                        {
                            test = false;
                        }
                    });

                    await this.RefreshList_UpdateItem(SelectedItems.Select(x => x.Identifiant));
                    IsLoading = false;
                    if (test)
                    {
                        FlyoutService.Current.ShowFlyout("OK", "Déplacements de Palette effectués avec succès");
                    }
                    else
                    {
                        FlyoutService.Current.ShowFlyout("Erreur", "Un des déplacements de palette a échoué, recharger le listing et réessayez");
                    }
                }
            }
        }

        /// <summary>
        /// Moves every selected pallet to one typed address. The address is resolved with 0 as its
        /// second argument. Several pallets need an address flagged MultiPalette, while a single
        /// pallet needs the address to be listed as free. Each pallet is then moved by
        /// GenererDeplacement and its row refreshed.
        /// </summary>
        protected async Task DeplacerEnMasseAsync()
        {
            if (SelectedItems?.Count() >= 1)
            {
                // Item2 is used without checking Item1, so a dismissed prompt goes on to the
                // address lookup.
                string adresse = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Renseigner une adresse dépôt", true).Item2;

                IsLoading = true;

                var adresseIN = await DataAccessService.Current.Adresse_DepotDataStore.GetAdresse_DepotWithFullAdresses(adresse, 0);

                if (adresseIN == null)
                {
                    IsLoading = false;
                    FlyoutService.Current.ShowFlyout("Attention", "L'adresse saisie est inexistante");
                    return;
                }

                if (SelectedItems?.Count() > 1)
                {
                    if (!adresseIN.MultiPalette)
                    {
                        IsLoading = false;
                        MessageBoxService.Current.ShowMessageBoxInformation("Impossible de déplacer plusieurs palettes dans un emplacement non multipalettes", true);
                        return;
                    }
                }
                else
                {
                    if (await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetAtAdressAsync(adresse) == null)
                    {
                        IsLoading = false;
                        MessageBoxService.Current.ShowMessageBoxInformation("L'emplacement saisie n'est pas disponible", true);
                        return;
                    }
                }

                //recup list type mouvment interne
                var Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).ToList()?.Where(x => x.IsDeplacement)?.FirstOrDefault()?.Identifiant;
                if (Type_Mouvement_Interne == null)
                {
                    IsLoading = false;
                    MessageBoxService.Current.ShowMessageBoxInformation("Aucun type de mouvement interne de déplacement, veuillez contactez votre administrateur", true);
                    return;
                }

                var test = true;
                await SelectedItems?.ForEachAsync(async (x) =>
                {
                    if (!await GenererDeplacement(adresseIN, x, Type_Mouvement_Interne ?? 0))
                    {
                        test = false;
                    }
                });

                await SelectedItems.Select(x => x.Identifiant).ToList()?.ForEachAsync(async x => { await this.RefreshList_UpdateItem(x); });

                IsLoading = false;
                if (test)
                {
                    FlyoutService.Current.ShowFlyout("OK", "Déplacements de Palette effectués avec succès");
                }
                else
                {
                    FlyoutService.Current.ShowFlyout("Erreur", "Un des déplacements de palette a échoué, recharger le listing et réessayez");
                }
                IsLoading = false;
            }
        }


        /// <summary>
        /// Writes a relocation movement with the same pallet on both sides and its full remaining
        /// quantity, from its current depot and address to the target address and that address's
        /// depot. Only after the movement is saved is the pallet's own location updated. The method
        /// returns the pallet update's result, and posts an automatic chat message on success.
        /// </summary>
        protected async Task<bool> GenererDeplacement(Adresse_Depot adresseIN, Vue_Palette_List_Light_Stock palette_light_stock, long type_Mouvement_Interne)
        {
            var palette = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(palette_light_stock.Identifiant);

            var mouvementInterne = new Mouvement_Interne();
            mouvementInterne.Date_Mouvement = DateTime.Now;
            mouvementInterne.Date_Saisie = DateTime.Now;
            mouvementInterne.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
            mouvementInterne.Adresse_Depot_IN = adresseIN.Identifiant;
            mouvementInterne.Depot_IN = adresseIN.Depot;
            mouvementInterne.Commentaire_Detail = string.Empty;
            mouvementInterne.Adresse_Depot_OUT = palette.Adresse_Depot;
            mouvementInterne.Depot_OUT = palette.Depot;
            mouvementInterne.Quantite = palette.Quantite_Restante;
            mouvementInterne.Palette_IN = palette.Identifiant;
            mouvementInterne.Palette_OUT = palette.Identifiant;
            mouvementInterne.Type_Mouvement_Interne = type_Mouvement_Interne;

            var resultAddNewMouvement = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne);
            if (resultAddNewMouvement.Item1)
            {
                palette.Adresse_Depot = mouvementInterne.Adresse_Depot_IN;
                palette.Depot = mouvementInterne.Depot_IN;
                var result = await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(palette);
                if (result.Item1)
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic("Déplacement Palette", result.Item2, (chat, id) => { chat.Palette = id; });
                }

                return result.Item1;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Donation and breakage depots get a duplicate pallet. A new empty pallet is created in
        /// the target depot with no address, and a movement carries the full remaining quantity
        /// from the old pallet to it, while the old record itself is not edited. Any other depot
        /// gets an in-place move: a same-pallet movement, then the pallet's depot is set to the
        /// target and its address cleared. The final return false is reached when the duplicate
        /// pallet cannot be saved.
        /// </summary>
        private async Task<bool> DeplacerPaletteCompleteAsync(Vue_Depot_List depottogo, Vue_Palette_List_Light_Stock palette_light_stock, long type_Mouvement_Interne)
        {
            var paltomove = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(palette_light_stock.Identifiant);


            if (depottogo.IsDon || depottogo.IsCasse)
            {
                //On genere une palette vierge
                var paletteDupliquee = Cloner.Clone(paltomove);
                // Keys and origin links are cleared so the duplicate is saved as a new pallet with
                // no reception history.
                paletteDupliquee.Identifiant = 0;
                paletteDupliquee.Detail = 0;
                paletteDupliquee.Base_Article = 0;
                paletteDupliquee.Avoir_Contenu_Client = null;
                paletteDupliquee.Detail_Commande_Fournisseur = null;
                paletteDupliquee.Detail_Parent = null;
                paletteDupliquee.Commande_Fournisseur = null;
                paletteDupliquee.Adresse_Depot = null;
                paletteDupliquee.Depot_Reception = depottogo.Identifiant;
                paletteDupliquee.Depot = depottogo.Identifiant;
                paletteDupliquee.Date_Reception = DateTime.Now;


                // If the duplicate has no depot id, nothing is written and the move counts as
                // failed.
                if (!paletteDupliquee.Depot.HasValue)
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de don, contactez votre administrateur logiciel", true);
                    return false;
                }

                paletteDupliquee.Quantite = 0;
                var resultAddNewPalette = await DataAccessService.Current.PaletteDataStore.AddEntityAsync(paletteDupliquee);
                if (resultAddNewPalette.Item1)
                {
                    var mouvementInterne = new Mouvement_Interne();
                    mouvementInterne.Date_Mouvement = DateTime.Now;
                    mouvementInterne.Date_Saisie = DateTime.Now;
                    mouvementInterne.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                    mouvementInterne.Depot_IN = depottogo.Identifiant;

                    if (mouvementInterne.Depot_IN == null)
                    {
                        SoundService.Current.PlayAsync(SoundType.Error);
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de don, contactez votre administrateur logiciel", true);
                        try
                        {
                            await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(resultAddNewPalette.Item2);
                        }
                        catch (Exception) { }
                        return false;
                    }

                    // The movement type must match both flags of the target depot. For example, a
                    // depot with IsDon true and IsCasse false takes the first type with IsDon true
                    // and IsCasse false. If none matches, the new pallet is deleted.
                    mouvementInterne.Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).Where(x => x.IsDon == depottogo.IsDon && x.IsCasse == depottogo.IsCasse)?.FirstOrDefault()?.Identifiant;
                    if (mouvementInterne.Type_Mouvement_Interne == null)
                    {
                        SoundService.Current.PlayAsync(SoundType.Error);
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode Rangement disponible. Contactez votre administrateur logiciel !", true);
                        try
                        {
                            await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(resultAddNewPalette.Item2);
                        }
                        catch (Exception) { }
                        return false;
                    }

                    mouvementInterne.Commentaire_Detail = string.Empty;
                    mouvementInterne.Adresse_Depot_OUT = paltomove.Adresse_Depot;
                    mouvementInterne.Adresse_Depot_IN = null;
                    mouvementInterne.Depot_OUT = paltomove.Depot;
                    mouvementInterne.Palette_IN = resultAddNewPalette.Item2;
                    mouvementInterne.Palette_OUT = paltomove?.Identifiant;
                    mouvementInterne.Quantite = paltomove.Quantite_Restante;

                    var resultAddNewMouvement = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne);
                    return resultAddNewMouvement.Item1;
                }
            }
            else             //Interne
            {
                var mouvementInterne = new Mouvement_Interne();
                mouvementInterne.Date_Mouvement = DateTime.Now;
                mouvementInterne.Date_Saisie = DateTime.Now;
                mouvementInterne.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                // In an internal depot move the pallet arrives with no address. The null is copied
                // onto the pallet after the movement is saved.
                mouvementInterne.Adresse_Depot_IN = null;
                mouvementInterne.Depot_IN = depottogo.Identifiant;
                mouvementInterne.Commentaire_Detail = "Déplacement Dépôt";
                mouvementInterne.Adresse_Depot_OUT = paltomove.Adresse_Depot;
                mouvementInterne.Depot_OUT = paltomove.Depot;
                mouvementInterne.Quantite = paltomove.Quantite_Restante;
                mouvementInterne.Palette_IN = paltomove?.Identifiant;
                mouvementInterne.Palette_OUT = paltomove?.Identifiant;
                mouvementInterne.Type_Mouvement_Interne = type_Mouvement_Interne;

                var resultAddNewMouvement = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne);
                if (resultAddNewMouvement.Item1)
                {
                    paltomove.Adresse_Depot = mouvementInterne.Adresse_Depot_IN;
                    paltomove.Depot = mouvementInterne.Depot_IN;
                    var result = await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(paltomove);
                    if (result.Item1)
                    {
                        SoundService.Current.PlayAsync(SoundType.Success);
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Déplacement Dépôt Palette", result.Item2, (chat, id) => { chat.Palette = id; });
                        return true;
                    }
                    else
                    {
                        // If the pallet update fails, the saved movement is deleted so that no
                        // movement is left pointing at a location the pallet never reached. If
                        // that delete throws, false is returned without a message.
                        SoundService.Current.PlayAsync(SoundType.Error);
                        try
                        {
                            await DataAccessService.Current.Mouvement_InterneDataStore.DeleteEntityAsync(resultAddNewMouvement.Item2);
                        }
                        catch (Exception) { return false; }
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet évènement, veuillez réessayer", true);
                        return false;
                    }

                }
                else
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet évènement, veuillez réessayer", true);
                    return false;
                }
            }
            return false;
        }

        public static async Task BloquerQualitePaletteAsync(Vue_Palette_List_Light_Stock? selectedItem)
        {
            var selectedItems = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await BloquerQualitePaletteAsync(selectedItems);
        }

        /// <summary>
        /// Works like BloquerPaletteAsync but sets both Bloque and Bloque_Qualite. The plain
        /// DebloquerPaletteAsync then refuses these pallets, and only the quality unblock can
        /// release them.
        /// </summary>
        public static async Task<List<long>> BloquerQualitePaletteAsync(List<Vue_Palette_List_Light_Stock>? selectedItems)
        {
            List<long> toReturn = new();
            if (selectedItems?.Any()== true)
            {
                var retour = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Souhaitez-vous rééllement bloquer cette(ces) Palette(s) ? Donnez la raison du blocage", true);
                if (retour.Item1)
                {
                    await selectedItems?.ForEachAsync(async (currentItem) =>
                    {
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);
                        toupdate.Bloque = true;
                        toupdate.Bloque_Qualite = true;
                        toupdate.Commentaire_Blocage = retour.Item2;
                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);
                        //On envoi si besoin le chat
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Blocage Palette", toupdate.Identifiant, (chat, id) => { chat.Palette = id; });

                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
            }
            return toReturn;
        }

        protected async Task BloquerQualitePaletteAsync()
        {
            IsLoading = true;
            var idpalooked = await BloquerQualitePaletteAsync(SelectedItems?.ToList());
            IsLoading = false;
            await idpalooked?.ForEachAsync(async x => { await this.RefreshList_UpdateItem(x); });
        }

        public static async Task DebloquerQualitePaletteAsync(Vue_Palette_List_Light_Stock? selectedItem)
        {
            var selectedItems = new List<Vue_Palette_List_Light_Stock>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await DebloquerQualitePaletteAsync(selectedItems);
        }

        /// <summary>
        /// Clears both block flags and the reason, with no quality check and no permission check of
        /// its own. A null list returns an empty list, while an empty list still shows the
        /// confirmation.
        /// </summary>
        public static async Task<List<long>> DebloquerQualitePaletteAsync(List<Vue_Palette_List_Light_Stock>? selectedItems)
        {
            List<long> toReturn = new();
            if (selectedItems != null)
            {
                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement débloquer  cette(ces) Palette(s) ?", true))
                {
                    await selectedItems?.ForEachAsync(async (currentItem) =>
                    {
                        var toupdate = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(currentItem.Identifiant);
                        toupdate.Bloque = false;
                        toupdate.Bloque_Qualite = false;
                        toupdate.Commentaire_Blocage = string.Empty;
                        await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(toupdate);
                        //On envoi si besoin le chat
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Déblocage Palette", toupdate.Identifiant, (chat, id) => { chat.Palette = id; });

                        currentItem = await DataAccessService.Current.PaletteDataStore.GetList_Light_Stock_Item(toupdate.Identifiant);
                        toReturn.Add(toupdate.Identifiant);
                    });
                }
            }
            return toReturn;
        }

        protected async Task DebloquerQualitePaletteAsync()
        {
            IsLoading = true;
            var idpalooked = await DebloquerQualitePaletteAsync(SelectedItems?.ToList());
            IsLoading = false;
            await idpalooked?.ForEachAsync(async x => { await this.RefreshList_UpdateItem(x); });
        }

        /// <summary>
        /// The row argument is ignored, and the list is reloaded from SelectedItem. As an async
        /// void handler, its completion cannot be awaited by whoever raises it.
        /// </summary>
        private async void ChildrenIn_SelectedItem(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenInAsync();
        }
        private async void ChildrenOut_SelectedItem(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenOutAsync();
        }
        private async void ChildrenDeplacements_SelectedItem(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenDeplacementsAsync();
        }
        private async void ChildrenPreparations_SelectedItem(Vue_Palette_List_Light_Stock x)
        {
            await LoadChildrenPreparationsAsync();
        }
        /// <summary>
        /// A null list counts as 0. For example, 5 rows give "Mouvements IN (5)".
        /// </summary>
        private void ChildrenIn_IsChanged(List<Vue_Mouvement_Interne_List> x)
        {
            this.ChildrenInCount = "Mouvements IN (" + (x?.Count ?? 0).ToString() + ")";
        }

        private void ChildrenOut_IsChanged(List<Vue_Mouvement_Interne_List> x)
        {
            this.ChildrenOutCount = "Mouvements OUT (" + (x?.Count ?? 0).ToString() + ")";
        }

        private void ChildrenPreparations_IsChanged(List<Vue_Preparation_Contenu_List> x)
        {
            this.ChildrenPreparationsCount = "Préparations (" + (x?.Count ?? 0).ToString() + ")";
        }

        private void ChildrenDeplacements_IsChanged(List<Vue_Mouvement_Interne_List> x)
        {
            this.ChildrenDeplacementsCount = "Déplacements (" + (x?.Count ?? 0).ToString() + ")";
        }

        /// <summary>
        /// Sets the received quantity of every selected pallet to one typed value, which must be
        /// above 0. The test passes for any non-null selection, including an empty one. Each pallet
        /// can be skipped when the user declines one of two warnings. The result is collected in a
        /// plain-text summary, shown at the end, and in an HTML alert text, mailed only when it is
        /// not empty. Any exception resets the loading flag and shows its message.
        /// </summary>
        protected async Task ModificationReceptionAsync()
        {
            if (SelectedItems?.Count() >= 0)
            {
                IsLoading = true;
                try
                {
                    string message_recap_alerte = string.Empty;
                    string message_recap = string.Empty;

                    var qte_to_put = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Double("Merci de saisir la quantité corrigée", true);
                    if (qte_to_put.Item1)
                    {
                        if (qte_to_put.Item2 > 0)
                        {
                            foreach (var item in SelectedItems)
                            {
                                bool go = true;
                                // Quantite is the received quantity before the change. It is used
                                // both in the messages and for the movement comparison below.
                                var qte_init = item.Quantite;

                                //ATTENTION - Le IN est bon

                                if ((await DataAccessService.Current.PaletteDataStore.GetPreparation_ContenuAsync(item.Identifiant))?.Any() == true)
                                {
                                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des préparations sont rattachées à la palette " + item.Numero + ", souhaitez-vous quand même continuer?", true))
                                    {
                                        // The heading is added only on the first append, so it
                                        // appears once.
                                        message_recap_alerte += message_recap_alerte == string.Empty ? "Recapitulatif, Modification des réceptions <br /><br />" : "";
                                        message_recap_alerte += "La quantité initiale de la palette " + item.Numero + " est passée de " + qte_init + " UVC a " + qte_to_put.Item2 + " UVC, cependant des préparations sont rattachées à cette palette. Merci de vérifier la cohérence de la facturation client. <br /> <br />";
                                    }
                                    else
                                    {
                                        go = false;
                                    }
                                }

                                var mvt_lies_IN = await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_INAsync(item.Identifiant);
                                var mvt_lies = await DataAccessService.Current.PaletteDataStore.GetMouvement_Interne_OUTAsync(item.Identifiant);
                                // Any stored movement whose quantity differs from the received
                                // quantity needs confirmation. For example, a pallet received at
                                // 50 with an OUT movement of 20 triggers the prompt.
                                if (mvt_lies_IN.Where(mi => mi.Quantite != qte_init).Any() || mvt_lies.Where(mo => mo.Quantite != qte_init).Any())
                                {
                                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des mouvements avec des quantités différente que la quantité réceptionnée sont rattachées à la palette " + item.Numero + ", souhaitez-vous quand même continuer?", true))
                                    {
                                        message_recap_alerte += message_recap_alerte == string.Empty ? "Recapitulatif, Modification des réceptions <br /><br />" : "";
                                        message_recap_alerte += "La palette " + item.Numero + " est passée de " + qte_init + " UVC a " + qte_to_put.Item2 + " UVC, cependant des mouvements spécifiques sont rattachés à cette palette. Merci de vérifier la cohérence des données. <br /> <br />";
                                    }
                                    else
                                    {
                                        go = false;
                                    }
                                }

                                if (go)
                                {
                                    var tomodify = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(item.Identifiant);
                                    tomodify.Quantite = qte_to_put.Item2;
                                    // Net weight is recomputed from the new quantity. For example,
                                    // 30 units at 0.25 give 7.5.
                                    tomodify.Poid_Net_Reception = qte_to_put.Item2.GetValueOrDefault() * tomodify.Poid_Net_UVC.GetValueOrDefault();
                                    if ((await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(tomodify)).Item1)
                                    {
                                        // The summary uses line breaks because it is shown in a
                                        // message box, while the alert uses HTML breaks because it
                                        // is sent as mail content.
                                        message_recap += message_recap == string.Empty ? "Recapitulatif, Modification des réceptions" + Environment.NewLine : "";
                                        message_recap += "La palette " + item.Numero + " est passée de " + qte_init + " UVC a " + qte_to_put.Item2 + " UVC" + Environment.NewLine;
                                    }
                                    else
                                    {
                                        message_recap += message_recap == string.Empty ? "Recapitulatif, Modification des réceptions" + Environment.NewLine : "";
                                        message_recap += "Erreur lors de la mise à jour des quantités réceptionnées pour la palette " + item.Numero + Environment.NewLine;
                                    }
                                }
                            }

                            MessageBoxService.Current.ShowMessageBoxInformation(message_recap, true);
                            if (message_recap_alerte != string.Empty)
                            {
                                // The alert text is mailed as HTML to a fixed recipient list with
                                // a fixed subject.
                                await MailSender.SendMessageAsync(MailSender.WithHtmlContent(MailSender.WithSubject(MailSender.InitializeMail("stock@company.example;si@company.example"), "LAPS - Modification Réception - Alerte"), message_recap_alerte));
                            }
                        }
                    }
                    // Rows are refreshed even when the quantity prompt was cancelled or the value
                    // was rejected.
                    await SelectedItems.Select(x => x.Identifiant)?.ForEachAsync(async x => { await this.RefreshList_UpdateItem(x); });

                    IsLoading = false;
                }
                catch (Exception e)
                {
                    IsLoading = false;
                    MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la modification : " + e.Message, true);
                }

            }
        }

        /// <summary>
        /// Adds one inventory line per selected pallet to an inventory chosen in a selection
        /// window. Every pallet must be in that inventory's depot, and a date must be given. Each
        /// line copies the pallet number, address, article, lot number, DLUO and remaining
        /// quantity. A single failed insert makes the final flyout report an error.
        /// </summary>
        protected async Task InventoriserEnMasseAsync()
        {
            if (SelectedItems?.Count() >= 1)
            {
                var returOfSelection = Window_Displayer_Service.Current.Get<Selection_InventaireViewModel>(Window_Displayer_Service_Keys.Selection_InventaireViewModel);
                if (returOfSelection?.Inventaire_Selected == null)
                {
                    FlyoutService.Current.ShowFlyout("Alerte !", "Aucun Inventaire n'a été sélectionné.");
                    return;
                }

                // One pallet outside the inventory's depot stops the whole batch before anything
                // is written.
                if (SelectedItems.Any(pal => pal.Depot != returOfSelection?.Inventaire_Selected.Depot))
                {
                    FlyoutService.Current.ShowFlyout("Alerte !", "Une des palettes selectionnée n'est pas dans le dépôt à inventorier");
                    return;
                }

                AskDatesWindowViewModel ask1DateViewModel = new AskDatesWindowViewModel("Merci de saisir la date d'inventorisation", true);

                await ask1DateViewModel.ShowTheWindow();
                if (ask1DateViewModel.Result)
                {
                    bool test = true;
                    //Remplissage
                    var ic = new Inventaire_Contenu();
                    ic.Identifiant = 0;

                    ic.Date_Saisie = ask1DateViewModel.Date_Debut;
                    // The chosen date is moved forward eight hours. For example, a date at
                    // midnight is saved at 08:00.
                    ic.Date_Saisie = ic.Date_Saisie.Value.AddHours(8);
                    ic.Inventaire = returOfSelection?.Inventaire_Selected.Identifiant;
                    // The author of the line comes from the user's Salarie field, not from
                    // Identifiant as in the movement records.
                    ic.Salarie_Saisie = ShellViewModel.Current.ConnectedUser.Salarie;

                    await SelectedItems?.ForEachAsync(async x =>
                    {
                        // The full pallet entity is read to get its address, article and lot.
                        var ChosenPallete = await DataAccessService.Current.PaletteDataStore.GetItemAsync(x.Identifiant);

                        // The same Inventaire_Contenu instance is filled again for each pallet
                        // before its insert.
                        ic.SSCC = x.Numero;
                        ic.Adresse_Depot = ChosenPallete.Adresse_Depot;
                        ic.Article = ChosenPallete.Article;
                        var lot = await DataAccessService.Current.LotDataStore.GetItemAsync(ChosenPallete.Lot.GetValueOrDefault());
                        ic.Lot = lot.Numero;
                        ic.DLUO = lot.Date_DLUO;
                        ic.Quantite_UVC = x.Quantite_Restante;

                        if (!(await DataAccessService.Current.Inventaire_ContenuDataStore.AddEntityAsync(ic)).Item1)
                        {
                            test = false;
                            // This return ends only the current pallet's lambda, so the loop goes
                            // on.
                            return;
                        }

                    });

                    await this.RefreshList_UpdateItem(SelectedItems.Select(x => x.Identifiant));

                    IsLoading = false;
                    if (test)
                    {
                        FlyoutService.Current.ShowFlyout("OK", "Inventorisation de Palettes effectuée avec succès");
                    }
                    else
                    {
                        FlyoutService.Current.ShowFlyout("Erreur", "Une des inventorisations de palette a échouée, recharger le listing et réessayez");
                    }
                }
                else
                {
                    FlyoutService.Current.ShowFlyout("Alerte !", "Aucun date n'a été sélectionnée.");
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the parcel traceability view for exactly one pallet. A null SelectedItems passes
        /// both count checks.
        /// </summary>
        protected async Task TracaColisAsync()
        {
            if (SelectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire une traçabilité colis sur plus d'une palette à la fois", true);
                return;
            }

            if (SelectedItems?.Count() == 0)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une palette", true);
                return;
            }

            var paltogo = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(SelectedItem?.Identifiant);

            // The edit view model is built and fully loaded before navigation. The lazy wrapper
            // then hands over this existing instance instead of building a new one.
            Reception_Palette_ItemsEditItemViewModel pagetogo = new(paltogo);

            await pagetogo.WaitUntilEndOfLoadingAsync(true);

            await new LazyViewModel<Reception_Palette_ItemsEditItemViewModel>(() => pagetogo, false).AutoNavigateAsync();
        }
    }
}
