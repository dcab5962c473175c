namespace SelvoFen.App.Services.Objects.Base
{
    /// <summary>
    /// Number helpers of the transport computations.
    /// </summary>
    public static class AlgorithmNumberUtility
    {
        /// <summary>
        /// The least whole number of transport units that covers the value: the value itself, and
        /// one unit when the value is below one (as the computations do when there is nothing to
        /// divide by).
        /// </summary>
        public static int? Get_Min_Sup(int valeur)
        {
            return valeur < 1 ? 1 : valeur;
        }
    }
}
