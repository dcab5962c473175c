/*
 * Validates a customer order being edited and saves it, then saves its detail lines.
 * SaveCommande_ClientAsync runs its checks in a fixed order: supplier closures for direct depots,
 * line errors, zero or negative prices and quantities, non-working delivery days, contract and
 * inventory checks for direct depots, and the preparation quota. Each check can stop the save, and
 * some of them only ask the user to confirm. The method then reloads promotions, recalculates
 * totals and may put the order on hold for unpaid invoices. It adds or updates the order depending
 * on IsEditing and, on success, saves new, changed and removed detail lines under the returned
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.InternalEntities;
using ReactiveUI;
using Telerik.Windows.Controls;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : Base.BaseCommandeEditItemViewModel<Entities.Commande_Client>
    {
        /// <summary>
        /// A refusal returns false with -99 from the early line and date checks, or false with 0
        /// from the contract, zero-total, inventory and quota checks. The save path returns the
        /// data store's tuple unchanged.
        /// </summary>
        public async Task<Tuple<bool, long>> SaveCommande_ClientAsync()
        {
            // Assigned only by the add or update call near the end, because every earlier exit
            // returns its own new tuple.
            Tuple<bool, long> retour;

            // On regroupe les lignes par fournisseurs
            if (Depot.Value?.Direct ?? false)
            {
                // Maps each supplier identifier to the article identifiers ordered from it, so
                // that each supplier's closure is asked about once. For example, articles 10 and
                // 11 from supplier 5 and article 12 from supplier 7 give {5: [10, 11], 7: [12]}.
                Dictionary<long, List<long>> dic_retour = new Dictionary<long, List<long>>();
                // Lines with no selected article take no part in the closure check.
                foreach (var item in Detail_Commande_Clients.Where(dc => dc.Article_Selected != null))
                {
                    if (item.Article_Selected.Fournisseur.HasValue)
                    {
                        // The first line for a supplier creates its list, and later lines for the
                        // same supplier add to that list.
                        if (dic_retour.Where(x => x.Key == item.Article_Selected.Fournisseur).Any())
                        {
                            dic_retour.Where(x => x.Key == item.Article_Selected.Fournisseur).FirstOrDefault().Value
                                .Add(item.Article_Selected.Identifiant);
                        }
                        else
                        {
                            // si le directe est vérifié, c'est qu'un fournisseur est lié
                            var listOfArticles = new List<long>();
                            listOfArticles.Add(item.Article_Selected.Identifiant);
                            dic_retour.Add(item.Fournisseur.Value, listOfArticles);
                        }
                    }
                }

                foreach (var item in dic_retour)
                {
                    // The supplier view is loaded only to put its company name into the refusal
                    // message.
                    Vue_Fournisseur_List Fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item.Key);
                    var retourFermeture = new PostData_Fermeture_Fournisseur();
                    retourFermeture.idFournisseur = item.Key;
                    // The cast throws if Date_Depart has no value, so a direct-depot save needs a
                    // departure date.
                    retourFermeture.Date_Depart = (DateTime)Date_Depart.Value;
                    retourFermeture.list_articles.AddRange(item.Value);
                    // A returned date means the supplier is closed on the departure date, and the
                    // value is the end of that closure. The first closed supplier stops the save,
                    // so later suppliers are not checked.
                    var result_verif_fermeture = await DataAccessService.Current.Commande_FournisseurDataStore.WillBeMyCommande_Fournisseur_FermeAsync(retourFermeture);

                    if (result_verif_fermeture.HasValue)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation(
                            "Impossible de valider cette commande car le fournisseur " + Fournisseur.Raison_Sociale + " sera fermé pour cette date de chargement" +
                            " (Fournisseur fermé jusqu\'au " + result_verif_fermeture?.ToString("dd/MM/yyyy") + ")");
                        return new Tuple<bool, long>(false, -99);
                    }
                }
            }


            // A line counts as failing when its Item3 error text is not empty. A null
            // IsValidDetail also counts, because the null-conditional gives null, which differs
            // from the empty string.
            if (Detail_Commande_Clients.Any(x => x.IsValidDetail?.Item3 != string.Empty ? true : false))
            {
                string message = "Vérifiez vos contenus de commande";
                // Joins every non-empty line error into one message, one error per line, after the
                // heading.
                Detail_Commande_Clients.ForEach(x =>
                {
                    message += (x.IsValidDetail?.Item3 ?? string.Empty) != string.Empty ? System.Environment.NewLine + x.IsValidDetail.Item3 : string.Empty;
                });
                MessageBoxService.Current.ShowMessageBoxInformation(message);
                return new Tuple<bool, long>(false, -99);
            }

            // A null price counts as 0 here. The confirmation is asked only when the client's
            // Gratuite flag is set and the depot is not a sample depot; in every other case a zero
            // price passes without a question.
            if (Detail_Commande_Clients.Any(x => x.Prix_Unitaire.GetValueOrDefault() == 0))
            {
                if ((Client.Value?.Gratuite ?? false) && (!Depot.Value.IsEchantillons))
                {
                    if (!MessageBoxService.Current.ShowMessageBoxAndWaitReponse("!!! Attention !!!!" + System.Environment.NewLine +
                        "Une des lignes de commande a un prix unitaire nul ou à 0. Voulez vous tout de même sauvegarder?"))
                    {
                        return new Tuple<bool, long>(false, -99);
                    }
                }
            }

            // A negative price is refused outright with no confirmation, but only when the
            // client's Gratuite flag is set.
            if (Detail_Commande_Clients.Any(x => x.Prix_Unitaire.GetValueOrDefault() < 0))
            {
                if (Client.Value?.Gratuite ?? false)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("!!! Attention !!!!" + System.Environment.NewLine +
                        "Une des lignes de commande a un prix inferieur à 0. C\'est interdit, n\'est ce pas Camille!");
                    return new Tuple<bool, long>(false, -99);
                }
            }

            // The question is shown only when some line has a null or zero quantity, because &&
            // stops evaluating when the first test is false. Declining the question cancels the
            // save.
            if (Detail_Commande_Clients.Any(x => x.Quantite.GetValueOrDefault() == 0)
                && !MessageBoxService.Current.ShowMessageBoxAndWaitReponse("!!! Attention !!!!" + System.Environment.NewLine +
                        "Une des lignes de commande a une quantité nul ou à 0. Voulez vous tout de même sauvegarder?"))
            {
                return new Tuple<bool, long>(false, -99);
            }

            // Date_Livraison.Value.Value throws when no delivery date is set. A weekend or holiday
            // only asks for confirmation; it does not block the save.
            if (!WorkingDays.IsWorkingDay(Date_Livraison.Value.Value, true))
            {
                if (!MessageBoxService.Current.ShowMessageBoxAndWaitReponse("!!! Attention !!!!" + System.Environment.NewLine +
                        "Logivert ne livre pas les week-end et jours feriés. Voulez vous tout de même sauvegarder?"))
                {
                    return new Tuple<bool, long>(false, -99);
                }
            }

            // detail contrat de vente || sans contrat de vente || detail contrat de vente non validé : check vente -> Console fonction canBeValidated 
            // detail contrat d'achat  || sans contrat d' achat ||  detail contrat d'achat non validé : check achat. 
            if (Depot?.Value?.Direct ?? false)
            {
                // Set inside the loop below. If any of these flags ends up true, the save is
                // refused.
                bool LignesSansDetailContratVente = false;
                bool LignesSansDetailContratAchat = false;
                bool LignesDetailContratAchatNonValide = false;
                bool LignesDetailContratVenteNonValide = false;
                string message = string.Empty;

                // Checks only top-level lines, those with no parent object and no parent
                // identifier, whose article is merchandise. A line with no selected article is
                // left out too, because null is not equal to false.
                await Detail_Commande_Clients?.Where(x => x.Detail_Parent_Object == null && x.Detail_Parent == null && x.Article_Selected?.IsNotMarchandise == false).ForEachAsync(async detailCommande =>
                {
                    // Item1 of each preview tuple says whether the contract line can be validated.
                    // Item2 holds the text that is added to the refusal message.
                    if (detailCommande.Detail_Contrat_Vente == null)
                    {
                        LignesSansDetailContratVente = true;
                    }
                    else if (!detailCommande.Detail_Contrat_Vente_Preview_Contrat_Cadre.Item1)
                    {
                        LignesDetailContratVenteNonValide = true;
                        message += detailCommande.Detail_Contrat_Vente_Preview_Contrat_Cadre.Item2;
                    }

                    // A line flagged as open on the sales contract is counted as having no
                    // purchase contract detail.
                    if (detailCommande.Detail_Contrat_Vente_Ligne_Ouverte)
                    {
                        LignesSansDetailContratAchat = true;
                    }
                    else if (!detailCommande.Detail_Contrat_Achat_Preview_Contrat_Cadre.Item1)
                    {
                        LignesDetailContratAchatNonValide = true;
                        message += detailCommande.Detail_Contrat_Achat_Preview_Contrat_Cadre.Item2;
                    }
                }, false);

                if (LignesSansDetailContratVente || LignesSansDetailContratAchat || LignesDetailContratAchatNonValide || LignesDetailContratVenteNonValide)
                {
                    // The answer to this dialog is not used, so the save is refused whatever the
                    // user chooses.
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(message);
                    return new Tuple<bool, long>(false, 0);
                }

                // Controle si vente à 0€
                if ((Total?.Value ?? 0) == 0 && !MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Etes vous sûr de vouloir valider une commande à 0€ ?"))
                {
                    return new Tuple<bool, long>(false, 0);
                }

                //Check date inventaire
                var clients_inventaire = await DataAccessService.Current.InventaireDataStore.GetViewItemsAsync(false);
                // Inventory periods include both ends: a departure on the Debut or Fin day is
                // blocked.
                if (clients_inventaire.Any(x => x.Debut <= Date_Depart.Value && x.Fin >= Date_Depart.Value))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible de faire partir une commande un jour d\'inventaire.");
                    return new Tuple<bool, long>(false, 0);
                }
            }

            // On vérifie que les lignes ne sont pas en promo et les limitte controle
            foreach (var detailCommande in Detail_Commande_Clients)
            {
                // Reloads CPV and promotion data for every line before the quota check and before
                // totals are recalculated.
                await detailCommande.LoadCPVAndPromoAsync(true);
            }
            var block_list = await DataAccessService.Current.Limite_Preparation_CadencierDataStore.GetViewItemsAsync(false);
            // The quota applies only to depot 1, and only when no cadencier blocking entry exists
            // for the departure day.
            if (!block_list.Any(x => x.Date == Date_Depart.Value?.Date) && (Depot?.Value?.Identifiant == 1)) // le depot n'a pas de limite
            {
                // New orders are always checked. Edited orders are checked only when the departure
                // date moved by at least one whole day. Holders of PeutOutrepasserLesLimites skip
                // the quota entirely.
                if ((!IsEditing || (Date_Depart_Init - Date_Depart.Value).Value.Days != 0) && !SecurityService.Current.GetSecurity(SecurityKeys.PeutOutrepasserLesLimites))
                {
                    //Compare
                    var value = await DataAccessService.Current.Commande_ClientDataStore.GetLimittePreparationAsync(Date_Depart?.Value ?? DateTime.Today, Identifiant.Value);
                    var p = await DataAccessService.Current.Parametre_EntrepriseDataStore.GetParametresActuelsAsync();
                    var block_cadencier = await DataAccessService.Current.Limite_Preparation_CadencierDataStore.GetCadencierAsync(Date_Depart?.Value ?? DateTime.Today, Client?.Value?.Identifiant ?? 0);
                    // This factor scales the remaining capacity below, so absent warehouse staff
                    // lower the quota.
                    var nbsauvrestant = await DataAccessService.Current.SalarieDataStore.GetProrataAbsentEntrepotAsync(Date_Depart?.Value ?? DateTime.Today);

                    // Remaining capacity is (limit minus cadencier reservations) times the factor.
                    // For example, with a limit of 10000 kg, 2000 kg reserved and a factor of 0.8,
                    // the capacity is 6400 kg, so a day already at 7000 kg refuses the save.
                    // Pallets are checked the same way. Missing parameters default to 999999999
                    // and missing amounts to 0.
                    if ((value?.POIDS ?? 0) > ((p?.Limite_Preparation_POIDS ?? 999999999) - (block_cadencier?.Sum(cap => cap.Poids) ?? 0)) * nbsauvrestant
                        || (value?.NB_PALETTE ?? 0) > ((p?.Limitte_Preparation_NB_PALETTE ?? 999999999) - (block_cadencier?.Sum(cap => cap.Nb_Palette) ?? 0)) * nbsauvrestant)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Le quota maximum de préparation pour le "
                            + Date_Depart?.Value?.ToString("dd/MM/yyyy") +
                            " est dépassé, impossible de faire partir une commande ce jour là, Merci de décaler votre date"
                            + " de départ ou de demander à l'entrepôt de la valider pour vous.");
                        return new Tuple<bool, long>(false, 0);
                    }
                }
            }

            // On vérifie si on a changé la date de livraison pour voir les contrats
            if (IsEditing)
            {
                // Contracts are checked again only when the delivery date moved by at least one
                // whole day during editing.
                if ((Date_Livraison_Init - Date_Livraison.Value).Value.Days != 0)
                {
                    var temp_details = new List<Detail_Commande_ClientItemViewModel>();

                    // Collects lines tied to a sales contract whose period no longer contains the
                    // new delivery date.
                    foreach (var detailcommandeclient in Detail_Commande_Clients?.Where(x => x.Detail_Contrat_Vente != null))
                    {
                        if (detailcommandeclient.Contrat_Vente.Date_Fin < Date_Livraison.Value?.Date || detailcommandeclient.Contrat_Vente.Date_Debut > Date_Livraison.Value?.Date)
                        {
                            temp_details.Add(detailcommandeclient);
                        }
                    }

                    if (temp_details.Any())
                    {
                        // One warning call is made for the whole order, and the save continues
                        // whatever it returns.
                        var result = await DataAccessService.Current.Commande_ClientDataStore.WarningADVAsync(Identifiant.Value);
                    }
                }
            }

            // Line totals are recalculated before the order total, which is built from them.
            await RecalculateTotalDesLignes(false);

            // On recalcule les totaux si besoin et on met à jour la notion de quantité commandé de chaque article
            await RecalculateTotal(toAddOrUpdate);

            // Looks up the paying account by its code. When there is no client, an empty code is
            // passed.
            var clients = await DataAccessService.Current.ClientDataStore.GetWithCode(Client.Value?.Compte_Payeur ?? string.Empty);

            if (clients?.Blocage_Si_Facture_Non_Payee == true)
            {
                var facturesImpayees = await DataAccessService.Current.Facture_ClientDataStore.GetFacturesImpayeeOfComptePayeurAsync(clients?.Code ?? string.Empty);
                if (facturesImpayees.Any())
                {
                    // Puts the order on hold before it is written, so the hold is saved with it.
                    // The save itself continues.
                    Attente.Value = true;
                    MessageBoxService.Current.ShowMessageBoxInformation("Ce client a des factures impayées, la commande est donc bloquée.");
                }
            }

            await SaveBaseAsync();

            // The order's Commande field is set to its own identifier.
            toAddOrUpdate.Commande = toAddOrUpdate.Identifiant;

            if (IsEditing)
                retour = await DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                retour = await DataAccessService.Current.Commande_ClientDataStore.AddEntityAsync(toAddOrUpdate);

            if (retour.Item1)
            {
                // Runs with the saved identifier before any detail line is written.
                await AfterSaveItemAsync(retour.Item2);

                // Passes three sets of lines. New lines are those with identifier 0 and a non-zero
                // article. Existing lines are those whose article is non-zero, taking the
                // associated item's article when there is one. Removed lines are those already
                // stored. setForeignKey attaches each line to the saved order identifier. Removals
                // get no extra handler.
                var result = await SaveCollectionMappedNNWithIdentifier_ItemViewModel<
                  Detail_Commande_ClientItemViewModel,
                  Detail_Commande_Client,
                  Vue_Detail_Commande_Client_List>
                  (
                      Detail_Commande_Clients.Where(x => x.Identifiant == 0 && x.Article.GetValueOrDefault() != 0),
                      Detail_Commande_Clients.Where(x => x.Identifiant != 0 && (x.AssociatedItem?.Article ?? x.Article.GetValueOrDefault() ) != 0),
                      Detail_Commande_Clients_Removed.Where(x => x.Identifiant != 0), // On retire les détails qui ont étaient retirés de la liste
                      DataAccessService.Current.Detail_Commande_ClientDataStore,
                      setForeignKey: e => e.Commande_Client = retour.Item2,
                      whatToDoWithAddedItem: WhatToDoWithAdded_DetailAsync,
                      whatToDoWithUpdatedItem: WhatToDoWithUpdated_DetailAsync,
                      whatToDoWithRemovedItem: null, true) ;

                // Item1 lists the lines that failed to be added. Each failure is reported by its
                // article code.
                if (result.Item1.Any())
                {
                    // il y a eu une erreur donc on prévient l'utilisateur
                    var message = "Une erreur est survenue lors de l'ajout de détails.";
                    foreach (var item in result.Item1)
                    {
                        message += System.Environment.NewLine + " - " + item.Code_Article;
                    }

                    MessageBoxService.Current.ShowMessageBoxInformation(message);
                }
                // Item2 lists the lines that failed to be updated, reported the same way.
                if (result.Item2.Any())
                {
                    // il y a eu une erreur donc on prévient l'utilisateur
                    var message = "Une erreur est survenue lors de la modification de détails.";
                    foreach (var item in result.Item2)
                    {
                        message += System.Environment.NewLine + " - " + item.Code_Article;
                    }

                    MessageBoxService.Current.ShowMessageBoxInformation(message);
                }
                // Item3 lists the lines that failed to be removed, reported the same way.
                if (result.Item3.Any())
                {
                    // il y a eu une erreur donc on prévient l'utilisateur
                    var message = "Une erreur est survenue lors de la suppression de détails.";
                    foreach (var item in result.Item3)
                    {
                        message += System.Environment.NewLine + " - " + item.Code_Article;
                    }

                    MessageBoxService.Current.ShowMessageBoxInformation(message);
                }
            }
            // The order's own result is returned even when some detail lines failed; those
            // failures surface only through the messages above.
            return retour;
        }
    }
}
