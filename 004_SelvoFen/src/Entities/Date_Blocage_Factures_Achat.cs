/*
 * Holds a single optional Date_Blocage value and nothing else.
 */
using System;

namespace SelvoFen.Entities
{
    public class Date_Blocage_Factures_Achat
    {
        public DateTime? Date_Blocage { get; set; }
    }
}
