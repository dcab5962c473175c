/*
 * Store for Promo_Article pair records under "Promo_Articles", giving the base two selectors that
 * read each record's Promo and its Article.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Promo_ArticleDataStoreCloud : BaseDataStoreCloudNN<Promo_Article, Vue_Promo_Article_List>
    {
        public Promo_ArticleDataStoreCloud()
            : base("Promo_Articles", (x) => x.Promo, (x) => x.Article)
        {
        }
    }
}
