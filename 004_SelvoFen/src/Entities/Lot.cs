using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un lot.
    /// </summary>
    public partial class Lot : EntityWithCreationInformations
    {
        /// <summary>
        /// Numéro du lot.
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Date limite d'utilisation optimale.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_DLUO { get; set; }

        /// <summary>
        /// Identifiant de l'article lié au lot.
        /// </summary>
        [Hide(true)]
        public long? Article { get; set; }

        /// <summary>
        /// Vrai si le lot est soldé.
        /// </summary>
        [Hide(true)]
        public bool? Solde { get; set; }

        /// <summary>
        /// Date de fabrication du lot.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Fabrication { get; set; }

        /// <summary>
        /// Numéro fournisseur pour la reconnaissance en EDI
        /// </summary>
        public string Numero_Fournisseur { get; set; }

        /// <summary>
        /// Fournisseur du produit
        /// </summary>
        [Hide(true)]
        public long Fournisseur { get; set; }
    }
}
