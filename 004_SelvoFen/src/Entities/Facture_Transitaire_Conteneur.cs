namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente la liaison d'une facture d'un transitaire à un conteneur.
    /// </summary>
    public class Facture_Transitaire_Conteneur
    {
        /// <summary>
        /// Identifiant de la facture du transitaire.
        /// </summary>
        public long Facture_Transitaire { get; set; }

        /// <summary>
        /// Identifiant du conteneur.
        /// </summary>
        public long Conteneur { get; set; }
    }
}
