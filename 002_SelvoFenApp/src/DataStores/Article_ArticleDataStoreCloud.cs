/*
 * Client-side store for Article_Article records, built on BaseDataStoreCloud with Identifiant as
 * the key, adding two list queries whose routes start with the base-class ApiItemName.
 */
using System;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class Article_ArticleDataStoreCloud : BaseDataStoreCloud<Article_Article, Vue_Article_Article_List>
{
    public Article_ArticleDataStoreCloud() : base("Article_Articles", p => p.Identifiant)
    {

    }

    /// <summary>
    /// A null identifiant becomes 0 through GetValueOrDefault, so the route then ends in
    /// /Marchandise/0.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Article_Article_List>> GetItemsOfArticle_MarchandiseAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Article_Article_List>($"{ApiItemName}/Marchandise/{identifiant.GetValueOrDefault()}", this);
    }

    /// <summary>
    /// Same route scheme under the Associe segment, with null also sent as 0.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Article_Article_List>> GetItemsofArticle_AssocieAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Article_Article_List>($"{ApiItemName}/Associe/{identifiant.GetValueOrDefault()}", this);
    }
}
}
