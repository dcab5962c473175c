namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Turnover and volume for the current year N and the year before it, N-1.
    /// </summary>
    public class CA_Vol_N_N_1
    {
        /// <summary>
        /// CA Année N
        /// </summary>
        public double CA_N { get; set; }

        /// <summary>
        /// CA Année N-1
        /// </summary>
        public double CA_N_1 { get; set; }

        /// <summary>
        /// Vol Année N
        /// </summary>
        public double Vol_N { get; set; }

        /// <summary>
        /// Vol Année N-1
        /// </summary>
        public double Vol_N_1 { get; set; }
    }
}
