/*
 * One supplier order line as seen at reception. The ordered palettes, colis, UVC and weight sit
 * beside the received counts, and the line is keyed by article, order detail, order and supplier
 * ids.
 */
namespace SelvoFen.Entities_Views
{
    public class Vue_Reception_Detail_Commande_Fournisseur_List
    {
        public long Article { get; set; }
        public long Detail_Commande_Fournisseur { get; set; }
        public long Commande_Fournisseur { get; set; }
        public long Fournisseur { get; set; }
        public string Code_Article { get; set; }
        public string Libelle_Long { get; set; }
        public double Nb_Palette { get; set; }
        public double Nb_Colis { get; set; }
        public double Nb_UVC { get; set; }
        public double Poid { get; set; }

        /// <summary>
        /// The received figures are non-nullable doubles, so a line where nothing has been received
        /// yet reads as 0 rather than null.
        /// </summary>
        public double Nb_Palette_Receptionne { get; set; }
        public double Poid_Receptionne { get; set; }
        public double Nb_Colis_Receptionne { get; set; }
        public double Nb_UVC_Receptionne { get; set; }

        public string Receptionneur { get; set; }

        public string Code_Couleur { get; set; }
        /// <summary>
        /// The per-colis and per-palette UVC counts are ints; Receptionneur and Code_Couleur above
        /// are plain strings.
        /// </summary>
        public int UVC_Colis { get; set; }
        public int UVC_Palette { get; set; }
    }
}
