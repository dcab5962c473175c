/*
 * Reads Abonnement_Affichage_Calendaire rows through the no-table cloud base, which takes only a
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
    public class Abonnement_Affichage_CalendaireDataStoreCloud : BaseDataStoreCloudNoTable<SelvoFen.Entities_Views.Abonnement_Affichage_Calendaire>
    {
        public Abonnement_Affichage_CalendaireDataStoreCloud() : base("Abonnement_Affichage_Calendaires") { }

        /// <summary>
        /// A null annee is replaced by the current year from DateTime.Today, so the last path
        /// segment always holds a year number even when no argument is passed.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.Abonnement_Affichage_Calendaire>> GetItemWithYear(int? annee = null)
        {
            return await GetListOnlyIfConnected<Entities_Views.Abonnement_Affichage_Calendaire>($"{ApiItemName}/GetItemWithYear/{(annee.HasValue ? annee.Value : DateTime.Today.Year)}",this);
        }
    }
}
