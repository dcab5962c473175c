/*
 * Describes one credit-note line: three quantity/price pairs, its VAT details and its totals.
 * Avoir_Contenu_Client and Avoir_Contenu_Fournisseur extend it for each side.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    public class Avoir_Contenu
    {
        public Int64 Identifiant { get; set; }

        public String Libelle { get; set; }

        public String Libelle_Complementaire { get; set; }

        /// <summary>
        /// Quantite/Prix_Unitaire, the _Facture pair and the _Corrige pair are stored separately.
        /// Nothing here chooses among them or computes Prix_Total_HT, Montant_Total_TVA or
        /// Prix_Total_TTC.
        /// </summary>
        public double? Quantite { get; set; }

        public double? Prix_Unitaire { get; set; }

        public double? Quantite_Facture { get; set; }

        public double? Prix_Unitaire_Facture { get; set; }

        public double? Quantite_Corrige { get; set; }

        public double? Prix_Unitaire_Corrige { get; set; }

        /// <summary>
        /// Taux_TVA holds only a number. The rate's value, label, code, accounts and neutralised
        /// flag are kept on the line itself.
        /// </summary>
        public Int64? Taux_TVA { get; set; }

        public double? TVA_Valeur { get; set; }

        public String TVA_Libelle { get; set; }

        public int? TVA_Code { get; set; }

        public String TVA_Compte_Comptable_Achat { get; set; }

        public String TVA_Compte_Comptable_Vente { get; set; }

        public bool? TVA_Neutralise { get; set; }

        public double? Prix_Total_HT { get; set; }

        public double? Montant_Total_TVA { get; set; }

        public double? Prix_Total_TTC { get; set; }

        public Int64? Unite_Vente { get; set; }

        public Int64? Article { get; set; }

        public String Compte_Comptable_Achat { get; set; }

        public String Compte_Comptable_Vente { get; set; }
    }
}
