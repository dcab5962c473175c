namespace SelvoFen.Logic
{
    /// <summary>
    /// Enumerations of the business rules (read through `using static SelvoFen.Logic.Enums`).
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// How a sales contract line is sold. A line sold by unit is priced by the unit; a line
        /// with no value is priced by the pallet bracket (tranche) of the order.
        /// </summary>
        public enum Sell_By
        {
            Unite,
        }
    }
}
