/*
 * Cloud store for Reservation_Quantite on the "Reservation_Quantites" route, keyed by Identifiant,
 * with one lookup by sale-contract detail.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Reservation_QuantiteDataStoreCloud : BaseDataStoreCloud<Reservation_Quantite, Vue_Reservation_Quantite_List>
    {
        public Reservation_QuantiteDataStoreCloud() : base("Reservation_Quantites", x => x.Identifiant)
        { }

        public async Task<Vue_Reservation_Quantite_List> GetReservationWithDetail_Contrat_VenteDate(long detail_contrat_vente)
        {
            // Appends the id after /Detail_Contrat_Vente/ and expects a single view row back; for
            // example, 15 gives .../Detail_Contrat_Vente/15.
            return await GetItemOnlyIfConnected<Vue_Reservation_Quantite_List>(ApiItemName + "/Detail_Contrat_Vente/" + detail_contrat_vente.ToString(), this);

        }
    }
}
