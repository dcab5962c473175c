/*
 * Quantities for one sales-contract detail: contracted, on current orders, delivered and
 * remaining. All are non-nullable doubles keyed by Identifiant_Detail.
 */
namespace SelvoFen.Entities_Views
{
    public class Vue_Qte_Detail_Contrat_Vente
    {
        public long Identifiant_Detail { get; set; }
        public string? Code_Article { get; set; }
        public double Quantite { get; set; }
        public double Qte_Cmde_En_Cours { get; set; }
        public double Qte_Livree { get; set; }
        public double Qte_Restante { get; set; }
    }
}
