/*
 * Creates or updates one supplier order for one supplier group of a customer order's lines, then
 * records the outcome in one of two caller-supplied dictionaries. The purchase contract of the
 * group's first line gives the currency and the supplier whose resellers are searched for an
 * existing supplier order. Otherwise a new order is built from the customer order's fields. The
 * delivery address and dates are copied, a transport line may be added, totals are recalculated
 * once and the order is saved.
 */
using DynamicData;
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using static SelvoFen.App.Services.DataAccessService;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<SelvoFen.Entities.Commande_Client>
    {
        /// <summary>
        /// The key of x is the supplier identifier, and its value pairs each purchase-contract
        /// detail with the customer-order detail it serves. Successes go to Commandes_Ajoutees and
        /// failed saves go to Commandes_Ratees, both keyed by supplier.
        /// </summary>
        public async System.Threading.Tasks.Task GenerateForALineAsync(
            SelvoFen.Entities_Lists.Vue_Commande_Client_List commandeclient,
            System.Collections.Generic.KeyValuePair<long, System.Collections.Generic.List<System.Tuple<Vue_Detail_Contrat_Achat_List, SelvoFen.Entities_Lists.Vue_Detail_Commande_Client_List>>> x,
            Dictionary<long?, long> Commandes_Ajoutees, Dictionary<long?, System.Collections.Generic.List<System.Tuple<Vue_Detail_Contrat_Achat_List, SelvoFen.Entities_Lists.Vue_Detail_Commande_Client_List>>> Commandes_Ratees)
        {
            // The contract comes from the group's first line only; an empty or null group asks for
            // identifier 0.
            var ca = await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync(x.Value?.FirstOrDefault()?.Item1?.Contrat_Achat ?? 0);
            // Identifiers of the resellers and suppliers linked to the contract's supplier, used
            // below to restrict which supplier-order lines count as existing.
            var revendeurs = (await DataAccessService.Current.FournisseurDataStore.GetRevendeursetFournisseursAsync(ca.Fournisseur ?? 0)).Select(f => f.Identifiant).ToList();

            // Keeps supplier-order lines that point to one of this group's customer-order details
            // and belong to one of those suppliers.
            var details = (await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetViewItemsAsync()).Where(dc => x.Value?.Select(c => c.Item2?.Identifiant).Contains(dc.Detail_Commande_Client ?? 0) == true &&
                                revendeurs.Contains(dc.Fournisseur ?? 0));

            Commande_FournisseurEditItemViewModel cmdeToAddOrUpdate = null;

            if (commandeclient?.Identifiant != 0)
            {
                // The existing order is the one owning the first matching line; the pattern match
                // leaves null when nothing is found, which falls through to creating a new order.
                cmdeToAddOrUpdate = (await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(details?.FirstOrDefault()?.Commande_Fournisseur)) is SelvoFen.Entities_Lists.Vue_Commande_Fournisseur_List commandefournisseur ? new Commande_FournisseurEditItemViewModel(commandefournisseur) : null;
            }
            if (cmdeToAddOrUpdate == null)
            {
                // The new order takes its dates, pallet count, entry employee, depot and comment
                // from the customer order, its currency from the contract and its supplier from
                // the group key.
                cmdeToAddOrUpdate = new Commande_FournisseurEditItemViewModel(
                    new Entities.Commande_Fournisseur()
                    {
                        Date_Commande = commandeclient.Date_Commande,
                        Date_Depart = commandeclient.Date_Depart,
                        Date_Livraison = commandeclient.Date_Livraison,
                        Devise = ca?.Devise,
                        Fournisseur = x.Key,
                        Nombre_Palette_Sol = commandeclient.Nombre_Palette_Sol,
                        Salarie_Saisie = commandeclient.Salarie_Saisie,
                        Date_Saisie = DateTime.Now,
                        Depot = commandeclient.Depot,
                        Commentaire = commandeclient.Commentaire,
                        Client_Direct = commandeclient?.Client
                    });


            }
            // Suspends total recalculation while fields and lines are changed; it is re-enabled
            // before the single recalculation and again in finally so an exception cannot leave it
            // off.
            cmdeToAddOrUpdate.DisableCalculTotal = true;

            try
            {
                // Waits for the order and its address to finish loading so the address object and
                // its country list are available before being written.
                await cmdeToAddOrUpdate.WaitUntilEndOfLoadingAsync();
                await cmdeToAddOrUpdate.Adresse_Livraison.Value.WaitUntilEndOfLoadingAsync();

                cmdeToAddOrUpdate.Adresse_Livraison.Value.Adresse1.Value = Adresse_Livraison.Value.Adresse1.Value;
                cmdeToAddOrUpdate.Adresse_Livraison.Value.Adresse2.Value = Adresse_Livraison.Value.Adresse2.Value;
                cmdeToAddOrUpdate.Adresse_Livraison.Value.Adresse3.Value = Adresse_Livraison.Value.Adresse3.Value;
                cmdeToAddOrUpdate.Adresse_Livraison.Value.Code_Postal.Value = Adresse_Livraison.Value.Code_Postal.Value;
                cmdeToAddOrUpdate.Adresse_Livraison.Value.Ville.Value = Adresse_Livraison.Value.Ville.Value;
                // The country is matched by label within the supplier address's own list, so a
                // label absent from that list sets null.
                cmdeToAddOrUpdate.Adresse_Livraison.Value.Pays.Value = cmdeToAddOrUpdate.Adresse_Livraison.Value.List_Pays?.FirstOrDefault(p => p.Libelle == Adresse_Livraison.Value.Pays.Value?.Libelle);

                cmdeToAddOrUpdate.Date_Livraison.Value = commandeclient.Date_Livraison;
                cmdeToAddOrUpdate.Date_Depart.Value = commandeclient.Date_Depart;
                cmdeToAddOrUpdate.Nombre_Palette_Sol.Value = commandeclient.Nombre_Palette_Sol;

                await (x.Value?.OrderBy(y => y.Item2?.Identifiant ?? 0)?.ForEachAsync(async y =>
                {
                }));

                bool forfait_transport = false;
                // Flags the order when any line's purchase contract has a transport flat rate.
                await cmdeToAddOrUpdate.Detail_Commande_Fournisseurs.ForEachAsync(async dcf =>
                {
                    if (dcf.Contrat_Achat?.Forfait_Transport == true)
                    {
                        forfait_transport = true;
                    }
                });
                // Adds a transport line only if flagged and no line already uses a transport
                // article, so re-running on an existing order does not add a second one.
                if (forfait_transport && cmdeToAddOrUpdate.Detail_Commande_Fournisseurs?.Any(dcf => dcf.Article_Selected?.Is_Transport == true) != true)
                {
                    // Quantity 1 of the first transport article, with no contract and no prices.
                    var detcmdefournisseur = new Vue_Detail_Commande_Fournisseur_List()
                    {
                        Identifiant = 0,
                        Base_Article = 0,
                        Detail = 0,
                        Article = (await DataAccessService.Current.ArticleDataStore.GetItemsTransportAsync()).FirstOrDefault().Identifiant,
                        Contrat_Achat = null,
                        Detail_Contrat_Achat = null,
                        Quantite = 1,
                        Prix_Base = null,
                        Prix_Unitaire = null


                    };
                    Detail_Commande_FournisseurItemViewModel dcfitem = new Detail_Commande_FournisseurItemViewModel(detcmdefournisseur, detcmdefournisseur.Contrat_Achat, true, x.Key);
                    // Loading of child articles is turned off for this added line.
                    dcfitem.DisableLoadArticlesEnfants = true;
                    await dcfitem.WaitUntilEndOfLoadingAsync();
                    cmdeToAddOrUpdate.Detail_Commande_Fournisseurs.TryToAdd(dcfitem);
                }
                cmdeToAddOrUpdate.DisableCalculTotal = false;
                await cmdeToAddOrUpdate.RecalculateTotal();
                // Item1 of the save result reports success and Item2 is the value recorded for the
                // supplier.
                var ret = await cmdeToAddOrUpdate.SaveAsync();
                if (ret.Item1)
                {
                    // Dictionary.Add throws for a supplier key already present; that exception is
                    // caught and logged below.
                    Commandes_Ajoutees.Add(x.Key, ret.Item2);
                }
                else
                {
                    Commandes_Ratees.Add(x.Key, x.Value);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed group is absent from both
                // dictionaries.
                Log.ForObject(this).Error(ex).Send();
            }
            finally
            {
                cmdeToAddOrUpdate.DisableCalculTotal = false;

            }



        }

    }


}
