/*
 * Store for Contact_Prospect records keyed by Identifiant, with a lookup by commercial follow-up.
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
public class Contact_ProspectDataStoreCloud : BaseDataStoreCloud<Contact_Prospect, Vue_Contact_Prospect_List>
{
    public Contact_ProspectDataStoreCloud() : base("Contact_Prospects", p => p.Identifiant)
    {

    }

    /// <summary>
    /// Reads the sequence as a single IEnumerable item through GetItemOnlyIfConnected instead of
    /// GetListOnlyIfConnected; the route is ApiItemName/Suivi_Commercial/{idSuivi_Co}.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Contact_Prospect_List>> GetItemsOfSuivi_CommercialAsync(long idSuivi_Co)
    {
        return await GetItemOnlyIfConnected<System.Collections.Generic.IEnumerable<Vue_Contact_Prospect_List>>($"{ApiItemName}/Suivi_Commercial/{idSuivi_Co}", this);
    }
}
}
