/*
 * Supplies a TimeBar with two-day slots covering each Saturday and Sunday in the visible range.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TimeBar;

namespace SelvoFen.App.Rise.Win.Pages.Ventes
{
    public class WeekendsGenerator : ITimeRangeGenerator
    {
        public IEnumerable<IPeriodSpan> GetRanges(SelectionRange<DateTime> visibleRange)
        {
            var slotSpan = TimeSpan.FromDays(2);

            // Days until Saturday: a Wednesday start (3) gives 3, and a Sunday start (0) gives 6,
            // so that Sunday's own weekend is skipped.
            var diff = (6 - (int)visibleRange.Start.DayOfWeek);
            // Drops the time of day so each slot begins at midnight.
            var start = new DateTime(visibleRange.Start.Year, visibleRange.Start.Month, visibleRange.Start.Day);
            var current = start.AddDays(diff);

            // Steps one week at a time and stops at the first Saturday on or after the range end.
            while (current < visibleRange.End)
            {
                yield return new PeriodSpan(current, slotSpan);
                current = current + TimeSpan.FromDays(7);
            }
        }
    }
}
