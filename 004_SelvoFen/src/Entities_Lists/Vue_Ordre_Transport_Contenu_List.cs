/*
 * Adds untitled display fields to a transport order line: supplier and client, loading and
 * delivery depots, related orders, the transport order, the carrier and an amount.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Ordre_Transport_Contenu_List : Ordre_Transport_Contenu
    {
        public string MappedInformation_Fournisseur { get; set; }
        public string MappedInformation_Client { get; set; }
        public string MappedInformation_Depot_Chargement { get; set; }
        public string MappedInformation_Depot_Livraison { get; set; }
        public string MappedInformation_Commande_Fournisseur { get; set; }
        public string MappedInformation_Commande_Client { get; set; }
        public string MappedInformation_Ordre_Transport { get; set; }
        public string MappedInformation_Transporteur { get; set; }
        /// <summary>
        /// This is the only numeric field, and it is nullable, so a missing amount stays null
        /// instead of reading as 0.
        /// </summary>
        public double? MappedInformation_Montant_OT { get; set; }

        public Vue_Ordre_Transport_Contenu_List() { }
    }
}
