/*
 * Cloud store for Salarie_Salaire on the "Salarie_Salaires" route, keyed by Identifiant. It adds
 * three lookups under /Salarie/{id}: the full history, the last entry, and the entry for a given
 * date.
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

    public class Salarie_SalaireDataStoreCloud : BaseDataStoreCloud<Salarie_Salaire, Vue_Salarie_Salaire_List>
    {
        public Salarie_SalaireDataStoreCloud() : base("Salarie_Salaires", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Salarie_Salaire_List>> GetItemsOfSalarieAsync(long idSalarie)
        {
            // Gets the full collection through the item helper typed as IEnumerable, not through
            // the list helper.
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Salarie_Salaire_List>>(ApiItemName + "/Salarie/" + idSalarie.ToString(), this);

        }

        public async Task<Vue_Salarie_Salaire_List> GetItemOfSalarieLastAsync(long idSalarie)
        {
            // Same base path with "/Last" appended; for example, id 3 gives .../Salarie/3/Last.
            return await GetItemOnlyIfConnected<Vue_Salarie_Salaire_List>(ApiItemName + "/Salarie/" + idSalarie.ToString() + "/Last", this);

        }
        public async Task<Vue_Salarie_Salaire_List> GetItemOfSalarieWithDateAsync(long idSalarie, DateTime date)
        {
            // The date is formatted by DateTimeConverter.ConvertForUrlWithoutTime and appended
            // after /Date/.
            return await GetItemOnlyIfConnected<Vue_Salarie_Salaire_List>(ApiItemName + "/Salarie/" + idSalarie.ToString() + "/Date/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);

        }
    }
}
