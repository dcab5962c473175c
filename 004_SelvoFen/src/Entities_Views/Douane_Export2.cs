/*
 * Typed row for one order item in a customs statistics export: CN8 code, destination and origin
 * codes, mass, quantity, invoiced amount, transaction nature, transport mode and region.
 */
namespace SelvoFen.Entities_Views
{
    public class Douane_Export2
    {
        public long IdCommande { get; set; }
        public int itemNumber { get; set; }
        public string CN8Code { get; set; }
        public string MSConDestCode { get; set; }
        public string countryOfOriginCode { get; set; }
        /// <summary>
        /// netMass, quantityInSU and invoicedAmount are ints, so only whole values fit.
        /// </summary>
        public int netMass { get; set; }
        public int quantityInSU { get; set; }
        public int invoicedAmount { get; set; }
        public string partnerId { get; set; }
        public string invoicedNumber { get; set; }
        public string statisticalProcedureCode { get; set; }
        public int NatureOfTransactionACode { get; set; }
        public int NatureOfTransactionBCode { get; set; }
        public int modeOfTransportCode { get; set; }
        public string regionCode { get; set; }
    }
}
