/*
 * Pairs the ordered figures for a client order line (UVC, palettes, colis and weight) with the
 * matching prepared figures. It also holds the preparer, a colour code and the per-colis and
 * per-palette UVC counts.
 */
namespace SelvoFen.Entities_Views
{
    public class Vue_Preparation_Detail_Commande_Client_List
    {
        public long Article { get; set; }
        public long Detail_Commande_Client { get; set; }
        public long Commande_Client { get; set; }
        public string Code_Article { get; set; }
        public string Libelle_Long { get; set; }
        public string Libelle_Complementaire { get; set; }
        public double Nb_UVC { get; set; }
        public double Nb_Palette { get; set; }
        public double Nb_Colis { get; set; }
        public double Poid { get; set; }

        /// <summary>
        /// The prepared counts mirror the ordered ones above and are non-nullable doubles, so a
        /// line with nothing prepared reads as 0 rather than null.
        /// </summary>
        public double Nb_UVC_Prepare { get; set; }
        public double Nb_Palette_Prepare { get; set; }
        public double Poid_Prepare { get; set; }
        public double Nb_Colis_Prepare { get; set; }
        public string? Preparateur { get; set; }

        public string Code_Couleur { get; set; }
        /// <summary>
        /// UVC_Colis and UVC_Palette are ints while the counts are doubles, so arithmetic that
        /// mixes them promotes to double.
        /// </summary>
        public int UVC_Colis { get; set; }
        public int UVC_Palette { get; set; }
    }
}
