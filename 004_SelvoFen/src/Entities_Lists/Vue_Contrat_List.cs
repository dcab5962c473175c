/*
 * Extends Contrat with untitled currency and status text and implements IVue_Contrat_List; the
 * purchase and sale contract rows declare these same two names with titles.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Contrat_List : Contrat, IVue_Contrat_List
    {
        public string MappedInformation_Devise{ get; set; }
        public string MappedInformation_Statut_Contrat{ get; set; }
    }
}
