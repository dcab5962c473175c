/*
 * Row for an inventory comparison listing pallets that no longer exist. It has the same members
 * and annotations as Comparaison_Inventaire_ErrorQuantite. Both quantities and the difference are
 * plain doubles that default to 0.
 */
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Vue pour comparaison d'un inventaire pour afficher les erreurs des palettes qui n'existent plus
    /// </summary>
    public class Comparaison_Inventaire_ErrorPalettePlusExistante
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

        [Title("Adresse dépot")]
        public string AdresseDepot { get; set; }

        [Title("Quantité (AVANT)")]
        public double QuantitePreInventaire { get; set; }

        [Title("Quantité (APRES)")]
        public double QuantitePostInventaire { get; set; }

        /// <summary>
        /// Stored on its own and never computed from the two quantities above, so keeping it
        /// consistent falls to whoever fills the row.
        /// </summary>
        [Title("Différence à corriger")]
        public double DifferenceQuantite { get; set; }
        #endregion
    }
}
