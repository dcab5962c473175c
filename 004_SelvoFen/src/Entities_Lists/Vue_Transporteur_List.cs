/*
 * List row for Transporteur implementing IVue_Entreprise_List. It adds titled text for status,
 * payment mode and term, company state, groups, incoterm and sector, plus a hidden code, watch
 * flag and colour.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Resources;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Transporteur_List : Transporteur, IVue_Entreprise_List
    {
        [Title(ResourceKeys.Statut)]
        public string MappedInformation_Statut { get; set; }
        [Title(ResourceKeys.ModeReglement)]
        public string MappedInformation_Mode_Reglement { get; set; }
        [Title(ResourceKeys.DelaiReglement)]
        public string MappedInformation_Delai_Reglement { get; set; }
        [Title(ResourceKeys.EtatEntreprise)]
        public string MappedInformation_Etat_Entreprise { get; set; }
        [Title(ResourceKeys.GroupeS)]
        public string MappedInformation_Groupes { get; set; }
        [Hide(true)]
        public string MappedInformation_Code_Entreprise { get; set; }
        [Title(ResourceKeys.Incoterm)]
        public string MappedInformation_Incoterm { get; set; }
        [Title(ResourceKeys.secteurEmpty)]
        public string MappedInformation_Secteur { get; set; }
        /// <summary>
        /// Hidden bool flag kept beside the hidden Background_Color; nothing in this class links
        /// the two.
        /// </summary>
        [Hide(true)]
        public bool MappedInformation_A_Surveiller { get; set; }
        [Hide(true)]
        public string Background_Color { get; set; }

        public Vue_Transporteur_List()
        {

        }
    }
}
