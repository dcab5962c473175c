/*
 * Reads Prix_Achat_Article records per article: all of them, the one at /Last, or the one for a
 * given date. Each path starts with ApiItemName + "/Article/" + idArticle. Every query goes
 * through GetItemOnlyIfConnected, including the collection query, which is typed as IEnumerable.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Prix_Achat_ArticleDataStoreCloud : BaseDataStoreCloud<Prix_Achat_Article, Vue_Prix_Achat_Article_List>
    {
        public Prix_Achat_ArticleDataStoreCloud()
            : base("Prix_Achat_Articles", (x) => x.Identifiant)
        {
        }


        public async Task<IEnumerable<Vue_Prix_Achat_Article_List>> GetItemsOfArticleAsync(long idArticle)
        {
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Prix_Achat_Article_List>>(ApiItemName + "/Article/" + idArticle);
        }

        /// <summary>
        /// Uses the same base path with /Last appended, so an idArticle of 5 gives ApiItemName +
        /// "/Article/5/Last".
        /// </summary>
        public async Task<Vue_Prix_Achat_Article_List> GetItemOfArticleLastAsync(long idArticle)
        {
            return await GetItemOnlyIfConnected<Vue_Prix_Achat_Article_List>(ApiItemName + "/Article/" + idArticle + "/Last");
        }

        /// <summary>
        /// The date passes through DateTimeConverter.ConvertForUrlWithoutTime before it joins the
        /// path after /Date/.
        /// </summary>
        public async Task<Vue_Prix_Achat_Article_List> GetItemOfArticleWithDateAsync(long idArticle, DateTime date_debut_contrat)
        {
            return await GetItemOnlyIfConnected<Vue_Prix_Achat_Article_List>(ApiItemName + "/Article/" + idArticle + "/Date/" + DateTimeConverter.ConvertForUrlWithoutTime(date_debut_contrat));
        }
    }
}
