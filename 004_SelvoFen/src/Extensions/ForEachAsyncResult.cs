using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.Extensions
{
    public static class ForEachAsyncResult
    {
        /// <summary>
        /// Runs the action on each item in turn (null items skipped, as ForEachAsync does); true
        /// when it succeeded for every item.
        /// </summary>
        public static async Task<bool> ForEachAsync<T>(this IEnumerable<T> enumerable, Func<T, Task<bool>> action)
        {
            bool all = true;
            foreach (var item in enumerable?.ToList() ?? new List<T>())
            {
                if (item == null) { continue; }
                all &= await action(item);
            }
            return all;
        }
    }

    public static class BindingListAddRange
    {
        /// <summary>
        /// Adds the items to the list, in order (none for a null sequence).
        /// </summary>
        public static void AddRange<T>(this System.ComponentModel.BindingList<T> list, IEnumerable<T> items)
        {
            foreach (var item in items?.ToList() ?? new List<T>())
                list.Add(item);
        }
    }

    public static class OrderByAlphaNumeric
    {
        /// <summary>
        /// Sorts by the text key with its digit runs compared as numbers ("A2" before "A10");
        /// null keys come first.
        /// </summary>
        public static IOrderedEnumerable<T> OrderByAlphaNumericIncreasing<T>(this IEnumerable<T> items, Func<T, string> key)
        {
            return (items ?? Enumerable.Empty<T>()).OrderBy(key, AlphaNumericComparer.Instance);
        }

        private class AlphaNumericComparer : IComparer<string>
        {
            public static readonly AlphaNumericComparer Instance = new AlphaNumericComparer();

            public int Compare(string x, string y)
            {
                if (x == null || y == null)
                    return x == null ? (y == null ? 0 : -1) : 1;
                int i = 0, j = 0;
                while (i < x.Length && j < y.Length)
                {
                    if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                    {
                        int si = i, sj = j;
                        while (i < x.Length && char.IsDigit(x[i])) i++;
                        while (j < y.Length && char.IsDigit(y[j])) j++;
                        string nx = x.Substring(si, i - si).TrimStart('0'), ny = y.Substring(sj, j - sj).TrimStart('0');
                        int c = nx.Length != ny.Length ? nx.Length.CompareTo(ny.Length) : string.CompareOrdinal(nx, ny);
                        if (c != 0) return c;
                    }
                    else
                    {
                        int c = x[i].CompareTo(y[j]);
                        if (c != 0) return c;
                        i++; j++;
                    }
                }
                return (x.Length - i).CompareTo(y.Length - j);
            }
        }
    }
}
