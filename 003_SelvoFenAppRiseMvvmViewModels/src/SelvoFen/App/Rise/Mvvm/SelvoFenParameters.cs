namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// Settings of the application read by the forms.
    /// </summary>
    public class SelvoFenParameters
    {
        public static SelvoFenParameters Current { get; } = new SelvoFenParameters();

        /// <summary>
        /// Number of Misezo reseller lines (client code 560000) of one supplier above which the
        /// supplier order summary suggests a single supplier for them. The first commit sets no
        /// value: 0.
        /// </summary>
        public int ClientNbMisezoCmdeb2b { get; set; }
    }
}
