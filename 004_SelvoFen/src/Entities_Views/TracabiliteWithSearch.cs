/*
 * Describes one traceability row for a search grid. It covers the article, SSCC, lot and DLUO,
 * then the event with its origin, operator and date, and the last known location. Supplier,
 * client, invoice, credit-note and delivery data follow, with IN and OUT depot labels last.
 * Footer(FooterType.Sum) marks the three quantity columns, and Hide(true) marks four nullable long
 * detail values kept next to the titled columns.
 */
using SelvoFen.Attributes;
using System;
using System.Linq;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class TracabiliteWithSearch
    {
        [Title("Code article")]
        public string Code_Article { get; set; }
        [Title("SSCC")]
        public string SSCC { get; set; }
        [Title("Libellé court")]
        public string Libelle_Court { get; set; }
        /// <summary>
        /// Quantities are float here, while MouvementsBetweenDates_Offline uses double for Qte_UVC,
        /// so copying a value from there to here narrows its precision.
        /// </summary>
        [Title("Qte (UVC)")]
        [Footer(FooterType.Sum)]
        public float Qte_UVC { get; set; }
        [Title("Qte (colis)")]
        [Footer(FooterType.Sum)]
        public float Qte_Colis { get; set; }
        /// <summary>
        /// Only Qte_Palette has a StringFormat (NonEntierShort); Qte_UVC and Qte_Colis have none.
        /// </summary>
        [Title("Qte (palette)")]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float Qte_Palette { get; set; }
        [Title("Lot")]
        public string Lot { get; set; }
        /// <summary>
        /// Nullable date shown with DateSansHeure; an unknown date stays null.
        /// </summary>
        [Title("DLUO")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? dluo { get; set; }
        [Title("Evenement")]
        public string Evenement { get; set; }
        [Title("Provenance")]
        public string Provenance { get; set; }
        [Title("Opérateur")]
        public string Operateur { get; set; }
        [Title("Date evenement")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DateEvenement { get; set; }
        [Title("Dernier emplacement connu")]
        public string DernierEmplacementConnu { get; set; }
        [Title("Provenance article (fournisseur)")]
        public string ProvenanceArticle { get; set; }
        /// <summary>
        /// The four hidden values are long?, so a row linked to only one kind of document can leave
        /// the other three null.
        /// </summary>
        [Hide(true)]
        public long? Detail_Commande_Fournisseur { get; set; }
        [Hide(true)]
        public long? Detail_Identifiant { get; set; }
        [Hide(true)]
        public long? Detail_Commande_Client { get; set; }
        [Hide(true)]
        public long? Detail_Avoir_Contenu_Client { get; set; }
        [Title("Fournisseur")]
        public string Fournisseur { get; set; }
        [Title("Client")]
        public string Client { get; set; }        
        [Title("Facture client")]
        public string FactureClient { get; set; }
        [Title("Avoir client")]
        public string AvoirClient { get; set; }
        [Title("Date de livraison client")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DateLivraisonClient { get; set; }
        [Title("Commande client")]
        public string CommandeClient { get; set; }
        [Title("Dépôt IN")]
        public string Depot_IN_Libelle { get; set; }
        [Title("Dépôt OUT")]
        public string Depot_OUT_Libelle { get; set; }


    }
}
