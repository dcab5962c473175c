/*
 * A titled Libelle plus Defaut_Tarif, titled by ResourceKeys.Default_Tariff; that flag is false on
 * a new instance.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_Cout_Supplementaire : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Title(ResourceKeys.Default_Tariff)]
        public bool Defaut_Tarif { get; set; }
    }
}
