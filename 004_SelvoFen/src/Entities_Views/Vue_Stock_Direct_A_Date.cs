/*
 * Holds a flat row with upper-case property names and literal titles. It covers an article, its
 * quantity, lot and dates, client, supplier and carrier references with their invoices, and
 * purchase, transport, cost and sale amounts. Every double carries NonEntier formatting, right
 * alignment and a Footer with both Sum and Average. The three nullable dates use DateSansHeure,
 * and the strings carry only a Title. No column is computed here, so COUT_REVIENT and PRIX_REVIENT
 * hold only what is assigned.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;
using System.Linq;

namespace SelvoFen.Entities_Views
{
	/// <summary>
	/// Most titles swap underscores for spaces in the property name, but CODE_ARTICLE keeps its
	/// underscore and QUANTITE shows as "Qte (UVC)". The blank line after QUANTITE's Footer does
	/// not detach its attributes, because attributes bind to the next declaration. Inserting a
	/// member there would move Title, AlignmentFormat, StringFormat and Footer onto it. The
	/// numerics use NonEntier rather than the NonEntierShort used by the stock lists.
	/// </summary>
	public class Vue_Stock_Direct_A_Date
    {
        /// <param name="CODE_ARTICLE">CODE_ARTICLE</param>
        [Title("CODE_ARTICLE")]
        public string CODE_ARTICLE { get; set;}

        /// <param name="DESIGNATION">DESIGNATION</param>
        [Title("DESIGNATION")]
        public string DESIGNATION { get; set;}

        /// <param name="QUANTITE">QUANTITE</param>
        [Title("Qte (UVC)")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum, FooterType.Average)]

        public double QUANTITE { get; set;}

        /// <param name="LOT">LOT</param>
        [Title("LOT")]
        public string LOT { get; set;}

        /// <param name="DLUO">DLUO</param>
        [Title("DLUO")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DLUO { get; set;}

        /// <param name="DATE_DEPART">DATE_DEPART</param>
        [Title("DATE DEPART")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DATE_DEPART { get; set;}

        /// <param name="DATE_LIVRAISON">DATE_LIVRAISON</param>
        [Title("DATE LIVRAISON")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DATE_LIVRAISON { get; set;}

        /// <param name="CLIENT">CLIENT</param>
        [Title("CLIENT")]
        public string CLIENT { get; set;}

        /// <param name="COMMANDE_CLIENT">COMMANDE_CLIENT</param>
        [Title("COMMANDE CLIENT")]
        public string COMMANDE_CLIENT { get; set;}

        /// <param name="FACTURES_CLIENT">FACTURES_CLIENT</param>
        [Title("FACTURES CLIENT")]
        public string FACTURES_CLIENT { get; set;}

        /// <param name="FOURNISSEUR">FOURNISSEUR</param>
        [Title("FOURNISSEUR")]
        public string FOURNISSEUR { get; set;}

        /// <param name="COMMANDE_FOURNISSEUR">COMMANDE_FOURNISSEUR</param>
        [Title("COMMANDE FOURNISSEUR")]
        public string COMMANDE_FOURNISSEUR { get; set;}

        /// <param name="FACTURES_FOURNISSEUR">FACTURES_FOURNISSEUR</param>
        [Title("FACTURES FOURNISSEUR")]
        public string FACTURES_FOURNISSEUR { get; set;}

        /// <param name="TRANSPORTEUR">TRANSPORTEUR</param>
        [Title("TRANSPORTEUR")]
        public string TRANSPORTEUR { get; set;}

        /// <param name="ORDRE_TRANSPORT">ORDRE_TRANSPORT</param>
        [Title("ORDRE TRANSPORT")]
        public string ORDRE_TRANSPORT { get; set;}

        /// <param name="FACTURES_ORDRE_TRANSPORT">FACTURES_ORDRE_TRANSPORT</param>
        [Title("FACTURES ORDRE TRANSPORT")]
        public string FACTURES_ORDRE_TRANSPORT { get; set;}

        /// <param name="PRIX_ACHAT">PRIX_ACHAT</param>
        [Title("PRIX ACHAT")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double PRIX_ACHAT { get; set;}

        /// <param name="INCOTERM">INCOTERM</param>
        [Title("INCOTERM")]
        public string INCOTERM { get; set;}

        /// <param name="TRANSPORT_ACHAT_990000">TRANSPORT_ACHAT_990000</param>
        [Title("TRANSPORT ACHAT 990000")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double TRANSPORT_ACHAT_990000 { get; set;}

        /// <param name="TRANSPORT_ACHAT">TRANSPORT_ACHAT</param>
        [Title("TRANSPORT ACHAT")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double TRANSPORT_ACHAT { get; set;}

        /// <param name="FS_ACC_FACTURES_TRANSPORTEUR">FS_ACC_FACTURES_TRANSPORTEUR</param>
        [Title("FS ACC FACTURES TRANSPORTEUR")]
        public string FS_ACC_FACTURES_TRANSPORTEUR { get; set;}

        /// <param name="FS_ACC_TRANSPORTEUR">FS_ACC_TRANSPORTEUR</param>
        [Title("FS ACC TRANSPORTEUR")]
        public string FS_ACC_TRANSPORTEUR { get; set;}

        /// <param name="FS_ACC_ACHAT">FS_ACC_ACHAT</param>
        [Title("FS ACC ACHAT")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double FS_ACC_ACHAT { get; set;}

        /// <param name="RISTOURNE">RISTOURNE</param>
        [Title("RISTOURNE")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double RISTOURNE { get; set;}

        /// <param name="COUT_REVIENT">COUT_REVIENT</param>
        [Title("COUT REVIENT")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double COUT_REVIENT { get; set;}

        /// <param name="PRIX_VENTE">PRIX_VENTE</param>
        [Title("PRIX VENTE")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double PRIX_VENTE { get; set;}

        /// <param name="TRANSPORT_VENTE_990000">TRANSPORT_VENTE_990000</param>
        [Title("TRANSPORT VENTE 990000")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double TRANSPORT_VENTE_990000 { get; set;}

        /// <param name="TRANSPORT_VENTE">TRANSPORT_VENTE</param>
        [Title("TRANSPORT VENTE")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double TRANSPORT_VENTE { get; set;}

        /// <param name="FS_ACC_VENTE">FS_ACC_VENTE</param>
        [Title("FS ACC VENTE")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double FS_ACC_VENTE { get; set;}

        /// <param name="PRIX_REVIENT">PRIX_REVIENT</param>
        [Title("PRIX REVIENT")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double PRIX_REVIENT { get; set;}


	}
}
