/*
 * Describes one row of a movements-between-dates listing through properties tagged with
 * SelvoFen.Attributes. Title carries each column's heading text. StringFormat and AlignmentFormat
 * choose a format and alignment, and Footer(FooterType.Sum) marks a column for a footer total.
 * Price and cost columns are nullable doubles, so an absent value stays null instead of becoming
 * 0. MouvementsBetweenDates_Offline_Valo inherits every column and attribute here.
 */
using SelvoFen.Attributes;
using System;
using System.Linq;

namespace SelvoFen.Entities_Views
{
    public class MouvementsBetweenDates_Offline
    {

            [Title("Code article")]
            public string Code_Article { get; set; }
            [Title("SSCC")]
            public string SSCC { get; set; }
            [Title("Libellé court")]
            public string Libelle_Court { get; set; }
            /// <summary>
            /// Qte_UVC is a non-nullable double, so it holds 0 rather than null when unset. It and
            /// Cout_Revient_Total are the only two properties here with a Sum footer.
            /// </summary>
            [Title("Qte (UVC)")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            [Footer(FooterType.Sum)]
            public double Qte_UVC { get; set; }

            [Title("Lot")]
            public string Lot { get; set; }
            /// <summary>
            /// Nullable DateTime shown with DateSansHeure; when unset it stays null instead of
            /// taking DateTime.MinValue.
            /// </summary>
            [Title("DLUO")]
            [StringFormat(StringFormatStandard.DateSansHeure)]
            public DateTime? dluo { get; set; }
            [Title("Evenement")]
            public string Evenement { get; set; }
            [Title("Date evenement")]
            [StringFormat(StringFormatStandard.DateSansHeure)]
            public DateTime? DateEvenement { get; set; }
            [Title("Commande Fournisseur")]
            public string Commande_Fournisseur_Numero { get; set; }
            [Title("Commande Client")]
            public string Commande_Client_Numero { get; set; }
            [Title("Incoterm")]
            public string Incoterm { get; set; }
            /// <summary>
            /// Each price and cost column from here on is double? with NonEntier format and right
            /// alignment, so a missing amount remains null rather than 0.
            /// </summary>
            [Title("Prix Unitaire")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Prix_Unitaire { get; set; }
            [Title("Prix Unitaire Réel")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Prix_Unitaire_Reel { get; set; }
            [Title("Coût Transport")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Cout_Transport { get; set; }
            [Title("Coût Transport Réel")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Cout_Transport_Reel { get; set; }
            [Title("Coût Transport Acheté (990")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Prix_Transport_Achete { get; set; }
            [Title("Coût Frais Accessoire")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Cout_Frais_Accessoire { get; set; }
            [Title("Coût Frais Accessoire Réel")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Cout_Frais_Accessoire_Reel { get; set; }
            [Title("Ristourne Fournisseur")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Ristourne_Fournisseur { get; set; }
            [Title("Coût Revient")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            public double? Cout_Revient { get; set; }
            /// <summary>
            /// The only cost column with a Sum footer. Unlike Qte_UVC, the other summed column, it
            /// is nullable.
            /// </summary>
            [Title("Coût Revient Total")]
            [StringFormat(StringFormatStandard.NonEntier)]
            [AlignmentFormat(AlignmentFormatValue.Right)]
            [Footer(FooterType.Sum)]
            public double? Cout_Revient_Total { get; set; }
        }
    }
