/*
 * Serves read-only access for an entity type T by reading its richer view type ViewOfT from the
 * REST API, so both the T and the view methods return view objects. Reads happen only while
 * ServerApiRestService reports a connection; otherwise they return null. List reads for modules
 * enabled for offline mode can come from the local cache, keyed by moduleCode, and every fresh
 * list fetch for such a module is written back to that cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Reactive.Subjects;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive;
using System.Resources;
using Newtonsoft.Json;
using SelvoFen.App.Services;

namespace SelvoFen.App.DataStores
{
    public class BaseDataStoreCloudOnlyRead<T, ViewOfT> : BaseDataStoreCloudOnlyRead<T>, IDataStoreOnlyRead<T, ViewOfT> where T : class, new()
                                                                                            where ViewOfT : class, T
    {
        #region ctor
        public BaseDataStoreCloudOnlyRead(string apiItemName, Func<T, long> funcToGetIdentifier) : base(apiItemName, funcToGetIdentifier)
        { }
        #endregion
        #region Read

        /// <summary>
        /// Load item of T without System.ServiceModel dependencies
        /// </summary>
        public override async Task<T> GetItemAsync(long id, bool force = false)
        {
            // The view object is returned as T, which works because ViewOfT is constrained to
            // derive from T.
            return await GetViewItemAsync(id, force);
        }

        /// <summary>
        /// Load item of T without System.ServiceModel dependencies
        /// </summary>
        public override async Task<IEnumerable<T>> GetItemsAsync(bool force = false)
        {
            return await GetViewItemsAsync(force);
        }

        /// <summary>
        /// Load item of ViewOfT without System.ServiceModel dependencies
        /// </summary>
        public async Task<ViewOfT> GetViewItemAsync(long? id, bool force = false)
        {
            // Both null and 0 count as no identifier and return null without any network call.
            if (id == null || id == 0)
                return default(ViewOfT);

            if (ServerApiRestService.Current.IsConnected)
                return await GetAsync<ViewOfT>(string.Format("{0}/List/{1}", ApiItemName, id), this);

            return default(ViewOfT);
        }


        /// <summary>
        /// Load item of ViewOfT without System.ServiceModel dependencies
        /// </summary>
        public async Task<IEnumerable<ViewOfT>> GetViewItemsAsync(bool force = false)
        {
            if (ServerApiRestService.Current.IsConnected)
            {
                // The cache is only consulted for offline-enabled modules and when force is false;
                // force=true always goes to the server.
                if (LastSaveCodes.GetModuleCodeForOfflineMode(typeof(T)) && !force)
                {
                    var lastsaveondatabase = await DataAccessService.Current.LastSaveDataStore.GetLastSaveOfModuleAsync(this.moduleCode);

                    // The cache is used only if the server's last save is known and strictly
                    // earlier than the cache date; equal stamps trigger a refetch.
                    if (lastsaveondatabase != null && lastsaveondatabase < await LocalCacheService.Current.OfflineDataCacheStore.LoadListViews_Date(this.moduleCode))
                    {
                        IEnumerable<ViewOfT> offlinedata = await LocalCacheService.Current.OfflineDataCacheStore.LoadListViews_Data<IEnumerable<ViewOfT>>(this.moduleCode);

                        // An empty cached list counts as a miss and falls through to the server
                        // fetch.
                        if (offlinedata != null && offlinedata.Any())
                            return offlinedata;
                    }
                }

                IEnumerable<ViewOfT> data = await GetListAsync<ViewOfT>(ApiItemName + "/List", this);

                // This runs even when force is true, so a forced fetch also refreshes the cache.
                if (LastSaveCodes.GetModuleCodeForOfflineMode(typeof(T)))
                {
                    await LocalCacheService.Current.OfflineDataCacheStore.SaveListViews(this.moduleCode, data);
                }

                return data;
            }

            // Callers get null rather than an empty list when offline and must check for it.
            return null;

        }

        #endregion
    }

}
