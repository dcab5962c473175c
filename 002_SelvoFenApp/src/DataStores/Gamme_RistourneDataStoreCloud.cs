/*
 * Binds Gamme_Ristourne to the "Gamme_Ristournes" route and gives BaseDataStoreCloud Identifiant
 * as its key selector.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Gamme_RistourneDataStoreCloud : BaseDataStoreCloud<Gamme_Ristourne, Vue_Gamme_Ristourne_List>
    {
        public Gamme_RistourneDataStoreCloud() : base("Gamme_Ristournes", x => x.Identifiant)
        { }
    }
}
