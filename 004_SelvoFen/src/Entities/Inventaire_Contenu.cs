using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente le contenu d'un inventaire.
    /// </summary>
    public class Inventaire_Contenu : EntityWithCreationInformations
    {
        /// <summary>
        /// Identifiant de l'inventaire.
        /// </summary>
        [Hide(true)]
        public long? Inventaire { get; set; }

        /// <summary>
        /// Identifiant de l'adresse de dépôt.
        /// </summary>
        [Hide(true)]
        public long? Adresse_Depot { get; set; }

        /// <summary>
        /// Identifiant de l'article.
        /// </summary>
        [Hide(true)]
        public long? Article { get; set; }

        /// <summary>
        /// Quantité UVC en dépôt ou au disponible.
        /// </summary>
        [Title("Qté UVC")]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        public double? Quantite_UVC { get; set; }

        /// <summary>
        /// Date limite d'utilisation optimale.
        /// </summary>
        [Title("DLUO")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Footer(FooterType.Minimum, FooterType.Maximum)]
        public DateTime? DLUO { get; set; }

        /// <summary>
        /// Lot associé.
        /// </summary>
        [Title("Lot")]
        public string Lot { get; set; }

        /// <summary>
        /// SSCC associé.
        /// </summary>
        [Title("SSCC")]
        public string SSCC { get; set; }
    }
}
