/*
 * Row for a sales contract detail analysis. It covers depot, status, archive flag, sector,
 * representative, contract, dates, client grouping, product grouping and five contract quantities.
 * Each visible member carries a Title annotation. The numeric quantities also carry a non-integer
 * format, right alignment and a footer declaring both Sum and Average.
 */
using SelvoFen.Attributes;
using System;
using System.Linq;

namespace SelvoFen.Entities_Views
{
    public class Vue_Analyse_Detail_Contrat_Vente_List
    {
        /// <summary>
        /// Marked Hide(true), like Background_Color, so these two members are the only ones without
        /// a Title.
        /// </summary>
        [Hide(true)]
        public long Identifiant { get; set; }

        [Title("Dépôt")]
        public string DEPOT { get; set; }

        [Title("Statut")]
        public string STATUT { get; set; }

        /// <summary>
        /// A plain bool, so it is always true or false and never empty.
        /// </summary>
        [Title("Archivé")]
        public bool ARCHIVE { get; set; }

        [Title("Secteur")]
        public string SECTEUR { get; set; }

        [Title("Représentant")]
        public string REPRESENTANT { get; set; }

        [Title("Contrat")]
        public string CONTRAT { get; set; }

        /// <summary>
        /// DEBUT, FIN and SAISIE are non-nullable DateTime values, so an unset one holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Title("Début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime DEBUT { get; set; }

        [Title("Fin")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime FIN { get; set; }

        [Title("Groupe")]
        public string GROUPE { get; set; }

        [Title("Client")]
        public string CLIENT { get; set; }

        [Title("Famille")]
        public string FAMILLE { get; set; }

        [Title("Fournisseur")]
        public string FOURNISSEUR { get; set; }

        [Title("Marque")]
        public string MARQUE { get; set; }

        /// <summary>
        /// Declared as a string but annotated with the integer format and right alignment, so the
        /// text is stored as given.
        /// </summary>
        [Title("Code Article")]
        [StringFormat(StringFormatStandard.Entier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public string CODE { get; set; }

        [Title("Désignation")]
        public string LIBELLE { get; set; }

        /// <summary>
        /// The five quantities are nullable doubles, so a row can have no value for one of them,
        /// unlike the contract dates.
        /// </summary>
        [Title("Quantité Réservé")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? RESERVE { get; set; }

        [Title("Quantité Restante")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? RESTANTE { get; set; }

        [Title("Quantité Restante KG")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? RESTANTE_KG { get; set; }

        [Title("Quantité Livrée")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? LIVREE { get; set; }

        [Title("Quantité En cours")]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double? COMMANDE { get; set; }

        [Title("Date Saisie")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime SAISIE { get; set; }

        /// <summary>
        /// Hidden colour held as a string; the class does not check or convert its value.
        /// </summary>
        [Hide(true)]
        public string Background_Color { get; set; }
    }
}
