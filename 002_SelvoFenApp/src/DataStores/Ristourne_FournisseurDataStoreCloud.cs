/*
 * Cloud store for Ristourne_Fournisseur records, keyed by Identifiant under
 * "Ristourne_Fournisseurs". It adds one lookup that picks a single rebate row from an article, a
 * client and a moment in time. It also adds two reads of the clients and articles linked to one
 * rebate. All three go through static BaseDataStoreCloud helpers with this store.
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
    public class Ristourne_FournisseurDataStoreCloud : BaseDataStoreCloud<Ristourne_Fournisseur, Vue_Ristourne_Fournisseur_List>
    {
        public Ristourne_FournisseurDataStoreCloud() : base("Ristourne_Fournisseurs", x => x.Identifiant) { }

        /// <summary>
        /// The path carries three labelled segments in a fixed order: Article, Client, then Date.
        /// The date goes through DateTimeConverter.ConvertForUrlWithTime, so the time-including
        /// form is what reaches the server. The result is a single list-view row, not a collection.
        /// </summary>
        public async Task<Vue_Ristourne_Fournisseur_List> GetRistourne_FournisseurWithArticleClientDate(long idArticle, long idClient, DateTime date) => await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Ristourne_Fournisseur_List>(ApiItemName + "/GetRistourne_FournisseurWithArticleClientDate/Article/" + idArticle + "/Client/" + idClient + "/Date/" + DateTimeConverter.ConvertForUrlWithTime(date), this);
        /// <summary>
        /// A null item yields 0 in the path, for example "…/0/Clients", while the null item itself
        /// is still passed to the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Ristourne_Fournisseur item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Clients", item, this);
        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Ristourne_Fournisseur item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Articles", item, this);
    }
}
