/*
 * Serves Article_Caracteristique_Physico_Chimique records through the shared cloud base and adds
 * one list read of the rows for a given article id.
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
    public class Article_Caracteristique_Physico_ChimiqueDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Article_Caracteristique_Physico_Chimique, Entities_Lists.Vue_Article_Caracteristique_Physico_Chimique_List>
    {
        public Article_Caracteristique_Physico_ChimiqueDataStoreCloud() : base("Article_Caracteristique_Physico_Chimiques", x => x.Identifiant) { }

        /// <summary>
        /// GetValueOrDefault turns a null identifiant into 0, so the request still goes out as
        /// ApiItemName/Article/0.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Article_Caracteristique_Physico_Chimique_List>> GetItemsOfArticleAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Article_Caracteristique_Physico_Chimique_List>($"{ApiItemName}/Article/{identifiant.GetValueOrDefault()}", this);
        }
    }
}
