/*
 * Checks the program's extension methods one behaviour per test, with no back end and no shared
 * state. The areas are string truncation and accent removal, id lists in URLs, list syncing,
 * dictionary and `BindingList` change helpers, null-skipping iteration, ranges, time formatting
 * and routine descriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelvoFen.Extensions;
using SelvoFen.RoutineScheduling;
using Xunit;

namespace SelvoFen.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void StringsAreTruncatedAndUnaccented()
        {
            Assert.Equal("abc", "abcdef".Truncate(3));
            Assert.Equal("ab", "ab".Truncate(3));
            Assert.Null(((string)null).Truncate(3));
            // Lowercase accents are removed while the capital "Ê" is expected to stay as it is.
            Assert.Equal("eleve a l'ile, Ê", "élève à l'île, Ê".WithoutAccents());
        }

        [Fact]
        public void IdentifiersGoToAndFromUrls()
        {
            // An empty list gives the fallback "0"; a non-numeric part such as "x" is dropped when
            // reading an id list back.
            Assert.Equal("1,2,3", new List<long> { 1, 2, 3 }.ExplodeForUrl(x => x.ToString(), "0"));
            Assert.Equal("0", new List<long>().ExplodeForUrl(x => x.ToString(), "0"));
            Assert.Equal(new List<long> { 12, 7 }, "12,x,7".RestructListOfIdentifiersInUrl());
        }

        [Fact]
        public void TransferSyncsTargetWithSource()
        {
            var target = new List<int> { 2, 4 };
            // The target keeps 2, loses 4 (absent from the source) and gains 1 and 3 at the end,
            // in source order, giving {2, 1, 3}.
            new List<int> { 1, 2, 3 }.Transfer(target);
            Assert.Equal(new List<int> { 2, 1, 3 }, target);
        }

        [Fact]
        public void DictionaryTryToAddKeepsExistingValue()
        {
            var dict = new Dictionary<string, int> { { "a", 1 } };
            dict.TryToAdd("a", 2);
            dict.TryToAdd("b", 3);
            Assert.Equal(1, dict["a"]);
            Assert.Equal(3, dict["b"]);
        }

        [Fact]
        public void BindingListChangesAreTracked()
        {
            var list = new BindingList<string> { "a", "b" };
            var added = new List<string>();
            var removed = new List<string>();
            var updated = new List<string> { "c" };
            // Each call returns the list, so calls chain; adding the existing "a" or removing the
            // absent "z" records nothing.
            list.TryToAdd("a", added).TryToAdd("c", added);
            list.TryToRemove("z", removed).TryToRemove("b", removed);
            // Items are matched by the key selector, the first lowercase char: "C" replaces "c" in
            // the list and in `updated`.
            list.TryToUpdate("C", "c", x => x.ToLower()[0], updated);
            Assert.Equal(new[] { "a", "C" }, list);
            Assert.Equal(new[] { "c" }, added);
            Assert.Equal(new[] { "b" }, removed);
            Assert.Equal(new[] { "C" }, updated);
        }

        [Fact]
        public void ForEachSecuriseSkipsNulls()
        {
            var seen = new List<string>();
            new List<string> { "a", null, "b" }.ForEach_Securise(x => seen.Add(x));
            Assert.Equal(new[] { "a", "b" }, seen);
        }

        [Fact]
        public void RangeAndHumanize()
        {
            Assert.True(5d.Range(5, 10));
            // By default both bounds count, so 5 is in [5, 10]; with `inferiorEqual` false the
            // lower bound is excluded.
            Assert.False(5d.Range(5, 10, inferiorEqual: false));
            // The day part is dropped: 1 day 2 h 3 min 4 s 5 ms formats as "02h:03m:04s:005ms".
            Assert.Equal("02h:03m:04s:005ms", new TimeSpan(1, 2, 3, 4, 5).Humanize());
        }

        [Fact]
        public void RoutinesHaveDescriptionsAndCodes()
        {
            Assert.Equal("FNP", ((Routine?)Routine.RoutineFNP).GetDescription());
            // A null routine gives the fallback text, and the code lookup is case-sensitive, so
            // lowercase returns null.
            Assert.Equal("Pas de description", ((Routine?)null).GetDescription());
            Assert.Equal(Routine.RoutineVIES, "RoutineVIES".GetRoutineOfCode());
            Assert.Null("routinevies".GetRoutineOfCode());
        }
    }
}
