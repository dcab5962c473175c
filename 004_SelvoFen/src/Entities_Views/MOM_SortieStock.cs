/*
 * Holds one stock-exit row with document, article, depot, lot, client, SSCC and comment text.
 * DateMouvement, DateMouvement2 and DateMouvement3 are separate strings. nbunite is the only
 * double and NumeroLigne the only Int64; both read 0 when unset.
 */
using System;

namespace SelvoFen.Entities_Views
{
            public class MOM_SortieStock
            {
            public System.String num_doc { get; set; }

        public System.String DateMouvement { get; set; }

        public System.String CodeArticle { get; set; }

        public System.String LibelleDepot { get; set; }

        public System.String DateMouvement2 { get; set; }

        public System.String lot { get; set; }

        public System.String dluo { get; set; }

        public System.Double nbunite { get; set; }

        public System.String libclient { get; set; }

        public System.String DateMouvement3 { get; set; }

        public System.String Designation { get; set; }

        public System.String NumeroOrdre { get; set; }

        public System.Int64 NumeroLigne { get; set; }

        public System.String SSCC { get; set; }

        public System.String CodeClient { get; set; }

        public System.String Commentaire { get; set; }

            }
}
