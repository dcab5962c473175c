using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// A handling unit a customer accepts for its goods (read by the inventory's pallet creation,
    /// 003 Items/InventaireEditItemViewModel.Movements.cs).
    /// </summary>
    public class Unite_De_Manutention : EntityWithoutCreationInformations
    {
        /// <summary>
        /// Customer of the handling unit.
        /// </summary>
        public long? Client { get; set; }

        /// <summary>
        /// Unit (Unite_Vente) of the handling unit.
        /// </summary>
        public long? Uniteid { get; set; }
    }
}
