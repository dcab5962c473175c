/*
 * Holds the transport part of a sale contract as reactive properties and recomputes
 * Montant_Transport whenever Franco changes. The parent contract edit view model is fetched from
 * ByPassService_WithReturn under a fixed key, and it supplies the client, the delivery address,
 * the forced department and the tariff lookups. The amount is settled in order: zero when Franco
 * is 0, then a per-client rate from the group client or the contract client, then no change for
 * contracts imported from Alta, then a tariff looked up by region and pallet count, and zero
 * otherwise.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_Vente_TransportItemViewModel : ObservableItemViewModel<Vue_Contrat_Vente_Transport_List, Contrat_Vente_Transport>
    {
        public Contrat_Vente_TransportItemViewModel()
            : base(null)
        {
            EndConstructor();
        }
        public Contrat_Vente_TransportItemViewModel(Vue_Contrat_Vente_Transport_List item)
            : base(item)
        {
            EndConstructor();
        }

        #region Specifics

        [Reactive] public long Identifiant { get; set; }

        [Reactive] public int Franco { get; set; }

        [Reactive] public Double Montant_Transport { get; set; }

        [Reactive] public long Contrat_Vente { get; set; }



        #endregion

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_1_FKAsync(Vue_Contrat_Vente_Transport_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        public override async Task Initialize_2_NNAsync(Vue_Contrat_Vente_Transport_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Contrat_Vente_Transport_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Skip(1) drops the value WhenAnyValue emits on subscription, so the Franco value
            // loaded during initialization does not overwrite the stored amount; only later
            // changes recompute it.
            this.WhenAnyValue(x => x.Franco).Skip(1).Subscribe(async x =>
            {
                var contratFather = ByPassService_WithReturn.Current.Get<Contrat_VenteEditItemViewModel>(ByPassService_WithReturn_Keys.ShowContrat_Vente_TransportAndRef);

                //Non franco
                if (x == 0)
                {
                    // A Franco of 0 needs no lookup, so the amount is cleared and the handler
                    // stops before any data store call.
                    Montant_Transport = 0d;
                    return;
                }

                //Id only
                var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(contratFather?.Client?.Value?.Identifiant);
                var clientFromCollection = DataAccessService.Current.ClientDataStore;
                // The group lookup goes through the contract itself; without a contract there
                // is no group.
                var clientGroup = contratFather != null ? await contratFather.optimize_get_actualgroupe() : null;

                // Without a contract or a group, the identifier passed here is null.
                var actualClient = await clientFromCollection.GetViewItemAsync(clientGroup?.Identifiant);
                clientFromCollection = null;

                // The group client's rate wins over the contract client's. For Franco 5,
                // actualClient.Transport5 is used when it is set, otherwise client.Transport5. A
                // Franco outside the listed cases gives null and falls through to the region
                // tariff.
                double? transport = x switch
                {
                    1 => actualClient?.Transport1 ?? client?.Transport1,
                    2 => actualClient?.Transport2 ?? client?.Transport2,
                    5 => actualClient?.Transport5 ?? client?.Transport5,
                    8 => actualClient?.Transport8 ?? client?.Transport8,
                    10 => actualClient?.Transport10 ?? client?.Transport10,
                    13 => actualClient?.Transport13 ?? client?.Transport13,
                    15 => actualClient?.Transport15 ?? client?.Transport15,
                    21 => actualClient?.Transport21 ?? client?.Transport21,
                    _ => null,
                };

                // A per-client rate, even 0, ends the handler here.
                if (transport != null)
                {
                    Montant_Transport = transport.Value;
                    return;
                }

                //Import depuis alta = NO OPERATION
                if (contratFather?.IsImportedFromAlta == true)
                    return;

                //Par code postal
                string dep_to_check = "NàN";
                // This is the contract's client and the key for its addresses.
                var client_light = contratFather?.Client?.Value;

                var adr_livraison = (await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(client_light?.Identifiant))?.ToList() ?? new List<Vue_Adresse_Entreprise_List>();

                var adr_livraison_default = adr_livraison.FirstOrDefault(y => y.MappedInformation_Default_For_Livraison);

                if (contratFather?.Adresse_Entreprise?.Value != null)
                {
                    // With no country found, the code is empty, so the region is only the two
                    // postcode characters.
                    string country_adr = (await DataAccessService.Current.PaysDataStore.GetViewItemAsync(contratFather.Adresse_Entreprise?.Value.Pays))?.Code ?? string.Empty;
                    // The region key is the country code followed by the first two postcode
                    // characters, e.g. "FR" and "75012" give "FR75"; a postcode shorter than two
                    // characters gives no region.
                    string code_postal = contratFather.Adresse_Entreprise?.Value.Code_Postal;
                    if (code_postal?.Length >= 2)
                        dep_to_check = $"{country_adr}{code_postal.Substring(0, 2)}";
                }

                // A non-blank forced department replaces any region taken from the address.
                if (!string.IsNullOrWhiteSpace(contratFather?.Dep_Client_Force?.Value))
                {
                    dep_to_check = contratFather.Dep_Client_Force.Value;
                }

                // "NàN" still means neither the address nor the forced department gave a region,
                // so the amount falls to 0.
                if (dep_to_check != "NàN")
                {
                    var getTransportService = await contratFather.optimize_get_tarifsMoyensTransport("FRA53", dep_to_check);

                    // The first tariff row whose Nombre_Palette equals Franco is used, and its
                    // Prix is rounded to a whole number with Math.Round's default banker's
                    // rounding. For example, 152.6 gives 153 and 152.5 gives 152. If there is no
                    // matching row or no price, the amount is set to 0.
                    if (getTransportService != null && getTransportService.Item1?.Where(y => y.Nombre_Palette == x)?.FirstOrDefault()?.Prix != null)
                    {
                        Montant_Transport = Math.Round(getTransportService.Item1?.Where(y => y.Nombre_Palette == x)?.FirstOrDefault()?.Prix ?? 0d, 0);
                    }
                    else
                        Montant_Transport = 0;
                }
                else
                    Montant_Transport = 0;
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Contrat_Vente_Transport_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
    }
}
