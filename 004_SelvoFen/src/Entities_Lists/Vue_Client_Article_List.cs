/*
 * Extends Client_Article with client text, article text and a GTIN string, none of them carrying
 * display attributes.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Client_Article_List : Client_Article 
    {
        public string MappedInformation_Client { get; set; }

        public string MappedInformation_Article { get; set; }

        public string GTIN { get; set; }
    }
}
