/*
 * Holds one flat record of string and nullable numeric properties with no behaviour: identifiers
 * and references, then a Chargement_ group and a Livraison_ group that mirror each other field for
 * field, then load measures and two comment slots.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class EDI_Transporteur
    {
        public string Identifiant { get; set; }
        public string Tournee { get; set; }
        public string RefCommande1 { get; set; }
        public string RefCommande2 { get; set; }
        public string Type { get; set; }
        public string Sous_Activite { get; set; }
        public string Identifiant_Expediteur { get; set; }
        public string Chargement_Nom { get; set; }
        public string Chargement_Adresse1 { get; set; }
        public string Chargement_Adresse2 { get; set; }
        public string Chargement_CP { get; set; }
        public string Chargement_Ville { get; set; }
        public string Chargement_Pays { get; set; }
        /// <summary>
        /// Coordinates are kept as strings, so any parsing to numbers is left to whatever code
        /// reads them.
        /// </summary>
        public string Chargement_Latitude { get; set; }
        public string Chargement_Longitude { get; set; }
        /// <summary>
        /// Date bounds are strings too; nothing here checks their format or that the start comes
        /// before the end.
        /// </summary>
        public string Chargement_Date_Debut { get; set; }
        public string Chargement_Date_Fin { get; set; }
        public string Identifiant_Destinataire { get; set; }
        public string Livraison_Nom { get; set; }
        public string Livraison_Adresse1 { get; set; }
        public string Livraison_Adresse2 { get; set; }
        public string Livraison_CP { get; set; }
        public string Livraison_Ville { get; set; }
        public string Livraison_Pays { get; set; }
        public string Livraison_Latitude { get; set; }
        public string Livraison_Longitude { get; set; }
        public string Livraison_Date_Debut { get; set; }
        public string Livraison_Date_Fin { get; set; }
        /// <summary>
        /// Nullable measures let a missing value stay null, which is kept apart from a real 0.
        /// </summary>
        public double? Poids_Kg { get; set; }
        public double? Volume_m3 { get; set; }
        public double? Metre_Lineaire { get; set; }
        /// <summary>
        /// Pallet and parcel counts are nullable ints, so null means not given, unlike 0.
        /// </summary>
        public int? Palettes { get; set; }
        public int? Palettes_Sol { get; set; }
        public int? Palettes_Echange { get; set; }
        public int? Colis { get; set; }
        /// <summary>
        /// Tail-lift fields are free strings rather than booleans, so no set of allowed values is
        /// enforced here.
        /// </summary>
        public string Hayon_Chargement { get; set; }
        public string Hayon_Livraison { get; set; }
        public string Commentaire1 { get; set; }
        public string Commentaire2 { get; set; }
    }
}
