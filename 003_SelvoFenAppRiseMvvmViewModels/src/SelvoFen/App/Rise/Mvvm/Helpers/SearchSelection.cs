using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
    /// A list of items to pick from, loaded once from its source, that the code can complete
    /// (Add_WithExistenceCondition) and read in the order of one of its keys (GetKeys: key name to
    /// the value read on an item).
    /// </summary>
    public class SearchSelection<T> where T : class
    {
        private readonly Func<Task<IEnumerable<T>>> load;
        private readonly Dictionary<string, Func<T, object>> keys;
        private Task loading;

        public SearchSelection(Func<Task<IEnumerable<T>>> load, Dictionary<string, Func<T, object>> keys, Func<T, T, bool> sameItem)
        {
            this.load = load;
            this.keys = keys;
            Result_Search = new SearchResults<T>(sameItem);
        }

        /// <summary>
        /// The item chosen when nothing else is (none by default).
        /// </summary>
        public T Default_Reference { get; set; }

        /// <summary>
        /// The items found.
        /// </summary>
        public SearchResults<T> Result_Search { get; }

        /// <summary>
        /// Milliseconds to let pending changes of the results settle before they are read.
        /// </summary>
        public int Delayer { get; set; }

        /// <summary>
        /// Waits until the items are loaded (the first call loads them).
        /// </summary>
        public async Task WaitUntilEndOfLoadingAsync(bool waitComboBox = false)
        {
            loading ??= LoadAsync();
            await loading;
        }

        private async Task LoadAsync()
        {
            var items = await load();
            foreach (var item in items ?? Enumerable.Empty<T>())
                Result_Search.Add_WithExistenceCondition(item);
        }

        public Dictionary<string, Func<T, object>> GetKeys()
        {
            return keys;
        }

        public Task<Dictionary<string, Func<T, object>>> GetKeysAsync()
        {
            return Task.FromResult(keys);
        }
    }

    /// <summary>
    /// Items found by a SearchSelection.
    /// </summary>
    public class SearchResults<T> : List<T> where T : class
    {
        private readonly Func<T, T, bool> sameItem;

        public SearchResults(Func<T, T, bool> sameItem)
        {
            this.sameItem = sameItem;
        }

        /// <summary>
        /// Adds the item unless the same one is already there.
        /// </summary>
        public void Add_WithExistenceCondition(T item)
        {
            if (item != null && !this.Any(x => sameItem(x, item)))
                Add(item);
        }

        /// <summary>
        /// All the items, in the order of the key, once delayer milliseconds have passed.
        /// </summary>
        public async Task<List<T>> All_Obtenus(Func<T, object> key, int delayer)
        {
            if (delayer > 0)
                await Task.Delay(delayer);
            return this.OrderBy(key).ToList();
        }

        /// <summary>
        /// The first item in the order of the key (null when there is none).
        /// </summary>
        public T First_Obtenus(Func<T, object> key, int delayer)
        {
            return this.OrderBy(key).FirstOrDefault();
        }
    }
}
