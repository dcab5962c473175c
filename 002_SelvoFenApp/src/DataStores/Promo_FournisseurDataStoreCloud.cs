/*
 * Store for Promo_Fournisseur pair records under "Promo_Fournisseurs", giving the base selectors
 * that read each record's Promo and Fournisseur.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Promo_FournisseurDataStoreCloud : BaseDataStoreCloudNN<Promo_Fournisseur, Vue_Promo_Fournisseur_List>
    {
        public Promo_FournisseurDataStoreCloud()
            : base("Promo_Fournisseurs", (x) => x.Promo, (x) => x.Fournisseur)
        {
        }
    }
}
