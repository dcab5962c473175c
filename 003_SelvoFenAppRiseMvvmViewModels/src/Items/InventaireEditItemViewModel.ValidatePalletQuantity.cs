/*
 * Lets the user commit inventory comparison rows they have selected, either pallets reported as no
 * longer existing or quantity differences, as final inventory movements. Each of the two commands
 * follows the same path: it requires at least one selected row, then offers to save pending edits
 * first, then asks for a typed confirmation. Only after that does it call the matching integration
 * routine and rebuild the form's data. If the user chooses to save first, a factory is stored in
 * GetMyOwnFormToComeBackOnForm. That factory reloads the saved inventory into a new view model,
 * which is handed a callback that re-runs the same command with the unsaved-changes check turned
 * off.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel : ObservableEditItemViewModel<Inventaire>
    {
        /// <summary>
        /// When testChanges is true, pending edits must be saved before integrating. The re-entry
        /// callback passes false so that the reopened form skips this check.
        /// </summary>
        public async Task ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommandAsync(bool testChanges)
        {
            // With no row selected, the user is told there is nothing to integrate and no dialog
            // or save is attempted.
            if (Comparaison_Inventaire_ErrorPalettePlusExistante.Any(x => x.Selected) == false)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Vous n'avez pas sélectionner de contenu à intégrer");
                return;
            }

            // If the user declines to save, the method still returns, so integration never runs
            // while unsaved edits remain.
            if (HasChanges && testChanges)
            {
                if ((MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Des modifications sont visibles. Souhaitez-vous enregistrer l'inventaire avant d'intégrer ces mouvements ?")))
                {
                    // The factory receives the identifier of the saved inventory and reloads its
                    // view from the data store without going through the current in-memory item.
                    GetMyOwnFormToComeBackOnForm = async (long id) =>
                    {
                        var itemSaved = await SelvoFen.App.Services.DataAccessService.Current.InventaireDataStore.GetViewItemAsync(id, false);
                        if (itemSaved != null)
                        {
                            // The new form's terminerInventaireAction casts its argument back to
                            // this view model type and calls this command with false, so it does
                            // not ask about saving again.
                            return new LazyViewModel<InventaireEditItemViewModel>(() => new InventaireEditItemViewModel(itemSaved, terminerInventaireAction: async (edititemvm) => await (edititemvm as InventaireEditItemViewModel).ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommandAsync(false)));
                        }
                        // If the saved inventory cannot be reloaded, no form is produced to come
                        // back to.
                        return null;
                    };

                    // This saves the inventory and navigates using the factory above; integration
                    // continues only through that callback, not in this call.
                    await ValidateAndComeBackCommand.Execute();
                }
                return;
            }

            try
            {
                bool tryagain = false;
                bool ok = false;
                // The loop repeats while the dialog is accepted with text other than the expected
                // phrase, for example "oui" or "Oui, je valide", since the comparison is exact and
                // case-sensitive. It stops on cancel or on an exact match.
                do
                {
                    var verif = "oui, je valide";
                    //demande si sur que l'on veut faire l'intégration
                    var result = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text($"Validez-vous les mouvements d'inventaire ? Ces intégrations seront définitives et ne pourront pas être annulées. Afin de valider cette opération, merci de saisir '{verif}' avant d'accepter cette fenêtre.");
                    // Item1 false means the dialog was dismissed. The flag name aside, this exits
                    // the loop without integrating.
                    if (result.Item1 == false)
                    {
                        tryagain = true;
                    }
                    else if (verif == result.Item2) ok = true;
                } while (tryagain == false && ok == false);

                // Integration is followed by reloading the inventory and then the comparisons, so
                // the committed rows disappear from the lists the user sees.
                if (ok)
                {
                    IsLoading = true;
                    LoadingText = "Intégration des mouvements d'inventaire en cours ...";
                    await IntegrerComparaison_Inventaire_ErrorPalettePlusExistanteAsync();
                    await Initialize_2_NNAsync(AssociatedItem);
                    await LoadComparaisonsAsync(AssociatedItem, frombutton: true);
                }
            }
            catch (Exception ex)
            {
                // Any failure during integration or reload is reported with the exception message
                // instead of being rethrown.
                MessageBoxService.Current.ShowMessageBoxInformation($"Erreur lors de l'intégration des mouvements d'inventaire : {ex.Message}");
            }
            finally
            {
                // The loading indicator is cleared on success, on error and on cancel.
                IsLoading = false;
            }


        }

        /// <summary>
        /// This command is identical to the pallet command, but it works on the quantity-error
        /// comparison rows and their integration routine.
        /// </summary>
        public async Task ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync(bool testChanges)
        {
            if (Comparaison_Inventaire_ErrorQuantite.Any(x => x.Selected) == false)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Vous n'avez pas sélectionner de contenu à intégrer");
                return;
            }

            // The same save-first rule applies: integration only runs when there are no pending
            // edits or when the check has been turned off by the re-entry callback.
            if (HasChanges && testChanges)
            {
                if ((MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Des modifications sont visibles. Souhaitez-vous enregistrer l'inventaire avant d'intégrer ces mouvements ?")))
                {
                    GetMyOwnFormToComeBackOnForm = async (long id) =>
                    {
                        var itemSaved = await SelvoFen.App.Services.DataAccessService.Current.InventaireDataStore.GetViewItemAsync(id, false);
                        if (itemSaved != null)
                        {
                            return new LazyViewModel<InventaireEditItemViewModel>(() => new InventaireEditItemViewModel(itemSaved, terminerInventaireAction: async (edititemvm) => await (edititemvm as InventaireEditItemViewModel).ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync(false)));
                        }
                        return null;
                    };

                    // Saving here hands control to the reloaded form, whose callback re-runs this
                    // quantity command.
                    await ValidateAndComeBackCommand.Execute();
                }
                return;
            }

            try
            {
                bool tryagain = false;
                bool ok = false;
                // The same exact-phrase confirmation loop is used here as in the pallet command.
                do
                {
                    var verif = "oui, je valide";
                    //demande si sur que l'on veut faire l'intégration
                    var result = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text($"Validez-vous les mouvements d'inventaire ? Ces intégrations seront définitives et ne pourront pas être annulées. Afin de valider cette opération, merci de saisir '{verif}' avant d'accepter cette fenêtre.");
                    if (result.Item1 == false)
                    {
                        tryagain = true;
                    }
                    else if (verif == result.Item2) ok = true;
                } while (tryagain == false && ok == false);

                if (ok)
                {
                    IsLoading = true;
                    LoadingText = "Intégration des mouvements d'inventaire en cours ...";
                    // After integration, the inventory and its comparisons are reloaded in the
                    // same order as in the pallet command.
                    await IntegrerComparaison_Inventaire_ErrorQuantiteAsync();
                    await Initialize_2_NNAsync(AssociatedItem);
                    await LoadComparaisonsAsync(AssociatedItem, frombutton: true);
                }
            }
            catch (Exception ex)
            {
                MessageBoxService.Current.ShowMessageBoxInformation($"Erreur lors de l'intégration des mouvements d'inventaire : {ex.Message}");
            }
            finally
            {
                IsLoading = false;
            }


        }

    }
}
