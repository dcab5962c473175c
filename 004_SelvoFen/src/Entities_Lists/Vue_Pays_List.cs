using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Row model for countries; no extra columns.
    /// </summary>
    public class Vue_Pays_List : Pays
    {
        public Vue_Pays_List() { }

        /// <summary>
        /// The two-letter code of the country ("FR"), its ISO 3166 code.
        /// </summary>
        [Hide(true)]
        public string Code_Pays
        {
            get { return Code_ISO_3166_2; }
        }
    }
}
