/*
 * Adds client and supplier text to Ristourne_Fournisseur. Their titles are written as
 * Attributes.Title because this file has no using for SelvoFen.Attributes.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Ristourne_Fournisseur_List : Ristourne_Fournisseur
    {
        [Attributes.Title("Clients")]
        public string MappedInformation_Clients { get; set; }

        [Attributes.Title("Fournisseur")]
        public string MappedInformation_Fournisseur { get; set; }
    }
}
