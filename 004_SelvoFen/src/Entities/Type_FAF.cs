/*
 * A titled Libelle plus six hidden, independent bool flags, IsAssurance through IsDouanes. Nothing
 * here makes them mutually exclusive, so one record may set several, and all start false.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_FAF : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Hide]
        public bool IsAssurance { get; set; }
        [Hide]
        public bool IsFretMaritime { get; set; }
        [Hide]
        public bool IsTransportUsinePortO { get; set; }
        [Hide]
        public bool IsTransport_Supp { get; set; }
        [Hide]
        public bool IsREP { get; set; }
        [Hide]
        public bool IsDouanes { get; set; }
        
    }
}
