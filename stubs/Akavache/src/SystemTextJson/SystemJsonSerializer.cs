// Stand-in replacement for Akavache.SystemTextJson (not served here): the serializer built on
// System.Text.Json.
using System.Text.Json;

namespace Akavache.SystemTextJson
{
    public class SystemJsonSerializer : ISerializer
    {
        public string Serialize<T>(T item)
        {
            return JsonSerializer.Serialize(item);
        }

        public T Deserialize<T>(string text)
        {
            return JsonSerializer.Deserialize<T>(text);
        }
    }
}
