/*
 * Flat record with no logic. It holds two reference fields, a loading block (Chargement_*) and a
 * delivery block (Livraison_*) with the same ten-field layout, then load measures and two comment
 * fields. Every address, date and coordinate field is a string, so values must already be in their
 * final text form when they are assigned.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class EDI_Transporteur_Breger
    {
        /// <summary>
        /// Here Identifiant is a settable string, unlike the read-only long Identifiant of the
        /// calendar view classes.
        /// </summary>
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
        /// Coordinates are held as text, so no numeric range or format is enforced here.
        /// </summary>
        public string Chargement_Latitude { get; set; }

        public string Chargement_Longitude { get; set; }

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
        /// Measures and counts are nullable, so an unset value stays null rather than becoming 0.
        /// </summary>
        public double? Poids_Kg { get; set; }

        public double? Volume_m3 { get; set; }

        public double? Metre_Lineaire { get; set; }

        public int? Palettes { get; set; }

        public int? Palettes_Sol { get; set; }

        public int? Palettes_Echange { get; set; }

        public int? Colis { get; set; }

        /// <summary>
        /// Hayon_Chargement and Hayon_Livraison are strings rather than bool, so the code that
        /// fills them decides what text they carry.
        /// </summary>
        public string Hayon_Chargement { get; set; }

        public string Hayon_Livraison { get; set; }

        public string Commentaire1 { get; set; }

        public string Commentaire2 { get; set; }
    }
}
