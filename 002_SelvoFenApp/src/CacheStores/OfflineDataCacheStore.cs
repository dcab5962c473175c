/*
 * Keeps offline copies of module data in the shared in-memory Akavache cache, in four families:
 * lists, list views, single items and single item views. Each save writes the data under one key,
 * then the current local time under a companion date key, awaiting each insert in turn. Each load
 * reads one key with no fetch function and turns any error into a fallback value: default(T) for
 * data and a fixed early date for dates. A failed read therefore surfaces as a value instead of an
 * error.
 */
using Akavache;
using Akavache.SystemTextJson;
using SelvoFen.App.BufferMemory;
using SelvoFen.App.CacheStores.BaseClasses;
using SelvoFen.App.Extensions;
using SelvoFen.App.Services;
using ReactiveUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.CacheStores
{
    public class OfflineDataCacheStore : BaseCacheStore
    {
        /// <summary>
        /// Every key is this prefix followed by the module name and a suffix, e.g. module "Orders"
        /// gives "/OfflineData_Orders_list" and "/OfflineData_Orders_list_date".
        /// </summary>
        private const string BaseKey = "/OfflineData_";

        #region LIST

        #region Effacage

        /// <summary>
        /// Invalidates every key in the memory cache, not only those carrying the prefix, so any
        /// other entries held there are dropped as well.
        /// </summary>
        public async Task ClearAsync()
        {
            await MemoryCache.InvalidateAll();
        }

        #endregion

        #region Sauvegarde List

        /// <summary>
        /// The data insert is awaited to completion before the date insert starts. If the data
        /// insert fails, the exception ends the call and the date is not written.
        /// </summary>
        public async Task SaveList<T>(string module, T items) where T : IEnumerable
        {
            await SaveList_Data(module, items);
            await SaveList_Date(module, items);
        }

        #region data
        private IObservable<System.Reactive.Unit> SaveList_Data<T>(string module, T items) where T : IEnumerable
        {
            return MemoryCache.InsertObject(BaseKey + module + "_list", items);
        }
        #endregion

        #region date
        private IObservable<System.Reactive.Unit> SaveList_Date<T>(string module, T items) where T : IEnumerable
        {
            return MemoryCache.InsertObject(BaseKey + module + "_list_date", DateTime.Now);
        }
        #endregion

        #endregion

        #region Chargement List

        /// <summary>
        /// With a null fetch function the value can only come from the cache; Catch replaces any
        /// error with default(T), which is null for reference-type collections.
        /// </summary>
        public IObservable<T> LoadList_Data<T>(string module) where T : IEnumerable
        {
            return MemoryCache.GetOrFetchLatest<T>(BaseKey + module + "_list", (Func<IObservable<T>>)null, false).Catch(Observable.Return<T>(default(T)));
        }

        /// <summary>
        /// An error yields a fixed early date instead of an exception.
        /// </summary>
        public IObservable<DateTime> LoadList_Date(string module)
        {
            return MemoryCache.GetOrFetchLatest<DateTime>(BaseKey + module + "_list_date", (Func<IObservable<DateTime>>)null, false).Catch(Observable.Return<DateTime>(new DateTime(1990, 1, 1)));
        }

        #endregion

        #endregion


        #region LIST VIEW

        #region Sauvegarde List

        /// <summary>
        /// Same data-then-date order as SaveList, under the "_listViews" and "_listViews_date"
        /// keys; here the date writer takes only the module.
        /// </summary>
        public async Task SaveListViews<T>(string module, T items) where T : IEnumerable
        {
            await SaveListViews_Data(module, items);
            await SaveListViews_Date(module);
        }

        #region data
        /// <summary>
        /// Public, so a caller may write the data alone, leaving the companion date key at its
        /// earlier value or absent.
        /// </summary>
        public IObservable<System.Reactive.Unit> SaveListViews_Data<T>(string module, T items) where T : IEnumerable
        {
            return MemoryCache.InsertObject(BaseKey + module + "_listViews", items);
        }
        #endregion

        #region date
        public IObservable<System.Reactive.Unit> SaveListViews_Date(string module)
        {
            return MemoryCache.InsertObject(BaseKey + module + "_listViews_date", DateTime.Now);
        }
        #endregion

        #endregion

        #region Chargement List

        public IObservable<T> LoadListViews_Data<T>(string module) where T : IEnumerable
        {
            return MemoryCache.GetOrFetchLatest<T>(BaseKey + module + "_listViews", (Func<IObservable<T>>)null, false).Catch(Observable.Return<T>(default(T)));
        }

        public IObservable<DateTime> LoadListViews_Date(string module)
        {
            return MemoryCache.GetOrFetchLatest<DateTime>(BaseKey + module + "_listViews_date", (Func<IObservable<DateTime>>)null, false).Catch(Observable.Return<DateTime>(new DateTime(1990, 1, 1)));
        }

        #endregion
        #endregion



        #region ITEM

        #region Sauvegarde Item

        /// <summary>
        /// Keys add the identifier after the suffix, e.g. module "Orders" and id 42 give
        /// "/OfflineData_Orders_item_42" and "/OfflineData_Orders_item_date_42", so each item has
        /// its own pair of entries.
        /// </summary>
        public async Task SaveItem<T>(string module, long identifiant, T item) where T : class
        {
            await SaveItem_Data(module, identifiant, item);            
            await SaveItem_Date(module, identifiant);
        }

        #region data
        public IObservable<System.Reactive.Unit> SaveItem_Data<T>(string module, long identifiant, T item) where T : class
        {
            return MemoryCache.InsertObject(BaseKey + module + "_item_" + identifiant, item);
        }
        #endregion

        #region date
        public IObservable<System.Reactive.Unit> SaveItem_Date(string module, long identifiant)
        {
            return MemoryCache.InsertObject(BaseKey + module + "_item_date_" + identifiant, DateTime.Now);
        }
        #endregion

        #endregion

        #region Chargement Item

        /// <summary>
        /// Reads the per-id key; an error yields null through Catch, since T is a class.
        /// </summary>
        public IObservable<T> LoadItem_Data<T>(string module, long identifiant) where T : class
        {
            return MemoryCache.GetOrFetchLatest<T>(BaseKey + module + "_item_" + identifiant, (Func<IObservable<T>>)null, false).Catch(Observable.Return<T>(default(T)));
        }

        public IObservable<DateTime> LoadItem_Date(string module, long identifiant)
        {
            return MemoryCache.GetOrFetchLatest<DateTime>(BaseKey + module + "_item_date_" + identifiant, (Func<IObservable<DateTime>>)null, false).Catch(Observable.Return<DateTime>(new DateTime(1990, 1, 1)));
        }

        #endregion
        #endregion


        #region ITEM VIEW

        #region Sauvegarde Item

        /// <summary>
        /// Item views use the "_itemView_" and "_itemView_date_" keys, separate from plain items
        /// with the same id, so an item and its view can both be cached.
        /// </summary>
        public async Task SaveItemView<T>(string module, long identifiant, T item) where T : class
        {
            await SaveItemView_Data(module, identifiant, item);
            await SaveItemView_Date(module, identifiant);
        }

        #region data
        public IObservable<System.Reactive.Unit> SaveItemView_Data<T>(string module, long identifiant, T item) where T : class
        {
            return MemoryCache.InsertObject(BaseKey + module + "_itemView_" + identifiant, item);
        }
        #endregion

        #region date
        public IObservable<System.Reactive.Unit> SaveItemView_Date(string module, long identifiant)
        {
            return MemoryCache.InsertObject(BaseKey + module + "_itemView_date_" + identifiant, DateTime.Now);
        }
        #endregion

        #endregion

        #region Chargement Item

        public IObservable<T> LoadItemView_Data<T>(string module, long identifiant) where T : class
        {
            return MemoryCache.GetOrFetchLatest<T>(BaseKey + module + "_itemView_" + identifiant, (Func<IObservable<T>>)null, false).Catch(Observable.Return<T>(default(T)));
        }

        public IObservable<DateTime> LoadItemView_Date(string module, long identifiant)
        {
            return MemoryCache.GetOrFetchLatest<DateTime>(BaseKey + module + "_itemView_date_" + identifiant, (Func<IObservable<DateTime>>)null, false).Catch(Observable.Return<DateTime>(new DateTime(1990, 1, 1)));
        }

        #endregion
        #endregion
    }
}
