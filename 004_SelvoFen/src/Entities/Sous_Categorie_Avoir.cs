/*
 * Describes a Sous_Categorie_Avoir: a titled Libelle, a hidden long Categorie_Avoir value and a
 * hidden Coefficient double. Both hidden values are non-nullable and read 0 when unset.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Sous_Categorie_Avoir : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Sous_Categorie_Avoir_Libelle)]
        public string Libelle { get; set; }

        [SelvoFen.Attributes.Hide(true)]
        public long Categorie_Avoir { get; set; }

        [SelvoFen.Attributes.Hide(true)]
        public double Coefficient { get; set; }

    }
}
