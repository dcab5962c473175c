/*
 * Looks up one campaign reservation matching an article id, a client id and a date, using one GET
 * route under "Reservation_Campagnes".
 */
using System;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Reservation_CampagneDataStoreCloud : BaseDataStoreCloud<Reservation_Campagne, Vue_Reservation_Campagne_List>
    {
        public Reservation_CampagneDataStoreCloud() : base("Reservation_Campagnes", x => x.Identifiant) { }

        public async Task<Vue_Reservation_Campagne_List> GetReservationWithArticleClientDate(long article, long client, DateTime date)
        {
            // Only the date part reaches the path, through
            // DateTimeConverter.ConvertForUrlWithoutTime. Reservations on the same day therefore
            // give the same route.
            return await GetItemOnlyIfConnected<Vue_Reservation_Campagne_List>($"{ApiItemName}/Article/{article}/Client/{client}/Date/{DateTimeConverter.ConvertForUrlWithoutTime(date)}", this);
        }
    }
}
