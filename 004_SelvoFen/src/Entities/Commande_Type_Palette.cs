/*
 * Row giving a Quantite of one Type_Palette for one Commande, with its own Identifiant.
 */
namespace SelvoFen.Entities
{
    public class Commande_Type_Palette
    {
        public long Identifiant { get; set; }
        public long Commande { get; set; }
        public long Type_Palette { get; set; }
        public int Quantite { get; set; }
    }
}
