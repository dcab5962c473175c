// Stand-in replacement for Akavache (not served here): GetOrFetchObject.
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Akavache
{
    public static class BlobCacheExtensions
    {
        /// <summary>
        /// The value stored under the key; when it cannot be read (missing, expired or unreadable),
        /// the value fetched, once stored under the key.
        /// </summary>
        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.GetObject<T>(key).Catch<T, Exception>(ex => Observable.FromAsync(fetchFunc)
                .SelectMany(value => blobCache.InsertObject(key, value, absoluteExpiration).Select(stored => value)));
        }
    }
}
