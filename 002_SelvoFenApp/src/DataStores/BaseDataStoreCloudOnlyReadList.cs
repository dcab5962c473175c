/*
 * Read-only list store that fetches every T from the API. For types flagged for offline mode, it
 * returns the locally cached list when that copy is newer than the server's last save. After each
 * fresh fetch it refreshes that cache.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class BaseDataStoreCloudOnlyReadList<T> : BaseDataStoreCloudNoTable<T>, IDataStoreOnlyReadList<T> where T : class, new()
    {
        public BaseDataStoreCloudOnlyReadList(string apiItemName) : base(apiItemName)
        {
        }

        public virtual async Task<IEnumerable<T>> GetItemsAsync(bool force = false)
        {
            if (ServerApiRestService.Current.IsConnected)
            {
                if (LastSaveCodes.GetModuleCodeForOfflineMode(typeof(T)) && !force)
                {
                    var lastsave_server = await DataAccessService.Current.LastSaveDataStore.GetLastSaveOfModuleAsync(moduleCode);
                    var lastsave_local = await LocalCacheService.Current.OfflineDataCacheStore.LoadList_Date(moduleCode);
                    // The cache is used only when the server date is strictly earlier than the
                    // cached date. A tie, a null cached list or an empty cached list falls through
                    // to a fresh API call. Passing force skips this check, but the cache is still
                    // rewritten.
                    if (lastsave_server < lastsave_local)
                    {
                        var l = await LocalCacheService.Current.OfflineDataCacheStore.LoadList_Data<IEnumerable<T>>(moduleCode);
                        if (l != null && l.Any())
                            return l;
                    }
                }
                var list = await BaseDataStoreCloud.GetListAsync<T>(ApiItemName, this);
                if (LastSaveCodes.GetModuleCodeForOfflineMode(typeof(T)))
                    await LocalCacheService.Current.OfflineDataCacheStore.SaveList(moduleCode, list);
                return list;
            }
            // When the server is not connected the result is null, not an empty list.
            return null;
        }
    }
}
