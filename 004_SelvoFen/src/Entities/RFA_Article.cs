/*
 * Pairs two long values, RFA and Article, with no identifier of its own.
 */
namespace SelvoFen.Entities
{
    public class RFA_Article
    {
        public long RFA { get; set; }

        public long Article { get; set; }
    }
}
