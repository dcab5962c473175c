/*
 * Removes a selected sales-contract detail line and saves the contract together with its detail
 * lines, which are kept in ten version lists, and its transport lines. ValidationEntityAsync
 * refuses to remove a line that is the referent of a line in the first version list, unless the
 * depot is direct or the parent/child rule is disabled. When the line is linked to customer
 * orders, it offers archiving instead. Otherwise it drops the line from every version list into
 * Details_Supprimes and recalculates parent states. SaveAsync recalculates all lines, may ask the
 * user to confirm a missing transport cost, and writes the contract. Only when that write succeeds
 * does it write the details, the queued removals from Details_Supprimes and the transports, keyed
 * to the returned identifier.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows;
using DynamicData;
using FontAwesome.Sharp;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Telerik.Windows.Controls;
using EnumsNET;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        #region Méthodes
		protected async void ValidationEntityAsync()
        {
            await Task.Delay(0);

            if (Contrat_Vente_Contenu_Selectionne is not null)
            {
                #region vérification suppression
                // Treats the selected line as a parent when any line in the first version list has
                // an article whose Article_Referent is this line's article. The other nine version
                // lists are not checked.
                if (Details_Version1?.Value?.Any(y => y.Articles_Selected?.Article_Referent == Contrat_Vente_Contenu_Selectionne.Article) == true)
                {
                    // A null depot or null Direct counts as not direct, so the block still
                    // applies. Only an explicit true on either flag lets the removal go on.
                    if (Depot?.Value?.Direct != true)
                    {
                        if (DisableParentEnfant?.Value != true)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de supprimer une ligne parent quand ses enfants sont présents", enterValidate: true);

                            return;
                        }
                    }
                }
                // A null identifier is queried as 0. Any linked customer-order detail stops the
                // removal.
                if ((await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetDetail_Commande_ClientsAsync(Contrat_Vente_Contenu_Selectionne?.Identifiant ?? 0)).Any())
                {
                    // Archiving only flags the line. The removal below is skipped whether the user
                    // accepts or declines.
                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de supprimer une ligne de contrat liée à une commande client, souhaitez-vous l'archiver?", enterValidate: true) == true)
                    {
                        Contrat_Vente_Contenu_Selectionne.Archive = true;
                    }

                    return;
                }
                #endregion
                // Each version list is tried because the line may sit in any of them. Results are
                // discarded, and removed lines gather in Details_Supprimes, which SaveAsync
                // deletes from the store later.
                _ = Details_Version1.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version2.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version3.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version4.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version5.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version6.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version7.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version8.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version9.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
                _ = Details_Version10.Value.TryToRemove(Contrat_Vente_Contenu_Selectionne, Details_Supprimes);
            }
            // Runs also when no line is selected. It does not run after either early return above.
            await CalculEtatLignesParentReferent();
        }
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            await SaveBaseAsync();

            // Copies the entity's own identifier into its Contrat field before it is persisted.
            toAddOrUpdate.Contrat = toAddOrUpdate.Identifiant;

            if (!IsEditing)
            {
                // Only a new contract records whether it came from the tariff generator. Edits
                // keep the stored value.
                toAddOrUpdate.IsGeneratedAuto = fromTarifGenerator;
            }
            // The purchasing alert is offered only when the status turns valid from an initial
            // status that was neither valid nor exceeded. A null StatutInitial counts as neither,
            // so a brand-new valid contract prompts, while one that was already valid or exceeded
            // does not.
            if (Statut_Contrat.Value.Valide)
            {
                if (!(StatutInitial?.Valide ?? false))
                {
                    if (!(StatutInitial?.Depasse ?? false))
                    {
                        alerte_achat = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous alerter les achats?", true);
                    }
                }
            }

            // Maps i from 1 to 10 onto the ten version lists. The null arm is never reached inside
            // this range.
            for (int i = 1; i <= 10; i++)
            {
                BindingList<Detail_Contrat_VenteItemViewModel> col = i switch
                {
                    1 => Details_Version1.Value,
                    2 => Details_Version2.Value,
                    3 => Details_Version3.Value,
                    4 => Details_Version4.Value,
                    5 => Details_Version5.Value,
                    6 => Details_Version6.Value,
                    7 => Details_Version7.Value,
                    8 => Details_Version8.Value,
                    9 => Details_Version9.Value,
                    10 => Details_Version10.Value,
                    _ => null
                };
                if (col is not null)
                {
                    // Non-component lines are recalculated before component lines. A line whose
                    // Articles_Selected is null matches neither filter and is not recalculated.
                    await col?.Where(x => x.Articles_Selected?.Composant_Contrat == false).ForEachAsync_Securise(async x => await x.Recalcul_AllAsync());
                    await col?.Where(x => x.Articles_Selected?.Composant_Contrat == true).ForEachAsync_Securise(async x => await x.Recalcul_AllAsync());
                }
            }

            // Stays true unless the user declines the transport warning below.
            bool isSaveOk = true;

            // The warning needs every condition: the client has no tariff, the depot is explicitly
            // not direct (a null depot skips it), and the parent/child rule is not disabled. Then
            // any first-list line with a null or zero Cout_Transport triggers the prompt.
            if (!(Client?.Value?.TarifAvailable ?? false))
            {
                if (!(Depot?.Value?.Direct ?? true))
                {
                    if (!(DisableParentEnfant?.Value ?? false))
                    {
                        if (Details_Version1?.Value?.Any(x => x.Cout_Transport.GetValueOrDefault() == 0) == true)
                        {
                            isSaveOk = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Attention, l'une de vos ligne de contrat n'a pas de transport Fournisseur - SELLEVIO, souhaitez vous quand même valider votre devis ?", true);
                        }
                    }
                }
            }
            if (isSaveOk)
            {
                // Placeholder result that is overwritten by whichever store call runs.
                var retour = new Tuple<bool, long>(default, 0);
                if (IsEditing)
                {
                    retour = await DataAccessService.Current.Contrat_VenteDataStore.UpdateEntityAsync(toAddOrUpdate);
                }
                else
                {
                    retour = await DataAccessService.Current.Contrat_VenteDataStore.AddEntityAsync(toAddOrUpdate);
                }
                if (retour.Item1)
                {
                    // Runs with the saved contract's identifier before any detail or transport
                    // line is written.
                    await AfterSaveItemAsync(retour.Item2);
                    for (int i = 1; i <= 10; i++)
                    {
                        BindingList<Detail_Contrat_VenteItemViewModel> col = i switch
                        {
                            1 => Details_Version1.Value,
                            2 => Details_Version2.Value,
                            3 => Details_Version3.Value,
                            4 => Details_Version4.Value,
                            5 => Details_Version5.Value,
                            6 => Details_Version6.Value,
                            7 => Details_Version7.Value,
                            8 => Details_Version8.Value,
                            9 => Details_Version9.Value,
                            10 => Details_Version10.Value,
                            _ => null
                        };
                        if (col is not null)
                        {
                            // New lines (Identifiant 0) are added and existing ones updated. Only
                            // removed lines that were already persisted (non-zero Identifiant) are
                            // deleted. beforeValidation attaches each line to the saved contract's
                            // identifier. Details_Supprimes is passed again on each of the ten
                            // passes.
                            await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Detail_Contrat_VenteItemViewModel, Detail_Contrat_Vente, Vue_Detail_Contrat_Vente_List>(colToAddCollection: col.Where(x => x.Identifiant == 0),
                                                                    colToUpdateCollection: col.Where(x => x.Identifiant != 0),
                                                                    colToRemoveCollection: Details_Supprimes.Where(x => (x?.Identifiant ?? 0) != 0),
                                                                    dataStore: DataAccessService.Current.Detail_Contrat_VenteDataStore,
                                                                    beforeValidation: x => x.Contrat_Vente = retour.Item2,
                                                                    addOrUpdateOverridable: AddOrUpdateDetail_Contrat_VenteAsync,
                                                                    validationRemoveOverridable: RemoveDetail_Contrat_VenteAsync
                                                                    );
                        }
                    }
                    if (Contrat_Vente_Transports is not null)
                    {
                        // Transport add and update sets are snapshotted with ToList. Removals come
                        // from Contrat_Vente_Transports_Removed, and each line gets the saved
                        // contract identifier.
                        await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Contrat_Vente_TransportItemViewModel, Contrat_Vente_Transport, Vue_Contrat_Vente_Transport_List>(colToAddCollection: Contrat_Vente_Transports.Where(x => x.Identifiant == 0).ToList(),
                                                                    colToUpdateCollection: Contrat_Vente_Transports.Where(x => x.Identifiant != 0).ToList(),
                                                                    colToRemoveCollection: Contrat_Vente_Transports_Removed,
                                                                    dataStore: DataAccessService.Current.Contrat_Vente_TransportDataStore,
                                                                    beforeValidation: x => x.Contrat_Vente = retour.Item2);
                    }
                    return retour;
                }
                else
                {
                    // A failed contract write returns the store's result unchanged, and no detail
                    // or transport line is saved.
                    return retour;
                }
            }
            else
            {
                // -99 marks a save the user cancelled at the transport warning, apart from a
                // failure reported by the store.
                return new Tuple<bool, long>(false, -99);
            }
        }
        #endregion
    }
}
