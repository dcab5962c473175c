/*
 * Generic invoice list row implementing IVue_Facture_List. It adds currency, budget and a row
 * color, none of which carries an attribute.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Facture_List : SelvoFen.Entities.Facture, IVue_Facture_List
    {
        public string MappedInformation_Devise
        {
            get;
            set;
        }

        public string MappedInformation_Budget
        {
            get;
            set;
        }

        public string Background_Color
        {
            get;
            set;
        }
    }
}
