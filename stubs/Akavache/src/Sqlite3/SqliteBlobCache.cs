// Stand-in replacement for Akavache.Sqlite3 (not served here): the persistent cache, one SQLite file
// (Microsoft.Data.Sqlite) holding one table of key, type name, serialized value and expiration.
using System;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Akavache.Sqlite3
{
    internal sealed class SqliteBlobCache : BlobCacheBase
    {
        private readonly SqliteConnection connection;

        public SqliteBlobCache(string databaseFile, ISerializer serializer) : base(serializer)
        {
            var folder = Path.GetDirectoryName(databaseFile);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);

            connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = databaseFile }.ToString());
            connection.Open();
            // Value is a TEXT column in this stub, unlike Akavache's SQLite cache, which stores
            // each value as serialized bytes.
            Execute("CREATE TABLE IF NOT EXISTS CacheElement (Key TEXT PRIMARY KEY, TypeName TEXT, Value TEXT NOT NULL, Expiration INTEGER)");
        }

        protected override bool TryRead(string key, DateTime nowUtc, out string value)
        {
            using (var command = Command("SELECT Value FROM CacheElement WHERE Key = $key AND (Expiration IS NULL OR Expiration > $now)",
                ("$key", key), ("$now", nowUtc.Ticks)))
            {
                value = command.ExecuteScalar() as string;
                return value != null;
            }
        }

        protected override void Write(string key, string typeName, string value, DateTime? expirationUtc)
        {
            Execute("INSERT OR REPLACE INTO CacheElement (Key, TypeName, Value, Expiration) VALUES ($key, $typeName, $value, $expiration)",
                ("$key", key), ("$typeName", typeName), ("$value", value), ("$expiration", expirationUtc?.Ticks));
        }

        protected override void Remove(string key, string typeName)
        {
            Execute("DELETE FROM CacheElement WHERE Key = $key AND ($typeName IS NULL OR TypeName = $typeName)",
                ("$key", key), ("$typeName", typeName));
        }

        protected override void RemoveAll()
        {
            Execute("DELETE FROM CacheElement");
        }

        protected override void Close()
        {
            connection.Dispose();
        }

        private void Execute(string sql, params (string Name, object Value)[] parameters)
        {
            using (var command = Command(sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        private SqliteCommand Command(string sql, params (string Name, object Value)[] parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in parameters)
            {
                command.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
            }

            return command;
        }
    }
}
