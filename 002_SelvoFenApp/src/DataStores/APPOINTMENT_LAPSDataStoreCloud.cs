/*
 * Ties the APPOINTMENT_LAPS entity and its list view to the shared cloud store, using
 * "APPOINTMENT_LAPS" as the API name and Identifiant as the id selector.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class APPOINTMENT_LAPSDataStoreCloud : BaseDataStoreCloud<APPOINTMENT_LAPS, Vue_APPOINTMENT_LAPS_List>
    {
        public APPOINTMENT_LAPSDataStoreCloud() : base("APPOINTMENT_LAPS", x => x.Identifiant) { }

    }
}
