namespace SelvoFen.Entities
{
    /// <summary>
    /// Detail of palette types for each Ordre_Transport (importation csv)
    /// </summary>
    public class Ordre_Transport_Type_Palette
    {
        /// <summary>
        /// Row identifier of this pallet type breakdown.
        /// </summary>
        public long Identifiant { get; set; }
        /// <summary>
        /// Identifier of the parent transport order; one order can have several rows, one for each
        /// pallet type.
        /// </summary>
        public long Ordre_Transport { get; set; }
        /// <summary>
        /// Identifier of the pallet type counted on this row.
        /// </summary>
        public long Type_Palette { get; set; }
        /// <summary>
        /// Number of pallets of this type. It is a plain int, so it is never null and defaults to
        /// zero.
        /// </summary>
        public int Quantite { get; set; }
    }
}
