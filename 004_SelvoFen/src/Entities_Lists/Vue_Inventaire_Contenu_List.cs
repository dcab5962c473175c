/*
 * Adds three settable text fields to an inventory content row, for the inventory, the depot
 * address and the article.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Inventaire_Contenu_List : Inventaire_Contenu
    {
        /// <summary>
        /// Unlike its two neighbours, this field has no Title and is marked only with Hide(true).
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Inventaire { get; set; }

        [Title("Adresse")]
        public string MappedInformation_Adresse_Depot { get; set; }

        [Title("Article")]
        public string MappedInformation_Article { get; set; }

        public Vue_Inventaire_Contenu_List() { }
    }
}
