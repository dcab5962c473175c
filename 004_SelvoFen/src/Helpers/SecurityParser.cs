using Newtonsoft.Json;
using System.Collections.Generic;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Reads and writes the JSON text of Security.Contenu: one entry per SecurityKeys name, true
    /// when the right is granted.
    /// </summary>
    public static class SecurityParser
    {
        /// <summary>
        /// An empty or null text gives an empty dictionary; a text that is not such JSON throws.
        /// </summary>
        public static Dictionary<string, bool> FromJson(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return new Dictionary<string, bool>();

            return JsonConvert.DeserializeObject<Dictionary<string, bool>>(json) ?? new Dictionary<string, bool>();
        }

        public static string ToJson(Dictionary<string, bool> dictionary)
        {
            return JsonConvert.SerializeObject(dictionary);
        }
    }
}
