/*
 * Read-only list store for Vue_Detail_Bon_Livraison_Fournisseur_List rows, with no members beyond
 * its base.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public class Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Detail_Bon_Livraison_Fournisseur_List>
    {
        public Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloud():base("Vue_Detail_Bon_Livraison_Fournisseur_List") { }
    }
}
