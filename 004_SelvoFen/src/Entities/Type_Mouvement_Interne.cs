/*
 * A titled Libelle and Code plus eight visible bool flags. Seven take their titles from
 * ResourceKeys and IsRetourFournisseur has a literal title. The flags are independent, so one
 * record may set several of them.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Type_Mouvement_Interne : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        [Title(ResourceKeys.Code)]
        public string Code { get; set; }
        /// <summary>
        /// The title key IsRangementVisible differs from the property name, so search by the key
        /// when changing this heading.
        /// </summary>
        [Title(ResourceKeys.IsRangementVisible)]
        public bool IsRangement { get; set; }
        /// <summary>
        /// Titled by ResourceKeys.Grubbing, a name unrelated to IsCasse; the same holds for IsDon
        /// with Donation and IsEchantillons with Samples.
        /// </summary>
        [Title(ResourceKeys.Grubbing)]
        public bool IsCasse { get; set; }
        [Title(ResourceKeys.Donation)]
        public bool IsDon { get; set; }
        [Title(ResourceKeys.Samples)]
        public bool IsEchantillons { get; set; }
        [Title(ResourceKeys.Travel)]
        public bool IsDeplacement { get; set; }
        [Title(ResourceKeys.Transformation)]
        public bool IsTransformation { get; set; }
        [Title(ResourceKeys.Correction)]
        public bool IsCorrection { get; set; }
        /// <summary>
        /// This title is a fixed string rather than a ResourceKeys member, unlike the other flags
        /// above.
        /// </summary>
        [Title("Retour Fournisseur")]
        public bool IsRetourFournisseur { get; set; }
    }
}
