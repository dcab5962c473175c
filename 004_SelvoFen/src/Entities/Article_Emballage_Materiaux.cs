/*
 * Row tying an article to a packaging-material entry with a weight in grams; both links are
 * nullable long values.
 */
namespace SelvoFen.Entities
{
    public partial class Article_Emballage_Materiaux
    {
        public long Identifiant { get; set; }
        public long? Article { get; set; }
        public long? Emballage_Materiaux { get; set; }
        public double Poids_Grammes { get; set; }

        public Article_Emballage_Materiaux()
        {
            
        }
    }
}
