using SelvoFen.Entities.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// A management attribute set on an article, with what it does when an order of the article
    /// is saved.
    /// </summary>
    public class Article_Management_Attribute
    {
        public long Identifiant { get; set; }
        public long Article { get; set; }
        public AttributeBehavior Attribute_Behavior { get; set; }
    }
}
