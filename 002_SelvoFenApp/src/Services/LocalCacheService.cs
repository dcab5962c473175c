/*
 * Groups the app's local cache stores into one object. All eight stores are created eagerly in the
 * constructor, and callers reach them through the shared Current instance. The store classes
 * themselves do the caching; this class only owns one instance of each.
 */
using SelvoFen.App.CacheStores;
using System;

namespace SelvoFen.App.Services
{
    public class LocalCacheService
    {
        static readonly Lazy<LocalCacheService> Instance = new Lazy<LocalCacheService>(
            () => new LocalCacheService(), 
            System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// The constructor is public, so a separately built LocalCacheService gets its own set of
        /// store objects, distinct from those behind Current.
        /// </summary>
        public LocalCacheService()
        {
            this.UserConnectedCacheStore = new UserConnectedCacheStore();
            this.LastConnectionCacheStore = new LastConnectionCacheStore();
            this.LastNotificationCacheStore = new LastNotificationCacheStore();
            this.LanguageCacheStore = new LanguageCacheStore();
            this.OrderColumnCacheStore = new OrderColumnCacheStore();
            this.IsFavoriteCacheStore = new IsFavoriteCacheStore();
            this.ModulesStartCacheStore = new ModulesStartCacheStore();

            this.OfflineDataCacheStore = new OfflineDataCacheStore();
        }


        /// <summary>
        /// The store properties have public setters, so a caller can swap in another store; every
        /// later reader of Current then sees the replacement.
        /// </summary>
        public IsFavoriteCacheStore IsFavoriteCacheStore { get; set; }
        public ModulesStartCacheStore ModulesStartCacheStore { get; set; }
        public OrderColumnCacheStore OrderColumnCacheStore { get; set; }

        public OfflineDataCacheStore OfflineDataCacheStore { get; set; }

        public UserConnectedCacheStore UserConnectedCacheStore { get; set; }

        public LastConnectionCacheStore LastConnectionCacheStore { get; set; }

        public LastNotificationCacheStore LastNotificationCacheStore { get; set; }

        public LanguageCacheStore LanguageCacheStore { get; set; }


        public static LocalCacheService Current { get { return Instance.Value; } }

    }
}
