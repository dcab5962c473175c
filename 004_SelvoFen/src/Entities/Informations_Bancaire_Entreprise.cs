namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente la liaison entre des informations bancaires et une entreprise.
    /// </summary>
    public class Informations_Bancaire_Entreprise : Informations_Bancaire
    {
        /// <summary>
        /// Identifiant des informations bancaires.
        /// </summary>
        public long Informations_Bancaire { get; set; }

        /// <summary>
        /// Entreprise.
        /// </summary>
        public long Entreprise { get; set; }
    }
}
