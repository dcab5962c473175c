using SelvoFen.Attributes;

// Members the inventory's pallet creation (003 Items/InventaireEditItemViewModel.Movements.cs) reads and
// writes on a lot and that Lot's first-commit file does not hold. The lot number is Numero and the
// DLUO Date_DLUO.
namespace SelvoFen.Entities
{
    public partial class Lot
    {
        /// <summary>
        /// Customer the lot belongs to.
        /// </summary>
        [Hide(true)]
        public long? Client { get; set; }

        /// <summary>
        /// True while the lot is blocked.
        /// </summary>
        [Hide(true)]
        public bool Blocage { get; set; }
    }
}
