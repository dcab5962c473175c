/*
 * Keeps a last-connection timestamp per user in the Akavache local cache. Writing and reading
 * build the same key, and reading yields null when no date is stored for that user.
 */
using SelvoFen.App.CacheStores.BaseClasses;
using SelvoFen.Entities;
using Akavache;
using System;
using System.Reactive;
using System.Reactive.Linq;

namespace SelvoFen.App.CacheStores
{
    public class LastConnectionCacheStore : BaseCacheStore
    {
        const string LastConnectionDateKey = "/LastConnection/LastConnectionDateKey";

        /// <summary>
        /// A non-null user adds "/" plus its Identifiant to the key, so each user gets a separate
        /// entry; a null user shares the bare key. A null date can be stored as a value.
        /// </summary>
        public IObservable<Unit> SetLastConnectionDate(DateTime? dateTime, Utilisateur utilisateur) => LocalCache.InsertObject(LastConnectionDateKey + (utilisateur != null ? "/" + utilisateur.Identifiant : string.Empty), dateTime);

        public IObservable<DateTime?> GetLastConnectionDate(Utilisateur utilisateur) => LocalCache.GetOrFetchObject(LastConnectionDateKey + (utilisateur != null ? "/" + utilisateur.Identifiant : string.Empty), async () => null as DateTime?);
    }
}
