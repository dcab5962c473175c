/*
 * Binds Inventaire_Historique_Ecart_Quantite to the "Inventaire_Historique_Ecart_Quantites" route
 * and gives BaseDataStoreCloud Identifiant as its key selector, adding nothing else.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Inventaire_Historique_Ecart_QuantiteDataStoreCloud : BaseDataStoreCloud<Inventaire_Historique_Ecart_Quantite, Vue_Inventaire_Historique_Ecart_Quantite_List>
    {
        public Inventaire_Historique_Ecart_QuantiteDataStoreCloud() : base("Inventaire_Historique_Ecart_Quantites", x => x.Identifiant)
        { }
    }
}
