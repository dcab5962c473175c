/*
 * Extension helpers for dictionaries, lists, enumerables and BindingList. Most of them treat a
 * null receiver as empty or as a no-op. ExplodeForUrl and RestructListOfIdentifiersInUrl form a
 * join/split pair for id lists. The BindingList helpers keep optional side lists of added, removed
 * or updated items in step with the bound list, and the ForEach family and SelectAsync await each
 * action before starting the next.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel;
using Serilog;
using SelvoFen.Strings;
using System.Linq;

namespace SelvoFen.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Adds only when the key is absent, so an existing entry keeps its old value. Any
        /// exception from Add is swallowed.
        /// </summary>
        public static void TryToAdd<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
        {
            if (!dict.ContainsKey(key))
            {
                try { dict.Add(key, value); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Joins FuncToGetInfo results with separator, so ids 4, 7 and 9 give "4,7,9".
        /// RestructListOfIdentifiersInUrl turns that text back into ids.
        /// </summary>
        public static string ExplodeForUrl<T>(this IList<T> source, Func<T, string> FuncToGetInfo, string defaultValueIfNull, char separator = ',')
        {
            // A null or empty source returns defaultValueIfNull rather than an empty string.
            if ((source ?? new List<T>()).Any() == false) { return defaultValueIfNull; }

            string toReturn = string.Empty;
            foreach (var item in source)
            {
                // The separator is added only once something has been written, so leading items
                // that yield empty strings leave no leading separator.
                if (string.IsNullOrEmpty(toReturn) == false)
                {
                    toReturn += separator.ToString();
                }

                try
                {
                    toReturn += FuncToGetInfo.Invoke(item);
                }
                catch (Exception) { }

            }

            return toReturn;
        }

        /// <summary>
        /// Splits on separator and parses each piece as long. Null or empty input gives an empty
        /// list.
        /// </summary>
        public static List<long> RestructListOfIdentifiersInUrl(this string source, char separator = ',')
        {
            if (string.IsNullOrEmpty(source)) { return new List<long>(); }

            List<long> lstToReturn = new List<long>();
            var splittedVslue = source.Split(separator);
            foreach (var item in splittedVslue)
            {
                try
                {
                    // Pieces that fail to parse are dropped, so both "3,x,5" and "3,,5" yield [3,
                    // 5].
                    lstToReturn.Add(long.Parse(item));
                }
                catch (Exception) { }
            }

            return lstToReturn;
        }

        /// <summary>
        /// On ajoute ou on supprime des éléments
        /// Ajout : Tout élément de source s'il n'existe pas dans target
        /// Suppr : Tout élément de target s'il n'existe pas dans source
        /// </summary>
        public static void Transfer(this System.Collections.IList source, System.Collections.IList target, Func<System.Collections.IList> OrderList = null)
        {
            if (source == null || target == null) { return; }

            List<object> lstToRemove = new List<object>();
            List<object> lstToAdd = new List<object>();

            // Both difference lists are built before target changes, so no loop enumerates a list
            // while it is being modified. Membership relies on Contains, which means Equals.
            foreach (var item in target)
            {
                if (source.Contains(item) == false)
                {
                    lstToRemove.Add(item);
                }
            }

            foreach (var item in source)
            {
                if (target.Contains(item) == false)
                {
                    lstToAdd.Add(item);
                }
            }

            foreach (var item in lstToRemove)
            {
                target.Remove(item);
            }

            // Additions are appended at the end rather than at their source position, so source
            // [A, B] and target [B, C] end as [B, A].
            foreach (var item in lstToAdd)
            {
                target.Add(item);
            }

            if (OrderList != null)
            {
                target = OrderList.Invoke();
            }
        }

        /// <summary>
        /// Pour faire un foreach simple
        /// </summary>
        public static IEnumerable<T> ForEach<T>(
              this IEnumerable<T> enumerable, Action<T> action)
        {
            // A null enumerable runs no action and is returned as null. Otherwise the same
            // enumerable is returned, which allows chaining.
            foreach (var item in enumerable ?? new List<T>())
            {
                action(item);
            }

            return enumerable;
        }

        /// <summary>
        /// Pour faire un foreach securisé
        /// </summary>
        public static IEnumerable<T> ForEach_Securise<T>(
              this IEnumerable<T> enumerable, Action<T> action)
        {
            // Iterates a ToList copy, so the action may add to or remove from the original without
            // breaking the loop. Items added that way are not visited, and null elements are
            // skipped.
            List<T> enumerableListed = enumerable?.ToList();

            for (int i = 0; i < (enumerableListed?.Count() ?? 0); i++)
            {
                var itemEnumerableListed = enumerableListed.ElementAtOrDefault(i);
                if (itemEnumerableListed == null) { continue; }

                action(itemEnumerableListed);
            }

            return enumerable;
        }

        public static async Task<IEnumerable<T>> ForEachAsync<T>(
              this IEnumerable<T> enumerable, Func<T, Task> action, bool forceForeachStandard = false)
        {
            // With forceForeachStandard set, the source is enumerated directly. Otherwise the
            // copy-based ForEachAsync_Securise runs, and it also skips null elements.
            if (forceForeachStandard == true)
            {
                foreach (var item in enumerable ?? new List<T>())
                {
                    await action(item);
                }

                return enumerable;
            }

            return await enumerable.ForEachAsync_Securise<T>(action);
        }

        public static async Task<IEnumerable<T>> ForEachAsync_Securise<T>(
              this IEnumerable<T> enumerable, Func<T, Task> action)
        {
            // Follows the same copy-and-skip-null rules as ForEach_Securise, awaiting each action
            // before the next so that actions never overlap.
            List<T> enumerableListed = enumerable?.ToList();

            for (int i = 0; i < (enumerableListed?.Count() ?? 0); i++)
            {
                var itemEnumerableListed = enumerableListed.ElementAtOrDefault(i);
                if (itemEnumerableListed == null) { continue; }

                await action(itemEnumerableListed);
            }

            return enumerable;
        }

        public static async Task<IEnumerable<T2>> SelectAsync<T, T2>(
            this IEnumerable<T> enumerable, Func<T, Task<T2>> action)
        {
            List<T2> toReturn = new List<T2>();

            // Awaits each call in turn, so results keep input order. A null enumerable gives an
            // empty list, and an exception from any call propagates.
            foreach (var item in enumerable ?? new List<T>())
            {
                toReturn.Add(await action(item));
            }

            return toReturn;
        }

        /// <summary>
        /// Tente la mise à jour d'un élément avec son élément sélectionné d'origine
        /// ainsi que la mise à jour s'il est connu dans un liste d'éléments qui ont été modifié ET ajouté en même temps que la mise à jour de l'object
        /// </summary>
        public static BindingList<T> TryToUpdate<T>(this BindingList<T> list, T itemToUpdate, T itemBackSelected, 
            Func<T, long> FuncToGetIdentifier = null, IList<T> ListWithUpdatedItems = null)
        {
            if (list != null && itemToUpdate != null && itemBackSelected != null)
            {
                // IndexOf finds itemBackSelected by equality. If it is absent, nothing changes,
                // including the tracking list.
                var indexOfBackItemSelected = list.IndexOf(itemBackSelected);
                if (indexOfBackItemSelected != -1)
                {
                    list[indexOfBackItemSelected] = itemToUpdate;

                    if (ListWithUpdatedItems != null && FuncToGetIdentifier != null)
                    {
                        // The first tracked entry with itemToUpdate's identifier is replaced by
                        // appending itemToUpdate. For example, [id 5 old] becomes [id 5 new], so
                        // an item updated twice is recorded once with its latest version.
                        if (ListWithUpdatedItems.Any(x => FuncToGetIdentifier(x) == FuncToGetIdentifier(itemToUpdate)))
                        {
                            ListWithUpdatedItems.Remove(ListWithUpdatedItems.First(x => FuncToGetIdentifier(x) == FuncToGetIdentifier(itemToUpdate)));
                        }

                        ListWithUpdatedItems.Add(itemToUpdate);
                    }

                }
            }
            return list;
        }

        /// <summary>
        /// Tente l'ajout d'un élément en mettant à jour la liste des éléments à ajouter en parallèle
        /// </summary>
        public static BindingList<T> TryToAdd<T>(this BindingList<T> list, T itemToAdd, IList<T> ListWithAddedItems = null)
        {
            // Adds only a non-null item that list does not already contain. A null list is
            // returned as null, and ListWithAddedItems grows only when an add happened.
            if ((list ?? new BindingList<T>()).Contains(itemToAdd) == false && itemToAdd != null && list != null)
            {
                list.Add(itemToAdd);

                if (ListWithAddedItems != null)
                {
                    ListWithAddedItems.Add(itemToAdd);
                }
            }
            return list;
        }

        /// <summary>
        /// Tente la suppression d'un élément en mettant à jour la liste des éléments à supprimer en parallèle
        /// </summary>
        public static BindingList<T> TryToRemove<T>(this BindingList<T> list, T itemToRemove, IList<T> ListWithRemovedItems = null)
        {
            // Removes and records itemToRemove only when list contains it. Nothing is recorded for
            // an absent item or a null list.
            if ((list ?? new BindingList<T>()).Contains(itemToRemove) == true && itemToRemove != null && list != null)
            {
                list.Remove(itemToRemove);

                if (ListWithRemovedItems != null)
                {
                    ListWithRemovedItems.Add(itemToRemove);
                }
            }
            return list;
        }
    }
}
