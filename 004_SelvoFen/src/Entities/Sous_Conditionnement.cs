/*
 * Describes a Sous_Conditionnement: a titled Libelle and a hidden Conditionnement value, a
 * nullable long that may be left empty.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Sous_Conditionnement : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Sous_Conditionnement_Libelle)]
        public string Libelle { get; set; }

        [SelvoFen.Attributes.Hide(true)]
        public long? Conditionnement { get; set; }
    }
}
