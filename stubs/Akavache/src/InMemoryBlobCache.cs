// Stand-in replacement for Akavache (not served here): the in-memory cache (CacheDatabase.InMemory),
// a dictionary that lives as long as the process.
using System;
using System.Collections.Generic;

namespace Akavache
{
    internal sealed class InMemoryBlobCache : BlobCacheBase
    {
        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();

        public InMemoryBlobCache(ISerializer serializer) : base(serializer)
        {
        }

        protected override bool TryRead(string key, DateTime nowUtc, out string value)
        {
            Entry entry;
            if (entries.TryGetValue(key, out entry) && (entry.ExpirationUtc == null || entry.ExpirationUtc > nowUtc))
            {
                value = entry.Value;
                return true;
            }

            value = null;
            return false;
        }

        protected override void Write(string key, string typeName, string value, DateTime? expirationUtc)
        {
            entries[key] = new Entry { TypeName = typeName, Value = value, ExpirationUtc = expirationUtc };
        }

        protected override void Remove(string key, string typeName)
        {
            Entry entry;
            if (entries.TryGetValue(key, out entry) && (typeName == null || entry.TypeName == typeName))
            {
                entries.Remove(key);
            }
        }

        protected override void RemoveAll()
        {
            entries.Clear();
        }

        protected override void Close()
        {
            entries.Clear();
        }

        private sealed class Entry
        {
            public string TypeName;
            /// <summary>
            /// Each value is held as serializer text in this stub, unlike Akavache, whose caches
            /// store serialized bytes.
            /// </summary>
            public string Value;
            public DateTime? ExpirationUtc;
        }
    }
}
