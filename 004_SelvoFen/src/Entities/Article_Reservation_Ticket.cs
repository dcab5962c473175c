using System;
using SelvoFen.Attributes;
namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2022 - Gestion des tickets - Article dans ticket
    /// </summary>
    public class Article_Reservation_Ticket
    {
        /// <summary>
        /// Article line inside a ticket, with an optional quantity and price.
        /// </summary>
        public Int64 Identifiant { get; set; }

        /// <summary>
        /// Null when no quantity has been entered yet.
        /// </summary>
        public Double? Quantite { get; set; }

        public Double? Prix { get; set; }

        public Int64 Ticket { get; set; }

        public Int64 Article { get; set; }

    }
}
