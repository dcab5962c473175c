/*
 * Pairs one Contrat_Date long value with one Client long value.
 */
namespace SelvoFen.Entities
{
    public class Contrat_Date_Client
    {
        public long Contrat_Date { get; set; }
        public long Client { get; set; }
    }
}
