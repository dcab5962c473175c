namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Classe du Dashboard ADV Réclamation
    /// </summary>
    public class Indicateur_ADV_Reclamation_Client_DashBoard
    {
        /// <summary>
        /// Total Client
        /// </summary>
        public int TOTAL_CLIENT { get; set; }

        /// <summary>
        /// Imputation ADV
        /// </summary>
        public int Imputation_ADV { get; set; }

        /// <summary>
        /// Mois
        /// </summary>
        public int MOIS { get; set; }

        /// <summary>
        /// Année
        /// </summary>
        public int ANNEE { get; set; }

        /// <summary>
        /// Nb Commande Livrées Mois
        /// </summary>
        public int NB_Commande_Livrees_Mois { get; set; }        
    }
}
