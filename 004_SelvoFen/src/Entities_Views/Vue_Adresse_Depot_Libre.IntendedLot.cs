// Member of a free address that Vue_Adresse_Depot_Libre does not hold; the free-address routes do
// not fill it.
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
