/*
 * A titled Libelle plus hidden fields: KG_Litre, a bool? that may also be null, and the EDI_Code
 * and GDSN_EAL01 strings.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Unite_Vente : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Hide]
        public bool? KG_Litre { get; set; }
        [Hide]
        public string EDI_Code { get; set; }
        [Hide]
        public string GDSN_EAL01 { get; set; }
    }
}
