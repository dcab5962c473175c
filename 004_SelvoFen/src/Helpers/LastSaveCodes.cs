using System;
using System.Collections.Generic;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Module codes under which the server records the last save of each entity type (LastSave's
    /// ModuleName), and the modules whose lists may be read from the offline cache.
    /// </summary>
    public static class LastSaveCodes
    {
        /// <summary>
        /// Entity types whose lists are kept for offline mode. The first commit names none, so
        /// every list is read from the server.
        /// </summary>
        private static readonly HashSet<Type> OfflineModules = new HashSet<Type>();

        /// <summary>
        /// The module code is the entity's type name, e.g. "Article".
        /// </summary>
        public static string GetModuleCodeForLastSave(Type type)
        {
            return type?.Name;
        }

        public static bool GetModuleCodeForOfflineMode(Type type)
        {
            return type != null && OfflineModules.Contains(type);
        }
    }
}
