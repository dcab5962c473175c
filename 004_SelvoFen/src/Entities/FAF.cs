namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente la liaison entre un détail d'un contrat de vente et une FAF.
    /// </summary>
    public class FAF
    {
        /// <summary>
        /// Identifiant de la liaison.
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// Identifiant du type de FAF.
        /// </summary>
        public long Type_FAF { get; set; }

        /// <summary>
        /// Identifiant du détail du contrat de vente.
        /// </summary>
        public long Detail_Contrat_Vente { get; set; }

        /// <summary>
        /// Valeur de la FAF.
        /// </summary>
        public double? Valeur { get; set; }

        /// <summary>
        /// Valeur de type de FAF.
        /// </summary>
        public bool? Type_Valeur { get; set; }

        /// <summary>
        /// Montant de la FAF.
        /// </summary>
        public double? Montant { get; set; }

        /// <summary>
        /// Description additionnel.
        /// </summary>
        public string Description { get; set; }
    }
}
