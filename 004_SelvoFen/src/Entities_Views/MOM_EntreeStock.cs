/*
 * Row for a stock entry export. Every field is text except the unit count nbunite, which is a
 * double. The three movement dates, the lot and the DLUO are kept as strings, so their format is
 * whatever the filler supplies.
 */
using SelvoFen.Entities_Views;

namespace SelvoFen.Entities_Views
{
    /// <summary>
    /// MOM Entrée de stock
    /// </summary>
    public class MOM_EntreeStock
    {
        public string num_doc { get; set; }

        public string DateMouvement { get; set; }

        public string CodeArticle { get; set; }

        public string LibelleDepot { get; set; }

        public string DateMouvement2 { get; set; }

        public string lot { get; set; }

        public string dluo { get; set; }

        public double nbunite { get; set; }

        public string libclient { get; set; }

        public string DateMouvement3 { get; set; }

        public string Designation { get; set; }

        public string NumeroOrdre { get; set; }

        public string NumeroLigne { get; set; }

        public string SSCC { get; set; }

        public string CodeClient { get; set; }

        public string Commentaire { get; set; }
    }
}
