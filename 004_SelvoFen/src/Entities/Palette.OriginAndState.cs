using System;
using SelvoFen.Attributes;

// Members the inventory's pallet creation (003 Items/InventaireEditItemViewModel.Movements.cs,
// CreateNewPaletteAsync) writes on a new pallet and that Palette's first-commit file does not hold.
// The SSCC itself is Numero, the initial quantity Quantite, the unit Unite_Vente, the weight
// Poid_Net_Reception, the date Date_Reception, the user Utilisateur_Reception, "completely
// consumed" Solde and the quality hold Bloque_Qualite.
namespace SelvoFen.Entities
{
    public partial class Palette
    {
        /// <summary>
        /// SSCC given by the maker of the pallet.
        /// </summary>
        [Hide(true)]
        public string SSCC_Constructeur { get; set; }

        /// <summary>
        /// SSCC the pallet had when it came in.
        /// </summary>
        [Hide(true)]
        public string SSCC_Origine { get; set; }

        /// <summary>
        /// Status of the pallet.
        /// </summary>
        [Hide(true)]
        public long? Statut { get; set; }

        /// <summary>
        /// Customer the goods belong to (the article's customer).
        /// </summary>
        [Hide(true)]
        public long? Client { get; set; }

        /// <summary>
        /// Channel of the goods (the article's channel).
        /// </summary>
        [Hide(true)]
        public long? Canal { get; set; }

        /// <summary>
        /// Quantity (UVC) left on the pallet; the list view (Vue_Palette_List) reads it under the
        /// same name.
        /// </summary>
        [Hide(true)]
        public double Quantite_Restante { get; set; }

        /// <summary>
        /// Activity the pallet comes from ("E" for a pallet created at an inventory).
        /// </summary>
        [Hide(true)]
        public string Type_Activite { get; set; }

        /// <summary>
        /// When the pallet was entered.
        /// </summary>
        [Hide(true)]
        public DateTime? Date_Saisie { get; set; }

        /// <summary>
        /// The pallet is the result of grouping pallets.
        /// </summary>
        [Hide(true)]
        public bool Palette_Regroupee { get; set; }

        /// <summary>
        /// The pallet is what is left after a split.
        /// </summary>
        [Hide(true)]
        public bool Palette_Scindee_Restante { get; set; }

        /// <summary>
        /// The pallet is the part taken off in a split.
        /// </summary>
        [Hide(true)]
        public bool Palette_Scindee_Prelevee { get; set; }
    }
}
