/*
 * Pairs one Ristourne_Fournisseur long value with one Article long value.
 */
namespace SelvoFen.Entities
{
    public class Ristourne_Fournisseur_Article
    {
        public long Ristourne_Fournisseur { get; set; }
        public long Article { get; set; }
    }
}
