/*
 * Sets up process-wide Akavache caches: a lazily created singleton configures SQLite-backed and
 * in-memory cache databases once, exposes them through properties, and Dispose flushes and shuts
 * them down.
 */
using System;
using System.Reactive.Threading.Tasks;
using Akavache;
using Akavache.Sqlite3;
using Akavache.SystemTextJson;
using Splat.Builder;

namespace SelvoFen.App.Services
{
    public class CacheService : IDisposable
    {
        /// <summary>
        /// ExecutionAndPublication runs the constructor at most once, even when Current is first
        /// read from several threads at the same time.
        /// </summary>
        static Lazy<CacheService> Instance = new Lazy<CacheService>(() =>
        {
            return new CacheService();
        }, System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        private const string ServerCacheName = "server.db";
        private const string LocalCacheName = "local.db";

        protected readonly CacheService cacheService;
        /// <summary>
        /// These flags are static, so the cache is configured once per process even if callers use
        /// the public constructor directly.
        /// </summary>
        private static bool _initialized = false;
        private static readonly object _lock = new object();
        public static CacheService Current
        {
            get
            {
                return Instance.Value;
            }
        }

        public IBlobCache LocalCache
        {
            // UserAccount is the SQLite-backed store set up by WithSqliteDefaults, so it relies on
            // Initialize having run first.
            get { return CacheDatabase.UserAccount; }
        }

        public IBlobCache MemoryCache
        {
            get { return CacheDatabase.InMemory; }
        }

        public CacheService() 
        {
            Initialize();
        }

        public void Initialize()
        {
            lock (_lock)
            {
                if (_initialized) return;

                var appBuilder = AppBuilder.CreateSplatBuilder();
                appBuilder.WithAkavacheCacheDatabase<SystemJsonSerializer>(builder =>
                {
                    builder.WithApplicationName("SelvoFen").WithSqliteProvider()
                        .WithSqliteDefaults()
                        .WithInMemoryDefaults();
                });

                _initialized = true;
            }
        }

        /// <summary>
        /// Because this is async void, it may return to the caller before the flushes and the
        /// shutdown finish.
        /// </summary>
        public async void Dispose()
        {
            // Each cache is flushed before it is disposed, so pending writes reach storage before
            // the database is shut down last.
            await LocalCache.Flush().ToTask();
            LocalCache.Dispose();
            await MemoryCache.Flush().ToTask();
            MemoryCache.Dispose();
            await CacheDatabase.Shutdown().ToTask();
        }
    }
}
