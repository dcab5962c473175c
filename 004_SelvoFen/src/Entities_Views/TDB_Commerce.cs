/*
 * Holds one dashboard row. Its keys are nullable longs for client, Salarie_Representant,
 * Salarie_ADV, sector, family, brand, supplier and article, each unset key being null. Label
 * strings follow, including Groupe_Raison_Sociale, which has no matching key. The row ends with an
 * invoice date, month, year and paired _N and _N_1 measures.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    public class TDB_Commerce
    {
        public long? Client { get; set; }
        public long? Salarie_Representant { get; set; }
        public long? Salarie_ADV { get; set; }
        public long? Secteur { get; set; }
        public long? Famille { get; set; }
        public long? Marque { get; set; }
        public long? Fournisseur { get; set; }
        public long? Article { get; set; }

        //Libelles


        public string Client_Raison_Sociale { get; set; }
        public string Groupe_Raison_Sociale { get; set; }
        public string Secteur_Libelle { get; set; }
        public string Famille_Libelle { get; set; }
        public string Marque_Libelle { get; set; }
        public string Fournisseur_Libelle { get; set; }
        public string Article_Libelle { get; set; }
        public string Representant_Libelle { get; set; }
        
        // champs
        public DateTime Date_Facture { get; set; }
        /// <summary>
        /// Mois and Annee are stored apart from Date_Facture; nothing here keeps them in step with
        /// it.
        /// </summary>
        public int Mois { get; set; }
        public int Annee { get; set; }
        /// <summary>
        /// Each measure is a pair, POIDS, CA, MARGE and UVC each with _N and _N_1, all doubles
        /// defaulting to 0. For example, CA_N − CA_N_1 = 1500 − 1200 = 300.
        /// </summary>
        public double POIDS_N { get; set; }
        public double CA_N { get; set; }
        public double POIDS_N_1 { get; set; }
        public double CA_N_1 { get; set; }
        public double MARGE_N { get; set; }
        public double MARGE_N_1 { get; set; }
        public double UVC_N { get; set; }
        public double UVC_N_1 { get; set; }
    }
}
