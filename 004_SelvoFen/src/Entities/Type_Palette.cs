/*
 * A titled Libelle and Libelle_Court, four nullable double measures and two hidden GDSN strings.
 * Each measure has the same four attributes: a title, a Sum footer, NonEntier formatting and right
 * alignment. A measure that was never set stays null rather than 0.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_Palette : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Title(ResourceKeys.Libelle_Court)]
        public string Libelle_Court { get; set; }
        /// <summary>
        /// The property name and its key share the spelling Longeur, so renaming one does not
        /// rename the other.
        /// </summary>
        [Title(ResourceKeys.Longeur), Footer(FooterType.Sum), StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Longeur { get; set; }
        [Title(ResourceKeys.Largeur), Footer(FooterType.Sum), StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Largeur { get; set; }
        /// <summary>
        /// The property is Poid while its title key is Poids; nothing in this class links the two
        /// names.
        /// </summary>
        [Title(ResourceKeys.Poids), Footer(FooterType.Sum), StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Poid { get; set; }
        [Title(ResourceKeys.Coefficient_Camion), Footer(FooterType.Sum), StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Coefficient_Camion { get; set; }
        [Hide]
        public string GDSN_EAL12 { get; set; }
        [Hide]
        public string GDSN_EAL13 { get; set; }
    }
}
