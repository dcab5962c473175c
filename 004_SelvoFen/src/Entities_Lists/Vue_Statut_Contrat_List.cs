/*
 * List row for Statut_Contrat adding one hidden text column, MappedInformation_ValidetoString.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Statut_Contrat_List : Statut_Contrat
    {
        [Hide(true)]
        public string MappedInformation_ValidetoString { get; set; }

        public Vue_Statut_Contrat_List()
        {

        }
    }
}
