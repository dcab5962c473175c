/*
 * A named Domaine_Formation entry holding one Libelle text.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Domaine_Formation : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }
    }
}
