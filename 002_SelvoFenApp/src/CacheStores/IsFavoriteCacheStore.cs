/*
 * Stores a per-module favourite flag in the Akavache local cache under a key built from the module
 * name, and reads it back as false when nothing is stored.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Reactive;
using SelvoFen.App.CacheStores.BaseClasses;
using Akavache;
using System.Reactive.Linq;

namespace SelvoFen.App.CacheStores
{
    public class IsFavoriteCacheStore : BaseCacheStore
    {
        const string ColumnOrderKey = "/IsFavorite_";

        /// <summary>
        /// The prefix already ends in an underscore and another is added, so module "Sales" is
        /// stored under "/IsFavorite__Sales"; GetIsFavorite builds the same key.
        /// </summary>
        public IObservable<Unit> SetIsFavorite(string module, bool favoris) => LocalCache.InsertObject(ColumnOrderKey + "_" + module, favoris);

        public IObservable<bool> GetIsFavorite(string module) => LocalCache.GetOrFetchObject(ColumnOrderKey + "_" + module, async () => false);
    }
}
