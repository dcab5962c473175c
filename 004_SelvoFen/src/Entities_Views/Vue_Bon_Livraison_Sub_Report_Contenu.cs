/*
 * Carries one content line of a delivery-note sub-report: quantity, lot number, DDM date, packing
 * counts and the gross, drained and net weights per unit. Every member except Identifiant and UV
 * is nullable.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Bon_Livraison_Sub_Report_Contenu
    {
        public long Identifiant { get; set; }
        public double? Quantite { get; set; }
        public DateTime? DDM { get; set; }
        public string? Numero_Lot { get; set; }
        public int? PCB_Colis { get; set; }
        public int? PCB_UVC_Palette { get; set; }
        public double? Poid_Brut_UVC { get; set; }
        public double? Poid_Net_Egoutte_UVC { get; set; }
        public double? Poid_Net_UVC { get; set; }
        public string UV { get; set; }

    }
}
