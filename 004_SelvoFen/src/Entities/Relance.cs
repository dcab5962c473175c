/*
 * Holds a comment and a three-state Type_Relance flag (null, true or false), both titled with
 * literal strings.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Relance : EntityWithCreationInformations
    {
        [Title("Commentaire")]
        public string? Commentaire { get; set; }
        [Title("Type Relance")]
        public bool? Type_Relance { get; set; }
    }
}
