/*
 * Stores each column's position as an integer in the local Akavache cache, one key per column; a
 * read error yields null.
 */
using Akavache;
using Akavache.SystemTextJson;
using SelvoFen.App.CacheStores.BaseClasses;
using SelvoFen.App.Extensions;
using System;
using System.Reactive.Linq;

namespace SelvoFen.App.CacheStores
{
    public class OrderColumnCacheStore : BaseCacheStore
    {
        const string ColumnOrderKey = "/OrderColumn_";

        public IObservable<System.Reactive.Unit> SetColumnOrder(string column, int index)
        {
            // Write and read normalise the name the same way so that keys match: spaces are
            // removed and "#" becomes "hashtag". For example, "No #" gives
            // "/OrderColumn__Nohashtag", because the constant's trailing underscore plus the added
            // one doubles it.
            column = column.Replace(" ", string.Empty).Replace("#", "hashtag");

            return LocalCache.InsertObject(ColumnOrderKey + "_" + column, index);
        }

        public IObservable<int?> GetColumnOrder(string column)
        {
            column = column.Replace(" ", string.Empty).Replace("#", "hashtag");

            return LocalCache.GetOrFetchLatest<int?>(ColumnOrderKey + "_" + column, (Func<IObservable<int?>>)null, false).Catch(Observable.Return<int?>(null));
        }
    }
}
