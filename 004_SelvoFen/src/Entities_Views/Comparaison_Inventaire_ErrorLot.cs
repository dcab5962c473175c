/*
 * Row for an inventory comparison where lot or DLUO differs. It pairs the lot text and the
 * nullable DLUO date as before and after values for one pallet at one depot address. The hidden
 * ids link the row back to the pallet and the article.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Vue pour comparaison d'un inventaire pour afficher les erreurs de lot
    /// </summary>
    public class Comparaison_Inventaire_ErrorLot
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

        [Title("Lot (AVANT)")]
        public string LotPreInventaire { get; set; }

        [Title("Lot (APRES)")]
        public string LotPostInventaire { get; set; }

        /// <summary>
        /// Hidden int that the class never computes from the two lot strings; whoever fills the row
        /// sets it, and it is 0 if left unset.
        /// </summary>
        [Hide(true)]
        public int DifferenceLot { get; set; }

        [Title("DLUO (AVANT)")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DluoPreInventaire { get; set; }

        [Title("DLUO (APRES)")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? DluoPostInventaire { get; set; }

        /// <summary>
        /// Like DifferenceLot, an int set from outside and not derived from the two DLUO dates; it
        /// defaults to 0.
        /// </summary>
        [Hide(true)]
        public int DifferenceDluo { get; set; }
        #endregion
    }
}
