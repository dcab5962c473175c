/*
 * Extends Base_Article with per-article data: flags, dates, stock and cost figures, regulatory
 * text fields each paired with an _En counterpart, and eight Check_List booleans. Only some
 * properties carry a Title; the rest are marked Hide(true). The class is partial, so other members
 * can be declared in other parts.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

using System;

namespace SelvoFen.Entities
{
	public partial class Article : Base_Article
	{
		#region Properties
		/// <summary>
		/// Within this class the simple name Base_Article binds to this long property, so code here
		/// that means the base type must qualify it.
		/// </summary>
		[Hide(true)]
        public long Base_Article { get; set; }

        /// <summary>
        /// This is nullable, so an article can exist without a photo file id.
        /// </summary>
        [Hide(true)]
        public long? Fichier_Photo { get; set; }

        /// <summary>
        /// Sensible and Valide are nullable bools, so unlike the plain bool flags they can be null
        /// as well as true or false.
        /// </summary>
        [Title(ResourceKeys.Articles_Sensible)]
        public bool? Sensible { get; set; }

        [Title("Controle Libératoire")]
        public bool Controle_Liberatoire { get; set; }

        /// <summary>
        /// Alerte_Stock is a nullable int annotated as a right-aligned Entier column with a Sum
        /// footer.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        public int? Alerte_Stock { get; set; }

        [Hide(true)]
        public bool? Type_Transport { get; set; }

        [Title(ResourceKeys.Articles_Valide)]
        public bool? Valide { get; set; }

        [Hide(true)]
        public bool IsNotMarchandise { get; set; }

        [Hide(true)]
        public bool Is_Transport { get; set; }

        [Title("KO GFSI")]
        public bool Non_Certifie_GFSI { get; set; }

        [Hide(true)]
        public bool? Secteur_Tarif { get; set; }

        [Hide(true)]
        public bool? Vrac { get; set; }

        /// <summary>
        /// Salarie_Saisie and Date_Saisie are both nullable, so neither is guaranteed to be set.
        /// Date_Saisie is the column titled "Date Création".
        /// </summary>
        [Hide(true)]
        public long? Salarie_Saisie { get; set; }

        [Title("Date Création")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Saisie { get; set; }

        /// <summary>
        /// Total_I, Cout_Transport_Depot, Port_Fournisseur_Depot and Total_Net_Net are nullable
        /// doubles with no formatting attributes here.
        /// </summary>
        [Hide(true)]
        public double? Total_I { get; set; }

        [Hide(true)]
        public string Regroupement_Appro { get; set; }

        [Hide(true)]
        public string Dep_Depot { get; set; }

        [Hide(true)]
        public double? Cout_Transport_Depot { get; set; }

        [Hide(true)]
        public double? Port_Fournisseur_Depot { get; set; }

        [Hide(true)]
        public double? Total_Net_Net { get; set; }

        [Hide(true)]
        public long? Article_Referent { get; set; }

        /// <summary>
        /// Controle_Etiquette is a plain bool and its date below is nullable; this class does not
        /// tie them together, so a true flag with a null date is possible.
        /// </summary>
        [Title("Etiquette Controlée")]
        public bool Controle_Etiquette { get; set; }

        [Title("Date Dernier Contrôle Etiquette")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Dernier_Controle_Etiquette { get; set; }

        /// <summary>
        /// Alerte_Appro and Date_Appro are also independent: the flag defaults to false and the
        /// date to null.
        /// </summary>
        [Title("Alerte Appro")]
        public bool Alerte_Appro { get; set; }

        [Title("Date Reappro")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Appro { get; set; }

        [Title("Rachat Centraliaa")]
        public bool RachatCentraliaa { get; set; }

        /// <summary>
        /// Each of these eleven free-text strings, from Definition to DDM_Legal_Ouverture,
        /// reappears further down with an _En suffix.
        /// </summary>
        [Hide(true)]
        public string Definition { get; set; }

        [Hide(true)]
        public string Denomination_Legale { get; set; }

        [Hide(true)]
        public string Aggrement_Sanitaire { get; set; }

        [Hide(true)]
        public string DDM_Legal { get; set; }

        [Hide(true)]
        public string Declaration_Etiquetage { get; set; }

        [Hide(true)]
        public string Conservation { get; set; }

        [Hide(true)]
        public string Text_Reglementaire { get; set; }

        [Hide(true)]
        public string Auxiliaire_Technologique { get; set; }

        [Hide(true)]
        public string Decision_CTCPA { get; set; }

        [Hide(true)]
        public string Contenance { get; set; }

        [Hide(true)]
        public string DDM_Legal_Ouverture { get; set; }

        [Title("Gerbable")]
        public bool Gerbable { get; set; }

        [Hide(true)]
        public bool Impression_Etiquettes_Colis { get; set; }

        [Hide(true)]
        public string Libelle_Caracteristique_Nutritionnel { get; set; }

        /// <summary>
        /// The flag, Contrevalidation_FT_Date and ContreValidation_FT_Salarie describe one
        /// counter-validation. Only the date is titled, and the date and the salarie id are
        /// nullable. The date's name uses a lowercase v, unlike its two neighbours, which matters
        /// when searching by name.
        /// </summary>
        [Hide(true)]
        public bool ContreValidation_FT { get; set; }

        [Title("Date Contre Validation FT")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Contrevalidation_FT_Date { get; set; }

        [Hide(true)]
        public long? ContreValidation_FT_Salarie { get; set; }

        [Hide(true)]
        public string Support { get; set; }

        [Hide(true)]
        public long? Nomenclature_Eco_Emballage { get; set; }

        /// <summary>
        /// IsRep is a nullable bool, while IsRepable and IsRepFacturable are plain bools that
        /// default to false.
        /// </summary>
        [Hide(true)]
        public bool? IsRep { get; set; }

        [Hide(true)]
        public bool IsRepable { get; set; }

        [Hide(true)]
        public bool IsRepFacturable { get; set; }

        /// <summary>
        /// These _En counterparts follow the same order as the French text fields above, plus
        /// Libelle_Caracteristique_Nutritionnel_En and Support_En, for thirteen pairs in all.
        /// </summary>
        [Hide(true)]
        public string Definition_En { get; set; }

        [Hide(true)]
        public string Denomination_Legale_En { get; set; }

        [Hide(true)]
        public string Aggrement_Sanitaire_En { get; set; }

        [Hide(true)]
        public string DDM_Legal_En { get; set; }

        [Hide(true)]
        public string Declaration_Etiquetage_En { get; set; }

        [Hide(true)]
        public string Conservation_En { get; set; }

        [Hide(true)]
        public string Text_Reglementaire_En { get; set; }

        [Hide(true)]
        public string Auxiliaire_Technologique_En { get; set; }

        [Hide(true)]
        public string Decision_CTCPA_En { get; set; }

        [Hide(true)]
        public string Contenance_En { get; set; }

        [Hide(true)]
        public string DDM_Legal_Ouverture_En { get; set; }

        [Hide(true)]
        public string Libelle_Caracteristique_Nutritionnel_En { get; set; }

        [Hide(true)]
        public string Support_En { get; set; }

        /// <summary>
        /// Export and Export_SEPAL are independent flags; setting one does not affect the other.
        /// </summary>
        [Hide(true)]
        public bool Export { get; set; }

        [Hide(true)]
        public bool Export_SEPAL { get; set; }

        /// <summary>
        /// The eight Check_List booleans are independent and are all false on a new instance.
        /// </summary>
        [Hide(true)]
        public bool Check_List_FTF { get; set; }

        [Hide(true)]
        public bool Check_List_Certification { get; set; }

        [Hide(true)]
        public bool Check_List_Diagramme { get; set; }

        [Hide(true)]
        public bool Check_List_Echantillon { get; set; }

        [Hide(true)]
        public bool Check_List_DDM_Totale { get; set; }

        [Hide(true)]
        public bool Check_List_Analyse_Contaminant { get; set; }

        [Hide(true)]
        public bool Check_List_Etude_Fraude { get; set; }

        [Hide(true)]
        public bool Check_List_Certification_Emballage { get; set; }
		#endregion
	}
}
