/*
 * One lot of an article at a depot address, with its quantity, DLUO and manufacturing dates.
 * Bloque is a non-nullable flag, while the dates for the start and end of the block are nullable.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Liste_Lot_Article
    {
        public long Identifiant_Depot { get; set; }
        public string Adresse_Depot { get; set; }
        public long Identifiant_Article { get; set; }
        public string? Lot { get; set; }
        public DateTime DLUO { get; set; }
        public DateTime Date_Fab { get; set; }
        public Boolean Bloque { get; set; }
        public DateTime? Date_Debut_Blocage { get; set; }
        public DateTime? Date_Fin_Blocage { get; set; }
        public double Quantite { get; set; }
    }

}
