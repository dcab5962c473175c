using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un mouvement de stock interne.
    /// </summary>
    public class Mouvement_Interne
    {
        /// <summary>
        /// Identifiant.
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// Identifiant de la palette en destination.
        /// </summary>
        public long? Palette_IN { get; set; }

        /// <summary>
        /// Identifiant de la palette en source.
        /// </summary>
        public long? Palette_OUT { get; set; }

        /// <summary>
        /// Identifiant du type du mouvement.
        /// </summary>
        public long? Type_Mouvement_Interne { get; set; }

        /// <summary>
        /// Identifiant de l'adresse de dépôt en destination.
        /// </summary>
        public long? Adresse_Depot_IN { get; set; }

        /// <summary>
        /// Identifiant de l'adresse de dépôt en source.
        /// </summary>
        public long? Adresse_Depot_OUT { get; set; }

        /// <summary>
        /// Identifiant du dépôt en destination.
        /// </summary>
        public long? Depot_IN { get; set; }

        /// <summary>
        /// Identifiant du dépôt en source.
        /// </summary>
        public long? Depot_OUT { get; set; }

        /// <summary>
        /// Date du mouvement.
        /// </summary>
        [Title("Date mouvement")]
        public DateTime? Date_Mouvement { get; set; }

        /// <summary>
        /// Utilisateur à l'origine de celui-ci.
        /// </summary>
        public long? Salarie_Saisie { get; set; }

        /// <summary>
        /// Date de la saisie.
        /// </summary>
        [Title("Date saisie")]
        public DateTime? Date_Saisie { get; set; }

        /// <summary>
        /// Commentaire interne.
        /// </summary>
        public string Commentaire_Detail { get; set; }

        /// <summary>
        /// Quantité de produits concernés.
        /// </summary>
        [Title("Quantité")]
        public double Quantite { get; set; }
    }
}
