/*
 * Records inventory stock movements for pallets: moving or putting away an existing pallet,
 * correcting a pallet's quantity, and creating a new pallet at a free address. Each operation
 * builds a Mouvement_Interne, attributed to the connected user. Its movement date is the current
 * time when IsLight is set; otherwise it is the inventory date at 01:00. Movement type identifiers
 * are looked up lazily from the type store and cached in fields of this partial class, so later
 * calls skip the lookup. Problems are reported through blocking message boxes, and only
 * CreateNewPaletteAsync returns a result: the new movement's identifier, or 0.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Strings.Helpers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<Inventaire>
    {

        /// <summary>
        /// Moves a pallet to a destination address by recording a movement from its current
        /// location (OUT side) to the destination (IN side). The movement carries the pallet's
        /// whole remaining quantity, with the same pallet on both sides. If either the pallet or
        /// the address cannot be loaded, the method returns silently without any message.
        /// </summary>
        public async Task EntreeInterne(long idAdresseDestination, long idPalette, string commentaire)
        {
            var myPalette = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(idPalette);
            var myAddress = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(idAdresseDestination);
            if (myPalette != null && myAddress != null)
            {
                Mouvement_Interne myMouvement = new Mouvement_Interne();
                // A missing inventory date falls back to year 1, month 1, day 1, the smallest date
                // DateTime accepts, still at 01:00.
                myMouvement.Date_Mouvement = IsLight.Value ? DateTime.Now : new DateTime(Date_Inventaire?.Value?.Year ?? 1, Date_Inventaire?.Value?.Month ?? 1, Date_Inventaire?.Value?.Day ?? 1, 1, 0, 0);
                myMouvement.Date_Saisie = DateTime.Now;
                myMouvement.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                myMouvement.Adresse_Depot_IN = myAddress.Identifiant;
                myMouvement.Depot_IN = myAddress.Depot;
                myMouvement.Commentaire_Detail = commentaire;
                myMouvement.Adresse_Depot_OUT = myPalette.Adresse_Depot;
                myMouvement.Depot_OUT = myPalette.Depot;
                myMouvement.Quantite = myPalette.Quantite_Restante;
                myMouvement.Palette_IN = myPalette.Identifiant;
                myMouvement.Palette_OUT = myPalette.Identifiant;

                // A pallet with no address yet is being put away, so the movement type is the
                // first one flagged IsRangement. A pallet that already has an address is being
                // moved, so the type is the first one flagged IsDeplacement.
                if (myPalette.Adresse_Depot == null)
                {
                    // The cache is only filled when a matching type exists, so a null result
                    // triggers the lookup again on the next call.
                    if (typeMouvementInterneRangement == null)
                        typeMouvementInterneRangement = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).FirstOrDefault(x => x.IsRangement);
                    myMouvement.Type_Mouvement_Interne = typeMouvementInterneRangement?.Identifiant;
                }
                else
                {
                    if (typeMouvementInterneDeplacement == null)
                        typeMouvementInterneDeplacement = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).FirstOrDefault(x => x.IsDeplacement);
                    myMouvement.Type_Mouvement_Interne = typeMouvementInterneDeplacement?.Identifiant;
                }

                // Without a movement type nothing is saved and the user is told that no put-away
                // or move type exists.
                if (myMouvement.Type_Mouvement_Interne != null)
                {
                    var ret = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(myMouvement);
                    // Item1 is the success flag of the save; Item2 is the stored movement's
                    // identifier, used below to undo it.
                    if (ret.Item1)
                    {
                        // The pallet's location is changed only after the movement has been
                        // stored. If the pallet update then fails, the movement is deleted so the
                        // history does not show a move the pallet never made. Any exception from
                        // that delete is swallowed, and the same error message is shown.
                        myPalette.Adresse_Depot = myMouvement.Adresse_Depot_IN;
                        myPalette.Depot = myMouvement.Depot_IN;
                        if (!(await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(myPalette)).Item1)
                        {
                            try
                            {
                                await DataAccessService.Current.Mouvement_InterneDataStore.DeleteEntityAsync(ret.Item2);
                            }
                            catch (Exception) { }
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Erreur dans le déplacement/rangement, impossible de sauvegarder cet évènement, veuillez réessayer", true);
                        }
                    }
                    else
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Erreur dans le déplacement/rangement, impossible de sauvegarder cet évènement, veuillez réessayer", true);
                }
                else
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Aucun type de mouvement interne existant en mode Rangement/Déplacement disponible. Contactez votre administrateur système !", true);
            }
        }

        /// <summary>
        /// Records a quantity correction for a pallet. A positive quantity fills the IN side with
        /// the pallet, its depot and its address. Zero or a negative quantity fills the OUT side
        /// instead. The stored Quantite is always the absolute value, so -3 gives an OUT movement
        /// of 3. The pallet itself is not updated here, and the result of the save is not checked.
        /// </summary>
        public async Task CorrectionInterne(long idPalette, double quantiteACorriger, string commentaire)
        {
            var myPalette = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(idPalette);
            if (myPalette != null)
            {
                Mouvement_Interne myMouvement = new Mouvement_Interne();
                myMouvement.Date_Mouvement = IsLight.Value ? DateTime.Now : new DateTime(Date_Inventaire?.Value?.Year ?? 1, Date_Inventaire?.Value?.Month ?? 1, Date_Inventaire?.Value?.Day ?? 1, 1, 0, 0);
                myMouvement.Date_Saisie = DateTime.Now;
                myMouvement.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;

                if (quantiteACorriger > 0)
                {
                    myMouvement.Palette_IN = myPalette?.Identifiant;
                    myMouvement.Depot_IN = myPalette?.Depot;
                    myMouvement.Adresse_Depot_IN = myPalette.Adresse_Depot;
                }
                else
                {
                    myMouvement.Palette_OUT = myPalette?.Identifiant;
                    myMouvement.Depot_OUT = myPalette?.Depot;
                    myMouvement.Adresse_Depot_OUT = myPalette.Adresse_Depot;
                }
                
                // This cached correction type is shared with CreateNewPaletteAsync, so whichever
                // method runs first fills it for both.
                if (typeMouvementInterneCorrection == null)
                    typeMouvementInterneCorrection = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).FirstOrDefault(x => x.IsCorrection);
                myMouvement.Type_Mouvement_Interne = typeMouvementInterneCorrection?.Identifiant;

                if (myMouvement.Type_Mouvement_Interne != null)
                {
                    myMouvement.Commentaire_Detail = commentaire;
                    myMouvement.Quantite = Math.Abs(quantiteACorriger);
                    await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(myMouvement);
                }
                else
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Aucun type de mouvement interne existant en mode correction disponible. Contactez votre administrateur logiciel !", true);
            }
        }

        /// <summary>
        /// Creates a pallet with its lot and an entry movement, and returns the movement's
        /// identifier, or 0 on any failure. The address must exist and also appear in the
        /// free-address view. The SSCC must not already be a pallet number. The article's sale unit
        /// must be one of its customer's handling units.
        /// </summary>
        public async Task<long> CreateNewPaletteAsync(long idAdresse, long idArticle, string sscc, string numeroLot, DateTime dluo, double quantiteUvc, string commentaire)
        {
            var myAddress = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(idAdresse);
            var myArticle = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(idArticle);
            var myAddressFree = await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetViewItemByIdentifiantAsync(idAdresse);
            if (myAddress != null && myArticle != null && myAddressFree != null)
            {
                if (await DataAccessService.Current.PaletteDataStore.GetPaletteWithNumero(sscc) == null)
                {
                    var handlingUnits = await DataAccessService.Current.Unite_De_ManutentionDataStore.GetItemsByCustomerAsync(myArticle.Client);
                    if (handlingUnits.Any(x => x.Uniteid == myArticle.Unite_Vente))
                    {
                        Palette myPalette = new Palette();
                        myPalette.Date_Reception = DateTime.Now;
                        myPalette.Depot = myAddress.Depot;
                        // The initial status comes from an application setting rather than from
                        // the data stores.
                        myPalette.Statut = Properties.Settings.Default.InventoryPalletCreated_StatutId;
                        myPalette.Client = myArticle.Client;
                        myPalette.Canal = myArticle.Canal;
                        myPalette.Adresse_Depot = idAdresse;
                        myPalette.Numero = sscc;
                        myPalette.SSCC_Constructeur = sscc;
                        myPalette.SSCC_Origine = sscc;
                        myPalette.Unite_Vente = myArticle.Unite_Vente;
                        myPalette.Quantite = quantiteUvc;
                        myPalette.Quantite_Restante = quantiteUvc;
                        // Net weight is scaled from the per-case weight and the pieces per case.
                        // For example, a case weight of 12 with 30 units and 6 per case gives 12 *
                        // 30 / 6 = 60. The result is 0 when any of these values is null.
                        myPalette.Poid_Net_Reception = myArticle.Poid_Net_Colis * quantiteUvc / myArticle.PCB_Colis ?? 0;
                        myPalette.Type_Activite = "E";
                        myPalette.Solde = false;
                        myPalette.Date_Saisie = DateTime.Now;
                        myPalette.Utilisateur_Reception = ShellViewModel.Current.ConnectedUser?.Identifiant;
                        myPalette.Bloque_Qualite = false;
                        myPalette.Palette_Regroupee = false;
                        myPalette.Palette_Scindee_Restante = false;
                        myPalette.Palette_Scindee_Prelevee = false;
                        
                        // An unblocked lot of the customer with the given number and DLUO is
                        // reused. Otherwise a new lot is created from them.
                        var newLot = (await DataAccessService.Current.LotDataStore.GetItemsByClientIdAsync(myArticle.Client)).FirstOrDefault(x => x.Blocage == false && x.Numero == numeroLot && x.Date_DLUO?.Date == dluo.Date);

                        // If the new lot cannot be saved, the method returns 0 before the pallet
                        // is stored.
                        if (newLot == null)
                        {
                            var ret = await DataAccessService.Current.LotDataStore.AddEntityAsync(new Lot() { Client = myArticle.Client, Numero = numeroLot, Date_DLUO = dluo });
                            if (ret.Item1)
                                myPalette.Lot = ret.Item2;
                            else
                                return 0;
                        }
                        else
                            myPalette.Lot = newLot.Identifiant;

                        Mouvement_Interne myMouvement = new Mouvement_Interne();
                        myMouvement.Date_Mouvement = IsLight.Value ? DateTime.Now : new DateTime(Date_Inventaire?.Value?.Year ?? 1, Date_Inventaire?.Value?.Month ?? 1, Date_Inventaire?.Value?.Day ?? 1, 1, 0, 0);
                        myMouvement.Date_Saisie = DateTime.Now;
                        myMouvement.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                        myMouvement.Quantite = quantiteUvc;
                        myMouvement.Adresse_Depot_IN = idAdresse;
                        

                        // The correction type is used for the entry movement; only the IN address
                        // is set, so the OUT address stays empty.
                        if(typeMouvementInterneCorrection == null)
                            typeMouvementInterneCorrection = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync(false)).FirstOrDefault(x => x.IsCorrection);

                        myMouvement.Type_Mouvement_Interne = typeMouvementInterneCorrection?.Identifiant;

                        // The pallet is stored first because its new identifier is needed for both
                        // the Palette_IN and Palette_OUT fields of the movement.
                        var ret2 = await DataAccessService.Current.PaletteDataStore.AddEntityAsync(myPalette);
                        if(ret2.Item1)
                        {
                            myMouvement.Palette_IN = ret2.Item2;
                            myMouvement.Palette_OUT = ret2.Item2;
                            myMouvement.Depot_IN = (int)myAddress.Depot;
                            myMouvement.Depot_OUT = (int)myAddress.Depot;
                            myMouvement.Commentaire_Detail = commentaire;
                            myMouvement.Quantite = quantiteUvc;
                            var ret3 = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(myMouvement);
                            // When the movement save fails, the pallet that was already stored is
                            // kept and the method falls through to return 0 without a message.
                            if (ret3.Item1)
                                return ret3.Item2;
                        }
                    }
                    else
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse(Translation.GetTranslationByText("PaletteWithThisBarcodeCannotBeAddedSinceThisArticleMustHaveAnotherHandlingUnit"), true);
                }
                else
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(Translation.GetTranslationByText("PaletteWithThisBarcodeCannotBeAddedSinceThisBarcodeCorrespondsToAnotherPallet"), true);
            }

            // This is reached on every failure path: missing inputs, a duplicate SSCC, a wrong
            // handling unit, or a failed pallet or movement save.
            return 0;
        }
    }
}
