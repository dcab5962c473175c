using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente des informations bancaires.
    /// </summary>
    public partial class Informations_Bancaire
    {
        /// <summary>
        /// Identifiant.
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// Libellé de la banque.
        /// </summary>
        public string Banque { get; set; }

        /// <summary>
        /// Libellé du guichet.
        /// </summary>
        public string Guichet { get; set; }

        /// <summary>
        /// Numéro de compte.
        /// </summary>
        public string Numero_Compte { get; set; }

        /// <summary>
        /// Clé du compte.
        /// </summary>
        public string Cle { get; set; }

        /// <summary>
        /// Libellé de ces informations bancaires.
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Jointure avec l'utilisateur ayant ajouté ces informations.
        /// </summary>
        public long? Salarie_Saisie { get; set; }

        /// <summary>
        /// Date de la dernière modification.
        /// </summary>
        public DateTime? Date_Saisie { get; set; }

        /// <summary>
        /// SWIFT de l'ordonnateur.
        /// </summary>
        public string SWIFT { get; set; }

        /// <summary>
        /// IBAN de l'ordonnateur.
        /// </summary>
        public string IBAN { get; set; }
    }
}
