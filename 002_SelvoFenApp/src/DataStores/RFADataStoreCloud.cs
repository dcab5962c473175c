/*
 * Gives the app cloud reads for RFA records through BaseDataStoreCloud. The records are registered
 * under "RFAs" and keyed by Identifiant. On top of the inherited members, it adds four reads of
 * lists linked to one RFA and one read of analytic rows selected by a raw id. Each read builds a
 * relative path from ApiItemName and passes it, together with this store, to a static
 * BaseDataStoreCloud helper.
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
    public class RFADataStoreCloud : BaseDataStoreCloud<RFA, Vue_RFA_List>
    {
        public RFADataStoreCloud() : base("RFAs", x => x.Identifiant) { }

        /// <summary>
        /// Each linked-list read builds ApiItemName/{Identifiant}/{relation}. A null item puts 0 in
        /// the path instead of throwing, and the item is still handed to the helper. For example,
        /// Identifiant 42 with ApiItemName "RFAs" gives "RFAs/42/Clients".
        /// </summary>
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(RFA item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Clients", item, this);
        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(RFA item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Articles", item, this);
        public async Task<IEnumerable<Vue_RFA_Progressive_List>> GetRFA_ProgressivesAsync(RFA item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_RFA_Progressive_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/RFA_Progressives", item, this);
        public async Task<IEnumerable<Vue_RFA_Objectif_List>> GetRFA_ObjectifsAsync(RFA item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_RFA_Objectif_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/RFA_Objectifs", item, this);

        /// <summary>
        /// Takes a plain id instead of an entity and calls the helper without an item argument, so
        /// nothing here checks the id; 0 or a negative value goes into the path as written.
        /// </summary>
        public async Task<IEnumerable<Vue_RFA_Analytique_List_Temporary>> GetRFAAnalytiquesAsync(long idrfa) => await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_RFA_Analytique_List_Temporary>(ApiItemName + "/GetRFAAnalytiques/" + idrfa, this);
    }
}
