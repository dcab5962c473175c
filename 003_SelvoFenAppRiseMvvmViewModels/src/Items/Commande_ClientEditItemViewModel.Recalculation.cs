/*
 * Recalculates transport pricing and order totals for the client-order edit view model.
 * RecalculTransport sets the base price of the transport line it is given. When the sales contract
 * tied to the order lines has transport rates, it looks for a rate whose Franco equals the pallet
 * count, searching upward, then downward if the user agrees, then in averaged global transport
 * rates by departure and arrival region. Without contract rates it takes the priced global rate
 * with the smallest pallet count at or above the count. RecalculateTotal sums the lines that are
 * not in rupture, and its computed floor-pallet count is one of the values RecalculTransport
 * reads.
 */
using DynamicData;
using DynamicData.Binding;
using System;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using ReactiveUI;
using System.Reactive.Linq;
using SelvoFen.Entities_Views;
using SelvoFen.App.DataStores;
using SelvoFen.Entities_Lists;
using FontAwesome.Sharp;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<global::SelvoFen.Entities.Commande_Client>
    {

        /// <summary>
        /// The result is written into ligneTransport.Prix_Base; depending on the path, the user may
        /// be asked yes/no questions or shown an information box along the way.
        /// </summary>
        public async Task RecalculTransport(Detail_Commande_ClientItemViewModel ligneTransport)
        {
            // Derived from the lines, this count is only used by the no-contract branch; the
            // contract branch overwrites it from the floor-pallet values.
            int nb_palette_transport = 0;
            int nb_palette_transport_back = 0;
            if (Detail_Commande_Clients != null)
            {
                var items = Detail_Commande_Clients?.Where(y => y.Detail_Contrat != null && !y.Rupture);
                if (items != null)
                {
                    items.ForEach(detail_commande =>
                    {
                        // Pallets scaled by the truck coefficient into 33rds of a truck, with a
                        // null coefficient read as 1. For example, 2 pallets with coefficient 2
                        // gives 2 × 0.5 × 33 = 33. A coefficient of 0 makes the value infinite,
                        // and Convert.ToInt32 then throws.
                        var coefficient = (detail_commande.Quantite_Palette ?? 0) * (1.0 / (detail_commande.MappedInformation_Type_Palette_Coefficient_Camion ?? 1));
                        coefficient *= 33;
                        var coefficientint = Convert.ToInt32(Math.Round(coefficient, 0));
                        nb_palette_transport += coefficientint;
                    });
                }
            }

            var t = DataAccessService.Current.Contrat_Vente_TransportDataStore;
            // The contract comes from the first line that has a Contrat_Vente and whose brand is
            // not on the global tariff; with no such line, identifier 0 is queried.
            var items2 = await t.GetItemsOfContrat_VenteAsync(Detail_Commande_Clients?.FirstOrDefault(y => y.Contrat_Vente != null && (y.MappedInformation_Marque_Disponible_Tarif_Global != true))?.Contrat_Vente?.Identifiant ?? 0);
            // A null result becomes an empty list, which sends control to the no-contract branch.
            var tarif_transport = items2 ?? new List<Vue_Contrat_Vente_Transport_List>();
            if (tarif_transport != null && tarif_transport.Any())
            {
                // An entered nonzero floor-pallet count takes precedence; otherwise the computed
                // one is used, and RecalculateTotal never sets that below 1.
                nb_palette_transport = Convert.ToInt32(
                    (Nombre_Palette_Sol.Value ?? 0) != 0 ? (Nombre_Palette_Sol.Value ?? 0) : (Nombre_Palette_Sol_Calcule.Value ?? 0)
                    );
                // Both searches below change nb_palette_transport, so the starting count is kept
                // here for the averaged-rate lookup and its messages.
                nb_palette_transport_back = nb_palette_transport;
                var newprice = tarif_transport.FirstOrDefault(y => y.Franco == nb_palette_transport)?.Montant_Transport;
                // Upward search, stopping at a match or once the count passes 33. For example,
                // starting at 30 with a rate only for 32, it tests 31, then finds 32. The highest
                // count tested is 34.
                while (!newprice.HasValue && nb_palette_transport <= 33)
                {
                    nb_palette_transport += 1;
                    newprice = tarif_transport.FirstOrDefault(y => y.Franco == nb_palette_transport)?.Montant_Transport;
                }
                if (newprice != null)
                {
                    ligneTransport.Prix_Base = newprice;
                }
                else
                {
                    var resultcheck = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun Tarif transport trouvé pour ce nombre de palette, souhaitez-vous chercher un prix pour moins de palettes?", true);
                    if (resultcheck)
                    {
                        // The downward search continues from wherever the upward search stopped,
                        // 34 if it found nothing, and tests as low as -1.
                        while (!newprice.HasValue && nb_palette_transport >= 0)
                        {
                            nb_palette_transport -= 1;
                            newprice = tarif_transport.FirstOrDefault(y => y.Franco == nb_palette_transport)?.Montant_Transport;
                        }
                        if (newprice != null)
                        {
                            ligneTransport.Prix_Base = newprice;
                            // Reports the pallet count that actually matched, which is lower than
                            // the one requested.
                            MessageBoxService.Current.ShowMessageBoxInformation("Prix trouvé pour " + nb_palette_transport + " palette(s)", true);
                        }
                        else
                        {
                            var resultcheck2 = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun Tarif transport trouvé pour ce nombre de palette, souhaitez-vous chercher un prix dans les tarifs transport?", true);
                            if (resultcheck2)
                            {
                                // The arrival key is the delivery country code followed by the
                                // first two postal-code characters; if the postal code is shorter,
                                // only the country code is used.
                                var arrivee = Adresse_Livraison.Value?.Pays.Value?.Code + ((Adresse_Livraison.Value?.Code_Postal.Value?.Length ?? 0) >= 2 ? Adresse_Livraison.Value?.Code_Postal.Value?.Substring(0, 2) : null);
                                var depart = string.Empty;
                                // For a direct depot, the departure is the supply grouping of the
                                // first contract detail. Otherwise it is built from the depot
                                // address in the same country-plus-two-characters form.
                                if ((Depot.Value?.Direct ?? false))
                                {
                                    var detail_contratid = Detail_Commande_Clients?.Where(dc => dc.Detail_Contrat_Vente != null).Select(dc => dc.Detail_Contrat_Vente).FirstOrDefault();
                                    depart = (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(detail_contratid))?.Regroupement_Appro;
                                }
                                else
                                {

                                    var address_depart = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(Depot.Value?.Adresse);
                                    depart = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(address_depart?.Pays ?? 0))?.Code + ((address_depart?.Code_Postal?.Length ?? 0) >= 2 ? address_depart?.Code_Postal?.Substring(0, 2) : null);
                                }

                                // A departure date in the past is replaced by today.
                                IEnumerable<Vue_Tarif_Transport_Moyen_Global_List> items3 = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_ArriveeAppro(
                                    depart,
                                    arrivee,
                                    Date_Depart?.Value < DateTime.Today ? DateTime.Today : (Date_Depart?.Value ?? DateTime.Today));
                                // Average of the prices for the original count. With no matching
                                // rows, Average over nullable values gives null and newprice keeps
                                // its null from the failed searches.
                                var newavgPrice = items3?.Where(y => y.Nombre_Palette == nb_palette_transport_back)?.Average(y => y.Prix);
                                if (newavgPrice.HasValue)
                                {
                                    newprice = items3?.Where(y => y.Nombre_Palette == nb_palette_transport_back)?.Average(y => y.Prix);
                                }

                                // Only the average can make newprice non-null at this point,
                                // because both searches have failed.
                                if (newprice != null)
                                {
                                    ligneTransport.Prix_Base = newprice;
                                    MessageBoxService.Current.ShowMessageBoxInformation("Prix trouvé pour " + nb_palette_transport_back + " palette(s) dans les tarifs transports", true);
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation("Aucun Prix trouvé pour " + nb_palette_transport_back + " palette(s) dans les tarifs transports", true);
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                // This branch passes a key built from the depot address as the first argument and
                // a key from the delivery address as the second. Either key stays empty when its
                // postal code has fewer than two characters or the country code is missing.
                var arrivee = string.Empty;
                var RegroupementLivraison = string.Empty;
                Vue_Adresse_List adresse_arrivee = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(Depot?.Value?.Adresse ?? 0);
                Vue_Pays_List pays_arrivee = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(adresse_arrivee?.Pays ?? 0);
                if ((adresse_arrivee?.Code_Postal ?? string.Empty).Length >= 2
                    && pays_arrivee?.Code != null)
                {
                    arrivee = pays_arrivee?.Code + adresse_arrivee.Code_Postal.Substring(0, 2);
                }
                var adresseinfo = Adresse_Livraison?.Value;
                var paysinfo = Adresse_Livraison?.Value?.Pays?.Value;
                if ((adresseinfo?.Code_Postal?.Value ?? string.Empty).Length >= 2
                    && paysinfo?.Code != null)
                {
                    RegroupementLivraison = paysinfo?.Code + adresseinfo?.Code_Postal?.Value?.Substring(0, 2);
                }

                // This lookup uses the delivery date, while the contract branch uses the departure
                // date.
                var tarif_transports = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_Arrivee(arrivee, RegroupementLivraison, Date_Livraison?.Value ?? DateTime.Today);
                var items3 = tarif_transports?.ToList() ?? new List<Vue_Tarif_Transport_Moyen_Global_List>();

                // Compares against the count derived from the lines, with a null Nombre_Palette
                // read as 0. For example, with a count of 20 and priced rates for 10, 24 and 33,
                // the rate for 24 is chosen.
                var newpricetransport = items3
                        ?.Where(y => y.Prix != null)
                        ?.OrderBy(y => y.Nombre_Palette)
                        ?.FirstOrDefault(y => (y.Nombre_Palette ?? 0) >= nb_palette_transport);

                // When no rate qualifies, the price is set to 0 rather than left unchanged, and
                // the user is told.
                ligneTransport.Prix_Base = newpricetransport?.Prix ?? 0;
                if (newpricetransport == null)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Auncun tarif transporteur n'a été trouvé pour ce déplacement. Le coût de transport est donc à 0.", true);
                }
            }

            return;
        }

        public async Task RecalculateTotal(Commande_Client commande = null)
        {
            // When DisableCalculTotal is set, nothing is recalculated and earlier totals stay as
            // they are.
            if (DisableCalculTotal)
            {
                return;
            }

            // Task.Delay(0) returns an already completed task, so execution continues without
            // waiting.
            await Task.Delay(0);
            double total = 0;
            double total_TVA = 0;
            double total_TTC = 0;
            double total_Poid_Brut = 0;
            double total_Poid_Net = 0;
            double total_Poid_Net_Egoutte = 0;
            double nombre_Palette_Sol_Calcule = 0;
            // The local function adds into the locals above, so the totals reflect every line it
            // is called for. Its Rupture check repeats the filter applied on the call.
            async Task funcnotransport(Detail_Commande_ClientItemViewModel detail_commande)
            {
                double a = 0;
                if (!detail_commande.Rupture)
                {
                    // Only Total is price × pallet quantity; TVA, TTC and the weights are summed
                    // from values already held on each line.
                    a = detail_commande.Prix ?? 0;
                    var b = detail_commande.Quantite_Palette ?? 0;
                    total += a * b;
                    total_TVA += detail_commande.TVA ?? 0;
                    total_TTC += detail_commande.TTC ?? 0;
                    total_Poid_Brut += detail_commande.Poid_Brut ?? 0;
                    total_Poid_Net += detail_commande.Poid_Net ?? 0;
                    total_Poid_Net_Egoutte += detail_commande.Poid_Net_Egoutte ?? 0;
                    nombre_Palette_Sol_Calcule += detail_commande.Quantite_Palette_Sol ?? 0;
                }

                return;
            }
            await Detail_Commande_Clients.Where(x => !x.Rupture).ForEachAsync(funcnotransport, false);


            // A passed entity receives only five totals; the drained net weight and pallet count
            // are written only to the view model's own properties.
            if (commande != null)
            {
                commande.Total = total;
                commande.Total_TVA = total_TVA;
                commande.Total_TTC = total_TTC;
                commande.Total_Poid_Brut = total_Poid_Brut;
                commande.Total_Poid_Net = total_Poid_Net;
            }
            else
            {
                Total.Value = total;
                Total_TVA.Value = total_TVA;
                Total_TTC.Value = total_TTC;
                Total_Poid_Brut.Value = total_Poid_Brut;
                Total_Poid_Net.Value = total_Poid_Net;
                Total_Poid_Net_Egoutte.Value = total_Poid_Net_Egoutte;
                // Rounded to whole pallets, with 0 raised to 1. For example, 0.4 rounds to 0 and
                // becomes 1, and 2.6 becomes 3. The tooltip keeps two decimals, such as 2.64.
                Nombre_Palette_Sol_Calcule.Value = (Math.Round(nombre_Palette_Sol_Calcule, 0) == 0) ? 1 : Math.Round(nombre_Palette_Sol_Calcule, 0); ;
                Nombre_Palette_Sol_Calcule_Tooltip = "Palettes au sol calculées : " + Math.Round(nombre_Palette_Sol_Calcule, 2);
            }
        }
    }
}
