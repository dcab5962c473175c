// Members the article screen (003 Items/ArticleEditItemViewModel.FieldHandlers.cs) and the article rows read on
// these entities and that their first-commit files do not hold.
namespace SelvoFen.Entities
{
    public partial class Article
    {
        /// <summary>
        /// Whether the article is in use (an EDI order adds lines for active articles only);
        /// setting it off on the article screen archives the article.
        /// </summary>
        public bool? Actif { get; set; }

        /// <summary>The article is not billable.</summary>
        public bool Is_Not_Facturable { get; set; }
    }
}
