using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Represents the content of the order transport.
    /// </summary>
    public class Ordre_Transport_Contenu
    {
        /// <summary>
        /// Identifiant.
        /// </summary>
        public long Identifiant { get; set; }

        /// <summary>
        /// La date de chargement.
        /// </summary>
        public DateTime? Date_Chargement { get; set; }

        /// <summary>
        /// Identifiant du fournisseur concernés par l'ordre de transport.
        /// </summary>
        public long? Fournisseur { get; set; }

        /// <summary>
        /// Identifiant du dépôt pour le chargement.
        /// </summary>
        public long? Depot_Chargement { get; set; }

        /// <summary>
        /// Identifiant de la commande fournisseur concernée par l'ordre de transport.
        /// </summary>
        public long? Commande_Fournisseur { get; set; }

        /// <summary>
        /// Identifiant de l'adresse de chargement pour le transport.
        /// </summary>
        public long? Adresse_Chargement { get; set; }

        /// <summary>
        /// Date de la livraison prévue.
        /// </summary>
        public DateTime? Date_Livraison { get; set; }

        /// <summary>
        /// Identifiant du client concerné par l'ordre de transport.
        /// </summary>
        public long? Client { get; set; }

        /// <summary>
        /// Identifiant du dépôt pour la livraison.
        /// </summary>
        public long? Depot_Livraison { get; set; }

        /// <summary>
        /// Identifiant de la commande client concernée par l'ordre de transport.
        /// </summary>
        public long? Commande_Client { get; set; }

        /// <summary>
        /// Nombre de palettes dans l'ordre de transport.
        /// </summary>
        public int? Nb_Palette { get; set; }

        /// <summary>
        /// Nombre de palettes dans l'ordre de transport pour le calcul du transport.
        /// </summary>
        public int? Nb_Palette_Calcul_Transport { get; set; }

        /// <summary>
        /// Poid (Kg) de la palette/de la commande
        /// </summary>
        public double? Poid { get; set; }

        /// <summary>
        /// Identifiant de l'adresse de livraison pour le transport (provisoirement non utilisé dans le contenu).
        /// </summary>
        public long? Adresse_Livraison { get; set; }

        /// <summary>
        /// Commentaire associé au contenu de l'ordre de transport.
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// Commentaire en cas de retard.
        /// </summary>
        public string Commentaire_Retard { get; set; }

        /// <summary>
        /// Commentaire du chargement à destination du chauffeur.
        /// </summary>
        public string Commentaire_Chargement { get; set; }

        /// <summary>
        /// Référence interne à rappeler au client pour le transporteur.
        /// </summary>
        public string Reference_A_Rappeler { get; set; }

        /// <summary>
        /// Identifiant de l'ordre transport lié.
        /// </summary>
        public long? Ordre_Transport { get; set; }

        /// <summary>
        /// Numéro de suivi d'un colis
        /// </summary>
        public string Numero_Tracking { get; set; }

        /// <summary>
        /// Transitaire
        /// </summary>
        public long? Transitaire { get; set; }
        /// <summary>
        /// Forwarder's address identifier; together with the amount and dates below it completes
        /// the Transitaire link, and all are nullable because most loads have no forwarder.
        /// </summary>
        public long? Adresse_Transitaire { get; set; }
        /// <summary>
        /// Forwarder amount, nullable like the other optional amounts; null means no amount was
        /// entered, which is not the same as zero, so treat it separately when adding into a total.
        /// </summary>
        public double? Montant_Transitaire { get; set; }
        /// <summary>
        /// Arrival at the forwarder. Nothing here enforces that it falls before the departure date
        /// below, so code reading the pair should not assume that order.
        /// </summary>
        public DateTime? Date_Arrivee_Transitaire { get; set; }
        /// <summary>
        /// Departure from the forwarder, the counterpart of the arrival date above, with the same
        /// absence of any enforced order.
        /// </summary>
        public DateTime? Date_Depart_Transitaire { get; set; }

        /// <summary>
        /// Identifiant de l'avoir client.
        /// </summary>
        public long? Avoir_Client { get; set; }

        // Créneau horaire si hayon pour Client_Entreprise
        public bool Livraison_Hayon { get; set; } = false;
        /// <summary>
        /// Start of the delivery time window, stored as a time of day with no date. It goes with
        /// Livraison_Hayon; null means there is no window.
        /// </summary>
        public TimeSpan? Livraison_Debut { get; set; }
        /// <summary>
        /// End of the delivery window. Nothing checks that it comes after the start, and a window
        /// that crosses midnight cannot be stored as a plain pair of TimeSpan values.
        /// </summary>
        public TimeSpan? Livraison_Fin { get; set; }

        // Créneau horaire si hayon Fournisseur_Entreprise
        public bool Chargement_Hayon { get; set; } = false;
        /// <summary>
        /// Start of the loading time window, following the same rules as the delivery window and
        /// going with Chargement_Hayon.
        /// </summary>
        public TimeSpan? Chargement_Debut { get; set; }
        /// <summary>
        /// End of the loading window; as with the delivery window, nothing here checks the order of
        /// start and end.
        /// </summary>
        public TimeSpan? Chargement_Fin { get; set; }
    }
}
