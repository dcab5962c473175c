/*
 * Pairs one Ristourne_Fournisseur long value with one Client long value.
 */
namespace SelvoFen.Entities
{
    public class Ristourne_Fournisseur_Client
    {
        public long Ristourne_Fournisseur { get; set; }
        public long Client { get; set; }
    }
}
