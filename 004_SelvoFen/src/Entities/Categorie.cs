/*
 * Holds a titled label and a hidden Famille value; Famille is plain long, so an unset instance
 * reads 0.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Categorie : EntityWithCreationInformations
    {
        [Title(ResourceKeys.LibelléCategorie)]
        public string? Libelle { get; set; }
        [Hide(true)]
        public long Famille { get; set; }
    }
}
