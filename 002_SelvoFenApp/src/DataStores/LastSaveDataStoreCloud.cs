/*
 * Fetches the last save time of a named module from the "LastSaves" API and falls back to the
 * local current time.
 */
using System;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class LastSaveDataStoreCloud : BaseDataStoreCloud<LastSave, Vue_LastSave_List>
    {
        public LastSaveDataStoreCloud() : base("LastSaves", x => x.Identifiant) { }

        public async Task<DateTime?> GetLastSaveOfModuleAsync(string module)
        {
            DateTime? date = await GetItemOnlyIfConnectedAndItemNotNull<DateTime?>($"{ApiItemName}/LastSaveOfModule/{module}", module, this);
            // If no date comes back, DateTime.Now is returned, so callers never get null.
            return date ?? DateTime.Now;
        }
    }
}
