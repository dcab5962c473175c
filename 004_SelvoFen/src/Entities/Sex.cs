/*
 * Describes a Sex entry by a single Libelle string, titled by resource key.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Sex : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Sex_Libelle)]
        public string Libelle { get; set; }
    }
}
