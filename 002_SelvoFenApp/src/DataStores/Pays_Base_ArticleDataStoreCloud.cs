/*
 * Store for Pays_Base_Article link records under the resource name "Pays_Base_Articles", giving
 * the base two selectors that read the Pays and the Base_Article of each record.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Pays_Base_ArticleDataStoreCloud : BaseDataStoreCloudNN<Pays_Base_Article, Vue_Pays_Base_Article_List>
    {
        public Pays_Base_ArticleDataStoreCloud()
            : base("Pays_Base_Articles", (x) => x.Pays, (x) => x.Base_Article)
        {
        }
    }
}
