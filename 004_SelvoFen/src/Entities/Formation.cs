/*
 * Holds one training record as auto-properties with display attributes and no logic: the wish and
 * the employer's request, scheduling, costs and funding, follow-up flags and assessments. Creation
 * details come from EntityWithCreationInformations. Requesters and participants are kept in
 * Formation_Demandeurs and Formation_Participants, which each carry a Formation number.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using System;
using System.Linq;

namespace SelvoFen.Entities
{
    public class Formation : EntityWithCreationInformations
    {

        [Title("Souhait")]
        public string Souhait { get; set; }

        [Title("Date Souhait")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Souhait { get; set; }

        [Title("Demande Emloyeur")]
        public string Demande_Emloyeur { get; set; }

        [Hide(true)]
        public Int64? Domaine_Formation { get; set; }

        [Hide(true)]
        public bool Constitution { get; set; }

        [Title("Intitulé")]
        public string Intitule { get; set; }

        /// <summary>
        /// Qualifiante and Qualification are independent, so nothing clears Qualification when
        /// Qualifiante is false.
        /// </summary>
        [Title("Qualifiante")]
        public bool Qualifiante { get; set; }
        [Title("Qualification")]
        public string Qualification { get; set; }

        [Hide(true)]
        public bool? Validation_Direction { get; set; }

        /// <summary>
        /// No check keeps Date_Debut before Date_Fin. Duree_Heure is stored on its own and is not
        /// derived from the two dates.
        /// </summary>
        [Title("Date Début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Debut { get; set; }

        [Title("Date Fin")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Fin { get; set; }

        [Title("Durée (heures)")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public double? Duree_Heure { get; set; }

        [Title("Organisme")]
        public string Organisme { get; set; }

        [Title("Lieu")]
        public string Lieu { get; set; }

        [Title("Interne/Intra")]
        public string Inter_Intra { get; set; }

        /// <summary>
        /// Cout_Total is not computed here from Cout_Formation and Cout_Salaire. For example, 500
        /// and 300 show a total of 800 only if the caller sets Cout_Total to 800. Each of the three
        /// columns carries a Sum footer.
        /// </summary>
        [Title("Coûts Formation")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum)]
        public double? Cout_Formation { get; set; }

        [Title("Coûts Salaires")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum)]
        public double? Cout_Salaire { get; set; }

        [Title("Coûts Total")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum)]
        public double? Cout_Total { get; set; }

        /// <summary>
        /// Type_Financement is bool?, so it has three states: true, false, and null when not
        /// chosen.
        /// </summary>
        [Title("Type Financement")]
        public bool? Type_Financement { get; set; }
        [Title("Montant Financé")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum)]
        public double? Montant_Finance { get; set; }

        /// <summary>
        /// The column title comes from the attribute's literal text, not from the property name.
        /// Renaming one leaves the other unchanged.
        /// </summary>
        [Title("Montant Hexaval")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum)]
        public double? Montant_SEPAL { get; set; }

        /// <summary>
        /// Etat_Formation is a nullable long, so a training with no state set holds null rather
        /// than 0.
        /// </summary>
        [Hide(true)]
        public long? Etat_Formation { get; set; }



        /// <summary>
        /// These bool flags are not nullable and read false until set, so an unknown answer cannot
        /// be told from a "no".
        /// </summary>
        [Title("Attestation Reçue")]
        public bool Attestation_Recue { get; set; }
        [Title("Support Partagé")]
        public bool Support_Partage { get; set; }

        [Title("Avis Organisme")]
        public string Avis_Organisme { get; set; }
        [Title("Avis Hexaval")]
        public string Avis_SEPAL { get; set; }

        [Title("Efficatité Personnel")]
        public string Efficatite_Personnel { get; set; }//Le personnel pense avoir acquis des compétences

        [Title("Efficatité Superviseur")]
        public string Efficatite_Superviseur { get; set; }//Le superviseur constate une progression du salarié?

        [Title("Facture Reçue")]
        public bool Facture_Recue { get; set; }

        [Title("Obligatoire")]
        public bool Obligatoire { get; set; }

        /// <summary>
        /// Commentaire_Facture_Recue is hidden and kept apart from the Facture_Recue flag. Nothing
        /// here requires it whether the flag is true or false.
        /// </summary>
        [Hide(true)]
        public string Commentaire_Facture_Recue { get; set; }
    }
}
