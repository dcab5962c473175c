/*
 * Holds a supplier payment record shaped like Sage_Paiement_Client_Effectue. The amounts are
 * non-nullable doubles, so 500.0 invoiced and 500.0 settled leave 0.0 outstanding.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    public class Sage_Paiement_Fournisseur_Effectue
    {
        public string Code_Fournisseur { get; set; }

        public DateTime? Date_Ecriture { get; set; }

        public DateTime? Date_Paiement { get; set; }

        public string Journal_Ecriture { get; set; }

        public string Facture_Numero { get; set; }

        public double MontantFacture { get; set; }

        public double MontantRegle { get; set; }
    }
}
