/*
 * Holds one flattened invoice line for export, with header data and line data in the same row. The
 * header part covers client, document nature and number, order, delivery note and dates. The line
 * part covers article, quantities, weights, prices, discounts, promotion and five tax slots. Every
 * date is a string, and amounts mix double and string types, so a reader must format or parse each
 * field on its own. No logic lives here; all values come from whatever sets the properties.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
            public class MOM_ExportFactures
            {
            public System.String cd_client { get; set; }

        public System.String NatureFacture { get; set; }

        public System.String NumDoc { get; set; }

        public System.String NumCommande { get; set; }

        public System.String NumBonLiv { get; set; }

        public System.String DateFacture { get; set; }

        public System.String DateComClient { get; set; }

        public System.String DateBl { get; set; }

        /// <summary>
        /// Int32 counter that reads 0 when unset.
        /// </summary>
        public System.Int32 Increment { get; set; }

        public System.String CdArticle { get; set; }

        public System.String LibArticle { get; set; }

        /// <summary>
        /// QtUnitArticle, QtCommande, QtBL and both weights are doubles defaulting to 0.0, so a
        /// missing value reads as zero.
        /// </summary>
        public System.Double QtUnitArticle { get; set; }

        public System.Double QtCommande { get; set; }

        public System.Double QtBL { get; set; }

        public System.Double PoidNet { get; set; }

        public System.Double PoidBrut { get; set; }

        /// <summary>
        /// remise1 is numeric while remise2 and remise3 are strings, the same split as on
        /// MOM_ExportCdes_Contenus.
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

        public System.Int32 taxe2 { get; set; }

        public System.String mvt_stock { get; set; }

        public System.String condit_vente { get; set; }

        public System.Double NbreUnitCondit { get; set; }

        public System.Double prix_unit_ttc { get; set; }

        public System.String DateLivr { get; set; }

        public System.Double montant_ht_article { get; set; }

        public System.Double montant_ttc_article { get; set; }

        /// <summary>
        /// FactPoids is an Int32, so it defaults to 0 rather than to a boolean false.
        /// </summary>
        public System.Int32 FactPoids { get; set; }

        public System.String Marqueur { get; set; }

        public System.Double PrixDeBase { get; set; }

        public System.String Gratuit { get; set; }

        public System.String Remise1Type { get; set; }

        /// <summary>
        /// Remise1 to Remise3 keep their percentage as double and amount as string; Remise4 and
        /// Remise5 keep both as strings, as in MOM_ExportCdes_Contenus.
        /// </summary>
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

        /// <summary>
        /// Five tax slots follow, each with a code, a label and an amount, all strings. To add
        /// MontantTaxe1 and MontantTaxe2, both strings must first be converted to numbers.
        /// </summary>
        public System.String CodeTaxe1 { get; set; }

        public System.String LibelleTaxe1 { get; set; }

        public System.String MontantTaxe1 { get; set; }

        public System.String CodeTaxe2 { get; set; }

        public System.String LibelleTaxe2 { get; set; }

        public System.String MontantTaxe2 { get; set; }

        public System.String CodeTaxe3 { get; set; }

        public System.String LibelleTaxe3 { get; set; }

        public System.String MontantTaxe3 { get; set; }

        public System.String CodeTaxe4 { get; set; }

        public System.String LibelleTaxe4 { get; set; }

        public System.String MontantTaxe4 { get; set; }

        public System.String CodeTaxe5 { get; set; }

        public System.String LibelleTaxe5 { get; set; }

        public System.String MontantTaxe5 { get; set; }

            }
}
