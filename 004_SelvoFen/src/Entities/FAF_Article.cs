namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente la liaison entre un article et une FAF.
    /// </summary>
    public class FAF_Article
    {
        /// <summary>
        /// Identifiant de la liaison.
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// Identifiant du type de FAF.
        /// </summary>
        public long? Type_FAF { get; set; }

        /// <summary>
        /// Identifiant de l'article.
        /// </summary>
        public long? Article { get; set; }

        /// <summary>
        /// Valeur de la FAF.
        /// </summary>
        public double? Valeur { get; set; }

        /// <summary>
        /// Valeur du type de FAF.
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
