// Stand-in replacement for Akavache (not served here): the set-up called on Splat's app builder.
using System;

namespace Akavache
{
    public static class AppBuilderExtensions
    {
        /// <summary>
        /// Runs the set-up with a builder whose caches store their values through TSerializer, then
        /// makes those caches CacheDatabase's. Nothing is registered in Splat, so the app builder is
        /// taken as it comes (any Splat version's) and handed back for chaining.
        /// </summary>
        public static object WithAkavacheCacheDatabase<TSerializer>(this object appBuilder, Action<IAkavacheBuilder> configure)
            where TSerializer : ISerializer, new()
        {
            var builder = new AkavacheBuilder(new TSerializer());
            configure(builder);
            CacheDatabase.Initialize(builder);
            return appBuilder;
        }
    }
}
