/*
 * Extends Contrat_Achat with titled text for the entry employee, currency, status, depot,
 * supplier, client, incoterm and articles. It also adds hidden flags and a hidden colour. It
 * implements IVue_Contrat_List, as do the general and sale contract rows, so code working through
 * that interface can take purchase contracts too.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Contrat_Achat_List : Contrat_Achat, IVue_Contrat_List
    {
        [Title(Strings.Enums.ResourceKeys.Salariedelasaisie)]
        public string MappedInformation_Salarie_Saisie { get; set; }
        [Title(Strings.Enums.ResourceKeys.Devise)]
        public string MappedInformation_Devise { get; set; }
        [Title(Strings.Enums.ResourceKeys.Statut)]
        public string MappedInformation_Statut_Contrat { get; set; }
        [Title(Strings.Enums.ResourceKeys.Dépôt)]
        public string MappedInformation_Depot { get; set; }
        [Title(Strings.Enums.ResourceKeys.Fournisseur)]
        public string MappedInformation_Fournisseur { get; set; }
        [Title(Strings.Enums.ResourceKeys.Client)]
        public string MappedInformation_Client { get; set; }
        [Title(Strings.Enums.ResourceKeys.Incoterms)]
        public string MappedInformation_Incoterm { get; set; }
        /// <summary>
        /// Hidden boolean flags: they default to false when not set and never appear as titled
        /// properties.
        /// </summary>
        [Hide(true)]
        public bool MappedInformation_Incoterm_IsDDP { get; set; }
        [Hide(true)]
        public bool MappedInformation_Valide { get; set; }
        /// <summary>
        /// Hidden colour string, unset (null) unless supplied.
        /// </summary>
        [Hide(true)]
        public string Background_Color { get; set; }
        [Title(Strings.Enums.ResourceKeys.Articles)]
        public string MappedInformation_Articles { get; set; }
    }
}
