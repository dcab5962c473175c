/*
 * Binds LastSaveHistory and its list view to the shared cloud base, keyed by Identifiant, with no
 * calls of its own.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class LastSaveHistoryDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.LastSaveHistory, Entities_Lists.Vue_LastSaveHistory_List>
    {
        public LastSaveHistoryDataStoreCloud() : base("LastSaveHistorys", x => x.Identifiant) { }
    }
}
