/*
 * Store for Ristourne_Fournisseur–Article link records: the base receives the
 * "Ristourne_Fournisseur_Articles" name and two selectors, the rebate first and the article
 * second, as a composite key.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System.Net.Http;
using System.Net.Http.Headers;

namespace SelvoFen.App.DataStores
{
    public class Ristourne_Fournisseur_ArticleDataStoreCloud : BaseDataStoreCloudNN<Ristourne_Fournisseur_Article, Vue_Ristourne_Fournisseur_Article_List>
    {
        public Ristourne_Fournisseur_ArticleDataStoreCloud() : base("Ristourne_Fournisseur_Articles", x => x.Ristourne_Fournisseur, x => x.Article) { }
    }
}
