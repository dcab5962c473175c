/*
 * Pairs a Budget value with an Article value, with no attributes and no base class.
 */
namespace SelvoFen.Entities
{
    public class Budget_Article
    {
        public long Budget { get; set; }
        public long Article { get; set; }
    }
}
