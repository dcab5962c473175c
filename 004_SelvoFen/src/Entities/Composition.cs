/*
 * One component row of an Article. It holds Libelle and Origines with _En counterparts, a
 * Pourcentage kept as a string rather than a number, and Allergene and MP_Principale flags.
 */
namespace SelvoFen.Entities
{
    public class Composition
    {
        public long Identifiant { get; set; }
        public string Libelle { get; set; }
        public string Origines { get; set; }
        public string Pourcentage { get; set; }
        public long Article { get; set; }
        public string Libelle_En { get; set; }
        public string Origines_En { get; set; }
        public bool Allergene { get; set; }
        public bool MP_Principale { get; set; }
    }
}
