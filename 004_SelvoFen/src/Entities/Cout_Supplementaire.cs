/*
 * Row linking a Type_Cout_Supplementaire to a Detail_Contrat_Vente, with nullable Valeur and
 * Montant, a three-state bool? Type_Valeur and a Description.
 */
namespace SelvoFen.Entities
{
    public class Cout_Supplementaire
    {
        public long Identifiant { get; set; }
        public long Type_Cout_Supplementaire { get; set; }
        public long Detail_Contrat_Vente { get; set; }
        public double? Valeur { get; set; }
        public bool? Type_Valeur { get; set; }
        public double? Montant { get; set; }
        public string Description { get; set; }
    }
}
