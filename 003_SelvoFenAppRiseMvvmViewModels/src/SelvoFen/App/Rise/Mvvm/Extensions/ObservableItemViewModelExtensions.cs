/*
 * Copies any sequence into a new List, ObservableCollection or BindingList and turns a null source
 * into an empty collection, so callers get a fresh, mutable collection they can bind to without a
 * null check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.Extensions
{
    public static class ObservableItemViewModelExtensions
    {
        public static List<T> AsList<T>(this IEnumerable<T> list)
        {
            if (list == null)
            {
                return new List<T>();
            }

            return new List<T>(list);
        }

        public static ObservableCollection<T> AsObservableCollection<T>(this IEnumerable<T> list)
        {
            if (list == null)
            {
                return new ObservableCollection<T>();
            }

            return new ObservableCollection<T>(list);
        }

        public static BindingList<T> AsBindingList<T>(this IEnumerable<T> list)
        {
            if (list == null)
            {
                return new BindingList<T>();
            }

            // BindingList's list constructor wraps the given list instead of copying it, so ToList
            // first makes a separate copy.
            return new BindingList<T>(list.ToList());
        }
    }
}
