/*
 * Cloud data store for History entities with Vue_History_List rows, registered under "Historys"
 * and keyed by Identifiant, with no routes of its own.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System.Net.Http;

namespace SelvoFen.App.DataStores
{
    public class HistoryDataStoreCloud : BaseDataStoreCloud<History, Vue_History_List>
    {
        public HistoryDataStoreCloud() : base("Historys", x => x.Identifiant)
        {
        }
    }
}
