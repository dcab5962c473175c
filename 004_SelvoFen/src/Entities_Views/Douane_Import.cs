/*
 * Two customs row shapes: one positional layout made only of text columns, and one typed per-item
 * layout keyed by order.
 */
namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// Holds eighteen string columns named by position. Sub-numbered names such as col5_1 to col5_3
    /// split one numbered column into parts. No value is typed or parsed here.
    /// </summary>
    public class Douane_Import
    {
        public string col1 { get; set; }

        public string col2_1 { get; set; }

        public string col2_2 { get; set; }

        public string col3 { get; set; }

        public string col4_1 { get; set; }

        public string col4_2 { get; set; }

        public string col5_1 { get; set; }

        public string col5_2 { get; set; }

        public string col5_3 { get; set; }

        public string col6_1 { get; set; }

        public string col6_2 { get; set; }

        public string col6_3 { get; set; }

        public string col7_1 { get; set; }

        public string col7_2 { get; set; }

        public string col7_3 { get; set; }

        public string col8 { get; set; }

        public string col9 { get; set; }

        public string col10 { get; set; }
    }

    /// <summary>
    /// Has exactly the same member names and types as Douane_Export2, so values can be copied field
    /// by field between the two.
    /// </summary>
    public class Douane_Import2
    {
        public long IdCommande { get; set; }
        public int itemNumber { get; set; }
        public string CN8Code { get; set; }
        public string MSConDestCode { get; set; }
        public string countryOfOriginCode { get; set; }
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
