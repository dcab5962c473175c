/*
 * Adds display fields to a preparation line: preparer, client and client order are titled, while
 * depot address, pallet and lot are marked Hide(true).
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Preparation_Contenu_List : Preparation_Contenu
    {
        [Title(ResourceKeys.Preparateur)]
        public string MappedInformation_Preparateur { get; set; }

        /// <summary>
        /// The three hidden fields still have public setters and getters, so code can fill and read
        /// them whatever Hide(true) does to display.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Adresse_Depot { get; set; }

        [Hide(true)]
        public string MappedInformation_Palette { get; set; }

        [Hide(true)]
        public string MappedInformation_Lot { get; set; }

        [Title(ResourceKeys.Client)]
        public string MappedInformation_Client { get; set; }

        [Title(ResourceKeys.Commande_Client)]
        public string MappedInformation_Commande_Client { get; set; }

        public Vue_Preparation_Contenu_List() { }
    }
}
