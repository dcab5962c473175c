using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Vue pour comparaison d'un inventaire pour afficher les erreurs de quantité
    /// </summary>
    public class Comparaison_Inventaire_ErrorQuantite
    {
        #region Complémentaire
        /// <summary>
        /// Free text entered by the user, which explains the correction for this quantity
        /// discrepancy.
        /// </summary>
        [Title("Commentaire de correction")]
        public string CommentaireCorrection { get; set; }
        #endregion

        #region Obligatoire
        /// <summary>
        /// Palette ID
        /// </summary>
        [Hide(true)]
        public long? PaletteId { get; set; }

        /// <summary>
        /// Code Article
        /// </summary>
        [Title("Code article")]
        public string CodeArticle { get; set; }

        /// <summary>
        /// Libelle Article
        /// </summary>
        [Title("Libelle article")]
        public string LibelleArticle { get; set; }

        /// <summary>
        /// Article ID
        /// </summary>
        [Hide(true)]
        public long? ArticleId { get; set; }

        /// <summary>
        /// SSCC
        /// </summary>
        [Title("SSCC")]
        public string SSCC { get; set; }

        /// <summary>
        /// AdresseDepot
        /// </summary>
        [Title("Adresse dépot")]
        public string AdresseDepot { get; set; }

        /// <summary>
        /// Quantité Avant Inventaire
        /// </summary>
        [Title("Quantité (AVANT)")]
        public double QuantitePreInventaire { get; set; }

        /// <summary>
        /// Quantité Après Inventaire
        /// </summary>
        [Title("Quantité (APRES)")]
        public double QuantitePostInventaire { get; set; }

        /// <summary>
        /// Différence de Quantité
        /// </summary>
        [Title("Différence à corriger")]
        public double DifferenceQuantite { get; set; }
        #endregion
    }
}
