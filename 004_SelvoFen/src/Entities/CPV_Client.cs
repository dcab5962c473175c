/*
 * Pairs one CPV long value with one Client long value.
 */
namespace SelvoFen.Entities
{
    public class CPV_Client
    {
        public long CPV { get; set; }
        public long Client { get; set; }
    }
}
