namespace SelvoFen.Constants
{
    /// <summary>
    /// Fixed values of the company itself.
    /// </summary>
    public static class SocieteConstants
    {
        /// <summary>
        /// Identifier of the company's own warehouse depot (the first depot recorded), compared with
        /// the Depot of customer and supplier orders: a transport order changes the dates of the
        /// orders that leave from it.
        /// </summary>
        public const long DEPOT_ENTREPOT = 1;
    }
}
