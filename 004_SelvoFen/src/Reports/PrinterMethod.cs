/*
 * Declares two printer method choices, Sumatra and Rawprint, for reports.
 */
using System.Collections.Concurrent;

namespace SelvoFen.Reports
{
    public enum PrinterMethod
    {
        /// <summary>
        /// Value 0, so an unassigned PrinterMethod is Sumatra.
        /// </summary>
        Sumatra,
        Rawprint
    }
}
