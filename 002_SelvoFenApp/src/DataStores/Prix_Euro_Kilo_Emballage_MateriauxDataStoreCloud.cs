/*
 * Cloud store for Prix_Euro_Kilo_Emballage_Materiaux, keyed by Identifiant. It adds three lookups
 * under /Emballage_Materiaux/{id}: all prices, the last one, and the one matching a date and a pro
 * flag.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{

    public class Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloud : BaseDataStoreCloud<Prix_Euro_Kilo_Emballage_Materiaux, Vue_Prix_Euro_Kilo_Emballage_Materiaux_List>
    {
        public Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloud() : base("Prix_Euro_Kilo_Emballage_Materiauxs", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Prix_Euro_Kilo_Emballage_Materiaux_List>> GetItemsOfEmballage_MateriauxAsync(long idEmballage_Materiaux)
        {
            // Gets the full collection through the item helper typed as IEnumerable.
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Prix_Euro_Kilo_Emballage_Materiaux_List>>(ApiItemName + "/Emballage_Materiaux/" + idEmballage_Materiaux.ToString(), this);

        }

        public async Task<Vue_Prix_Euro_Kilo_Emballage_Materiaux_List> GetItemOfEmballage_MateriauxLastAsync(long idEmballage_Materiaux)
        {
            // Same base path with "/Last" appended, and a single view row is expected back.
            return await GetItemOnlyIfConnected<Vue_Prix_Euro_Kilo_Emballage_Materiaux_List>(ApiItemName + "/Emballage_Materiaux/" + idEmballage_Materiaux.ToString() + "/Last", this);

        }
        public async Task<Vue_Prix_Euro_Kilo_Emballage_Materiaux_List> GetItemOfEmballage_MateriauxWithDateAsync(long idEmballage_Materiaux, DateTime date_debut_contrat, bool pro)
        {
            // The date is formatted by DateTimeConverter.ConvertForUrlWithoutTime. The pro flag
            // goes through bool.ToString, so the path ends in /PRO/True or /PRO/False.
            return await GetItemOnlyIfConnected<Vue_Prix_Euro_Kilo_Emballage_Materiaux_List>(ApiItemName + "/Emballage_Materiaux/" + idEmballage_Materiaux.ToString() + "/Date/" + DateTimeConverter.ConvertForUrlWithoutTime(date_debut_contrat) + "/PRO/" + pro.ToString(), this);

        }
    }
}
