namespace SelvoFen.Constants
{
    /// <summary>
    /// Records of the company itself that some rules single out.
    /// </summary>
    public static class SocieteConstants
    {
        /// <summary>
        /// Identifier of the company's warehouse depot (the first depot of the company): the
        /// transport quotas apply to the orders shipped from it.
        /// </summary>
        public const long DEPOT_ENTREPOT = 1;
    }
}
