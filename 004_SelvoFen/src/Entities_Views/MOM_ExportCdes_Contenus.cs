/*
 * Holds one exported order line as plain auto-properties with no logic. Each line carries ordered
 * and shipped quantities in five measures, then prices, taxes, discounts and promotion values.
 * TypeDeTrame, NumeroCommande and IdentifiantInterneCommande have the same names and types as on
 * MOM_ExportCdes_EnTete, so a line and its header share those values. Numeric members default to 0
 * and strings to null.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
            public class MOM_ExportCdes_Contenus
            {
            public System.String TypeDeTrame { get; set; }

        public System.String NumeroCommande { get; set; }

        /// <summary>
        /// Int64 value type, so it reads 0 when never set, while the string members default to
        /// null.
        /// </summary>
        public System.Int64 NumeroLigneDeCommande { get; set; }

        public System.String CodeArticle { get; set; }

        public System.String libelleArticle { get; set; }

        /// <summary>
        /// This and the next four doubles give the ordered quantity as Unites, Colis, KgNet, KgBrut
        /// and Palette. The shipped set that follows uses the same five measures. An unset quantity
        /// reads 0.0, so it cannot be told apart from a real zero.
        /// </summary>
        public System.Double QteCommandeeUnites { get; set; }

        public System.Double QteCommandeeColis { get; set; }

        public System.Double QteCommandeeKgNet { get; set; }

        public System.Double QteCommandeeKgBrut { get; set; }

        public System.Double QteCommandeePalette { get; set; }

        public System.Double QteExpedieeUnites { get; set; }

        public System.Double QteExpedieeColis { get; set; }

        public System.Double QteExpedieeKgNet { get; set; }

        public System.Double QteExpedieeKgBrut { get; set; }

        public System.Double QteExpedieePalette { get; set; }

        /// <summary>
        /// remise1 is a double while remise2 and remise3 are strings, so arithmetic over all three
        /// needs the last two parsed first.
        /// </summary>
        public System.Double remise1 { get; set; }

        public System.String remise2 { get; set; }

        public System.String remise3 { get; set; }

        public System.String type_remise1 { get; set; }

        public System.String type_remise2 { get; set; }

        public System.String type_remise3 { get; set; }

        public System.Double prix_unit_vente { get; set; }

        public System.Double prix_unit_vente_bc { get; set; }

        public System.Double taxe1 { get; set; }

        /// <summary>
        /// taxe2 is Int32 while taxe1 is Double, so the two cannot hold the same range of values.
        /// </summary>
        public System.Int32 taxe2 { get; set; }

        public System.String mvt_stock { get; set; }

        public System.String condit_vente { get; set; }

        public System.Double prix_unit_ttc { get; set; }

        public System.Double montant_ht_article { get; set; }

        public System.Double montant_ttc_article { get; set; }

        public System.Double PrixDeBase { get; set; }

        public System.String Gratuit { get; set; }

        /// <summary>
        /// For Remise1 to Remise3 the percentage is a double and the amount a string; for Remise4
        /// and Remise5 both are strings.
        /// </summary>
        public System.String Remise1Type { get; set; }

        public System.Double Remise1EnPourcentage { get; set; }

        public System.String Remise1EnMontant { get; set; }

        public System.String Remise2Type { get; set; }

        public System.Double Remise2EnPourcentage { get; set; }

        public System.String Remise2EnMontant { get; set; }

        public System.String Remise3Type { get; set; }

        public System.Double Remise3EnPourcentage { get; set; }

        public System.String Remise3EnMontant { get; set; }

        public System.String Remise4Type { get; set; }

        public System.String Remise4EnPourcentage { get; set; }

        public System.String Remise4EnMontant { get; set; }

        public System.String Remise5Type { get; set; }

        public System.String Remise5EnPourcentage { get; set; }

        public System.String Remise5EnMontant { get; set; }

        public System.String PositionPromo { get; set; }

        public System.Double PromoEnPourcentage { get; set; }

        public System.Double PromoEnMontant { get; set; }

        public System.Double prix_unit_vente2 { get; set; }

        public System.String VL { get; set; }

        public System.String PreparationTerminee { get; set; }

        /// <summary>
        /// Same name and Int64 type as MOM_ExportCdes_EnTete.IdentifiantInterneCommande.
        /// </summary>
        public System.Int64 IdentifiantInterneCommande { get; set; }

            }
}
