/*
 * Keeps at most one user, the last connected one, under a single fixed key in the local Akavache
 * cache: setting overwrites it, reading returns null on any error, and resetting invalidates the
 * key.
 */
using Akavache;
using Akavache.SystemTextJson;
using SelvoFen.App.CacheStores.BaseClasses;
using SelvoFen.App.Extensions;
using System;
using System.Reactive.Linq;

namespace SelvoFen.App.CacheStores
{
    public class UserConnectedCacheStore : BaseCacheStore
    {
        const string LastUserKey = "/user/LastConnected";

        public IObservable<System.Reactive.Unit> SetLastConnectedUser(Entities.Utilisateur user)
        {
            return LocalCache.InsertObject(LastUserKey, user);
        }

        public IObservable<Entities.Utilisateur> GetLastConnectedUser()
        {
            return LocalCache.GetOrFetchLatest<Entities.Utilisateur>(LastUserKey, (Func<IObservable<Entities.Utilisateur>>)null, false).Catch(Observable.Return<Entities.Utilisateur>(null));
        }

        /// <summary>
        /// After this, GetLastConnectedUser falls back to its null result.
        /// </summary>
        public IObservable<System.Reactive.Unit> ResetLastConnectedUser()
        {
            return LocalCache.Invalidate(LastUserKey);
        }
    }
}
