/*
 * Binds Fournisseur_Fermeture_Adresse to the "Fournisseur_Fermeture_Adresses" route and gives
 * BaseDataStoreCloudNN the Fournisseur_Fermeture and Adresse selectors as its pair.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Fournisseur_Fermeture_AdresseDataStoreCloud : BaseDataStoreCloudNN<Fournisseur_Fermeture_Adresse, Vue_Fournisseur_Fermeture_Adresse_List>
    {
        public Fournisseur_Fermeture_AdresseDataStoreCloud()
            : base("Fournisseur_Fermeture_Adresses", x => x.Fournisseur_Fermeture, x => x.Adresse)
        { }
    }
}
