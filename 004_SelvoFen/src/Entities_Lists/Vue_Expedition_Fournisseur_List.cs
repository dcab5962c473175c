/*
 * Supplier shipment list row that adds the supplier order and supplier labels, both titled through
 * ResourceKeys. It also adds an entry-employee label.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Expedition_Fournisseur_List : SelvoFen.Entities.Expedition_Fournisseur
    {
        [Title(ResourceKeys.Expedition_Fournisseur_Commande_Fournisseur)]
        public string MappedInformation_Commande_Fournisseur
        {
            get;
            set;
        }

        [Title(ResourceKeys.Expedition_Fournisseur_Fournisseur)]
        public string MappedInformation_Fournisseur
        {
            get;
            set;
        }

        /// <summary>
        /// Marked Hide(true), unlike the two titled members above.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Salarie_Saisie
        {
            get;
            set;
        }
    }
}
