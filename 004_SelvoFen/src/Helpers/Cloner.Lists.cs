using System.Collections.Generic;
using System.Linq;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Clone of a sequence of rows, row by row (see <see cref="Cloner.Clone{T}"/>).
    /// </summary>
    public static class ClonerLists
    {
        /// <summary>
        /// A new list holding a clone of each row; a null sequence gives an empty list. A receiver
        /// typed as a concrete list still binds to <see cref="Cloner.Clone{T}"/>.
        /// </summary>
        public static List<T> Clone<T>(this IEnumerable<T> items) where T : class, new()
        {
            return (items ?? Enumerable.Empty<T>()).Select(x => x.Clone()).ToList();
        }
    }
}
