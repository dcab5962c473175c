/*
 * Pairs two long values, RFA and Client, with no identifier of its own.
 */
namespace SelvoFen.Entities
{
    public class RFA_Client
    {
        public long RFA { get; set; }

        public long Client { get; set; }
    }
}
