/*
 * Reads TDB_Stockage_Temporary rows through the no-table cloud base with two filtered list
 * requests. Both append famille, marque, fournisseur and article ids as trailing path segments,
 * and any null or omitted value is sent as 0.
 */
using SelvoFen.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities_Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class TDB_Stockage_TemporaryDataStoreCloud : BaseDataStoreCloudNoTable<SelvoFen.Entities_Views.TDB_Stockage_Temporary>
    {
        public TDB_Stockage_TemporaryDataStoreCloud() : base("TDB_Stockage_Temporarys") { }

        /// <summary>
        /// A null annee1 becomes the current year and a null annee2 the year before it. A call with
        /// no arguments therefore sends the current year, the previous year, then 0/0/0/0.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.TDB_Stockage_Temporary>> GetItemsWithDatesAsync(int? annee1 = null,int? annee2 = null,long? famille=0, long? marque=0, long? fournisseur=0, long? article=0)
        {
            return await GetListOnlyIfConnected<Entities_Views.TDB_Stockage_Temporary>($"{ApiItemName}/GetItems/{(annee1.HasValue ? annee1.Value : DateTime.Today.Year)}/{(annee2.HasValue ? annee2.Value : DateTime.Today.Year-1)}/{famille.GetValueOrDefault()}/{marque.GetValueOrDefault()}/{fournisseur.GetValueOrDefault()}/{article.GetValueOrDefault()}",this);
        }

        /// <summary>
        /// A null date_depart falls back to DateTime.Now and is formatted by
        /// ConvertForUrlWithoutTime. Passing famille: null explicitly still yields 0 through
        /// GetValueOrDefault.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.TDB_Stockage_Temporary>> GetPrevisionnelStockAsync(DateTime? date_depart=null, long? famille=0, long? marque=0, long? fournisseur=0, long? article=0)
        {
            return await GetListOnlyIfConnected<Entities_Views.TDB_Stockage_Temporary>($"{ApiItemName}/GetPrevisionnelStock/{DateTimeConverter.ConvertForUrlWithoutTime(date_depart ?? DateTime.Now)}/{famille.GetValueOrDefault()}/{marque.GetValueOrDefault()}/{fournisseur.GetValueOrDefault()}/{article.GetValueOrDefault()}",this);
        }
    }
}
