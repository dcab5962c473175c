/*
 * Row for an inventory comparison where a pallet's depot address differs before and after the
 * count. It shows the two addresses as text side by side. Members marked Hide(true) carry the
 * pallet id, the article id and the new address id. CommentaireCorrection is the only member
 * outside the Obligatoire region.
 */
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Vue pour comparaison d'un inventaire pour afficher les erreurs d'adresse
    /// </summary>
    public class Comparaison_Inventaire_ErrorAdresse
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

        [Title("Adresse (AVANT)")]
        public string AdressePreInventaire { get; set; }

        [Title("Adresse (APRES)")]
        public string AdressePostInventaire { get; set; }

        /// <summary>
        /// Nullable, so a row can carry the new address as text without a matching id.
        /// </summary>
        [Hide(true)]
        public long? NouvelIdAdresse_Depot { get; set; }
        #endregion
    }
}
