/*
 * Row for an inventory comparison listing pallets flagged as new. Each field holds one value
 * rather than a before and after pair: lot, nullable DLUO, UVC quantity, and the depot address
 * both as a hidden id and as text.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Vue pour comparaison d'un inventaire pour afficher les erreurs des nouvelles palettes
    /// </summary>
    public class Comparaison_Inventaire_ErrorNouvellePalette
    {
        #region Complémentaire
        [Title("Commentaire de correction")]
        public string CommentaireCorrection { get; set; }
        #endregion

        #region Obligatoire
        [Hide(true)]
        public long? PaletteId { get; set; }

        [Title("Code article")]
        public string CodeArticle { get; set; }

        [Title("Libelle article")]
        public string LibelleArticle { get; set; }

        [Hide(true)]
        public long? ArticleId { get; set; }

        [Title("SSCC")]
        public string SSCC { get; set; }

        [Title("Lot")]
        public string Lot { get; set; }

        [Title("DLUO")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DLUO { get; set; }

        /// <summary>
        /// Non-nullable, so an unset quantity shows as 0 rather than empty.
        /// </summary>
        [Title("Quantité UVC")]
        public double QuantiteUVC { get; set; }

        [Hide(true)]
        public long? AdresseDepotId { get; set; }

        [Title("Adresse dépot")]
        public string AdresseDepot { get; set; }
        #endregion
    }
}
