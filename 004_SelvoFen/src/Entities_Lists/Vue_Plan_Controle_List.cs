/*
 * Extends a control plan with titled columns for supplier, plan type, analysis, article code and
 * label, supplier ranking, sensitivity, check and result. Two numeric columns, unit quantity and
 * analysis price, are right-aligned and summed in the footer.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Plan_Controle_List : Plan_Controle
    {
        [Title(ResourceKeys.Fournisseur)]
        public string MappedInformation_Fournisseur { get; set; }

        [Title(ResourceKeys.Type_Plan_Controle)]
        public string MappedInformation_Type_Plan_Controle { get; set; }

        [Title(ResourceKeys.Analyse)]
        public string Libelle_Analyse { get; set; }

        /// <summary>
        /// Both summed columns are non-nullable (int and double), so a row with no value set adds
        /// 0. The quantity is shown as a whole number and the price with decimals.
        /// </summary>
        [Title(ResourceKeys.Quantite_UVC)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        public int Quantite_UVC { get; set; }

        [Title(ResourceKeys.Prix)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public double Prix_Analyse { get; set; }

        [Title(ResourceKeys.Classement_Fournisseur)]
        public string Classement_Fournisseur { get; set; }

        [Title(ResourceKeys.Code_Article)]
        public string Code_Article { get; set; }

        [Title(ResourceKeys.Libelle_Long)]
        public string Libelle_Long { get; set; }

        /// <summary>
        /// A plain bool, so false also covers a value that was never set.
        /// </summary>
        [Title(ResourceKeys.Sensible)]
        public bool Sensible { get; set; }

        [Title(ResourceKeys.Verifie)]
        public string MappedInformation_Verifie { get; set; }

        [Title(ResourceKeys.Resultat)]
        public string MappedInformation_Resultat { get; set; }

        public Vue_Plan_Controle_List() { }
    }
}
