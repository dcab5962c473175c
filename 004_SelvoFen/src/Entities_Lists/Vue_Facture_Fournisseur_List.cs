/*
 * Supplier invoice list row that extends Facture_Fournisseur and implements IVue_Facture_List, as
 * the customer invoice row does. It adds supplier, order, employee, currency and budget labels
 * titled through ResourceKeys.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Facture_Fournisseur_List : SelvoFen.Entities.Facture_Fournisseur, IVue_Facture_List
    {
        [Title(ResourceKeys.Fournisseur)]
        public string MappedInformation_Fournisseur
        {
            get;
            set;
        }

        [Title(ResourceKeys.Commande_Fournisseur)]
        public string MappedInformation_Commande_Fournisseur
        {
            get;
            set;
        }

        [Title(ResourceKeys.Salarie_Saisie)]
        public string MappedInformation_Salarie_Saisie
        {
            get;
            set;
        }

        [Title(ResourceKeys.Devise)]
        public string MappedInformation_Devise
        {
            get;
            set;
        }

        [Title(ResourceKeys.Budget)]
        public string MappedInformation_Budget
        {
            get;
            set;
        }

        /// <summary>
        /// A row color string marked Hide(true).
        /// </summary>
        [Hide(true)]
        public string Background_Color
        {
            get;
            set;
        }
    }
}
