/*
 * Flat record with no logic. It holds references, two sets of Date_/Heure_ strings for Enlevement
 * and Livraison, quantity fields, and an _Expediteur block and a _Destinataire block of ten fields
 * each. Option, amount and free-text fields follow. Dates and hours are separate strings, so
 * combining or formatting them is left to whoever fills the record.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class EDI_Transporteur_MTA
    {
        public string Reference { get; set; }

        public string Reference_2 { get; set; }

        /// <summary>
        /// Date and hour are split into two strings, and the _2 properties repeat the same
        /// four-field pattern.
        /// </summary>
        public string Date_Enlevement { get; set; }

        public string Heure_Enlevement { get; set; }

        public string Date_Livraison { get; set; }

        public string Heure_Livraison { get; set; }

        public string Date_Enlevement_2 { get; set; }

        public string Heure_Enlevement_2 { get; set; }

        public string Date_Livraison_2 { get; set; }

        public string Heure_Livraison_2 { get; set; }

        public int? Nombre_Colis { get; set; }

        /// <summary>
        /// Poids_Kg and Unite are decimal?, while Volume_M3, Longueur_M and the amount fields are
        /// double?. Mixing them in arithmetic therefore needs an explicit conversion, because C#
        /// has no implicit conversion between decimal and double.
        /// </summary>
        public decimal? Poids_Kg { get; set; }

        public int? Nombre_Palettes { get; set; }

        public decimal? Unite { get; set; }

        public string Libelle_Unite { get; set; }

        public int? Nombre_Unite_Manutention { get; set; }

        public string Compte_Facturation { get; set; }

        public string Nom_Expediteur { get; set; }

        public string Adresse1_Expediteur { get; set; }

        public string Adresse2_Expediteur { get; set; }

        public string Code_Pays_Expediteur { get; set; }

        public string Code_Postal_Expediteur { get; set; }

        public string Ville_Expediteur { get; set; }

        public string Nom_Contact_Expediteur { get; set; }

        public string Telephone_Expediteur { get; set; }

        public string Email_Expediteur { get; set; }

        public string Code_Expediteur { get; set; }

        public string Code_Destinataire { get; set; }

        public string Nom_Destinataire { get; set; }

        public string Adresse1_Destinataire { get; set; }

        public string Adresse2_Destinataire { get; set; }

        public string Code_Pays_Destinataire { get; set; }

        public string Code_Postal_Destinataire { get; set; }

        public string Ville_Destinataire { get; set; }

        public string Nom_Contact_Destinataire { get; set; }

        public string Telephone_Destinataire { get; set; }

        public string Email_Destinataire { get; set; }

        public string Regime { get; set; }

        public string Type_Produit { get; set; }

        public string Type_Port { get; set; }

        public string Matiere_Dangereuse { get; set; }

        public string Commentaire { get; set; }

        public string Remarque { get; set; }

        /// <summary>
        /// Contre_Remboursement and Valeur_Declaree each pair with a currency string (Devise_CR,
        /// Devise_VD) that is set independently. Nothing here ties a null amount to an empty
        /// currency or the reverse.
        /// </summary>
        public double? Contre_Remboursement { get; set; }

        public string Devise_CR { get; set; }

        public double? Valeur_Declaree { get; set; }

        public string Devise_VD { get; set; }

        public int? Palette_Non_Consignee { get; set; }

        /// <summary>
        /// Options such as Vehicule_Avec_Hayon, Matiere_Dangereuse and Indissociable are typed as
        /// strings rather than bool, so the code that fills them decides their text.
        /// </summary>
        public string Vehicule_Avec_Hayon { get; set; }

        public string Contrainte { get; set; }

        public string Indissociable { get; set; }

        public string Rubrique_1 { get; set; }

        public string Rubrique_2 { get; set; }

        public string Demande_RDV { get; set; }

        public string Nature_Marchandise { get; set; }

        public double? Volume_M3 { get; set; }

        public double? Longueur_M { get; set; }
    }
}
