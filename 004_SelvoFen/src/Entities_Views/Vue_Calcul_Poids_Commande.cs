/*
 * Holds the computed weight figures for one order, keyed by Commande_Identifiant. No member is
 * nullable, so any value left unset reads as zero.
 */
namespace SelvoFen.Entities_Views
{
    public class Vue_Calcul_Poids_Commande
    {
        public double Poids_Total { get; set; }
        public double Poid_Net { get; set; }
        public long Commande_Identifiant { get; set; }
        public int Nombre_Palettes { get; set; }
        public double Poid_Total_De_Palette { get; set; }
        public double Quantite_de_produit { get; set; }
    }
}
