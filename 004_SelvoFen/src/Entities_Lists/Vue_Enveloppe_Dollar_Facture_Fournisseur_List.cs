/*
 * Supplier-invoice and dollar-envelope link row that adds their labels as strings.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Enveloppe_Dollar_Facture_Fournisseur_List : SelvoFen.Entities.Enveloppe_Dollar_Facture_Fournisseur
    {
        public string MappedInformation_Facture_Fournisseur
        {
            get;
            set;
        }

        public string MappedInformation_Enveloppe_Dollar
        {
            get;
            set;
        }
    }
}
