using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2022 - Gestion des relances de factures
    /// </summary>
    public class Relance_Facture_Client
    {
        /// <summary>
        /// Join row linking a reminder to one customer invoice.
        /// </summary>
        public Int64 Relance { get; set; }
        public Int64 Facture_Client{ get; set; }
       
    }
}
