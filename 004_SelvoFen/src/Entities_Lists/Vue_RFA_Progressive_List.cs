/*
 * List row for RFA_Progressive adding one hidden text column, MappedInformation_RFA.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_RFA_Progressive_List : RFA_Progressive
    {
        [Hide(true)]
        public string MappedInformation_RFA { get; set; }

        public Vue_RFA_Progressive_List()
        {

        }
    }
}
