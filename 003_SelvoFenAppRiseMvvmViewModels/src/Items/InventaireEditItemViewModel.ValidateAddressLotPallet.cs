/*
 * Three commands, one for each comparison list (Comparaison_Inventaire_ErrorAdresse,
 * Comparaison_Inventaire_ErrorLot and Comparaison_Inventaire_ErrorNouvellePalette), share one
 * flow: they stop unless a row of their list is selected, may first divert through a save of
 * pending changes, and then require the user to type a fixed phrase before integrating. When there
 * are changes and testChanges is true, each sets GetMyOwnFormToComeBackOnForm and executes
 * ValidateAndComeBackCommand instead of integrating. After confirmation, each awaits its own
 * Integrer...Async method, then Initialize_2_NNAsync and LoadComparaisonsAsync on AssociatedItem,
 * in that order. Errors are shown in a message box, and IsLoading is cleared in a finally block.
 */
using DynamicData;
using LiveCharts;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel : ObservableEditItemViewModel<Inventaire>
    {
        #region Méthodes
        /// <summary>
        /// Integrates the selected rows of Comparaison_Inventaire_ErrorAdresse. A true testChanges
        /// lets pending edits send the user down the save path first; false skips that check.
        /// </summary>
        private async Task ValiderComparaison_Inventaire_ErrorAdresseCommandAsync(bool testChanges = false)
        {
            // Nothing runs unless at least one row is Selected. An empty list also takes this
            // branch, because Any returns false.
            if (Comparaison_Inventaire_ErrorAdresse.Any(x => x.Selected) == false)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Vous n'avez pas sélectionner de contenu à intégrer", true);
                return;
            }

            // The rerun that the rebuilt view model triggers passes false, so the save prompt
            // cannot show a second time for the same request.
            if (HasChanges && testChanges)
            {
                bool reponse = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer l'inventaire avant d'intégrer ces mouvements ?", true);
                if (reponse)
                {
                    // Given the saved id, reloads the view item. If it exists, the delegate
                    // returns a lazily built view model whose callback reruns this method with
                    // testChanges false; otherwise it returns null.
                    this.GetMyOwnFormToComeBackOnForm = async (long id) =>
                    {
                        var itemSaved = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(id);
                        if (itemSaved != null)
                        {
                            return new LazyViewModel<InventaireEditItemViewModel>(() =>
                                {
                                    // The callback casts its argument to
                                    // InventaireEditItemViewModel and awaits this method on that
                                    // instance, not on the current one.
                                    return new InventaireEditItemViewModel(itemSaved,
                                    async (edititemvm) => await (edititemvm as InventaireEditItemViewModel).ValiderComparaison_Inventaire_ErrorAdresseCommandAsync(false));
                                });
                        }
                        return null;
                    };
                    // The delegate is assigned before this call, so it is already set while the
                    // command executes.
                    await ValidateAndComeBackCommand.Execute();
                }
                // Returns whether the user accepted or declined the save, so integration never
                // runs in this pass. Declining abandons the request.
                return;
            }

            try
            {
                bool resume = false;
                bool response = false;
                // Loops until the dialog is cancelled (Item1 false sets resume) or accepted with
                // text equal to the phrase. Accepting with any other text reopens the dialog; for
                // example, 'Oui, je valide' fails the case-sensitive == and the prompt shows
                // again.
                do
                {
                    // The same variable is put into the prompt and compared with the entry, so the
                    // two cannot differ.
                    string yesIwant = "oui, je valide";
                    Tuple<bool, string> tuple = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Validez-vous les mouvements d'inventaire ? Ces intégrations seront définitives et ne pourront pas être annulées. Afin de valider cette opération, merci de saisir '" + yesIwant + "' avant d'accepter cette fenêtre.", true);
                    if (tuple.Item1 == false)
                    {
                        resume = true;
                    }
                    else
                    {
                        if (yesIwant == tuple.Item2)
                        {
                            response = true;
                        }
                    }
                }
                while (resume == false && response == false);

                // response is false here only after a cancel. The finally block still runs on this
                // return.
                if (response == false)
                    return;

                // IsLoading is raised only once confirmation is given, right before the long work.
                IsLoading = true;
                LoadingText = "Intégration des mouvements d'inventaire en cours ...";
                // The order matters: the integration completes before Initialize_2_NNAsync and
                // LoadComparaisonsAsync reload from AssociatedItem.
                await IntegrerComparaison_Inventaire_ErrorAdresseAsync();
                await Initialize_2_NNAsync(AssociatedItem);
                await LoadComparaisonsAsync(AssociatedItem, true);

            }
            catch (Exception ex)
            {
                // An exception from the integration or from either reload is shown with its
                // message and not rethrown. A reload failure after a successful integration is
                // reported with the same text.
                MessageBoxService.Current.ShowMessageBoxInformation("Une erreur est survenue lors de l'intégration des mouvements d'inventaire : " + ex.Message, true);
            }
            finally
            {
                // Runs on success, error or the cancel return, so the loading state never stays
                // set.
                IsLoading = false;
            }
        }
        /// <summary>
        /// Same flow as the address method, applied to Comparaison_Inventaire_ErrorLot and
        /// integrated by IntegrerComparaison_Inventaire_ErrorLotAsync.
        /// </summary>
        private async Task ValiderComparaison_Inventaire_ErrorLotCommandAsync(bool testChanges = false)
        {
            if (Comparaison_Inventaire_ErrorLot.Any(x => x.Selected) == false)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Vous n'avez pas sélectionner de contenu à intégrer", true);
                return;
            }

            // As above, a pending change with testChanges true leads to the save path instead of
            // integration.
            if (HasChanges && testChanges)
            {
                bool reponse = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer l'inventaire avant d'intégrer ces mouvements ?", true);
                if (reponse)
                {
                    // The rebuilt view model's callback reruns this lot method, not the address
                    // one, with testChanges false.
                    this.GetMyOwnFormToComeBackOnForm = async (long id) =>
                    {
                        var itemSaved = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(id);
                        if (itemSaved != null)
                        {
                            return new LazyViewModel<InventaireEditItemViewModel>(() =>
                            {
                                return new InventaireEditItemViewModel(itemSaved,
                                    async (edititemvm) => await (edititemvm as InventaireEditItemViewModel).ValiderComparaison_Inventaire_ErrorLotCommandAsync(false));
                            });
                        }
                        return null;
                    };
                    await ValidateAndComeBackCommand.Execute();
                }
                return;
            }

            try
            {
                bool resume = false;
                bool response = false;
                // Repeats until a cancel or an exact, case-sensitive match of the phrase.
                do
                {
                    string yesIwant = "oui, je valide";
                    Tuple<bool, string> tuple = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Validez-vous les mouvements d'inventaire ? Ces intégrations seront définitives et ne pourront pas être annulées. Afin de valider cette opération, merci de saisir '" + yesIwant + "' avant d'accepter cette fenêtre.", true);
                    if (tuple.Item1 == false)
                    {
                        resume = true;
                    }
                    else
                    {
                        if (yesIwant == tuple.Item2)
                        {
                            response = true;
                        }
                    }
                }
                while (resume == false && response == false);

                if (response == false)
                    return;

                IsLoading = true;
                LoadingText = "Intégration des mouvements d'inventaire en cours ...";
                // Lot integration first, then the reinitialization and the comparison reload, in
                // that order.
                await IntegrerComparaison_Inventaire_ErrorLotAsync();
                await Initialize_2_NNAsync(AssociatedItem);
                await LoadComparaisonsAsync(AssociatedItem, true);

            }
            catch (Exception ex)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Une erreur est survenue lors de l'intégration des mouvements d'inventaire : " + ex.Message, true);
            }
            finally
            {
                // Clears the loading state on every exit from the try block.
                IsLoading = false;
            }
        }
        /// <summary>
        /// Same flow for Comparaison_Inventaire_ErrorNouvellePalette, integrated by
        /// IntegrerComparaison_Inventaire_ErrorNouvellePaletteAsync.
        /// </summary>
        private async Task ValiderComparaison_Inventaire_ErrorNouvellePaletteCommandAsync(bool testChanges = false)
        {
            if (Comparaison_Inventaire_ErrorNouvellePalette.Any(x => x.Selected) == false)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Vous n'avez pas sélectionner de contenu à intégrer", true);
                return;
            }

            if (HasChanges && testChanges)
            {
                bool reponse = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer l'inventaire avant d'intégrer ces mouvements ?", true);
                if (reponse)
                {
                    // The callback reruns this pallet method with testChanges false once the saved
                    // item is reloaded; a missing item yields null.
                    this.GetMyOwnFormToComeBackOnForm = async (long id) =>
                    {
                        var itemSaved = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(id);
                        if (itemSaved != null)
                        {
                            return new LazyViewModel<InventaireEditItemViewModel>(() =>
                            {
                                return new InventaireEditItemViewModel(itemSaved,
                                    async (edititemvm) => await (edititemvm as InventaireEditItemViewModel).ValiderComparaison_Inventaire_ErrorNouvellePaletteCommandAsync(false));
                            });
                        }
                        return null;
                    };
                    await ValidateAndComeBackCommand.Execute();
                }
                // Integration is skipped in this pass whatever the user answered.
                return;
            }

            try
            {
                bool resume = false;
                bool response = false;
                // Same confirmation loop: a cancel ends it with response false, and wrong text
                // shows the dialog again.
                do
                {
                    string yesIwant = "oui, je valide";
                    Tuple<bool, string> tuple = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Validez-vous les mouvements d'inventaire ? Ces intégrations seront définitives et ne pourront pas être annulées. Afin de valider cette opération, merci de saisir '" + yesIwant + "' avant d'accepter cette fenêtre.", true);
                    if (tuple.Item1 == false)
                    {
                        resume = true;
                    }
                    else
                    {
                        if (yesIwant == tuple.Item2)
                        {
                            response = true;
                        }
                    }
                }
                while (resume == false && response == false);

                if (response == false)
                    return;

                IsLoading = true;
                LoadingText = "Intégration des mouvements d'inventaire en cours ...";
                // Pallet integration, then Initialize_2_NNAsync and LoadComparaisonsAsync so the
                // reload follows the completed integration.
                await IntegrerComparaison_Inventaire_ErrorNouvellePaletteAsync();
                await Initialize_2_NNAsync(AssociatedItem);
                await LoadComparaisonsAsync(AssociatedItem, true);

            }
            catch (Exception ex)
            {
                // Errors from the integration or the reloads end here and are only displayed.
                MessageBoxService.Current.ShowMessageBoxInformation("Une erreur est survenue lors de l'intégration des mouvements d'inventaire : " + ex.Message, true);
            }
            finally
            {
                IsLoading = false;
            }
        }
        #endregion
    }
}
