/*
 * Describes one training row for an analytic list, covering the employee, the request, the
 * training itself and its costs. Each property has a Title with its heading. Text and date fields
 * are nullable. The six duration and cost figures are non-nullable doubles with right alignment,
 * the NonEntierShort format and a Sum footer.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Formation_List_Analytique
    {
        [Title("SALARIE")]
        public string? SALARIE { get; set; }
        /// <summary>
        /// EN_POSTE is a string, not a bool, so its value is whatever text was stored.
        /// </summary>
        [Title("EN POSTE")]
        public string? EN_POSTE { get; set; }
        /// <summary>
        /// Every date in this class uses DateSansHeure and is nullable, so a missing date stays
        /// null rather than becoming DateTime.MinValue.
        /// </summary>
        [Title("DATE EMBAUCHE")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DATE_EMBAUCHE { get; set; }
        [Title("EMPLOI")]
        public string? EMPLOI { get; set; }
        [Title("CSP")]
        public string? CSP { get; set; }
        /// <summary>
        /// The property name keeps the accented é, so any code that refers to it must use exactly
        /// this identifier.
        /// </summary>
        [Title("Superieur Hiérarchique")]
        public string? Superieur_Hiérarchique { get; set; }
        [Title("Date Demande")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Demande { get; set; }
        [Title("SOUHAIT SALARIE")]
        public string? SOUHAIT_SALARIE { get; set; }
        [Title("DATE SOUHAIT SALARIE")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DATE_SOUHAIT_SALARIE { get; set; }
        [Title("A LA DEMANDE DE L'EMPLOYEUR")]
        public string? A_LA_DEMANDE_DE_L_EMPLOYEUR { get; set; }
        [Title("DOMAINE FORMATION")]
        public string? DOMAINE_FORMATION { get; set; }
        [Title("INDIVIDUELLE/COLLECTIVE")]
        public string? INDIVIDUELLE_COLLECTIVE { get; set; }
        [Title("INTITULE FORMATION")]
        public string? INTITULE_FORMATION { get; set; }
        [Title("QUALIFIANTE")]
        public string? QUALIFIANTE { get; set; }
        [Title("VALIDATION DIRECTION")]
        public string? VALIDATION_DIRECTION { get; set; }
        /// <summary>
        /// DUREE_HEURES is a non-nullable double, so an absent duration reads as 0 and adds nothing
        /// to the Sum footer.
        /// </summary>
        [Title("DUREE (HEURES)")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double DUREE_HEURES { get; set; }
        [Title("ORGANISME")]
        public string? ORGANISME { get; set; }
        [Title("LIEU")]
        public string? LIEU { get; set; }
        [Title("DATE FORMATION")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DATE_FORMATION { get; set; }
        [Title("INTER/INTRA/ELEARNING")]
        public string? INTER_INTRA_ELEARNING { get; set; }
        [Title("COUT PEDAGOGIQUE")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double COUT_PEDAGOGIQUE { get; set; }
        [Title("COUT SALAIRE")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double COUT_SALAIRE { get; set; }
        /// <summary>
        /// This class does not derive COUT_TOTAL from COUT_PEDAGOGIQUE and COUT_SALAIRE; it holds
        /// whatever value was assigned, so the three columns can disagree.
        /// </summary>
        [Title("COUT TOTAL")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double COUT_TOTAL { get; set; }
        [Title("TYPE FINANCEMENT")]
        public string? TYPE_FINANCEMENT { get; set; }
        /// <summary>
        /// MONTANT_FINANCE and MONTANT_CHARGE each have their own Sum footer, and nothing in this
        /// class ties them to COUT_TOTAL.
        /// </summary>
        [Title("MONTANT FINANCE")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double MONTANT_FINANCE { get; set; }
        /// <summary>
        /// The heading, MONTANT CHARGE plus a further word, is longer than the property name
        /// MONTANT_CHARGE, so search by the property name rather than by the displayed text.
        /// </summary>
        [Title("MONTANT CHARGE SELLEVIO")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double MONTANT_CHARGE { get; set; }
        /// <summary>
        /// The closing status and evaluation fields are plain strings with only a Title, so no
        /// format, alignment or footer is declared for them.
        /// </summary>
        [Title("ETAT FORMATION")]
        public string? ETAT_FORMATION { get; set; }
        [Title("ATTESTATION RECUE")]
        public string? ATTESTATION_RECUE { get; set; }
        [Title("SUPPORT PARTAGE")]
        public string? SUPPORT_PARTAGE { get; set; }
        [Title("AVIS ORGANISME")]
        public string? AVIS_ORGANISME { get; set; }
        [Title("AVIS SELLEVIO")]
        public string? AVIS_SELLEVIO { get; set; }
        [Title("EFFICACITE PERSONNELLE")]
        public string? EFFICACITE_PERSONNELLE { get; set; }
        [Title("EFFICACITE SUPERVISEUR")]
        public string? EFFICACITE_SUPERVISEUR { get; set; }

    }
}
