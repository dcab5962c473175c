/*
 * Extends Article_Article with two plain text fields for related article labels, neither with a
 * display attribute.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Article_Article_List : Article_Article
    {

        public string MappedInformation_Article_Marchandise { get; set; }

        public string MappedInformation_Article_Associe { get; set; }

    }
}
