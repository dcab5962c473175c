// Stand-in replacement for Akavache.Sqlite3 (not served here): the SQLite part of the set-up.
using System;
using System.IO;

namespace Akavache.Sqlite3
{
    public static class SqliteAkavacheBuilderExtensions
    {
        /// <summary>
        /// Starts the SQLite engine the persistent caches use.
        /// </summary>
        public static IAkavacheBuilder WithSqliteProvider(this IAkavacheBuilder builder)
        {
            SQLitePCL.Batteries_V2.Init();
            return builder;
        }

        /// <summary>
        /// CacheDatabase.UserAccount becomes the SQLite file BlobCache/userblobs.db in the
        /// application's folder of the user's application data.
        /// </summary>
        public static IAkavacheBuilder WithSqliteDefaults(this IAkavacheBuilder builder)
        {
            var akavacheBuilder = (AkavacheBuilder)builder;
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), akavacheBuilder.ApplicationName, "BlobCache");
            akavacheBuilder.UserAccount = new SqliteBlobCache(Path.Combine(folder, "userblobs.db"), akavacheBuilder.Serializer);
            return builder;
        }
    }
}
