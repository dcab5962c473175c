/*
 * Reads Bilan_Affichage_Calendaire rows through the no-table cloud base, which takes only a
 * resource name, and adds one list request filtered by year.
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
    public class Bilan_Affichage_CalendaireDataStoreCloud : BaseDataStoreCloudNoTable<SelvoFen.Entities_Views.Bilan_Affichage_Calendaire>
    {
        public Bilan_Affichage_CalendaireDataStoreCloud() : base("Bilan_Affichage_Calendaires") { }

        /// <summary>
        /// A null annee falls back to DateTime.Today.Year, so calling with no argument requests the
        /// rows for the current year.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.Bilan_Affichage_Calendaire>> GetItemWithYear(int? annee = null)
        {
            return await GetListOnlyIfConnected<Entities_Views.Bilan_Affichage_Calendaire>($"{ApiItemName}/GetItemWithYear/{(annee.HasValue ? annee.Value : DateTime.Today.Year)}",this);
        }
    }
}
