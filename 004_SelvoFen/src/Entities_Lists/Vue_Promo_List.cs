/*
 * Adds summary text columns to a promotion, for its clients, articles with their labels, suppliers
 * and state, plus a colour.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Promo_List : Promo
    {
        [Title(ResourceKeys.Clients)]
        public string MappedInformation_Clients { get; set; }

        [Title(ResourceKeys.Articles)]
        public string MappedInformation_Articles { get; set; }

        [Title(ResourceKeys.Articles_Libelle)]
        public string MappedInformation_Articles_Libelle { get; set; }

        [Title(ResourceKeys.Fournisseurs)]
        public string MappedInformation_Fournisseurs { get; set; }

        /// <summary>
        /// Unlike the other list types here, the colour has a visible Title instead of Hide(true).
        /// </summary>
        [Title(ResourceKeys.Couleur)]
        public string Background_Color { get; set; }

        /// <summary>
        /// This title is a literal string rather than a ResourceKeys entry.
        /// </summary>
        [Title("Etat")]
        public string MappedInformation_Etat { get; set; }

        public Vue_Promo_List() { }
    }
}
