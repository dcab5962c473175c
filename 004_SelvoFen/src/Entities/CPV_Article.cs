/*
 * Pairs one CPV long value with one Article long value.
 */
namespace SelvoFen.Entities
{
    public class CPV_Article
    {
        public long CPV { get; set; }
        public long Article { get; set; }
    }
}
