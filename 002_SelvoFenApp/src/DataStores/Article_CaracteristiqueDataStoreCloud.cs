/*
 * Serves Article_Caracteristique records through the shared cloud base and adds one read of the
 * rows belonging to a given article id.
 */
using SelvoFen.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Article_CaracteristiqueDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Article_Caracteristique, Entities_Lists.Vue_Article_Caracteristique_List>
    {
        public Article_CaracteristiqueDataStoreCloud() : base("Article_Caracteristiques", x => x.Identifiant) { }

        /// <summary>
        /// A null identifiant is sent as 0 through GetValueOrDefault, so the path becomes
        /// ApiItemName/Article/0 instead of throwing.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Article_Caracteristique_List>> GetItemsOfArticleAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Article_Caracteristique_List>($"{ApiItemName}/Article/{identifiant.GetValueOrDefault()}", this);
        }
    }
}
