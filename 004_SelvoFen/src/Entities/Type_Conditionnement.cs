/*
 * A titled Libelle plus two hidden fields, the GDSN_EAL06 string and the IsCiterne flag, which
 * start as null and false.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_Conditionnement : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Hide]
        public string GDSN_EAL06 { get; set; }
        [Hide]
        public bool IsCiterne { get; set; }
    }
}
