using SelvoFen.Attributes;

// Members the inventory's pallet creation (003 Items/InventaireEditItemViewModel.Movements.cs) reads on an
// article row and that Vue_Article_List does not hold. The unit is Unite_Vente, the weight
// Poid_Net_Colis and the coefficient PCB_Colis.
namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Article_List
    {
        /// <summary>
        /// Customer the article belongs to.
        /// </summary>
        [Hide(true)]
        public long? Client { get; set; }

        /// <summary>
        /// Channel of the article.
        /// </summary>
        [Hide(true)]
        public long? Canal { get; set; }
    }
}
