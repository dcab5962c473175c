/*
 * Hands derived cache stores the two shared Akavache caches, reading both from
 * CacheService.Current on every access instead of holding them.
 */
using Akavache;
using SelvoFen.App.Services;

namespace SelvoFen.App.CacheStores.BaseClasses
{
    public class BaseCacheStore
    {
        internal IBlobCache LocalCache
        {
            get
            {

                return CacheService.Current.LocalCache;
            }
        }

        internal IBlobCache MemoryCache
        {
            get
            {
                return CacheService.Current.MemoryCache;
            }
        }
    }
}
