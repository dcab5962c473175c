/*
 * Creates palettes while editing an inventory and marks the inventory as finished. AddPalette
 * checks that the destination address exists and is still free, replaces an SSCC that is already
 * in use, finds or creates the matching lot, and then builds, saves and prints a palette from the
 * article's data. It returns the new palette id, or 0 after showing a message.
 * TerminerInventaireCommandAsync either saves pending changes first and reopens the form so that
 * finishing resumes, or sets Etat to true and saves through ValidateAndComeBackCommand once no
 * comparison errors remain. Both methods rely on DataAccessService.Current,
 * MessageBoxService.Current and ShellViewModel.Current.
 */
using DynamicData;
using DynamicData.Binding;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using SelvoFen.Entities;
using Telerik.Windows.Data;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using Newtonsoft.Json;
using Telerik.Windows.Controls;
using System.Runtime.CompilerServices;
using ReactiveUI;
using Splat;
using System.Reactive;
using System.Reactive.Linq;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.DataStores;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities.Base;
using System.Windows;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel : ObservableEditItemViewModel<Inventaire>
    {

        /// <summary>
        /// Returns Item2 of the palette insert on success; every refusal or failure path shows a
        /// message and returns 0, except an unfound lot after saving, which returns 0 silently.
        /// </summary>
        private async Task<long> AddPalette(long idAdresse,long idArticle,string sscc,string numeroLot, DateTime dluo, double quantiteUvc, string commentaire)
        {
            #region Recupere les informations
            var AdresseDepot = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(idAdresse);
            var Article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(idArticle);
            #endregion
            #region Si l'emplacement n'est pas libre, on synchronise pour verifier qu'il est toujours vide.
            // A null view means the address id did not resolve, so nothing is created.
            if (AdresseDepot == null)
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'emplacement de destination n'est pas disponible", true);
                return 0;
            }
            if (AdresseDepot != null)
            {
                // The free-address view is queried by full address; a null result means the
                // location is occupied, and the method stops.
                var VueAdressEmplacementLibre = await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetAtAdressAsync(AdresseDepot?.MappedInformation_FullAdresse);
                if (VueAdressEmplacementLibre == null)
                {
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'emplacement de destination n'est pas disponible", true);
                    return 0;
                }
            }
            #endregion
            #region Verifie la disponibilité du SSCC, sinon en génere un autre
            // When the given SSCC is already taken, a freshly generated one replaces it, so the
            // saved palette can carry a different number than the caller passed.
            if (!await DataAccessService.Current.PaletteDataStore.TestSSCCDisponibleAsync(sscc))
            {
                sscc = await WindowControls.TransformationPaletteWindowViewModel.Instanciate().Generation_SSCC();
            }
            #endregion
            #region Sauvegarde le lot si nécessary
            // The lot is keyed by number, supplier, article id and DLUO; a null Article falls back
            // to 0 for both ids.
            var Lot = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(numeroLot, Article?.Fournisseur ?? 0, Article?.Identifiant ?? 0, dluo);
            if (Lot == null)
            {
                Lot = new Vue_Lot_List() { Identifiant = 0 };
                // The stored Numero has its spaces removed, while Numero_Fournisseur keeps the raw
                // input.
                Lot.Numero = numeroLot?.Replace(" ", string.Empty);
                Lot.Article = Article?.Identifiant;
                Lot.Date_DLUO = dluo;
                Lot.Date_Fabrication = null;
                Lot.Numero_Fournisseur = numeroLot;
                Lot.Fournisseur = Article?.Fournisseur ?? 0;
                Lot.Solde = false;
                Lot.Date_Saisie = DateTime.Now;
                Lot.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                var id = await DataAccessService.Current.LotDataStore.AddEntityAsync(Lot);
                // The insert returns a tuple whose Item1 flags success; a null or false result
                // aborts with 0.
                if (id?.Item1 != true)
                {
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors de la Sauvegarde du Lot, veuillez réessayer ulterieurement.", true);
                    return 0;
                }
            }
            // The lot is read again after a possible insert so that Lot.Identifiant holds the
            // stored id rather than 0; if it is still not found, execution falls through to the
            // final return 0.
            Lot = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(numeroLot, Article?.Fournisseur ?? 0, Article?.Identifiant ?? 0, dluo);
            #endregion
            #region Sauvegarde la Palette
            if (Lot != null)
            {
                var palette = new Entities.Palette();
                // These property names are excluded when values are copied from Article onto the
                // palette, so the palette's own Identifiant is not taken from the article.
                var listPropertyToIgnore = new List<String>() { "Identifiant", "Detail", "Base_Article" };
                ManipulationProperties.SetProperties(palette, Article, listPropertyToIgnore);
                palette.Numero = sscc;
                palette.Lot = Lot?.Identifiant;
                palette.Depot = AdresseDepot.Depot;
                palette.Depot_Reception = AdresseDepot.Depot;
                palette.Avoir_Contenu_Client = null;
                palette.Detail_Commande_Fournisseur = null;
                palette.Quantite = quantiteUvc;
                // Net weight is the quantity times the unit net weight, for example 12 × 0.5 = 6;
                // a null Poid_Net_UVC yields 0.
                palette.Poid_Net_Reception = (quantiteUvc * palette.Poid_Net_UVC).GetValueOrDefault();
                palette.Article = Article.Identifiant;
                palette.Adresse_Depot = AdresseDepot.Identifiant;
                palette.Solde = false;
                palette.Commentaire = commentaire;

                // In non-light mode, reception is dated 23:55 on the day before the inventory
                // date, so an inventory on day D gives D−1 at 23:55; without a date, it falls back
                // to year 1 at 23:55. Light mode uses the current time.
                palette.Date_Reception = this.IsLight.Value switch
                {
                    false => this.Date_Inventaire?.Value is DateTime dateInventaire
                        ? dateInventaire.Date.AddDays(-1).AddHours(23).AddMinutes(55)
                        : new DateTime(1, 1, 1, 23, 55, 0),
                    true => DateTime.Now
                };
                palette.Utilisateur_Reception = ShellViewModel.Current.ConnectedUser.Identifiant;
                var id = await DataAccessService.Current.PaletteDataStore.AddEntityAsync(palette);

                if (id.Item1)
                {
                    // The print result is not checked; the palette id is returned whatever the
                    // print outcome.
                    var success = await DataAccessService.Current.PaletteDataStore.PrintAsync(id.Item2, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0);
                    return id.Item2;
                }
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors de la sauvegarde de la Palette, veuillez réessayer ulterieurement.", true);
                return 0;
            }
            #endregion
            return 0;
        }

        /// <summary>
        /// Passing false skips the unsaved-changes prompt; the reopen callback below uses this to
        /// resume finishing after a save.
        /// </summary>
        public async Task TerminerInventaireCommandAsync(bool testChanges)
        {
            if (HasChanges && testChanges == true)
            {
                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer l'inventaire avant de le marquer comme terminé ?", true) == true)
                {
                    // After the save, this callback reloads the inventory by id and wraps a new
                    // edit view model whose action calls TerminerInventaireCommandAsync(false), so
                    // finishing continues on the reopened form without prompting again. If the
                    // user declines, nothing happens.
                    GetMyOwnFormToComeBackOnForm = async (long id) =>
                    {
                        var itemSaved = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(id);
                        if (itemSaved != null)
                            return new LazyViewModel<InventaireEditItemViewModel>(() =>
                            {
                                return new InventaireEditItemViewModel(itemSaved, async (edititemvm) => {
                                    await (edititemvm as InventaireEditItemViewModel).TerminerInventaireCommandAsync(false);
                                });
                            }, false);
                        else
                            return null;
                    };
                    await ValidateAndComeBackCommand.Execute();
                }  
            }
            else
            {
                try
                {
                    // Any one of the five comparison error flags blocks completion.
                    if (IsComparaison_Inventaire_ErrorAdresse || IsComparaison_Inventaire_ErrorLot || IsComparaison_Inventaire_ErrorNouvellePalette || IsComparaison_Inventaire_ErrorPalettePlusExistante || IsComparaison_Inventaire_ErrorQuantite)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Il reste des écarts, l'inventaire ne peut pas être validé", true);
                    }
                    else
                    {
                        if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous marquer l'inventaire comme terminé ?", true) == true)
                        {
                            this.IsLoading = true;
                            // Etat is set before saving so that the persisted inventory is stored
                            // as finished; the reopened form gets a null action, so it does not
                            // run finishing again.
                            this.Etat.Value = true;
                            GetMyOwnFormToComeBackOnForm = async (long id) =>
                            {
                                var itemSaved = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(id);
                                if (itemSaved != null)
                                    return new LazyViewModel<InventaireEditItemViewModel>(() =>
                                    {
                                        return new InventaireEditItemViewModel(itemSaved, null);
                                    },false);
                                else
                                    return null;
                            };
                            await ValidateAndComeBackCommand.Execute();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On an exception, Etat is reverted to false so the view model does not keep
                    // showing an unsaved finished state, and the exception message is shown.
                    this.Etat.Value = false;
                    MessageBoxService.Current.ShowMessageBoxInformation(ex.Message, true);
                }
                finally
                {
                    // Runs on every path of this branch, including the ones that never set
                    // IsLoading to true.
                    this.IsLoading = false;
                }
            }
        }
    }
}
