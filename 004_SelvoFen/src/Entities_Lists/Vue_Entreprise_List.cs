/*
 * Company list row that extends Entreprise and implements IVue_Entreprise_List. It adds status,
 * state, group and client-type labels, a hidden code and flag, and a row color string. Its Title
 * attributes take ResourceKeys values rather than literal text.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Entreprise_List : SelvoFen.Entities.Entreprise, IVue_Entreprise_List
    {
        [Title(ResourceKeys.Statut)]
        public string MappedInformation_Statut
        {
            get;
            set;
        }

        [Title(ResourceKeys.Etat_Entreprise)]
        public string MappedInformation_Etat_Entreprise
        {
            get;
            set;
        }

        public string MappedInformation_Groupes
        {
            get;
            set;
        }

        [Hide(true)]
        public string MappedInformation_Code_Entreprise
        {
            get;
            set;
        }

        /// <summary>
        /// A hidden plain bool, so it reads false until set.
        /// </summary>
        [Hide(true)]
        public bool MappedInformation_A_Surveiller
        {
            get;
            set;
        }

        /// <summary>
        /// A plain string rather than a Color. Unlike in Vue_Fournisseur_List, it carries no Hide
        /// attribute here.
        /// </summary>
        public string Background_Color
        {
            get;
            set;
        }

        public string MappedInformation_Type_Client_Entreprise
        {
            get;
            set;
        }
    }
}
