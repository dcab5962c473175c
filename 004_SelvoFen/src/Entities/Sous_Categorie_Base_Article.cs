/*
 * Pairs two long values, Sous_Categorie and Base_Article, with no identifier of its own.
 */
namespace SelvoFen.Entities
{
    public class Sous_Categorie_Base_Article
    {
        public long Sous_Categorie { get; set; }

        public long Base_Article { get; set; }
    }
}
