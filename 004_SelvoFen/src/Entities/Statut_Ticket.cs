/*
 * Describes a ticket status: a label and four bool flags for closed, failed, requester alert and
 * responder alert, all titled by literal French strings.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Statut_Ticket : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title("Libelle")]
        public string Libelle { get; set; }

        [SelvoFen.Attributes.Title("Clos")]
        public bool IsClos { get; set; }

        [SelvoFen.Attributes.Title("Echec")]
        public bool IsEchec { get; set; }

        [SelvoFen.Attributes.Title("Alerte au Demandeur")]
        public bool IsAlerte_Createur { get; set; }

        [SelvoFen.Attributes.Title("Alerte au Répondeur")]
        public bool IsAlerte_Repondeur { get; set; }
    }
}
