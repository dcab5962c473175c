namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente l'historique d'une table.
    /// </summary>
    public class History
    {
        /// <summary>
        /// Identifiant.
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// Nom de l'objet ayant été modifié ou supprimé.
        /// </summary>
        public string ObjectBDD { get; set; }

        /// <summary>
        /// Identifiant de l'objet concerné par l'action.
        /// </summary>
        public long? IdentifiantObjectBDD { get; set; }

        /// <summary>
        /// Action réalisée. (INSERT, UPDATE, DELETE)
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Date de l'action.
        /// </summary>
        public System.DateTime DateAction { get; set; }

        /// <summary>
        /// Identifiant de l'utilisateur ayant modifié l'objet.
        /// </summary>
        public long? User { get; set; }

        /// <summary>
        /// Détails en format XML.
        /// </summary>
        public string Details { get; set; }
    }
}
