/*
 * Store for the RFA–Article link records: the base gets the "RFA_Articles" name and two selectors,
 * RFA then Article, instead of a single Identifiant key.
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
    public class RFA_ArticleDataStoreCloud : BaseDataStoreCloudNN<RFA_Article, Vue_RFA_Article_List>
    {
        public RFA_ArticleDataStoreCloud() : base("RFA_Articles", x => x.RFA, x => x.Article) { }
    }
}
