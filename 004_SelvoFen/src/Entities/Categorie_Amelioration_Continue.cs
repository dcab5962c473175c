/*
 * Holds a single nullable label, titled through ResourceKeys, on the
 * EntityWithCreationInformations base.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Categorie_Amelioration_Continue : EntityWithCreationInformations
    {
        [Title(ResourceKeys.LibelléCategorieAmeliorationContinue)]
        public string? Libelle { get; set; }
    }
}
