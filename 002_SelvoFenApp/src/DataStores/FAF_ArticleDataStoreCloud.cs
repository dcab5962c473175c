/*
 * Client-side store for FAF_Article rows, which can be listed either by article or by FAF.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class FAF_ArticleDataStoreCloud : BaseDataStoreCloud<FAF_Article, Vue_FAF_Article_List>
    {
		public FAF_ArticleDataStoreCloud() : base("FAF_Articles", x => x.Identifiant) { }
        /// <summary>
        /// A null identifiant becomes 0, so the request targets ApiItemName/Article/0.
        /// GetItemsofFAFAsync below does the same under /FAF/.
        /// </summary>
        public async Task<IEnumerable<Vue_FAF_Article_List>> GetItemsOfArticleAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Vue_FAF_Article_List>(this.ApiItemName+"/Article/"+identifiant.GetValueOrDefault(), this);
        }
        public async Task<IEnumerable<Vue_FAF_Article_List>> GetItemsofFAFAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Vue_FAF_Article_List>(this.ApiItemName+"/FAF/"+identifiant.GetValueOrDefault(), this);
        }
    }
}
