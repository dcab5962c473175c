/*
 * Keeps a last-notification timestamp per user in the Akavache local cache, with a way to remove
 * it. All three methods build the same per-user key, so a reset clears exactly the entry that set
 * and get use.
 */
using SelvoFen.App.CacheStores.BaseClasses;
using SelvoFen.App.Extensions;
using SelvoFen.Entities;
using Akavache;
using System;
using System.Reactive;
using System.Reactive.Linq;

namespace SelvoFen.App.CacheStores
{
    public class LastNotificationCacheStore : BaseCacheStore
    {
        const string LastNotificationDateKey = "/LastNotification/LastNotificationDateKey";

        /// <summary>
        /// Removes only the entry for this user's key, or the shared bare key when the user is
        /// null.
        /// </summary>
        public IObservable<Unit> ResetLastConnectedUser(Utilisateur utilisateur) => LocalCache.Invalidate(LastNotificationDateKey + (utilisateur != null ? "/" + utilisateur.Identifiant : string.Empty));

        public IObservable<Unit> SetLastNotificationDate(DateTime? dateTime, Utilisateur utilisateur) => LocalCache.InsertObject(LastNotificationDateKey + (utilisateur != null ? "/" + utilisateur.Identifiant : string.Empty), dateTime);

        /// <summary>
        /// Any error raised by the lookup is replaced by a single null value, so subscribers
        /// receive null instead of an OnError notification.
        /// </summary>
        public IObservable<DateTime?> GetLastNotificationDate(Utilisateur utilisateur) => LocalCache
            .GetOrFetchLatest<DateTime?>(LastNotificationDateKey + (utilisateur != null ? "/" + utilisateur.Identifiant : string.Empty))
            .Catch(Observable.Return((DateTime?)null));
    }
}
