/*
 * Saves and restores the list of start modules in the Akavache local cache under one fixed key.
 * Each entry pairs a MainMenus value with an optional ResourceKeys, a string and a second
 * ResourceKeys.
 */
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Reactive;
using SelvoFen.App.CacheStores.BaseClasses;
using Akavache;
using System.Reactive.Linq;
using SelvoFen.App.Enums;
using SelvoFen.App.Extensions;

namespace SelvoFen.App.CacheStores
{
    public class ModulesStartCacheStore : BaseCacheStore
    {
        const string Key = "/ModulesStart";

        public IObservable<Unit> Set(List<Tuple<MainMenus, ResourceKeys?, string, ResourceKeys>> modules) 
            => LocalCache.InsertObject(Key, modules);

        /// <summary>
        /// Any error from the lookup becomes a new empty list, so callers can enumerate the result
        /// without a null check or an error handler.
        /// </summary>
        public IObservable<List<Tuple<MainMenus, ResourceKeys?, string, ResourceKeys>>> Get()
            => LocalCache.GetOrFetchLatest<List<Tuple<MainMenus, ResourceKeys?, string, ResourceKeys>>>(Key)
            .Catch(Observable.Return(new List<Tuple<MainMenus, ResourceKeys?, string, ResourceKeys>>()));
    }
}
