// Member the inventory's pallet creation (003 Items/InventaireEditItemViewModel.Movements.cs) reads on a
// free address and that Vue_Adresse_Depot_Libre does not hold.
namespace SelvoFen.Entities_Views
{
    public partial class Vue_Adresse_Depot_Libre
    {
        /// <summary>
        /// Number of the lot the free address is meant for.
        /// </summary>
        public string Lot { get; set; }
    }
}
