/*
 * Client-side store for invoice/container links. Each link is identified by the pair
 * Facture_Transitaire and Conteneur through BaseDataStoreCloudNN, instead of by a single
 * Identifiant like the other stores.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class Facture_Transitaire_ConteneurDataStoreCloud : BaseDataStoreCloudNN<Facture_Transitaire_Conteneur, Vue_Facture_Transitaire_Conteneur_List>
    {
		public Facture_Transitaire_ConteneurDataStoreCloud() : base("Facture_Transitaire_Conteneurs", x => x.Facture_Transitaire, x => x.Conteneur) { }
    }
}
