/*
 * Stores one filter object per string key in a shared in-memory dictionary, where it can be saved,
 * read back or removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SelvoFen.App.Services
{
    public class ColumnFiltersService : IDisposable
    {
        private static Lazy<ColumnFiltersService> Instance { get; } = new Lazy<ColumnFiltersService>(() => new ColumnFiltersService(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ColumnFiltersService Current => Instance.Value;

        private Dictionary<string, object> ColumnsFilters = new Dictionary<string, object>();

        public void Save(string key, object filters)
        {
            // Removing the key first lets Save overwrite an existing entry, where Add alone would
            // throw on a duplicate key.
            Destroy(key);
            ColumnsFilters.Add(key, filters);
        }
        public object Get(string key)
        {
            // For an unknown key FirstOrDefault gives a default pair, so the result is null.
            return ColumnsFilters.FirstOrDefault(x => x.Key == key).Value;
        }
        public void Destroy(string key)
        {
            if (ColumnsFilters.Any(x => x.Key == key)) {
                ColumnsFilters.Remove(key);
            }
        }

        public void Dispose()
        {

        }
    }
}
