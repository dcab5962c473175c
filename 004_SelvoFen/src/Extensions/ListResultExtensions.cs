using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.Extensions
{
    /// <summary>
    /// ForEachAsync that gathers what each awaited call returns.
    /// </summary>
    public static class ListResultExtensions
    {
        /// <summary>
        /// Awaits func on each item in turn (on a copy, null items skipped, as ForEachAsync_Securise)
        /// and returns the results in the items' order.
        /// </summary>
        public static async Task<IEnumerable<TResult>> ForEachAsync<T, TResult>(
              this IEnumerable<T> enumerable, Func<T, Task<TResult>> func)
        {
            var results = new List<TResult>();
            foreach (var item in enumerable?.ToList() ?? new List<T>())
            {
                if (item == null) { continue; }

                results.Add(await func(item));
            }

            return results;
        }
    }
}
