/*
 * Read-only list store for Vue_Historique_Prix_Achat_Article rows; it declares only its
 * constructor.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public class Vue_Historique_Prix_Achat_ArticleDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Historique_Prix_Achat_Article>
    {
        public Vue_Historique_Prix_Achat_ArticleDataStoreCloud():base("Vue_Historique_Prix_Achat_Article") { }
    }
}
