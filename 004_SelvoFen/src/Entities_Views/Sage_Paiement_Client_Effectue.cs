/*
 * Holds a client payment record with nullable entry and payment dates and non-nullable invoice and
 * settled amounts. An open balance is MontantFacture minus MontantRegle, e.g. 120.0 − 100.0 =
 * 20.0.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    public class Sage_Paiement_Client_Effectue
    {
        public string Code_Client { get; set; }

        public DateTime? Date_Ecriture { get; set; }

        public DateTime? Date_Paiement { get; set; }

        public string Journal_Ecriture { get; set; }

        public string Facture_Numero { get; set; }

        public double MontantFacture { get; set; }

        public double MontantRegle { get; set; }
    }
}
