// Stand-in for the product's REST server (not in the first commit): the in-memory records,
// one store per resource name (the client's ApiItemName, e.g. "Articles"), each record a JSON
// object whose key is "Identifiant" (EntityWithoutCreationInformations.Identifiant).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Backend
{
    public class Stores
    {
        private readonly Dictionary<string, Store> stores = new Dictionary<string, Store>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The store of a resource name, made empty on first use (routes are case-insensitive).
        /// </summary>
        public Store Get(string name)
        {
            lock (stores)
            {
                if (!stores.TryGetValue(name, out var store))
                {
                    store = new Store();
                    stores[name] = store;
                }
                return store;
            }
        }

        /// <summary>
        /// Seed file: { "Utilisateurs": [ { "Login": "a", "Password": "b" } ], ... }. A record
        /// keeps its Identifiant when it has one; the others get the next free id.
        /// </summary>
        public void Seed(string json)
        {
            foreach (var resource in JsonNode.Parse(json).AsObject())
            {
                var store = Get(resource.Key);
                foreach (var item in resource.Value.AsArray())
                {
                    var record = item.AsObject().DeepClone().AsObject();
                    var id = Store.IdOf(record);
                    if (id > 0)
                        store.Put(id, record, true);
                    else
                        store.Add(record);
                }
            }
        }
    }

    public class Store
    {
        public const string IdName = "Identifiant";

        private readonly SortedDictionary<long, JsonObject> records = new SortedDictionary<long, JsonObject>();
        private long lastId;

        public static long IdOf(JsonObject record)
        {
            return record[IdName] is JsonValue value && value.TryGetValue(out long id) ? id : 0;
        }

        /// <summary>
        /// The integer held by a record's property (name matched case-insensitively), else null.
        /// </summary>
        public static long? LongOf(JsonObject record, string name)
        {
            var node = record.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
            return node is JsonValue value && value.TryGetValue(out long id) ? id : null;
        }

        public JsonArray All()
        {
            lock (records)
                return new JsonArray(records.Values.Select(r => (JsonNode)r.DeepClone()).ToArray());
        }

        public JsonObject Find(long id)
        {
            lock (records)
                return records.TryGetValue(id, out var record) ? record.DeepClone().AsObject() : null;
        }

        public IEnumerable<JsonObject> Where(Func<JsonObject, bool> predicate)
        {
            lock (records)
                return records.Values.Where(predicate).Select(r => r.DeepClone().AsObject()).ToList();
        }

        /// <summary>
        /// Gives the record the next id (as a database identity would, whatever id it came with).
        /// </summary>
        public long Add(JsonObject record)
        {
            lock (records)
            {
                var id = ++lastId;
                record[IdName] = id;
                records[id] = record;
                return id;
            }
        }

        public List<long> AddAll(IEnumerable<JsonObject> list)
        {
            lock (records)
                return list.Select(Add).ToList();
        }

        /// <summary>
        /// Replaces the record of that id; false when there is none (unless create is set).
        /// </summary>
        public bool Put(long id, JsonObject record, bool create = false)
        {
            lock (records)
            {
                if (!create && !records.ContainsKey(id))
                    return false;
                record[IdName] = id;
                records[id] = record;
                lastId = Math.Max(lastId, id);
                return true;
            }
        }

        /// <summary>
        /// Replaces every record of the list by its Identifiant; changes nothing and returns the
        /// first unknown id when one is missing, else null.
        /// </summary>
        public long? PutAll(List<JsonObject> list)
        {
            lock (records)
            {
                var missing = list.Select(IdOf).Where(id => !records.ContainsKey(id)).Cast<long?>().FirstOrDefault();
                if (missing != null)
                    return missing;
                foreach (var record in list)
                    records[IdOf(record)] = record;
                return null;
            }
        }

        public bool Remove(long id)
        {
            lock (records)
                return records.Remove(id);
        }

        /// <summary>
        /// Records of a two-id join store (the client's BaseDataStoreCloudNN) whose left id and
        /// right id match (null: any).
        /// </summary>
        public List<JsonObject> Pairs(string resource, long? left, long? right)
        {
            return Where(r => PairOf(resource, r) is var pair && pair != null
                && (left == null || pair.Value.Left == left) && (right == null || pair.Value.Right == right)).ToList();
        }

        /// <summary>
        /// The two ids of a join record. The server cannot see the client's key lambdas, so they
        /// are read from the record's integer properties (other than Identifiant) whose names occur
        /// in the resource name: left is the one occurring first (ties: the longest), right the
        /// one occurring first at or after the end of left (ties: the longest), e.g.
        /// "RFA_Gamme_Ristourne_Exclues" -> RFA, Gamme_Ristourne. Null when one is missing.
        /// </summary>
        public static (long Left, long Right)? PairOf(string resource, JsonObject record)
        {
            var names = record.Where(p => p.Key != IdName && p.Value is JsonValue value && value.TryGetValue(out long _))
                .Select(p => p.Key).ToList();
            var left = Earliest(resource, names, 0);
            if (left == null)
                return null;
            var right = Earliest(resource, names, resource.IndexOf(left, StringComparison.OrdinalIgnoreCase) + left.Length);
            if (right == null)
                return null;
            return (record[left].GetValue<long>(), record[right].GetValue<long>());
        }

        private static string Earliest(string resource, List<string> names, int start)
        {
            return names.Select(n => new { Name = n, At = resource.IndexOf(n, start, StringComparison.OrdinalIgnoreCase) })
                .Where(o => o.At >= 0)
                .OrderBy(o => o.At).ThenByDescending(o => o.Name.Length)
                .Select(o => o.Name).FirstOrDefault();
        }
    }
}
