/*
 * Describes a Service by a single Libelle string, titled through the Service_Libelle resource key.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.Constants;

namespace SelvoFen.Entities
{
    public class Service : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Service_Libelle)]
        public string Libelle { get; set; }
    }
}
