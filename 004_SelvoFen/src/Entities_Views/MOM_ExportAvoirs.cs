/*
 * Flat row for exporting credit-note lines. It holds the client, document and order references,
 * article data, quantities, weights, prices and amounts. It also holds up to five discount slots
 * and five tax slots. Types vary from slot to slot, so a writer has to match each member's
 * declared type rather than assume the numbered sets line up.
 */
namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Vue des Avoirs
    /// </summary>
    public class MOM_ExportAvoirs
    {
        public string cd_client { get; set; }

        public string NatureAvoir { get; set; }

        public string NumDoc { get; set; }

        public string NumCommande { get; set; }

        public string NumBonLiv { get; set; }

        /// <summary>
        /// Dates here, in DateComClient, in DateBl and in DateLivr are strings, so no date parsing
        /// or formatting happens in this class.
        /// </summary>
        public string DateFacture { get; set; }

        public string DateComClient { get; set; }

        public string DateBl { get; set; }

        /// <summary>
        /// Plain int that defaults to 0; nothing in the class assigns it.
        /// </summary>
        public int Increment { get; set; }

        public string CdArticle { get; set; }

        public string LibArticle { get; set; }

        public double QtUnitArticle { get; set; }

        public double QtCommande { get; set; }

        public double QtBL { get; set; }

        public double PoidNet { get; set; }

        public double PoidBrut { get; set; }

        /// <summary>
        /// remise1 is a double while remise2 and remise3 are strings; the type_remise1 to 3 members
        /// are all strings.
        /// </summary>
        public double remise1 { get; set; }

        public string remise2 { get; set; }

        public string remise3 { get; set; }

        public string type_remise1 { get; set; }

        public string type_remise2 { get; set; }

        public string type_remise3 { get; set; }

        /// <summary>
        /// prix_unit_vente, prix_unit_vente_bc, prix_unit_vente2, PrixDeBase and prix_unit_ttc are
        /// separate doubles. None of them is derived from another here.
        /// </summary>
        public double prix_unit_vente { get; set; }

        public double prix_unit_vente_bc { get; set; }

        public double taxe1 { get; set; }

        /// <summary>
        /// taxe1 is a double but taxe2 is an int, so taxe2 holds whole values only.
        /// </summary>
        public int taxe2 { get; set; }

        public string mvt_stock { get; set; }

        public string condit_vente { get; set; }

        public double NbreUnitCondit { get; set; }

        public double prix_unit_ttc { get; set; }

        public string DateLivr { get; set; }

        public double montant_ht_article { get; set; }

        public double montant_ttc_article { get; set; }

        /// <summary>
        /// FactPoids is an int, while Gratuit and Marqueur stay strings.
        /// </summary>
        public int FactPoids { get; set; }

        public string Marqueur { get; set; }

        public double PrixDeBase { get; set; }

        public string Gratuit { get; set; }

        public string Remise1Type { get; set; }

        /// <summary>
        /// The percentage slots for Remise1 to 3 are doubles defaulting to 0; their Type and
        /// EnMontant members are strings.
        /// </summary>
        public double Remise1EnPourcentage { get; set; }

        public string Remise1EnMontant { get; set; }

        public string Remise2Type { get; set; }

        public double Remise2EnPourcentage { get; set; }

        public string Remise2EnMontant { get; set; }

        public string Remise3Type { get; set; }

        public double Remise3EnPourcentage { get; set; }

        public string Remise3EnMontant { get; set; }

        public string Remise4Type { get; set; }

        /// <summary>
        /// Remise4 and Remise5 keep even their percentages as strings, unlike the first three
        /// slots.
        /// </summary>
        public string Remise4EnPourcentage { get; set; }

        public string Remise4EnMontant { get; set; }

        public string Remise5Type { get; set; }

        public string Remise5EnPourcentage { get; set; }

        public string Remise5EnMontant { get; set; }

        public string PositionPromo { get; set; }

        public double PromoEnPourcentage { get; set; }

        public double PromoEnMontant { get; set; }

        public double prix_unit_vente2 { get; set; }

        /// <summary>
        /// Each of the five tax slots is a Code, Libelle and Montant triple, all held as strings,
        /// amounts included.
        /// </summary>
        public string CodeTaxe1 { get; set; }

        public string LibelleTaxe1 { get; set; }

        public string MontantTaxe1 { get; set; }

        public string CodeTaxe2 { get; set; }

        public string LibelleTaxe2 { get; set; }

        public string MontantTaxe2 { get; set; }

        public string CodeTaxe3 { get; set; }

        public string LibelleTaxe3 { get; set; }

        public string MontantTaxe3 { get; set; }

        public string CodeTaxe4 { get; set; }

        public string LibelleTaxe4 { get; set; }

        public string MontantTaxe4 { get; set; }

        public string CodeTaxe5 { get; set; }

        public string LibelleTaxe5 { get; set; }

        public string MontantTaxe5 { get; set; }

    }
}
