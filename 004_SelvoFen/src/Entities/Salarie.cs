/*
 * Extends Personne with employee data: work contact details, optional references, payroll and
 * leave bases, and weekday availability and telework flags. Most fields carry Hide(true). The
 * visible ones are the matricule, trigramme, work phone, work email, worked days N-1, Forfait_Jour
 * and four leave balances.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Salarie : Personne
    {
        /// <summary>
        /// A long value named Personne, kept beside the inherited members; it is non-nullable, so
        /// an unset one is 0.
        /// </summary>
        [Hide(true)]
        public long Personne { get; set; }

        [Title(ResourceKeys.Salarie_Matricule)]
        public string Matricule { get; set; }

        [Title(ResourceKeys.Salarie_Trigramme)]
        public string Trigramme { get; set; }

        [Title(ResourceKeys.Salarie_TelephonePro)]
        public string Telephone_Pro { get; set; }

        [Title(ResourceKeys.Salarie_EmailPro)]
        public string Email_Pro { get; set; }

        /// <summary>
        /// EstDirigePar, Fonction, Service and Fichier_Signature are nullable longs, so null rather
        /// than 0 marks an absent value.
        /// </summary>
        [Hide(true)]
        public long? EstDirigePar { get; set; }

        [Hide(true)]
        public long? Fonction { get; set; }

        [Hide(true)]
        public long? Service { get; set; }

        [Hide(true)]
        public long? Fichier_Signature { get; set; }

        /// <summary>
        /// Renmelia is a nullable bool and so has three states: true, false and null.
        /// </summary>
        [Hide(true)]
        public bool? Renmelia { get; set; }

        /// <summary>
        /// Most pay and leave figures below are nullable doubles. Base_Horaire is a plain double
        /// instead, so it reads 0 when unset.
        /// </summary>
        [Hide(true)]
        public double? Base_RTT { get; set; }

        [Hide(true)]
        public double? Base_CP_N { get; set; }

        [Hide(true)]
        public double? Base_CP_N_1 { get; set; }

        [Hide(true)]
        public double? Prime_Anciennete { get; set; }

        /// <summary>
        /// Coefficient_Convention_Collective is held as text, not as a number.
        /// </summary>
        [Hide(true)]
        public string Coefficient_Convention_Collective { get; set; }

        [Hide(true)]
        public double? Prime_Divers { get; set; }

        [Hide(true)]
        public double? Interessement { get; set; }

        [Hide(true)]
        public double? Abondement { get; set; }

        [Hide(true)]
        public string Situation_Maritale { get; set; }

        /// <summary>
        /// Nb_Enfant is a nullable double rather than an integer, so the type does not rule out
        /// fractional values.
        /// </summary>
        [Hide(true)]
        public double? Nb_Enfant { get; set; }

        [Hide(true)]
        public string Num_Securite_sociale { get; set; }

        [Hide(true)]
        public string Niveau_Etude { get; set; }

        [Hide(true)]
        public double Base_Horaire { get; set; }

        /// <summary>
        /// The five Off flags cover Monday to Friday only; this type has no Saturday or Sunday
        /// flag.
        /// </summary>
        [Hide(true)]
        public bool OffLundi { get;set; }
        [Hide(true)]
        public bool OffMardi { get; set; }
        [Hide(true)]
        public bool OffMercredi { get; set; }
        [Hide(true)]
        public bool OffJeudi { get; set; }
        [Hide(true)]
        public bool OffVendredi { get; set; }

        /// <summary>
        /// The title is a literal French string, not a ResourceKeys entry like the contact fields
        /// above.
        /// </summary>
        [Title("Jours Travaillés N-1 (déplacement bureau)")]
        public double Nb_Jrs_Travaille_N_1 { get; set; }

        [Hide(true)]
        public string Calendar_Id { get; set; }

        [Hide(true)]
        public string Commentaire { get; set; }

        [Hide(true)]
        public string Contact_Urgence { get; set; }

        /// <summary>
        /// The four _Dynamique balances share one attribute set: right alignment, NonEntierShort
        /// format and a Sum footer. They are plain doubles, so an unset balance is 0 and counts as
        /// 0 in the sum.
        /// </summary>
        [Title("Solde CP N")]
        [SelvoFen.Attributes.AlignmentFormat(SelvoFen.Attributes.AlignmentFormatValue.Right)]
        [SelvoFen.Attributes.StringFormat(SelvoFen.Attributes.StringFormatStandard.NonEntierShort)]
        [SelvoFen.Attributes.Footer(SelvoFen.Attributes.FooterType.Sum)]
        public double Solde_Conge_N_Dynamique { get; set; }

        [Title("Solde CP N-1")]
        [SelvoFen.Attributes.AlignmentFormat(SelvoFen.Attributes.AlignmentFormatValue.Right)]
        [SelvoFen.Attributes.StringFormat(SelvoFen.Attributes.StringFormatStandard.NonEntierShort)]
        [SelvoFen.Attributes.Footer(SelvoFen.Attributes.FooterType.Sum)]
        public double Solde_Conge_NmoinsUn_Dynamique { get; set; }

        [Title("Solde RTT N")]
        [SelvoFen.Attributes.AlignmentFormat(SelvoFen.Attributes.AlignmentFormatValue.Right)]
        [SelvoFen.Attributes.StringFormat(SelvoFen.Attributes.StringFormatStandard.NonEntierShort)]
        [SelvoFen.Attributes.Footer(SelvoFen.Attributes.FooterType.Sum)]
        public double Solde_RTT_N_Dynamique { get; set; }

        [Title("Forfait Jour")]
        public bool Forfait_Jour { get; set; }

        /// <summary>
        /// Base_AFJ is nullable, while its matching balance, Solde_AFJ_N_Dynamique, is a plain
        /// double.
        /// </summary>
        [Hide(true)]
        public double? Base_AFJ { get; set; }

        [Title("Solde AFJ N")]
        [SelvoFen.Attributes.AlignmentFormat(SelvoFen.Attributes.AlignmentFormatValue.Right)]
        [SelvoFen.Attributes.StringFormat(SelvoFen.Attributes.StringFormatStandard.NonEntierShort)]
        [SelvoFen.Attributes.Footer(SelvoFen.Attributes.FooterType.Sum)]
        public double Solde_AFJ_N_Dynamique { get; set; }

        /// <summary>
        /// There are ten telework flags, a morning (_Matin) and an afternoon (_AM) flag for each
        /// weekday from Monday to Friday. Each is a plain bool, so false is both the default and
        /// the off state.
        /// </summary>
        [Hide(true)]
        public bool TeleTravail_Lundi_Matin { get; set; }
        [Hide(true)]
        public bool TeleTravail_Lundi_AM{ get; set; }
        [Hide(true)]
        public bool TeleTravail_Mardi_Matin { get; set; }
        [Hide(true)]
        public bool TeleTravail_Mardi_AM { get; set; }
        [Hide(true)]
        public bool TeleTravail_Mercredi_Matin { get; set; }
        [Hide(true)]
        public bool TeleTravail_Mercredi_AM { get; set; }
        [Hide(true)]
        public bool TeleTravail_Jeudi_Matin { get; set; }
        [Hide(true)]
        public bool TeleTravail_Jeudi_AM { get; set; }
        [Hide(true)]
        public bool TeleTravail_Vendredi_Matin { get; set; }
        [Hide(true)]
        public bool TeleTravail_Vendredi_AM { get; set; }

        /// <summary>
        /// Societe is an int?, unlike the long? used for the other references in this type.
        /// </summary>
        [Hide(true)]
        public int? Societe { get; set; }
    }
}
