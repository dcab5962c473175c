/*
 * Binds Reservation_Quantite_Detail_Contrat_Vente to the
 * "Reservation_Quantite_Detail_Contrat_Ventes" route. It gives BaseDataStoreCloudNN the
 * Reservation_Quantite and Detail_Contrat_Vente selectors.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Reservation_Quantite_Detail_Contrat_VenteDataStoreCloud : BaseDataStoreCloudNN<Reservation_Quantite_Detail_Contrat_Vente, Vue_Reservation_Quantite_Detail_Contrat_Vente_List>
    {
        public Reservation_Quantite_Detail_Contrat_VenteDataStoreCloud()
            : base("Reservation_Quantite_Detail_Contrat_Ventes", x => x.Reservation_Quantite, x => x.Detail_Contrat_Vente)
        { }
    }
}
