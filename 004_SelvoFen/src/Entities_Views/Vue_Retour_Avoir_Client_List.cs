/*
 * Has the same shape as the supplier reception row, but is keyed by client credit-note and
 * credit-note content ids instead of order ids. The received counts sit beside the expected ones.
 */
namespace SelvoFen.Entities_Views
{
    public class Vue_Retour_Avoir_Client_List
    {
        public long Article { get; set; }
        public long Avoir_Contenu_Client { get; set; }
        public long Avoir_Client { get; set; }
        public long Fournisseur { get; set; }
        public string Code_Article { get; set; }
        public string Libelle_Long { get; set; }
        public double Nb_Palette { get; set; }
        public double Nb_Colis { get; set; }
        public double Nb_UVC { get; set; }
        public double Poid { get; set; }

        /// <summary>
        /// The received counts are non-nullable doubles, so anything not yet received reads as 0.
        /// </summary>
        public double Nb_Palette_Receptionne { get; set; }
        public double Poid_Receptionne { get; set; }
        public double Nb_Colis_Receptionne { get; set; }
        public double Nb_UVC_Receptionne { get; set; }

        public string Receptionneur { get; set; }

        public string Code_Couleur { get; set; }
        public int UVC_Colis { get; set; }
        public int UVC_Palette { get; set; }
    }
}
