/*
 * Filters sequences by a text pattern: each item's public property values are read through
 * reflection and turned into strings, and the item is kept when any of those strings contains the
 * pattern text. One set of methods serves ObservableItemViewModel subclasses and another serves
 * any class with a parameterless constructor. Both read properties the same way and end in the
 * shared ApplyPatternsAsync and three-argument ApplyPattern, so a change to the matching rule
 * belongs there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.ViewModels;

namespace SelvoFen.App.Rise.Mvvm.Extensions
{
    public static class SearchPatternsExtensions
    {
        #region Patterns
        public static List<T> ApplyPatterns<T>(this IEnumerable<T> source, List<Tuple<Operator, string>> patterns)
            where T : ObservableItemViewModel
        {
            return ApplyPatternsAsync(source, patterns, (x, y) => x.ApplyPattern(y));
        }

        public static List<T> ApplyPattern<T>(this IEnumerable<T> source, Tuple<Operator, string> pattern)
            where T : ObservableItemViewModel
        {
            return source.ApplyPattern(pattern, x => x.GetStringFields());
        }

        /// <summary>
        /// Each property getter runs inside its own try, so a throwing getter or an indexer, which
        /// needs arguments, is skipped while the other properties are still read; a null value adds
        /// a null entry, which ContainsPattern treats as empty.
        /// </summary>
        public static List<string> GetStringFields<T>(this T source)
            where T : ObservableItemViewModel
        {
            var toReturn = new List<string>();

            try
            {
                source.GetType().GetProperties().ToList()
                    .ForEach(x =>
                    {
                        try
                        {
                            toReturn.Add(x.GetValue(source)?.ToString());
                        }
                        catch (Exception ex) { }
                    });
            }
            catch (Exception ex) { }

            return toReturn;
        }

        public static List<T> ApplyPatternsForClass<T>(this IEnumerable<T> source, List<Tuple<Operator, string>> patterns)
            where T : class, new()
        {
            return ApplyPatternsAsync(source, patterns, (x, y) => x.ApplyPatternForClass(y));
        }

        public static List<T> ApplyPatternForClass<T>(this IEnumerable<T> source, Tuple<Operator, string> pattern)
            where T : class, new()
        {
            return source.ApplyPattern(pattern, x => x.GetStringFieldsForClass());
        }

        public static List<string> GetStringFieldsForClass<T>(this T source)
            where T : class, new()
        {
            var toReturn = new List<string>();

            try
            {
                source.GetType().GetProperties().ToList()
                    .ForEach(x =>
                    {
                        try
                        {
                            toReturn.Add(x.GetValue(source)?.ToString());
                        }
                        catch (Exception ex) { }
                    });
            }
            catch (Exception ex) { }

            return toReturn;
        }

        public static List<T> ApplyPatternsAsync<T>(IEnumerable<T> source, List<Tuple<Operator, string>> patterns, 
            Func<IEnumerable<T>, Tuple<Operator, string>, List<T>>
                applyOnePatternFunc)
        {
            // A null source gives null, not an empty list; with null or empty patterns the loop
            // never runs and the result is a plain copy of source.
            if (source == null)
            {
                return null;
            }

            var serviceListReturn = source.ToList();

            if (patterns != null)
            {
                foreach (var y in patterns)
                {
                    serviceListReturn = applyOnePatternFunc(source, y);
                }
            }

            return serviceListReturn;
        }

        public static List<T> ApplyPattern<T>(this IEnumerable<T> source, Tuple<Operator, string> pattern, Func<T, List<string>> GetStringFields)
        {
            // Only the pattern's Item2 text is compared; the delegate supplies each item's
            // strings.
            return source.Where(x => GetStringFields(x).ContainsPattern(pattern.Item2)).ToList();
        }

        public static bool ContainsPattern(this List<string> source, string pattern)
        {
            // Item strings are lowercased but the pattern is not, so the pattern 'dup' matches a
            // value 'Dupont' while 'Dup' matches none; a null pattern becomes empty, which every
            // string contains, so any item with at least one property passes.
            return source.Any(x => (x?.ToLower() ?? string.Empty).Contains(pattern ?? string.Empty));
        }
        #endregion
    }
}
