using SelvoFen.Entities;
using SelvoFen.Entities_Lists;


namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Link table keyed on the pair CPV and Article, hence the two key selectors of the NN base.
    /// </summary>
    public class CPV_ArticleDataStoreCloud : BaseDataStoreCloudNN<CPV_Article, Vue_CPV_Article_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>

        public CPV_ArticleDataStoreCloud()
            : base("CPV_Articles", x => x.CPV, x => x.Article)
        {
        }
    }
}
