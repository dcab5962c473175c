/*
 * Binds the base cloud store to the Commentaire_Articles resource keyed by Identifiant, and adds a
 * query for comments matching an article id and a client id.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Commentaire_ArticleDataStoreCloud : BaseDataStoreCloud<Commentaire_Article, Vue_Commentaire_Article_List>
    {
        public Commentaire_ArticleDataStoreCloud()
            : base("Commentaire_Articles", itemPrimaryKey: x => x.Identifiant)
        {

        }
        public async Task<IEnumerable<Vue_Commentaire_Article_List>> GetItemsWithArticle_ClientAsync(long article, long client)
        {
            // The list is fetched through the single-item helper typed as an enumerable, with the
            // route ApiItemName/Article/{article}/Client/{client}.
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Commentaire_Article_List>>(ApiItemName + "/Article/" + article + "/Client/" + client, this).ConfigureAwait(false);
        }

    }
}
