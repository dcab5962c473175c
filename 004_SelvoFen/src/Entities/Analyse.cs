/*
 * Describes one Analyse line with a label, an optional Fournisseur id, content text, a price and a
 * UVC count; both numeric columns are right-aligned and summed in the footer.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
	public class Analyse : EntityWithCreationInformations
	{
		#region Properties
		[Title(ResourceKeys.FicheTechnique_Libelle)]
        public string Libelle { get; set; }

        [Hide(true)]
        public long? Fournisseur { get; set; }

        [Title(ResourceKeys.Achats_Analyses_Contenu)]
        public string Contenu { get; set; }

        /// <summary>
        /// Prix uses the NonEntier format and Quantite_UVC below uses Entier, which matches their
        /// double and int types; both are nullable.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.Achats_Analyses_Prix)]
        public double? Prix { get; set; }

        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.Achats_Analyses_UVC)]
        public int? Quantite_UVC { get; set; }
		#endregion
	}
}
