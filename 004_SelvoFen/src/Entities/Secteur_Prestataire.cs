/*
 * A named Secteur_Prestataire entry holding one Libelle text.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Secteur_Prestataire : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }
    }
}
