/*
 * Binds Gamme_Ristourne_Article to the "Gamme_Ristourne_Articles" route and gives
 * BaseDataStoreCloudNN the Gamme_Ristourne and Article selectors.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Gamme_Ristourne_ArticleDataStoreCloud : BaseDataStoreCloudNN<Gamme_Ristourne_Article, Vue_Gamme_Ristourne_Article_List>
    {
        public Gamme_Ristourne_ArticleDataStoreCloud()
            : base("Gamme_Ristourne_Articles", x => x.Gamme_Ristourne, x => x.Article)
        { }
    }
}
