using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm
{
    public enum CompareType
    {
        Equal,
    }

    public enum LogiqueType
    {
        None,
    }

    /// <summary>
    /// Rows of a data store whose property (named in the filter) compares to a value.
    /// The filter is (entity type, comparison, (property name, logic with the next one, value)).
    /// </summary>
    public class Search_EntitiesViewModel<TList>
    {
        private readonly object dataStore;
        private readonly Tuple<Type, CompareType, object> filtre;

        public Search_EntitiesViewModel(object dataStore, Tuple<Type, CompareType, object> filtre)
        {
            this.dataStore = dataStore;
            this.filtre = filtre;
        }

        public IEnumerable<TList> List { get; private set; } = new List<TList>();

        public int ListCount => List.Count();

        /// <summary>
        /// Reads the store's rows again (GetViewItemsAsync(force)) and keeps those that match.
        /// </summary>
        public async Task InitializeAsync()
        {
            var method = dataStore.GetType().GetMethod("GetViewItemsAsync", new[] { typeof(bool) });
            var rows = await (Task<IEnumerable<TList>>)method.Invoke(dataStore, new object[] { true }) ?? new List<TList>();
            if (filtre?.Item3 is Tuple<string, LogiqueType, object> condition)
            {
                var propriete = typeof(TList).GetProperty(condition.Item1);
                rows = rows.Where(x => filtre.Item2 == CompareType.Equal && Equals(propriete?.GetValue(x), condition.Item3));
            }
            List = rows.ToList();
        }
    }
}
