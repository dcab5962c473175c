/*
 * Store for Promo records under "Promos". Its queries find promos that match an article plus a
 * client or a Fournisseur, either at one date or over a range. It also lists a promo's linked
 * clients and articles and reads a boolean keyed by a promo id. Date arguments become path
 * segments through DateTimeConverter.ConvertForUrlWithTime, and the item-based list methods splice
 * in the Identifiant read through EntityWithoutCreationInformations.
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
    public class PromoDataStoreCloud : BaseDataStoreCloud<Promo, Vue_Promo_List>
    {
        public PromoDataStoreCloud()
            : base("Promos", (x) => x.Identifiant)
        {
        }


        /// <summary>
        /// The segments come in a fixed order: Article, Client, Date. With idArticle 3 and idClient
        /// 8, the path starts ApiItemName +
        /// "/GetPromoWithArticleClientDate/Article/3/Client/8/Date/" and ends with the converted
        /// date.
        /// </summary>
        public async Task<IEnumerable<Vue_Promo_List>> GetPromoWithArticleClientDate(long idArticle, long idClient, DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Promo_List>(ApiItemName + "/GetPromoWithArticleClientDate/Article/" + idArticle + "/Client/" + idClient + "/Date/" + DateTimeConverter.ConvertForUrlWithTime(date));
        }


        /// <summary>
        /// Both bounds are converted the same way and placed after /Debut/ and /Fin/. Nothing here
        /// checks that debut comes before fin.
        /// </summary>
        public async Task<IEnumerable<Vue_Promo_List>> GetPromoWithArticleClientDates(long idArticle, long idClient, DateTime debut, DateTime fin)
        {
            return await GetListOnlyIfConnected<Vue_Promo_List>(ApiItemName + "/GetPromoWithArticleClientDates/Article/" + idArticle + "/Client/" + idClient + "/Debut/" + DateTimeConverter.ConvertForUrlWithTime(debut) + "/Fin/" + DateTimeConverter.ConvertForUrlWithTime(fin));
        }


        /// <summary>
        /// Mirrors the client date query, with /Fournisseur/ in place of /Client/.
        /// </summary>
        public async Task<IEnumerable<Vue_Promo_List>> GetPromoWithArticleFournisseurDate(long idArticle, long idFournisseur, DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Promo_List>(ApiItemName + "/GetPromoWithArticleFournisseurDate/Article/" + idArticle + "/Fournisseur/" + idFournisseur + "/Date/" + DateTimeConverter.ConvertForUrlWithTime(date));
        }


        /// <summary>
        /// A null item, or one not deriving from EntityWithoutCreationInformations, leaves the id
        /// segment empty. The item is still passed to the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Promo item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Clients", item);
        }


        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Promo item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Articles", item);
        }


        public async Task<bool> WarningCommandeDejaPasseeAsync(long idpromo)
        {
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarnignCommandeDejaPassee" + idpromo);
        }
    }
}
