/*
 * Holds an exported order header: client code and name, order and delivery dates kept as strings,
 * the client's own order number and an Int64 internal identifier that reads 0 when unset.
 */
using System;

namespace SelvoFen.Entities_Views
{
            public class MOM_ExportCdes_EnTete
            {
            public System.String TypeDeTrame { get; set; }

        public System.String NumeroCommande { get; set; }

        public System.String CodeClient { get; set; }

        public System.String RaisonSocialeClient { get; set; }

        public System.String DateCommande { get; set; }

        public System.String DateLivraison { get; set; }

        public System.String NumeroCommandeClient { get; set; }

        public System.Int64 IdentifiantInterneCommande { get; set; }

            }
}
