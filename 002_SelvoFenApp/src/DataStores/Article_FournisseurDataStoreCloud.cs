/*
 * Store for the Article_Fournisseur link, keyed on the Article and Fournisseur pair; everything
 * else comes from BaseDataStoreCloudNN.
 */
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class Article_FournisseurDataStoreCloud : BaseDataStoreCloudNN<Article_Fournisseur, Vue_Article_Fournisseur_List>
{
    public Article_FournisseurDataStoreCloud() : base("Article_Fournisseurs", p => p.Article, p => p.Fournisseur)
    {

    }

}
}
