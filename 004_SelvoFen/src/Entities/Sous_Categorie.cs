/*
 * Describes a Sous_Categorie: a titled Libelle and a hidden long Categorie value, which is
 * non-nullable and so reads 0 when unset.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Sous_Categorie : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Sous_Categorie_Libelle)]
        public string Libelle { get; set; }

        [SelvoFen.Attributes.Hide(true)]
        public long Categorie { get; set; }
    }
}
