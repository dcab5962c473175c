/*
 * Reads lists tied to CPV records from the remote API by appending sub-paths to ApiItemName, which
 * comes from the base class; the constructor gives the base the route "CPVs" and Identifiant as
 * key. Each method hands the finished path and this store to a static BaseDataStoreCloud helper
 * and returns its result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;


namespace SelvoFen.App.DataStores
{
    public class CPVDataStoreCloud : BaseDataStoreCloud<CPV, Vue_CPV_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>

        public CPVDataStoreCloud()
            : base("CPVs", x => x.Identifiant)
        {
        }

        /// <summary>
        /// The three filters go in as labelled segments, e.g. article 5 and client 9 give
        /// ApiItemName + "/GetCPVWithArticleClientDate/Article/5/Client/9/Date/" followed by the
        /// text from ConvertForUrlWithTime.
        /// </summary>
        public async Task<IEnumerable<Vue_CPV_List>> GetCPVWithArticleClientDate(long idArticle, long idClient, System.DateTime date)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_CPV_List>(ApiItemName + "/GetCPVWithArticleClientDate/Article/" + idArticle.ToString() + "/Client/" + idClient.ToString() + "/Date/" + Helpers.DateTimeConverter.ConvertForUrlWithTime(date), this);
        }
        /// <summary>
        /// A null item is written as id 0, so the path can still be built, and the item itself is
        /// passed on to the helper; GetArticlesAsync differs only in its last segment and element
        /// type.
        /// </summary>
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(CPV item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Clients", item, this); 
        }
        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(CPV item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Articles", item, this); 
        }
    }
}
