/*
 * Pallet stock row with upper-case columns whose Title attributes give literal headings: location,
 * article, lot and dates, reception event, supplier order and invoice, then the transport, FS ACC,
 * rebate and cost price columns. Every double column is right-aligned, uses the non-integer
 * format, and is footed with both a sum and an average.
 */
using System;
using System.Linq;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    public class Vue_Stock_Palette_A_Date
    {
        /// <summary>
        /// The pallet key is the only long and the only property without a Title; Hide(true) marks
        /// it instead.
        /// </summary>
        [Hide(true)]
        public long idPalette { get; set; }
        [Title("DEPOT")]
        public string DEPOT { get; set; }
        [Title("SSCC")]
        public string SSCC { get; set; }
        [Title("ADRESSE DEPOT")]
        public string ADRESSE_DEPOT { get; set; }
        [Title("CODE_ARTICLE")]
        public string CODE_ARTICLE { get; set; }
        [Title("DESIGNATION")]
        public string DESIGNATION { get; set; }
        [Title("FAMILLE")]
        public string FAMILLE { get; set; }
        [Title("LOT")]
        public string LOT { get; set; }
        /// <summary>
        /// DLUO and DATE_RECEPTION are nullable and shown without time, so a missing date stays
        /// null rather than a default date.
        /// </summary>
        [Title("DLUO")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DLUO { get; set; }
        /// <summary>
        /// Quantity in UVC. The Average footer gives the mean per row: pallets of 10 and 30 show a
        /// sum of 40 and an average of 20.
        /// </summary>
        [Title("Qte (UVC)")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double QUANTITE { get; set; }
        [Title("DATE_RECEPTION")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DATE_RECEPTION { get; set; }
        [Title("EVENEMENT")]
        public string EVENEMENT { get; set; }
        [Title("FOURNISSEUR")]
        public string FOURNISSEUR { get; set; }
        [Title("COMMANDE")]
        public string COMMANDE { get; set; }
        [Title("FACTURE")]
        public string FACTURE { get; set; }
        [Title("PRIX ACHAT")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double PRIX_ACHAT { get; set; }
        [Title("TRANSPORTEUR")]
        public string TRANSPORTEUR { get; set; }
        [Title("ORDRE TRANSPORT")]
        public string ORDRE_TRANSPORT { get; set; }
        [Title("FACTURES ORDRE TRANSPORT")]
        public string FACTURES_ORDRE_TRANSPORT { get; set; }
        [Title("TRANSPORT ACHAT")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double TRANSPORT_ACHAT { get; set; }
        /// <summary>
        /// Stored independently of TRANSPORT_ACHAT; neither column is computed from the other in
        /// this class.
        /// </summary>
        [Title("TRANSPORT ACHAT 990000")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double TRANSPORT_ACHAT_990000 { get; set; }
        
        /// <summary>
        /// The FS ACC group repeats the pattern of the transport columns above: carrier and carrier
        /// invoices as strings, and the purchase amount as a double.
        /// </summary>
        [Title("FS ACC TRANSPORTEUR")]
        public string FS_ACC_TRANSPORTEUR { get; set; }
        [Title("FS ACC FACTURES TRANSPORTEUR")]
        public string FS_ACC_FACTURES_TRANSPORTEUR { get; set; }
        [Title("FS ACC ACHAT")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double FS_ACC_ACHAT { get; set; }
        [Title("RISTOURNE")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double RISTOURNE { get; set; }
        [Title("COUT REVIENT")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double COUT_REVIENT { get; set; }
        /// <summary>
        /// Stored beside COUT_REVIENT, not derived here from it and QUANTITE; its footer sum adds
        /// the row totals as given.
        /// </summary>
        [Title("COUT REVIENT TOTAL")]
        [StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum, FooterType.Average)]
        public double COUT_REVIENT_TOTAL { get; set; }
    }
}
