/*
 * Binds Article_Contaminant to the NN variant of the cloud base, passing two selectors, Article
 * and Contaminant, instead of one Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Article_ContaminantDataStoreCloud : BaseDataStoreCloudNN<SelvoFen.Entities.Article_Contaminant, Entities_Lists.Vue_Article_Contaminant_List>
    {
        public Article_ContaminantDataStoreCloud() : base("Article_Contaminants", x => x.Article, x => x.Contaminant) { }
    }
}
