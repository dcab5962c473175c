/*
 * Link row between FAF entries and articles that adds two string labels.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_FAF_Article_List : SelvoFen.Entities.FAF_Article
    {
        public string MappedInformation_Article
        {
            get;
            set;
        }

        public string MappedInformation_Type_FAF
        {
            get;
            set;
        }
    }
}
