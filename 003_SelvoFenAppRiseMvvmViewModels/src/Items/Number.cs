namespace SelvoFen.Constants
{
    /// <summary>
    /// Numbers some rules use.
    /// </summary>
    public static class Number
    {
        /// <summary>
        /// DLC (use-by) percentage of one unit of a delivery note: an order line's DLC percentage
        /// is its number of units times this. The first commit holds no value: 1.
        /// </summary>
        public const int CONST_DUREE_DLC = 1;
    }
}
