/*
 * Adds one hidden text property, MappedInformation_RFA, to RFA_Objectif.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_RFA_Objectif_List : RFA_Objectif
    {
        [Hide(true)]
        public string MappedInformation_RFA { get; set; }
    }
}
