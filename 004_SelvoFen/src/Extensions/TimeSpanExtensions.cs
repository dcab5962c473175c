/*
 * Humanize prints only the hour-of-day component, so days are dropped. A span of 1 day 2 h 5 min 3
 * s 7 ms gives "02h:05m:03s:007ms".
 */
using System;

namespace SelvoFen.Extensions
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Humanise un TimeSpan en HHh:MMm:SSs:MMMms
        /// </summary>
        public static string Humanize(this TimeSpan timeSpan)
        {
            return $"{timeSpan.Hours:D2}h:{timeSpan.Minutes:D2}m:{timeSpan.Seconds:D2}s:{timeSpan.Milliseconds:D3}ms";
        }
    }
}
