/*
 * Store for the link between a dated contract and an article; the two selectors make Contrat_Date
 * and Article its paired key.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    //class to read contrat, assure NN operation
    public class Contrat_Date_ArticleDataStoreCloud : BaseDataStoreCloudNN<Contrat_Date_Article, Vue_Contrat_Date_Article_List>
    {

        #region CreateContrat_Date_Article

        public Contrat_Date_ArticleDataStoreCloud() : base("Contrat_Date_Articles", x => x.Contrat_Date, y => y.Article)
        {
        }

        #endregion
    }
}
