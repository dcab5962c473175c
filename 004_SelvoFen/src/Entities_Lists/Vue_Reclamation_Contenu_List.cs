/*
 * Extends a claim line with titled text columns naming the claim, the client, supplier and
 * carrier, the related client and supplier orders and invoices, the transport order and the
 * article code, plus the quantity returned.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Reclamation_Contenu_List : Reclamation_Contenu
    {
        [Title(ResourceKeys.Reclamation)]
        public string MappedInformation_Reclamation { get; set; }

        [Title(ResourceKeys.Client)]
        public string MappedInformation_Client { get; set; }

        [Title(ResourceKeys.Fournisseur)]
        public string MappedInformation_Fournisseur { get; set; }

        [Title(ResourceKeys.Transporteur)]
        public string MappedInformation_Transporteur { get; set; }

        [Title(ResourceKeys.Commande_Fournisseur)]
        public string MappedInformation_Commande_Fournisseur { get; set; }

        [Title(ResourceKeys.Commande_Client)]
        public string MappedInformation_Commande_Client { get; set; }

        [Title(ResourceKeys.Facture_Fournisseur)]
        public string MappedInformation_Facture_Fournisseur { get; set; }

        [Title(ResourceKeys.Facture_Client)]
        public string MappedInformation_Facture_Client { get; set; }

        [Title(ResourceKeys.Ordre_Transport)]
        public string MappedInformation_Ordre_Transport { get; set; }

        /// <summary>
        /// Although titled with the article key, this property holds the article code string.
        /// </summary>
        [Title(ResourceKeys.Article)]
        public string MappedInformation_Code_Article { get; set; }

        /// <summary>
        /// Nullable, so a line with no returned quantity can stay null rather than 0. Its title is
        /// a literal, not a ResourceKeys entry.
        /// </summary>
        [Title("Quantité Retournée")]
        public double? MappedInformation_Quantite_Retournee { get; set; }

        public Vue_Reclamation_Contenu_List() { }
    }
}
