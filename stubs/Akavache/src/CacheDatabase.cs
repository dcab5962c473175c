// Stand-in replacement for Akavache (not served here): the caches the set-up made
// (WithAkavacheCacheDatabase), for the whole process.
using System;
using System.Reactive;
using System.Reactive.Linq;

namespace Akavache
{
    public static class CacheDatabase
    {
        private static IBlobCache userAccount;
        private static IBlobCache inMemory;

        /// <summary>
        /// The persistent cache of the user (WithSqliteDefaults).
        /// </summary>
        public static IBlobCache UserAccount
        {
            get { return userAccount ?? throw new InvalidOperationException("CacheDatabase.UserAccount is not set up: call WithAkavacheCacheDatabase with WithSqliteDefaults first."); }
        }

        /// <summary>
        /// The cache kept in memory (WithInMemoryDefaults).
        /// </summary>
        public static IBlobCache InMemory
        {
            get { return inMemory ?? throw new InvalidOperationException("CacheDatabase.InMemory is not set up: call WithAkavacheCacheDatabase with WithInMemoryDefaults first."); }
        }

        /// <summary>
        /// Closes every cache of the set-up (a closed cache fails its later operations).
        /// </summary>
        public static IObservable<Unit> Shutdown()
        {
            userAccount?.Dispose();
            inMemory?.Dispose();
            return Observable.Return(Unit.Default);
        }

        internal static void Initialize(AkavacheBuilder builder)
        {
            userAccount = builder.UserAccount;
            inMemory = builder.InMemory;
        }
    }
}
