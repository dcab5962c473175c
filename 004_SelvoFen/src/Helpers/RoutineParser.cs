using Newtonsoft.Json;
using SelvoFen.RoutineScheduling;
using System.Collections.Generic;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Reads and writes the JSON text of Global_Routines.Routines_Programme: one schedule per
    /// Routine name.
    /// </summary>
    public static class RoutineParser
    {
        /// <summary>
        /// An empty or null text gives an empty dictionary; a text that is not such JSON throws.
        /// </summary>
        public static Dictionary<string, RoutineSchedule> FromJson(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return new Dictionary<string, RoutineSchedule>();

            return JsonConvert.DeserializeObject<Dictionary<string, RoutineSchedule>>(json) ?? new Dictionary<string, RoutineSchedule>();
        }

        public static string ToJson(Dictionary<string, RoutineSchedule> dictionary)
        {
            return JsonConvert.SerializeObject(dictionary);
        }
    }
}
