/*
 * For each goods-return line of a saved customer credit note that is linked to an invoice line,
 * this code creates a palette holding the returned quantity and an empty palette in the donation
 * depot (typeRetour true) or the breakage depot (false). It then records an internal movement from
 * the first palette to the second. Lot data comes from the matching entry in Reclamation_Contenus.
 * Once every line has been handled, it flags the credit note Valide_Compta, reloads it, points
 * GetMyOwnFormToComeBackOnForm at a clone of the parent form built from it, and runs
 * ValidateAndComeBackCommand.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using ReactiveUI;
using Splat;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        #region Initialization
        // The automatic return that GenererAvoirRetourClientCommandAsync (piece ClientReturnCreditNote) runs once the
        // credit note is saved: its body reads idAvoir and typeRetour (first commit: OpenedAfterValidation()).
        public async Task GenerationRetourAutomatique(long idAvoir, Boolean typeRetour)
        {
            Vue_Avoir_Client_List avoirSauvegardeLoaded;
            // The credit note is read back by id so that its lines can be fetched and its
            // Valide_Compta flag updated at the end.
            Vue_Avoir_Client_List avoirSauvegarde = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(idAvoir);

            IEnumerable<Vue_Avoir_Contenu_Client_List> contenu_Clients = await DataAccessService.Current.Avoir_ClientDataStore.GetDetails_Avoir_ClientAsync(avoirSauvegarde);

            // Only lines marked Retour_Marchandise that also carry a Detail_Facture_Client are
            // turned into palettes. Every other line is left untouched.
            foreach (Vue_Avoir_Contenu_Client_List item in contenu_Clients?.Where(x => x.Retour_Marchandise && x.Detail_Facture_Client != null))
            {
                Article articleAssocie = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item.Article);

                Vue_Detail_Facture_Client_List detailFactureAssocie;
                detailFactureAssocie = await DataAccessService.Current.Detail_Facture_ClientDataStore.GetViewItemAsync(item.Detail_Facture_Client);


                // When no invoice detail is found, the order is looked up with id 0. The depot on
                // the next line then falls back to 1.
                Vue_Commande_Client_List commande_client = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(detailFactureAssocie?.Commande_Client ?? 0);
                // Claim lines are matched to credit note lines by equal Identifiant. With no
                // match, the lot lookup below gets a null lot number and today's date as DDM.
                Reclamation_ContenuItemViewModel reclamationContenuEquivalent = Reclamation_Contenus.FirstOrDefault(x => x.Identifiant == item.Identifiant);

                long depot = commande_client?.Depot ?? 1;

                Lot lotAssocie;
                // The lot is resolved from the claim line's lot number and DDM, together with the
                // supplier and article of the invoice detail (0 when the detail is missing).
                lotAssocie = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(reclamationContenuEquivalent?.Lot_Numero, detailFactureAssocie?.Fournisseur ?? 0, detailFactureAssocie?.Article ?? 0, reclamationContenuEquivalent?.Lot_DDM ?? DateTime.Today);
                // These three palette properties are named as exceptions for both SetProperties
                // calls just below. Identifiant, Detail and Base_Article are never taken from the
                // line or the article.
                List<string> nomsProprietesNonAttribuables = new()
                {
                    nameof(Vue_Palette_List.Identifiant),
                    nameof(Vue_Palette_List.Detail),
                    nameof(Vue_Palette_List.Base_Article)
                };
                // Création de la palette dès maintenant pour avoir un numéro de mouvement interne afin de créer un lien entre les deux
                Vue_Palette_List paletteCreee = new();
                paletteCreee.SetProperties(item, nomsProprietesNonAttribuables);
                paletteCreee.SetProperties(articleAssocie, nomsProprietesNonAttribuables);
                paletteCreee.Article = articleAssocie?.Identifiant;
                paletteCreee.Numero = "SSCC_auto_retourrecla_casse-don";
                paletteCreee.Lot = lotAssocie?.Identifiant;
                paletteCreee.Depot = depot;
                paletteCreee.Depot_Reception = depot;
                paletteCreee.Avoir_Contenu_Client = item?.Identifiant;
                // The palette holds what was invoiced minus what was corrected. For example,
                // Quantite_Facture 10 and Quantite_Corrige 4 give a palette of 6.
                paletteCreee.Quantite = item.Quantite_Facture - item.Quantite_Corrige;
                paletteCreee.Adresse_Depot = null;
                paletteCreee.Solde = false;
                // Reception and original depot are both the order's depot, the date is today's
                // date, and no storage address is set.
                paletteCreee.Date_Reception = DateTime.Today;
                paletteCreee.Utilisateur_Reception = ShellViewModel.Current.ConnectedUser.Identifiant;
                (bool addPaletteResult, long addPaletteReturnedId) = await DataAccessService.Current.PaletteDataStore.AddEntityAsync(paletteCreee);
                if (addPaletteResult)
                {
                    // The new palette is reloaded by its returned id so that the movement below
                    // uses the stored Identifiant, Depot, Adresse_Depot and Quantite.
                    Vue_Palette_List? paletteCree = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(addPaletteReturnedId);
                    // The clone becomes the destination palette. Its identity and its links to the
                    // credit note line, the supplier order and the parent detail are cleared so
                    // that it is added as a separate palette.
                    Vue_Palette_List palettePourRetour = paletteCree.Clone();
                    palettePourRetour.Identifiant = 0;
                    palettePourRetour.Detail = 0;
                    palettePourRetour.Base_Article = 0;
                    palettePourRetour.Avoir_Contenu_Client = null;
                    palettePourRetour.Detail_Commande_Fournisseur = null;
                    palettePourRetour.Detail_Parent = null;
                    palettePourRetour.Commande_Fournisseur = null;
                    palettePourRetour.Adresse_Depot = null;
                    palettePourRetour.Date_Reception = DateTime.Now;

                    // Depots are read once per line. The first depot flagged IsDon or IsCasse
                    // becomes both the arrival and the reception depot of the destination palette.
                    IEnumerable<Vue_Depot_List> allDepots = await DataAccessService.Current.DepotDataStore.GetViewItemsAsync();
                    if (typeRetour)
                    {
                        palettePourRetour.Depot = allDepots.FirstOrDefault(x => x.IsDon)?.Identifiant;                        // Dépot d'arrivée
                        palettePourRetour.Depot_Reception = allDepots.FirstOrDefault(x => x.IsDon)?.Identifiant;           // Dépot de Reception
                        if (palettePourRetour.Depot == null)
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de don, contactez votre administrateur logiciel", true);
                            // Returning here skips the remaining lines, the Valide_Compta update
                            // and the form return. The source palette is already saved at this
                            // point, while the destination palette is not.
                            return;
                        }
                    }
                    else if (!typeRetour)
                    {
                        palettePourRetour.Depot = allDepots.FirstOrDefault(x => x.IsCasse)?.Identifiant;
                        palettePourRetour.Depot_Reception = allDepots.FirstOrDefault(x => x.IsCasse)?.Identifiant;
                        if (palettePourRetour.Depot == null)
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de casse, contactez votre administrateur logiciel", true);
                            return;
                        }
                    }
                    // The destination palette starts empty. Its stock comes only through the
                    // internal movement recorded below.
                    palettePourRetour.Quantite = 0;
                    (bool succesAddPalettePourRetour, long idPalettePourRetour) = await DataAccessService.Current.PaletteDataStore.AddEntityAsync(palettePourRetour);
                    if (succesAddPalettePourRetour)
                    {
                        // Décrémentation de la palette pour créer le mouvement interne
                        Mouvement_Interne mouvementInterne = new();
                        mouvementInterne.Date_Mouvement = DateTime.Now;
                        mouvementInterne.Date_Saisie = DateTime.Now;
                        mouvementInterne.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                        // The IN depot is looked up again from the same list. If none is found,
                        // the destination palette just added is deleted before leaving.
                        if (typeRetour)
                        {
                            mouvementInterne.Depot_IN = allDepots.FirstOrDefault(x => x.IsDon)?.Identifiant;
                            if (mouvementInterne.Depot_IN == null)
                            {
                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de don, contactez votre administrateur logiciel", true);
                                try
                                {
                                    // Any exception from this delete is swallowed, so the message
                                    // already shown stays the only feedback before the method
                                    // returns.
                                    await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(idPalettePourRetour);
                                }
                                catch (Exception) { }
                                return;
                            }
                        }
                        else if (!typeRetour)
                        {
                            mouvementInterne.Depot_IN = allDepots.FirstOrDefault(x => x.IsCasse)?.Identifiant;
                            if (mouvementInterne.Depot_IN == null)
                            {
                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de casse, contactez votre administrateur logiciel", true);
                                try
                                {
                                    await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(idPalettePourRetour);
                                }
                                catch (Exception) { }
                                return;
                            }
                        }
                        // The movement type is the first type flagged IsDon or IsCasse, following
                        // typeRetour. Without one, the empty destination palette is removed and
                        // the method stops.
                        IEnumerable<Vue_Type_Mouvement_Interne_List> allTypesMouv = await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync();
                        if(typeRetour)
                        {
                            mouvementInterne.Type_Mouvement_Interne = allTypesMouv.FirstOrDefault(x => x.IsDon)?.Identifiant;
                        }
                        else if(!typeRetour)
                        {
                            mouvementInterne.Type_Mouvement_Interne = allTypesMouv.FirstOrDefault(x => x.IsCasse)?.Identifiant;
                        }
                        if (mouvementInterne.Type_Mouvement_Interne == null)
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode Rangement disponible. Contactez votre administrateur logiciel !", true);
                            try
                            {
                                await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(idPalettePourRetour);
                            }
                            catch (Exception) { }
                            return;
                        }
                        mouvementInterne.Commentaire_Detail = "Mouvement automatique de réclamation en casse/don";
                        // The movement takes stock out of the source palette at its own depot and
                        // address and puts it into the destination palette without an address. Its
                        // quantity is the source palette's quantity, or 0 when that is null.
                        mouvementInterne.Adresse_Depot_OUT = paletteCree.Adresse_Depot;
                        mouvementInterne.Adresse_Depot_IN = null;
                        mouvementInterne.Depot_OUT = paletteCree.Depot;
                        mouvementInterne.Palette_IN = idPalettePourRetour;
                        mouvementInterne.Palette_OUT = paletteCree.Identifiant;
                        mouvementInterne.Quantite = paletteCree.Quantite.GetValueOrDefault();

                        // Item1 of the returned tuple is the success flag. On failure the
                        // destination palette is deleted and an error is shown. The loop then goes
                        // on with the next line instead of returning.
                        if (!(await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne)).Item1)
                        {
                            try
                            {
                                await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(idPalettePourRetour);
                            }
                            catch (Exception)
                            {
                            }
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet évènement, veuillez réessayer", true);
                        }
                        mouvementInterne = null;
                    }
                    else
                    {
                        // The destination palette could not be added. The source palette stays as
                        // saved, and processing moves on to the next line.
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet évènement, veuillez réessayer", true);
                    }
                    paletteCree = null;
                    palettePourRetour = null;
                    allDepots = null;
                }
                else
                {
                    // The source palette could not be added, so nothing else is created for this
                    // line. The loop continues with the next line.
                    MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans la génération du retour automatique.", true);
                }
                articleAssocie = null;
            }

            // This point is reached only when no early return happened. Lines that failed at the
            // insert steps still let the credit note be flagged Valide_Compta.
            avoirSauvegarde.Valide_Compta = true;
            await DataAccessService.Current.Avoir_ClientDataStore.UpdateEntityAsync(avoirSauvegarde);
            // The credit note is read again after the update. The form clone below is built from
            // this reloaded copy, not from the one that was just modified.
            avoirSauvegardeLoaded = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(avoirSauvegarde.Identifiant);

            // The delegate ignores its idRetour argument and always clones ParentForm with the
            // reloaded credit note. It is assigned before ValidateAndComeBackCommand executes, so
            // it is already in place when the command runs.
            GetMyOwnFormToComeBackOnForm = idRetour => ParentForm.Clone(avoirSauvegardeLoaded);
            await ValidateAndComeBackCommand.Execute();
        }
        #endregion
    }
}
