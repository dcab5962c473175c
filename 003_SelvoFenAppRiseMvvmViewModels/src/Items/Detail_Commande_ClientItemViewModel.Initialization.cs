/*
 * Wires the reactive rules of a customer order line view model and splits a line when part of its
 * quantity is out of stock (Rupture). Initialize_3 subscribes to property changes so that edits to
 * price, quantity, article, contract, contract detail or Rupture reload related data or
 * recalculate. Initialize_4 runs after those subscriptions and sets ProcRupture, the flag
 * DoTheRupture checks before acting on a Rupture change. DoTheRupture lowers this line's quantity
 * and inserts a duplicated line holding the out-of-stock units right after it in the parent order.
 * Both contract-detail loaders filter contract details with the same rules and differ only in
 * where the details come from.
 */
#region Usings declarations

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using SelvoFen.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using DynamicData.Kernel;
using FluentFTP.Helpers;
using Telerik.Windows.Controls;
using System.Windows;

#endregion Usings declarations

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Commande_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Client_List, Entities.Detail_Commande_Client>
    {
        #region Initialization

        public override async Task Initialize_3_WhenAnyAsync(Vue_Detail_Commande_Client_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            #region when a value is modified then something else is to be modified

            // Skip(1) drops the value WhenAnyValue emits on subscription, so the preparations call
            // runs only on later edits of total, unit price or VAT.
            this.WhenAnyValue(x => x.Total, x => x.Prix_Unitaire, x => x.TVA_Valeur).Skip(1).Subscribe(async x => await ByPassService_Async_WithoutReturn.Current.GetAsync(ByPassService_Async_WithoutReturn_Keys.Preparations));
            // A null quantity is mapped to 0, but the value is not used, and each later quantity
            // change reloads the stock totals.
            this.WhenAnyValue(x => x.Quantite).Skip(1).Select(x => x ?? 0).Subscribe(async x =>
            {
                await FindCumulStockAsync();
            });

            this.WhenAnyValue(x => x.Article).Skip(1).Subscribe(async x => await LoadCommentairesAsync());

            // With ajoutAuto true the initial emission is kept, so an automatically added line
            // loads its values at once. A set contract detail takes priority. Otherwise an article
            // selected without a sales contract loads article values, and any other case clears
            // the named properties.
            this.WhenAnyValue(x => x.Detail_Contrat, x => x.Article_Selected).Skip(ajoutAuto ? 0 : 1).Subscribe(async x =>
            {
                if (x.Item1 != null)
                    await LoadValuesOfDetailAsync();
                else
                {
                    if (x.Item2 != null && Contrat_Vente == null)
                        await LoadValuesOfArticleAsync();
                    else
                        UnSetArticleValues(["List_Detail_Contrat_Vente", "Detail_Contrat", "List_Contrat_Vente", "Contrat_Vente", "Detail_Contrat_Vente", "List_Article"]);
                }
            });

            // No Skip, so this also runs for the initial value. CanEditPrixBase ends true only
            // when Detail_Contrat is set at the moment the article changes, and false in every
            // other case.
            this.WhenAnyValue(x => x.Article_Selected).Subscribe(async x =>
            {
                if (Detail_Contrat != null)
                    CanEditPrixBase = true;
                else
                {
                    if (Article_Selected != null && Contrat_Vente == null)
                        CanEditPrixBase = false;
                    else
                        CanEditPrixBase = false;
                }
            });

            // Setting Rupture back to false inside DoTheRupture re-enters this handler, where
            // DoTheRupture returns at once because Rupture is false. The total and the validity
            // reset still run. The reset keeps IsValidDetail's second item and clears its message.
            this.WhenAnyValue(x => x.Rupture).Skip(1).Subscribe(async x =>
            {
                await DoTheRupture();
                await this.myCommande_Client.RecalculateTotal();
                IsValidDetail = new Tuple<bool?, bool?, string>(true, this.IsValidDetail.Item2, string.Empty);
            });

            this.WhenAnyValue(x => x.Detail_Contrat).Skip(1).Subscribe(async x =>
            {
                await LoadArticlesAsync();
            });

            // An existing line (Identifiant not 0) skips the initial contract, while a new line
            // loads its contract details immediately. The contract detail is then picked again
            // from the new list by the stored Detail_Contrat_Vente id, and becomes null if that id
            // is absent.
            this.WhenAnyValue(x => x.Contrat_Vente).Skip((item?.Identifiant ?? 0) != 0 ? 1 : 0).Subscribe(async x =>
            {
                await LoadDetailsContrat_VenteAsync(x);
                Detail_Contrat = List_Detail_Contrat_Vente?.FirstOrDefault(y => y.Identifiant == Detail_Contrat_Vente);
            });

            #endregion when a value is modified then something else is to be modified
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Detail_Commande_Client_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            // Set only here, after the subscriptions exist, so DoTheRupture's prompt stays
            // inactive until this point.
            ProcRupture = true;

            // The flag is only ever raised here, never cleared, so a client without the analysis
            // bulletin leaves the existing value.
            if (this.myCommande_Client?.Client?.Value?.Bulletin_Analyse == true)
                Bulletin_Analyse = true;
            MappedInformation_Commande_Fournisseur = item?.MappedInformation_Commandes_Fournisseur;
            // Keeps the quantity as loaded, before any later edit or split.
            Qte_initiale = item?.Quantite;
        }

        /// <summary>
        /// The copy comes from a clone of this line's entity and is built with _ajoutAuto false.
        /// </summary>
        public async Task<Detail_Commande_ClientItemViewModel> DuplicateAsync()
        {
            Detail_Commande_ClientItemViewModel newDcc = new Detail_Commande_ClientItemViewModel(this.ToNewEntity().Clone(), _ajoutAuto: false);
            return newDcc;
        }

        /// <summary>
        /// A non-null ruptureedi skips both the prompt and the Rupture/ProcRupture condition and is
        /// used directly as the out-of-stock unit count.
        /// </summary>
        public async Task DoTheRupture(double? ruptureedi = null)
        {
            if ((Rupture == true && ProcRupture) || ruptureedi != null)
            {
                double nbuvcrupture;
                if (ruptureedi != null)
                {
                    nbuvcrupture = (double)ruptureedi;
                }
                else
                {
                    Tuple<bool, string> response = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Merci d'indiquer le nombre d'UVC en Rupture :", true);

                    try
                    {
                        nbuvcrupture = Convert.ToDouble(response.Item2);
                    }
                    catch (Exception)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Merci de saisir un nombre valide.", true);
                        Rupture = false;
                        return;
                    }
                }
                // The count must be a whole number of cases. With PCB_Colis 6, a count of 12
                // passes, while 14 leaves 2 and is refused. A PCB_Colis of 0 gives NaN, which is
                // not greater than 0, so the check passes.
                if ((nbuvcrupture % this.PCB_Colis) > 0)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de saisir un nombre d'UVC proportionnel au nombre d'UVC colis (" + this.PCB_Colis + ").", true);
                    Rupture = false;
                    return;
                }
                IEnumerable<Vue_Preparation_Contenu_List> prepas = await DataAccessService.Current.Preparation_ContenuDataStore.GetItemsOfDetail_Commande_ClientAsync(this.Identifiant);

                // Units already prepared on this line. A null result counts as 0.
                double nbuvcprepa = prepas?.Sum(prepa => prepa.Quantite) ?? 0;

                if (nbuvcprepa == 0)
                {
                    // The whole line is out of stock, so no split happens. The line stays as is
                    // with Rupture true, and only the order total is recalculated.
                    if (this.Quantite == nbuvcrupture)
                    {
                        await this.myCommande_Client.RecalculateTotal();

                        return;
                    }
                    else
                    {
                        if (nbuvcrupture > this.Quantite)
                        {
                            // On yes, the line is likewise kept whole with Rupture still true and
                            // only the total recalculated. On no, Rupture is turned off.
                            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de mettre en rupture plus que la quantité ( " + this.Quantite + " ). La rupture sera effectuée pour " + this.Quantite + " UVC. Souhaitez-vous continuer?", true))
                            {
                                await this.myCommande_Client.RecalculateTotal();

                                return;
                            }
                            else
                            {
                                Rupture = false;
                                return;
                            }

                        }
                        else if (nbuvcrupture <= this.Quantite)
                        {
                            // Example: Quantite 24, nothing prepared, count 12. This line drops to
                            // 12, and a copy with 12 units and Rupture true is inserted after it.
                            // The copy is cloned after the reduction, then its quantity is
                            // overwritten.
                            this.Quantite -= nbuvcrupture;
                            this.Rupture = false;
                            Detail_Commande_ClientItemViewModel newDcc = await this.DuplicateAsync();
                            newDcc.Detail = 0;
                            // The copy's quantity is set and totalled only after its loading
                            // finishes.
                            await newDcc.WaitUntilEndOfLoadingAsync();
                            newDcc.Quantite = nbuvcrupture;
                            await newDcc.RecalculateTotal();
                            // ProcRupture is false while the copy's Rupture is set, so the copy's
                            // own Rupture handler calls DoTheRupture without prompting and without
                            // splitting again. It is then restored for later user changes.
                            newDcc.ProcRupture = false;
                            newDcc.Rupture = true;
                            newDcc.ProcRupture = true;
                            // If this line is not in the parent's list, IndexOf gives -1 and the
                            // copy goes in at position 0.
                            int index = this.myCommande_Client.Detail_Commande_Clients.IndexOf(this);
                            this.myCommande_Client?.Detail_Commande_Clients.Insert(index + 1, newDcc);
                            await this.myCommande_Client.RecalculateTotal();
                            return;
                        }
                    }
                }
                else
                {
                    // A fully prepared line cannot be split. Example: Quantite 24 and 24 prepared.
                    if (this.Quantite == nbuvcprepa)
                    {
                        Rupture = false;
                        MessageBoxService.Current.ShowMessageBoxInformation("Mise en rupture impossible, une preparation complète a déjà eu lieu sur cette ligne.", true);
                        return;
                    }
                    else if (((this.Quantite - nbuvcprepa) >= nbuvcrupture))
                    {
                        this.Quantite -= nbuvcrupture;
                        this.Rupture = false;
                        Detail_Commande_ClientItemViewModel newDcc = await this.DuplicateAsync();
                        newDcc.Detail = 0;
                        await newDcc.WaitUntilEndOfLoadingAsync();
                        newDcc.Quantite = nbuvcrupture;
                        await newDcc.RecalculateTotal();
                        newDcc.ProcRupture = false;
                        newDcc.Rupture = true;
                        newDcc.ProcRupture = true;
                        int index = this.myCommande_Client.Detail_Commande_Clients.IndexOf(this);
                        this.myCommande_Client?.Detail_Commande_Clients.Insert(index + 1, newDcc);
                        await this.myCommande_Client.RecalculateTotal();
                        return;
                    }
                    else if ((this.Quantite - nbuvcprepa) < nbuvcrupture)
                    {
                        // Example: Quantite 24, 6 prepared, count 24. After confirmation only the
                        // 18 unprepared units move to the copy, and this line keeps the 6 prepared
                        // ones. The moved amount is not checked against PCB_Colis.
                        if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de mettre en rupture plus que la quantité restante non préparée ( " + (this.Quantite - nbuvcprepa) + " ). La rupture sera effectuée pour " + (this.Quantite - nbuvcprepa) + " UVC. Souhaitez-vous continuer?", true))
                        {
                            double? reste = this.Quantite - nbuvcprepa;
                            this.Quantite -= reste;
                            this.Rupture = false;
                            Detail_Commande_ClientItemViewModel newDcc = await this.DuplicateAsync();
                            newDcc.Detail = 0;
                            await newDcc.WaitUntilEndOfLoadingAsync();
                            newDcc.Quantite = reste;
                            await newDcc.RecalculateTotal();
                            newDcc.ProcRupture = false;
                            newDcc.Rupture = true;
                            newDcc.ProcRupture = true;
                            int index = this.myCommande_Client.Detail_Commande_Clients.IndexOf(this);
                            this.myCommande_Client?.Detail_Commande_Clients.Insert(index + 1, newDcc);
                            await this.myCommande_Client.RecalculateTotal();
                        }
                        else
                        {
                            Rupture = false;
                        }
                        return;
                    }
                }
            }
        }
        
        /// <summary>
        /// Takes the contract's details from the parent order's preloaded list, filtered by
        /// contract id, rather than querying the data store. A null contract gives an empty list.
        /// </summary>
        public async Task LoadDetailsContrat_VenteForOptimizeAsync(Vue_Contrat_Vente_List_Light contrat)
        {
            List<Vue_Detail_Contrat_Vente_List_Light> List_Detail_Contrat_Vente_tmp = contrat == null ? new List<Vue_Detail_Contrat_Vente_List_Light>() : myCommande_Client?.forChildrenToOptimize_List_Detail_Contrat_Vente?.Where(x => x.Contrat_Vente == contrat?.Identifiant).ToList();

            List<Vue_Detail_Contrat_Vente_List_Light> tmp = new List<Vue_Detail_Contrat_Vente_List_Light> { };
            await List_Detail_Contrat_Vente_tmp.ForEachAsync_Securise(async x =>
            {
                // The detail this line already references is kept even if archived. Any other
                // detail must be unarchived and either have no initial reservation or a remaining
                // reservation of at least 0. A missing view counts as 0 and is kept.
                if (x.Identifiant == (Detail_Contrat_Vente ?? 0))
                    tmp.Add(x);
                else if (!x.Archive)
                {
                    if ((x.Qte_Initiale_Resa ?? 0) == 0)
                        tmp.Add(x);
                    else if (((await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(x.Identifiant))?.Qte_Restante_Resa ?? 0) >= 0)
                        tmp.Add(x);
                }
            });
            List_Detail_Contrat_Vente = new List<Vue_Detail_Contrat_Vente_List_Light>(tmp);
        }

        public async Task LoadDetailsContrat_VenteAsync(Vue_Contrat_Vente_List_Light contrat)
        {
            List<Vue_Detail_Contrat_Vente_List_Light> List_Detail_Contrat_Vente_tmp = contrat == null ? new List<Vue_Detail_Contrat_Vente_List_Light>() : (await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteOfLastVersionLightAsync(contrat?.Identifiant)).ToList();

            List<Vue_Detail_Contrat_Vente_List_Light> tmp = new List<Vue_Detail_Contrat_Vente_List_Light> { };
            await List_Detail_Contrat_Vente_tmp.ForEachAsync_Securise(async x =>
            {
                // Same keep rules as the optimized loader: the current detail always stays, and
                // others are dropped if archived or if their reserved quantity has a negative
                // remainder.
                if (x.Identifiant == (Detail_Contrat_Vente ?? 0))
                    tmp.Add(x);
                else if (!x.Archive)
                {
                    if ((x.Qte_Initiale_Resa ?? 0) == 0)
                        tmp.Add(x);
                    else if (((await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(x.Identifiant))?.Qte_Restante_Resa ?? 0) >= 0)
                        tmp.Add(x);
                }
            });
            List_Detail_Contrat_Vente = new List<Vue_Detail_Contrat_Vente_List_Light>(tmp);
        }

        #endregion Initialization

    }
}
