/*
 * Read row for one content line. It inherits its base fields from
 * EntityWithoutCreationInformations and adds text labels, account codes, tax details, amounts and
 * long? links. Nothing is derived here, and the three totals are independent settable doubles.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities_Views
{
    public class Vue_Avoir_Client_Contenu_Analytique_List : EntityWithoutCreationInformations
    {
        public string Libelle { get; set; }

        public string Libelle_Complementaire { get; set; }

        public string TVA_Libelle { get; set; }

        public string MappedInformation_Unite_Vente { get; set; }

        public string TVA_Compte_Comptable_Achat { get; set; }

        public string TVA_Compte_Comptable_Vente { get; set; }

        public string Compte_Comptable_Vente { get; set; }

        public string Compte_Comptable_Achat { get; set; }

        public string MappedInformation_Facture_Client { get; set; }

        public string MappedInformation_Avoir_Client { get; set; }

        public string Code_Article { get; set; }

        public string Libelle_Facture { get; set; }

        public string Code_EAN13 { get; set; }

        public long? Taux_TVA { get; set; }

        public double? TVA_Valeur { get; set; }

        /// <summary>
        /// Prix_Total_HT, Montant_Total_TVA and Prix_Total_TTC are non-nullable, so an unset total
        /// reads as 0. TVA_Valeur and Taux_TVA, by contrast, are nullable.
        /// </summary>
        public double Prix_Total_HT { get; set; }

        public double Montant_Total_TVA { get; set; }

        public double Prix_Total_TTC { get; set; }

        public long? Unite_Vente { get; set; }

        public int? TVA_Code { get; set; }

        public bool? TVA_Neutralise { get; set; }

        public long? Avoir_Contenu { get; set; }

        public long? Detail_Facture_Client { get; set; }

        public long? Avoir_Client { get; set; }

        /// <summary>
        /// Facture_Client and Avoir_Client are long? values, while MappedInformation_Facture_Client
        /// and MappedInformation_Avoir_Client, under matching names, are strings.
        /// </summary>
        public long? Facture_Client { get; set; }

        public bool? Retour_Marchandise { get; set; }

        public long? Article { get; set; }

        public double Quantite { get; set; }

        public double Prix_Unitaire { get; set; }

        public int? PCB_Colis { get; set; }

        public double? Poid_Net_UVC { get; set; }

        public bool? IsEcartQuantite { get; set; }
    }
}
