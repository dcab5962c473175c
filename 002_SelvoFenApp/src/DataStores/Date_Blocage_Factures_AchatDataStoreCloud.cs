/*
 * Reads and sets a purchase-invoice blocking date and a billing-authorisation flag through GET
 * routes under "Date_Blocage_Factures_Achats". The base gets null as its id selector, so every
 * operation here goes through explicit routes.
 */
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Date_Blocage_Factures_AchatDataStoreCloud : BaseDataStoreCloud<Date_Blocage_Factures_Achat, Vue_Date_Blocage_Factures_Achat_List>
    {
        public Date_Blocage_Factures_AchatDataStoreCloud() : base("Date_Blocage_Factures_Achats", null) { }

        public async Task<bool> UpdateDateBlocageAsync(System.DateTime? datetoset)
        {
            // DateTimeConverter formats the date without its time part before it goes into the
            // path. The update itself is a GET whose body is read back as a bool.
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/UpdateDate/{DateTimeConverter.ConvertForUrlWithoutTime(datetoset)}", this);
        }

        public async Task<System.DateTime?> GetActualDateAsync()
        {
            // The result is nullable, so callers must handle a missing date.
            return await GetItemOnlyIfConnected<System.DateTime?>($"{ApiItemName}/GetActualDate", this);
        }

        public async Task<bool> GetAutorisationFacturationAsync()
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/GetAutorisationFacturation", this);
        }

        public async Task<bool> UpdateAutorisationFacturationAsync(bool autorisation)
        {
            // String interpolation writes the flag into the path as "True" or "False".
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/UpdateAutorisationFacturation/{autorisation}", this);
        }
    }
}
