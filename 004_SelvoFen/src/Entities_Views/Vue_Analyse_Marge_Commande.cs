/*
 * Holds one order line's margin figures as read-write properties with no logic of its own. Every
 * property except Identifiant has a Title attribute with a French heading. Every double? property
 * also has a StringFormat, right alignment and a Footer attribute naming Sum, Average or both, so
 * display settings are declared here rather than coded. All the money, quantity and rate figures
 * are nullable doubles, so any one of them can be null on its own.
 */
using SelvoFen.Attributes;
using System;
using System.Linq;

namespace SelvoFen.Entities_Views
{
    public class Vue_Analyse_Marge_Commande
    {
        /// <summary>
        /// Hide(true) is the only attribute on the identifier, which makes it the one property here
        /// without a Title.
        /// </summary>
        [Hide(true)]
        public long Identifiant { get; set; }
        /// <summary>
        /// The depot comes through as text (MappedInformation_Depot), not as a key, so it cannot be
        /// joined on directly.
        /// </summary>
        [Title("Dépôt")]
        public string MappedInformation_Depot { get; set; }
        [Title("Secteur")]
        public string SECTEUR { get; set; }
        [Title("Représentant")]
        public string REPRESENTANT { get; set; }
        [Title("Commande")]
        public string COMMANDE { get; set; }
        /// <summary>
        /// Date_Livraison is a non-nullable DateTime, so if it is never assigned it reads as
        /// DateTime.MinValue, unlike the nullable Date_Facture below.
        /// </summary>
        [Title("Date Livraison")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Livraison { get; set; }

        [Title("Groupe")]
        public string GROUPE { get; set; }
        [Title("Client")]
        public string CLIENT { get; set; }
        /// <summary>
        /// The article code is an int with the Entier format and right alignment, but it has no
        /// Footer, so no total or average is declared for it.
        /// </summary>
        [Title("Code Article")]
        [StringFormat(StringFormatStandard.Entier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public int CODE_ARTICLE { get; set; }
        [Title("Fournisseur")]
        public string FOURNISSEUR { get; set; }
        [Title("Famille")]
        public string FAMILLE { get; set; }
        [Title("Marque")]
        public string MARQUE { get; set; }
        [Title("Désignation")]
        public string DESIGNATION { get; set; }
        /// <summary>
        /// QTE declares both Sum and Average footers; compare the per-unit price columns below,
        /// which declare Average only.
        /// </summary>
        [Title("Quantité UVC")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum,FooterType.Average)]
        public double? QTE { get; set; }
        [Title("Poids")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? POIDS { get; set; }
        [Title("Prix Vente UVC")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Prix_Vente { get; set; }
        [Title("Coût Transport Sur Vente")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Cout_Transport_Vente { get; set; }
        [Title("Frais Accessoire sur Vente")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Frais_Accessoires_Vente { get; set; }
        /// <summary>
        /// Transport_Vendu_990000 declares Sum as well as Average, unlike the per-unit sale costs
        /// around it.
        /// </summary>
        [Title("Transport sur Vente")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? Transport_Vendu_990000 { get; set; }
        /// <summary>
        /// The title reads Prix Achat MOM Net while the property is named Commission_MOM_Vente, so
        /// a column found by its heading maps to this property.
        /// </summary>
        [Title("Prix Achat MOM Net")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Commission_MOM_Vente { get; set; }
        [Title("Logistique Facturée MOM ")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Logistique_MOM_Vente { get; set; }
        /// <summary>
        /// Cout_Budget and PolCom list Average before Sum in their Footer attribute, the reverse of
        /// the order used on the other summed columns.
        /// </summary>
        [Title("Budget")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average, FooterType.Sum)]
        public double? Cout_Budget { get; set; }
        [Title("PolCom")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average, FooterType.Sum)]
        public double? PolCom { get; set; }
        /// <summary>
        /// The heading is Prix Vente Net although the property is PRIX_REVIENT; in the same way,
        /// COUT_REVIENT below carries the heading Prix Achat Net.
        /// </summary>
        [Title("Prix Vente Net")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? PRIX_REVIENT { get; set; }
        [Title("Prix Achat")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Prix_Achat { get; set; }
        [Title("Transport sur Achat")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Transport_Achete_990000 { get; set; }
        [Title("Transport sur Achat Stock")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Cout_Transport_Achat { get; set; }
        [Title("Frais Accessoire Achat")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Frais_Accessoires_Achat { get; set; }
        [Title("Ristourne Fournisseur")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? Ristourne_Achat { get; set; }
        [Title("Prix Achat Net")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? COUT_REVIENT { get; set; }
        /// <summary>
        /// CA and CA_Transport both declare a Sum footer, and the heading "dont CA Transport"
        /// presents the second as a part of the first, so adding the two sums would count that
        /// transport twice.
        /// </summary>
        [Title("CA")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? CA { get; set; }
        [Title("dont CA Transport")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? CA_Transport { get; set; }
        [Title("Marge Net UVC")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? MARGE_UVC { get; set; }
        [Title("Marge Net Total")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? MARGE_LIGNE_COMMANDE { get; set; }
        /// <summary>
        /// TAUX_MARGE uses the PourcentageArrondi format and declares only an Average footer, so no
        /// Sum is declared for the rate.
        /// </summary>
        [Title("Taux de Marge")]
        [StringFormat(StringFormatStandard.PourcentageArrondi)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Average)]
        public double? TAUX_MARGE { get; set; }
        /// <summary>
        /// A plain bool with only a Title, so it gets no format, alignment or footer.
        /// </summary>
        [Title("Rachat Centraliaa")]
        public bool RachatCentraliaa { get; set; }
        /// <summary>
        /// Nullable, unlike Date_Livraison, so an unset billing date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [Title("Date Facturation")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Facture { get; set; }
        /// <summary>
        /// FRANCO is a nullable int with the Entier format but, unlike CODE_ARTICLE, has no right
        /// alignment and no footer.
        /// </summary>
        [Title("Franco")]
        [StringFormat(StringFormatStandard.Entier)]
        public int? FRANCO { get; set; }
    }
}
