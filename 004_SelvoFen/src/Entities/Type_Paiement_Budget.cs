/*
 * Adds only a Libelle, titled from ResourceKeys, to the inherited base fields.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_Paiement_Budget : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
    }
}
