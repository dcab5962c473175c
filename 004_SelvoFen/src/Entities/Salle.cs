/*
 * Describes a Salle by its Numero, held as a string so that letters and leading zeros are kept.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.Constants;

namespace SelvoFen.Entities
{
    public class Salle : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Salle_Numero)]
        public string Numero { get; set; }
    }
}
