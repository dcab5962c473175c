// Stand-in replacement for Akavache (not served here): how the caches turn values into the text
// they store and back (chosen by WithAkavacheCacheDatabase<TSerializer>).
namespace Akavache
{
    public interface ISerializer
    {
        string Serialize<T>(T item);

        T Deserialize<T>(string text);
    }
}
