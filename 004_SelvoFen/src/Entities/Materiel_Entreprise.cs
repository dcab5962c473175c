/*
 * Describes one Materiel_Entreprise item by Libelle and serial number, with an Archive flag that
 * defaults to false.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Materiel_Entreprise : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }

        [Title("Numero Série")]
        public string Numero_Serie { get; set; }

        [Title("Archivé")]
        public bool Archive { get; set; }
    }
}
