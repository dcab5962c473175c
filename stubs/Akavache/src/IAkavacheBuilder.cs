// Stand-in replacement for Akavache (not served here): the builder that WithAkavacheCacheDatabase
// hands to its set-up action; the caches it makes become CacheDatabase's.
namespace Akavache
{
    public interface IAkavacheBuilder
    {
        /// <summary>
        /// The name of the folder that holds the application's cache files.
        /// </summary>
        IAkavacheBuilder WithApplicationName(string applicationName);

        /// <summary>
        /// CacheDatabase.InMemory becomes an empty cache kept in memory.
        /// </summary>
        IAkavacheBuilder WithInMemoryDefaults();
    }

    internal sealed class AkavacheBuilder : IAkavacheBuilder
    {
        internal AkavacheBuilder(ISerializer serializer)
        {
            Serializer = serializer;
            ApplicationName = "Akavache";
        }

        internal ISerializer Serializer { get; }

        internal string ApplicationName { get; private set; }

        internal IBlobCache UserAccount { get; set; }

        internal IBlobCache InMemory { get; set; }

        public IAkavacheBuilder WithApplicationName(string applicationName)
        {
            ApplicationName = applicationName;
            return this;
        }

        public IAkavacheBuilder WithInMemoryDefaults()
        {
            InMemory = new InMemoryBlobCache(Serializer);
            return this;
        }
    }
}
