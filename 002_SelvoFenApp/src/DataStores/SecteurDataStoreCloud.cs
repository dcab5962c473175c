/*
 * Cloud store for Secteur records, keyed by Identifiant under "Secteurs". It adds two reads of the
 * clients and suppliers attached to one sector, both built the same way and sent through the same
 * static helper.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class SecteurDataStoreCloud : BaseDataStoreCloud<Secteur, Vue_Secteur_List>
    {
        public SecteurDataStoreCloud() : base("Secteurs", x => x.Identifiant) { }

        /// <summary>
        /// Both reads build ApiItemName/{Identifiant}/{relation}; a null Secteur puts 0 in the
        /// path, and the item is still handed over for the helper to judge.
        /// </summary>
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Secteur item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Clients", item, this);
        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Secteur item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Fournisseurs", item, this);
    }
}
