/*
 * Palette row for a balance calculation. Quantity, lot, depot address and reception date are
 * nullable, while UVC_Colis and Poid_Net_UVC are plain doubles that default to zero.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Palette_Calcul_Solde
    {
        public long Identifiant { get; set; }
        public string Numero { get; set; }
        public long? Adresse_Depot { get; set; }
        public DateTime ? Date_Reception { get; set; }
        public double? Quantite { get; set; }
        public long? Lot { get; set; }
        public double UVC_Colis { get; set; }
        public double Poid_Net_UVC { get; set; }
    }
}
