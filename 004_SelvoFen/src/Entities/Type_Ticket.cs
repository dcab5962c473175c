/*
 * Titles are literal strings; Delai_Reponse is a non-nullable int, so it reads 0 rather than null
 * when unset, and its title gives the unit as jrs.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Type_Ticket : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }

        [Title("Délai Réponse (jrs)")]
        public int Delai_Reponse { get; set; }

        [Title("Sourcing")]
        public bool IsSourcing { get; set; }

        [Title("Réservation")]
        public bool IsReservation { get; set; }
    }
}
