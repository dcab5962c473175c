using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2022 - Gestion des tickets - Assignation Tickets Familles / salariés
    /// </summary>
    public class Assignation_Ticket
    {
        /// <summary>
        /// One row per employee and ticket family pair; an employee can appear in several rows.
        /// </summary>
        public Int64 Identifiant { get; set; }

        /// <summary>
        /// Identifiant du salarié au quel on attribut une certaine famille de ticket
        /// </summary>
        public Int64 Salarie { get; set; }

        /// <summary>
        /// Identifiant de la famille de ticket liée au salarié
        /// </summary>
        public Int64 Famille { get; set; }

    }
}
