/*
 * A titled Libelle with three hidden flags; Is_CP_RTT is a bool? and so can be null, true or
 * false, while IsExceptionnel and Absence_Forfait_Jour are plain bools.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_Conge : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Hide]
        public bool? Is_CP_RTT { get; set; }
        [Hide]
        public bool IsExceptionnel { get; set; }
        [Hide]
        public bool Absence_Forfait_Jour { get; set; }
    }
}
