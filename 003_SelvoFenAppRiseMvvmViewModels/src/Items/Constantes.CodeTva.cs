namespace SelvoFen.Constantes
{
    /// <summary>
    /// Constants of the application read through "using static SelvoFen.Constantes.Constantes".
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Codes of the VAT rates (Taux_TVA.Code). 9 is the rate of no VAT on intra-community
        /// trade, the one non-goods lines take under a neutralised rate (the sibling invoice and
        /// credit-note lines compare Code with 9).
        /// </summary>
        public enum CodeTva
        {
            Absence_Tva_Intra = 9,
        }
    }
}
