/*
 * Flat display row mixing text, int and nullable double fields. Qte_Restante is text while
 * Quantite_Restante_Colis is double?, and Total_Palette_Sol is also text. PaletteId is nullable,
 * so a row may carry no palette id at all.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Etat_Picking
    {
        public string MappedInformation_FullAdresse { get; set; }
       
        public string Palette { get; set; }

        public string Article { get; set; }

        public double? Qte_Picking_Colis { get; set; }

        public string Qte_Restante { get; set; }

        public double? Quantite_Restante_Colis { get; set; }

        public int Allee { get; set; }

        public int Rayon { get; set; }

        public string Commande_Client { get; set; }

        public string Client { get; set; }

        public int Heure { get; set; }

        public string Transporteur { get; set; }

        public string Total_Palette_Sol { get; set; }

        public long? PaletteId { get; set; }

    }
}
