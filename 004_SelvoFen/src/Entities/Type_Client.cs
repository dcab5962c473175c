/*
 * Titles here are literal strings, not ResourceKeys members; Frequence_Annuelle_Visite is
 * nullable, so null stays distinct from zero, and Visite_Groupe is hidden.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Type_Client : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }

        [Title("Fréquence Annuelle Visites")]
        public int? Frequence_Annuelle_Visite { get; set; }

        [Hide]
        public bool Visite_Groupe { get; set; }
    }
}
