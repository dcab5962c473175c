/*
 * Binds Inventaire_Historique_Ecart_Adresse to the "Inventaire_Historique_Ecart_Adresses" route
 * and gives BaseDataStoreCloud Identifiant as its key selector, adding nothing else.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Inventaire_Historique_Ecart_AdresseDataStoreCloud : BaseDataStoreCloud<Inventaire_Historique_Ecart_Adresse, Vue_Inventaire_Historique_Ecart_Adresse_List>
    {
        public Inventaire_Historique_Ecart_AdresseDataStoreCloud() : base("Inventaire_Historique_Ecart_Adresses", x => x.Identifiant)
        { }
    }
}
