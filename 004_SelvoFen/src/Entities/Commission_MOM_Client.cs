/*
 * Pairs one Commission_MOM long value with one Client long value.
 */
namespace SelvoFen.Entities
{
    public class Commission_MOM_Client
    {
        public long Commission_MOM { get; set; }
        public long Client { get; set; }
    }
}
