/*
 * Ties a Salarie long value to a Type_Contrat long value under its own Identifiant, with nullable
 * start and end dates.
 */
using System;

namespace SelvoFen.Entities
{
    public class Salarie_Type_Contrat
    {
        public long Identifiant { get; set; }

        public long Salarie { get; set; }

        public long Type_Contrat { get; set; }

        public DateTime? Date_Debut { get; set; }

        public DateTime? Date_Fin { get; set; }
    }
}
