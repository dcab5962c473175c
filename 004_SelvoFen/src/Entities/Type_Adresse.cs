/*
 * A titled Libelle plus four bool flags, each titled from ResourceKeys, saying which uses the
 * address type is the default for; nothing in this class stops several records, or several flags
 * on one record, from being true at once.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_Adresse : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Title(ResourceKeys.Adress_Type_Invoice)]
        public bool Default_For_Facture { get; set; }
        [Title(ResourceKeys.Adress_Type_OT)]
        public bool Default_For_OT { get; set; }
        [Title(ResourceKeys.Adress_Type_Delivey)]
        public bool Default_For_Livraison { get; set; }
        [Title(ResourceKeys.Adress_Type_Mail)]
        public bool Default_For_Courrier { get; set; }
    }
}
