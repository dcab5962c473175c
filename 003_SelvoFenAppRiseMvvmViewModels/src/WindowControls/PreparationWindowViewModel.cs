/*
 * Runs three palette steps of the preparation window: moving a palette to a floor slot, proposing
 * the nearest free floor slot, and listing an article's palettes with a flag for whether each can
 * be picked. The methods share view-model state such as PaletteToGo, AdresseDeplacement,
 * ErrorDeplacementPalette, IsLoading and PCB_UVC_Palette, and reach storage through
 * DataAccessService.Current. AdresseDeplacement, which GetTheNearestAdresseAsync can fill, is the
 * destination DeplacementPaletteAuSolAsync uses and clears after a successful move. Failed checks
 * are reported with the unavailable sound and a message box.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Extensions;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public partial class PreparationWindowViewModel : ObservableWindowViewModel
    {
        /// <summary>
        /// Moves PaletteToGo to AdresseDeplacement in three stored steps: it records an internal
        /// movement, updates the palette's address, then logs an automatic chat entry. Each
        /// rejected check plays the unavailable sound, shows a message and stops.
        /// </summary>
        private async Task DeplacementPaletteAuSolAsync()
        {
            // The three checks are awaited one after another and all of them run even when an
            // earlier one fails, so the else branch can choose a message from any of the results.
            var testAdresse = await TestAdresse();
            var testPalette = await TestPalette();
            var testAdresseDestination = await TeskAdresseDestination();

            if (testAdresse == TestAdresseResult.Ok && testPalette == TestPaletteResult.Ok && testAdresseDestination == TestAdresseResult.Ok)
            {

                // Re-reads the palette from the store, so the stored number, the number held in
                // PaletteToGo and the number in Verification_Numero_Palette must all agree. A
                // palette missing from the store compares as an empty string and is rejected.
                var palette = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(PaletteToGo.Identifiant);

                if ((palette?.Numero ?? string.Empty) != PaletteToGo.Numero || Verification_Numero_Palette != PaletteToGo.Numero)
                {
                    var messageError = "Mauvais SSCC";
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(messageError, true);
                    SoundService.Current.PlayAsync(SoundType.Indisponible);
                    return;
                }

                var adressesDepotLibres = (await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetItemsAsync())
                    .Where(x => x.Depot == ShellViewModel.Current.SelectedDepot?.Identifiant).ToList();

                // The destination must hold no stock: any palette there with a positive remaining
                // quantity blocks the move, while palettes at zero are tolerated.
                var palettesadresses = await DataAccessService.Current.Adresse_DepotDataStore.GetPalettesAsync(AdresseDeplacement);
                if (palettesadresses.Any(x => x.Quantite_Restante > 0))
                {
                    var messageError = string.Format("L'adresse de destination n'est pas vide.");
                    SoundService.Current.PlayAsync(SoundType.Indisponible);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(messageError, true);
                    return;
                }

                // The palette moves as a whole, with its full remaining quantity: the same
                // identifier goes out from its current address (OUT) and in at the destination
                // (IN).
                var mouvementInterne = new Entities.Mouvement_Interne
                {
                    Date_Mouvement = DateTime.Now,
                    Date_Saisie = DateTime.Now,
                    Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant,

                    Adresse_Depot_IN = AdresseDeplacement.Identifiant,
                    Depot_IN = AdresseDeplacement.Depot,

                    Commentaire_Detail = "Rangement au sol pour préparation",

                    Adresse_Depot_OUT = PaletteToGo.Adresse_Depot,
                    Depot_OUT = PaletteToGo.Depot,
                    Quantite = PaletteToGo.Quantite_Restante,
                    Palette_IN = PaletteToGo.Identifiant,
                    Palette_OUT = PaletteToGo.Identifiant,
                };

                var types = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync()).ToList();

                // The first type flagged IsDeplacement is used. If there is none, nothing has been
                // saved yet, so returning here leaves storage untouched.
                mouvementInterne.Type_Mouvement_Interne = types.FirstOrDefault(x => x.IsDeplacement)?.Identifiant;

                if (mouvementInterne.Type_Mouvement_Interne is null)
                {
                    SoundService.Current.PlayAsync(SoundType.Indisponible);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode déplacement disponible. Contactez votre administrateur système !", true);
                    return;
                }

                // Item1 carries success and Item2 the new movement's key, which is kept for the
                // rollback below.
                var resultsavemouvement = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne);

                if (!resultsavemouvement.Item1)
                {
                    SoundService.Current.PlayAsync(SoundType.Indisponible);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors du déplacement de la palette, contactez votre Administrateur.", true);
                    return;
                }

                // The in-memory palette is pointed at the destination before saving, and the
                // update persists that change.
                PaletteToGo.Adresse_Depot = AdresseDeplacement.Identifiant;

                var save = await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(PaletteToGo);

                if (save.Item1)
                {
                    // Only after a successful update, save.Item2 is passed to the chat generator,
                    // and the callback stores the id it receives in the chat's Palette field.
                    await ChatGenerator.GenerateAndInsertChatAutomatic(
                        "Déplacement Palette",
                        save.Item2,
                        (chat, id) =>
                        {
                            chat.Palette = id;
                        });
                }

                if (save.Item1)
                {
                    // Replaces PaletteToGo with a fresh view from the store so bound fields show
                    // the new address, and clears the destination for the next move.
                    var palletteTemp = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(PaletteToGo.Identifiant);
                    PaletteToGo = palletteTemp;
                    AdresseDeplacement = null;
                    SoundService.Current.PlayAsync(SoundType.Success);
                }
                else
                {
                    SoundService.Current.PlayAsync(SoundType.Indisponible);
                    // Compensates for the failed palette update by deleting the movement just
                    // added, so no movement is left without a matching address change.
                    await DataAccessService.Current.Mouvement_InterneDataStore.DeleteEntityAsync(resultsavemouvement.Item2);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors du déplacement de la palette, contactez votre Administrateur.", true);
                    return;
                }
            }
            else
            {
                // Later checks overwrite earlier messages, so the palette result wins over the
                // destination, which wins over the departure. For example, a missing departure
                // address together with a missing palette shows only the palette message.
                string messageError = string.Empty;

                if (testAdresse == TestAdresseResult.AdresseNotFound)
                {
                    messageError = string.Format("L'adresse de départ Flashée n'éxiste pas.");
                }

                if (testAdresse == TestAdresseResult.NotGoodAdress)
                {
                    messageError = string.Format("L'adresse de départ Flashée ne correspond pas à l'adresse proposée.");
                }

                if (testAdresseDestination == TestAdresseResult.AdresseNotFound)
                {
                    messageError = string.Format("L'adresse de destination Flashée n'éxiste pas.");
                }

                if (testAdresseDestination == TestAdresseResult.NotGoodAdress)
                {
                    messageError = string.Format("L'adresse de destination Flashée ne correspond pas à l'adresse proposée ou n'est pas au sol ou disponible.");
                }

                if (testPalette == TestPaletteResult.NotFound)
                {
                    messageError = string.Format("La palette Flashée n'éxiste pas.");
                }
                else if (testPalette == TestPaletteResult.NotGoodArticle)
                {
                    messageError = string.Format("L'article de la palette flashée ne correspond pas à l'article de la ligne de commande.");
                }
                // The contact line is always appended. If none of the listed cases matched, the
                // box shows only this closing line.
                messageError += Environment.NewLine;
                messageError += "Merci de contacter votre Administrateur.";
                SoundService.Current.PlayAsync(SoundType.Indisponible);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse(messageError, true);

            }
        }

        /// <summary>
        /// Proposes a free floor slot in the selected depot for PaletteToGo, choosing the candidate
        /// whose alley number is nearest the palette's current alley. IsLoading stays true during
        /// the lookup and is reset on each return path.
        /// </summary>
        private async Task GetTheNearestAdresseAsync()
        {
            IsLoading = true;
            // A palette whose mapped address is "QUAI" gets no proposal, and the user must pick a
            // floor slot themselves.
            if (PaletteToGo.MappedInformation_Adresse_Depot == "QUAI")
            {
                ErrorDeplacementPalette = $"Choisir un emplacement au sol dans cette salle";
                AdresseDeplacement = null;
                IsLoading = false;
                return;
            }

            ErrorDeplacementPalette = string.Empty;
            var adressesDepotLibres = (await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetItemsAsync())
                .Where(x => x.Depot == ShellViewModel.Current.SelectedDepot?.Identifiant).ToList();

            // Only free addresses flagged Picking are kept as candidates.
            adressesDepotLibres = adressesDepotLibres.Where(x => x.Picking).ToList();

            if (!adressesDepotLibres.Any())
            {
                ErrorDeplacementPalette = $"Pas d'emplacement au sol dans cette salle";
                AdresseDeplacement = null;
                IsLoading = false;
                return;
            }

            // Takes the three characters starting at index 3 of the mapped address as the current
            // alley. The address must be at least six characters long, or Substring throws.
            var alleeActuelle = PaletteToGo.MappedInformation_Adresse_Depot.Substring(3, 3);

            // Alley numbers are compared after removing every "A" and parsing the rest, so "A12"
            // gives 12, and non-numeric text makes int.Parse throw. For each side, the first match
            // in store order is taken: one candidate at or beyond the current alley and one before
            // it.
            Vue_Adresse_Depot_Libre adresseDepotAvant = adressesDepotLibres.Where(x => int.Parse(x.MappedInformation_Allee.Replace("A", string.Empty)) >= int.Parse(alleeActuelle.Replace("A", string.Empty))).FirstOrDefault();
            Vue_Adresse_Depot_Libre adresseDepotApres = adressesDepotLibres.Where(x => int.Parse(x.MappedInformation_Allee.Replace("A", string.Empty)) < int.Parse(alleeActuelle.Replace("A", string.Empty))).FirstOrDefault();
            if (adresseDepotAvant is null && adresseDepotApres is null)
            {
                AdresseDeplacement = null;
                IsLoading = false;
                return;
            }

            // When only one side has a candidate, that one is chosen without comparing distances.
            if (adresseDepotAvant != null && adresseDepotApres is null)
            {
                AdresseDeplacement = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(adresseDepotAvant.Identifiant);
                IsLoading = false;
                return;
            }

            if (adresseDepotAvant is null && adresseDepotApres != null)
            {
                AdresseDeplacement = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(adresseDepotApres.Identifiant);
                IsLoading = false;
                return;
            }

            // Both gaps are non-negative. For example, current alley 5 with candidates 8 and 3
            // gives gaps 3 and 2, so the earlier alley wins; equal gaps favour the candidate at or
            // beyond the current alley.
            var ecartAvant = int.Parse(adresseDepotAvant.MappedInformation_Allee.Replace("A", string.Empty)) - int.Parse(alleeActuelle.Replace("A", string.Empty));
            var ecartApres = int.Parse(alleeActuelle.Replace("A", string.Empty)) - int.Parse(adresseDepotApres.MappedInformation_Allee.Replace("A", string.Empty));

            if (ecartAvant <= ecartApres)
            {
                AdresseDeplacement = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(adresseDepotAvant.Identifiant);
            }
            else
            {
                AdresseDeplacement = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(adresseDepotApres.Identifiant);
            }
            IsLoading = false;
        }

        /// <summary>
        /// Returns each palette of the article not already in PalettesMyReserve, paired with true
        /// when it may be picked. It is paired with false when reserved by another preparation, too
        /// small for a kilo or litre line, or ruled out by the full-or-partial split.
        /// </summary>
        private async Task<List<Tuple<Vue_Palette_List_Light, bool>>> GetListPalettesAvecResaBlocageAsync(long id_Article)
        {
            var listitem = new List<Tuple<Vue_Palette_List_Light, bool>>();


            var palettes = await DataAccessService.Current.PaletteDataStore.GetListPalettesFromArticle(id_Article);
            var palettesMyReserved = PalettesMyReserve.Select(x => x.Identifiant);
            palettes = palettes.Where(x => !palettesMyReserved.Contains(x.Identifiant)).ToList();
            // Exactly one of these flags ends true: onlyUVClist when at least one palette holds a
            // quantity that is not a whole multiple of PCB_UVC_Palette, otherwise onlyPalettelist.
            // A PCB_UVC_Palette of zero makes this modulo throw once the list is non-empty.
            var onlyUVClist = true;
            var onlyPalettelist = true;
            if (palettes.Any(x => x.Quantite_Restante % PCB_UVC_Palette > 0))
            {
                onlyPalettelist = false;
            }
            else
            {
                onlyUVClist = false;
            }

            foreach (var item in palettes)
            {
                var blocage = false;
                bool hasResa = false;
                // Without multi-reservation rights for the user or globally, every palette is
                // checked for a reservation by another preparation. With those rights, only
                // palettes whose quantity left after the selected take fits the current mode are
                // checked. For example, 50 left, 10 taken and PCB 20 leave 40, a whole multiple,
                // so it is checked in Palette mode but not in UVC mode.
                if (!((ShellViewModel.Current.ConnectedUser.Secured_MultiResa ?? false) || ShellViewModel.Current.GlobalParameter.IsMultiCommandeParPreparationAllowed))
                {
                    // Each reservation check is a separate awaited store call per palette.
                    hasResa = await DataAccessService.Current.Detail_Commande_Client_AssignmentDataStore.GetResaForAnotherPrepForThisPaletteAsync(item.Identifiant, PrepModeEnCours);
                }
                else
                {
                    switch (PrepModeEnCours)
                    {
                        case PrepMode.UVC:
                            if ((item.Quantite_Restante - (Selected_Prise?.Quantite_Prise ?? 0)) % PCB_UVC_Palette > 0)
                            {
                                hasResa = await DataAccessService.Current.Detail_Commande_Client_AssignmentDataStore.GetResaForAnotherPrepForThisPaletteAsync(item.Identifiant, PrepModeEnCours);
                            }
                            break;

                        case PrepMode.Palette:
                            if ((item.Quantite_Restante - (Selected_Prise?.Quantite_Prise ?? 0)) % PCB_UVC_Palette == 0)
                            {
                                hasResa = await DataAccessService.Current.Detail_Commande_Client_AssignmentDataStore.GetResaForAnotherPrepForThisPaletteAsync(item.Identifiant, PrepModeEnCours);
                            }
                            break;

                        default:
                            break;
                    }

                }
                // For articles sold by kilo or litre that are not home-made, a palette holding
                // less than the full quantity to pick is blocked.
                if (Detail_Commande_Client.MappedInformation_Unite_Vente_KG_Litre == true && !(Detail_Commande_Client.IsFaitMaison ?? false))
                {
                    blocage = item.Quantite_Restante < Qte_ToPick_Total_UVC;
                }


                // The first matching reason decides. For example, PCB 20 with palettes of 40 and
                // 35 sets onlyUVClist, so 35 is returned as false, and 40 as true if it has no
                // reservation or blocking.
                if (hasResa)
                {
                    listitem.Add(new Tuple<Vue_Palette_List_Light, bool>(item, false));
                }
                else if (blocage)
                {
                    listitem.Add(new Tuple<Vue_Palette_List_Light, bool>(item, false));
                }
                else if (PCB_UVC_Palette > 0 && onlyUVClist && item.Quantite_Restante % PCB_UVC_Palette > 0)
                {
                    listitem.Add(new Tuple<Vue_Palette_List_Light, bool>(item, false));
                }
                else if (PCB_UVC_Palette > 0 && onlyPalettelist && item.Quantite_Restante % PCB_UVC_Palette > 0)
                {
                    listitem.Add(new Tuple<Vue_Palette_List_Light, bool>(item, false));
                }
                else
                {
                    listitem.Add(new Tuple<Vue_Palette_List_Light, bool>(item, true));
                }
            }

            return listitem;
        }
    }
}
