/*
 * Pairs one Contrat_Date long value with one Article long value.
 */
namespace SelvoFen.Entities
{
    public class Contrat_Date_Article
    {
        public long Contrat_Date { get; set; }
        public long Article { get; set; }
    }
}
