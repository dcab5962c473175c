using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Line of a product code (PML) that a customer order line can be bought by: its number, its
    /// product code and the parcels one lot holds.
    /// </summary>
    public partial class Detail_Code_Produit : EntityWithoutCreationInformations
    {
        public string Numero { get; set; }
        public string Code_Produit { get; set; }
        /// <summary>
        /// Parcels in one lot: a line bought by lot needs Quantite_UL times this many units.
        /// </summary>
        public int? Colis_par_lot { get; set; }
    }
}
