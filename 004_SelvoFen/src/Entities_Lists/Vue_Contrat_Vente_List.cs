/*
 * Extends Contrat_Vente for list rows and implements IVue_Contrat_List alongside the purchase and
 * general contract rows. It adds titled text for entry employee, currency, status, client, group,
 * depot, sector, sales representative and articles. It also adds hidden booleans for validity,
 * direct depot and two sector kinds, plus a hidden colour. The class is declared partial, so other
 * declarations of it can add members.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Contrat_Vente_List : Contrat_Vente, IVue_Contrat_List
    {
        [Title(Strings.Enums.ResourceKeys.Salariedelasaisie)]
        public string MappedInformation_Salarie_Saisie { get; set; }
        [Title(Strings.Enums.ResourceKeys.Devise)]
        public string MappedInformation_Devise { get; set; }
        [Title(Strings.Enums.ResourceKeys.Statut)]
        public string MappedInformation_Statut_Contrat { get; set; }
        [Title(Strings.Enums.ResourceKeys.Client)]
        public string MappedInformation_Client { get; set; }
        /// <summary>
        /// Titled with a literal string rather than a resource key.
        /// </summary>
        [Title("Groupe")]
        public string MappedInformation_Groupes{ get; set; }
        [Title(Strings.Enums.ResourceKeys.Dépôt)]
        public string MappedInformation_Depot { get; set; }
        /// <summary>
        /// Hidden non-nullable flags: each reads false unless the row sets it.
        /// </summary>
        [Hide(true)]
        public bool MappedInformation_Valide { get; set; }
        [Hide(true)]
        public bool MappedInformation_Depot_Direct { get; set; }
        /// <summary>
        /// The sector name is shown, while the two sector booleans further down stay hidden.
        /// </summary>
        [Title(Strings.Enums.ResourceKeys.Secteur)]
        public string MappedInformation_Secteur { get; set; }
        [Title(Strings.Enums.ResourceKeys.Commercial)]
        public string MappedInformation_Representant { get; set; }
        [Title(Strings.Enums.ResourceKeys.Articles)]
        public string MappedInformation_Articles { get; set; }
        [Hide(true)]
        public string Background_Color { get; set; }
        [Hide(true)]
        public bool MappedInformation_Secteur_IsRHD { get; set; }
        [Hide(true)]
        public bool MappedInformation_Secteur_IsIndustrie { get; set; }
    }
}
