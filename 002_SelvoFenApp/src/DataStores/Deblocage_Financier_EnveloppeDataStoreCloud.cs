/*
 * Store for Deblocage_Financier_Enveloppe records on the "Deblocage_Financier_Enveloppes" route,
 * keyed by Identifiant, plus a lookup by envelope id.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Deblocage_Financier_EnveloppeDataStoreCloud : BaseDataStoreCloud<Deblocage_Financier_Enveloppe, Vue_Deblocage_Financier_Enveloppe_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>

        public Deblocage_Financier_EnveloppeDataStoreCloud()
            : base("Deblocage_Financier_Enveloppes", x => x.Identifiant)
        {

        }
        /// <summary>
        /// Envelope id 4 produces ApiItemName + "/GetItemsOfEnveloppe/4"; the list helper used here
        /// takes no item argument, so no null check is involved.
        /// </summary>
        public async Task<IEnumerable<Vue_Deblocage_Financier_Enveloppe_List>> GetItemsOfEnveloppeAsync(long idenveloppe)
        {

            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Deblocage_Financier_Enveloppe_List>
                (ApiItemName + @"/GetItemsOfEnveloppe/" + idenveloppe.ToString(), this);
        }
    }

}
