/*
 * Cloud store for routine log entries. It can ask the server to execute one entry by id.
 */
using System;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Routines_LogsDataStoreCloud : BaseDataStoreCloud<Routines_Logs, Vue_Routines_Logs_List>
    {
        public Routines_LogsDataStoreCloud() : base("Routines_Logs", x => x.Identifiant) { }

        public async Task<Tuple<bool, string>> ExecuteAsync(long idRoutineLogs)
        {
            // A GET to "Routines_Logs/{id}/Execute" triggers the run. The response is read as a
            // Tuple of a bool and a string.
            return await GetItemOnlyIfConnected<Tuple<bool, string>>($"{ApiItemName}/{idRoutineLogs}/Execute", this);
        }
    }
}
