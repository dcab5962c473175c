/*
 * Describes a Sous_Sous_Categorie: a titled Libelle and a hidden, non-nullable long Sous_Categorie
 * value that reads 0 when unset.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Sous_Sous_Categorie : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Sous_Sous_Categorie_Libelle)]
        public string Libelle { get; set; }

        [SelvoFen.Attributes.Hide(true)]
        public long Sous_Categorie { get; set; }
    }
}
