/*
 * Describes a Sous_Categorie_Independante by a single Libelle string, titled through its resource
 * key.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Sous_Categorie_Independante : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Sous_Categorie_Independante_Libelle)]
        public string Libelle { get; set; }
    }
}
