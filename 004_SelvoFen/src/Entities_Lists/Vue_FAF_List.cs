/*
 * FAF list row that adds the type label and four non-nullable flags describing that type.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_FAF_List : SelvoFen.Entities.FAF
    {
        public string MappedInformation_Type_FAF
        {
            get;
            set;
        }

        /// <summary>
        /// Each flag is a plain bool, so an unset one reads false. Nothing here stops several of
        /// them from being true at once.
        /// </summary>
        public bool MappedInformation_Type_FAF_IsAssurance
        {
            get;
            set;
        }

        public bool MappedInformation_Type_FAF_IsFretMaritime
        {
            get;
            set;
        }

        public bool MappedInformation_Type_FAF_IsTransportUsinePortO
        {
            get;
            set;
        }

        public bool MappedInformation_Type_FAF_IsTransport_Supp
        {
            get;
            set;
        }
    }
}
