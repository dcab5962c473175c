/*
 * Describes a Statut by a single Libelle string, titled by resource key.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Statut : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Statut_Libelle)]
        public string Libelle { get; set; }
    }
}
