/*
 * Read model for calendar display. It holds settable fields and three read-only properties derived
 * from them: Identifiant, Duration and InfoBar.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Calendrier_Conge
    {
        /// <summary>
        /// Mirrors idConge and cannot be set on its own, so setting idConge also changes
        /// Identifiant.
        /// </summary>
        public long Identifiant { get { return idConge; } }

        public long idConge { get; set; }

        public string MappedInformation_Salarie { get; set; }

        public string MappedInformation_Type_Conge { get; set; }

        public string Couleur { get; set; }

        public DateTime? Date_Debut { get; set; }

        public DateTime? Date_Fin { get; set; }

        public bool? Valide { get; set; }

        public double Nombre_Jour { get; set; }

        public bool? Debut { get; set; }

        public bool? Fin { get; set; }

        /// <summary>
        /// Null when either date is null, because nullable DateTime subtraction is lifted. A start
        /// at 08:00 and an end at 10:00 two days later gives 2 days 2 hours.
        /// </summary>
        public TimeSpan? Duration { get { return Date_Fin - Date_Debut; } }

        /// <summary>
        /// Nombre_Jour 2.5 with type text "A" gives "A (2.5jrs)". ToString follows the current
        /// culture, so the decimal separator may be a comma, and a null type text yields "
        /// (2.5jrs)".
        /// </summary>
        public string InfoBar { get { return MappedInformation_Type_Conge + " (" + Nombre_Jour.ToString() + "jrs)"; } }

        public string Commentaire { get; set; }

        public string Commentaire_Valide { get; set; }
    }
}
