/*
 * Read-only list store for Vue_Bon_Livraison_Sub_Report_Contenu rows; it adds nothing to its base.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public class Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Bon_Livraison_Sub_Report_Contenu>
    {
        public Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloud():base("Vue_Bon_Livraison_Sub_Report_Contenu") { }
    }
}
