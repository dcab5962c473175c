/*
 * Store for the Article_Client link, keyed on the Article and Client pair, with only base-class
 * behavior.
 */
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class Article_ClientDataStoreCloud : BaseDataStoreCloudNN<Article_Client, Vue_Article_Client_List>
{
    public Article_ClientDataStoreCloud() : base("Article_Clients", p => p.Article, p => p.Client)
    {

    }

}
}
