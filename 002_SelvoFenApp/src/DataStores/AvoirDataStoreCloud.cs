/*
 * Store for Avoir records keyed by Identifiant, with a query for the avoirs of one
 * Categorie_Avoir.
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
public class AvoirDataStoreCloud : BaseDataStoreCloud<Avoir, Vue_Avoir_List>
{
    public AvoirDataStoreCloud() : base("Avoirs", p => p.Identifiant)
    {

    }

    /// <summary>
    /// A null categorie_avoir puts 0 in the route and is still passed as the item argument to the
    /// NotNull helper.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_List>> GetItemsOfCategorie_AvoirsAsync(Categorie_Avoir categorie_avoir)
    {
        return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_List>($"{ApiItemName}/GetItemsOfCategorie_Avoirs/{categorie_avoir?.Identifiant ?? 0}", categorie_avoir, this);
    }
}
}
