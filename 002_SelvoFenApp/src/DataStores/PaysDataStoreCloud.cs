/*
 * Queries a remote API for Pays records and for records linked to one Pays. Each method builds a
 * request path from ApiItemName plus fixed segments and hands it to an inherited helper that
 * returns either a list or a single item. The constructor gives the base the resource name "Pays"
 * and a selector that reads Identifiant. Every linked-list method follows one pattern: the item's
 * Identifiant is read through a cast to EntityWithoutCreationInformations and spliced between
 * slashes, and the item itself is passed to the helper as well.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class PaysDataStoreCloud : BaseDataStoreCloud<Pays, Vue_Pays_List>
    {
        public PaysDataStoreCloud()
            : base("Pays", (x) => x.Identifiant)
        {
        }

        /// <summary>
        /// For an item whose Identifiant is 12, the path is ApiItemName + "/12/Adresses". If the
        /// item is null, or is not that base type, the ?. operator leaves the segment empty, so the
        /// path reads ApiItemName + "//Adresses" and the helper receives the item as given.
        /// </summary>
        public async Task<IEnumerable<Vue_Adresse_List>> GetAdressesAsync(Pays item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Adresses", item);
        }


        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Pays item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Articles", item);
        }


        public async Task<IEnumerable<Vue_Ville_List>> GetVillesAsync(Pays item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ville_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Villes", item);
        }


        public async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetVeille_SanitairesAsync(Pays item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Veille_Sanitaire_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Veille_Sanitaires", item);
        }


        /// <summary>
        /// Arrivals and departures share the Vue_Tarif_Transport_List type and differ only in their
        /// last path segment, Pays_Arrivees versus Pays_Departs.
        /// </summary>
        public async Task<IEnumerable<Vue_Tarif_Transport_List>> GetPays_ArriveesAsync(Pays item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Tarif_Transport_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Tarif_Transports/Pays_Arrivees", item);
        }


        public async Task<IEnumerable<Vue_Tarif_Transport_List>> GetPays_DepartsAsync(Pays item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Tarif_Transport_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Tarif_Transports/Pays_Departs", item);
        }

        /// <summary>
        /// This looks a country up by code, not by Identifiant. The code is appended unchanged, so
        /// "FR" gives ApiItemName + "/Code_ISO_2/FR".
        /// </summary>
        public async Task<Vue_Pays_List> GetWithCodeISO2Async(string codeiso2)
        {
            return await GetItemOnlyIfConnected<Vue_Pays_List>(ApiItemName + "/Code_ISO_2/" + codeiso2);
        }
    }
}
