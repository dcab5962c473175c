/*
 * Serves Message_Accueil records through the shared cloud base and adds one list read of the
 * messages for the current day.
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
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Message_AccueilDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Message_Accueil, Entities_Lists.Vue_Message_Accueil_List>
    {
        public Message_AccueilDataStoreCloud() : base("Message_Accueils", x => x.Identifiant) { }
        /// <summary>
        /// No date is sent because the path is fixed at GetItemsToShowToday, so the server decides
        /// which day counts as today, not the device clock.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Message_Accueil_List>> GetItemsToShowTodayAsync()
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Message_Accueil_List>($"{ApiItemName}/GetItemsToShowToday",this);   
		}
    }
}
