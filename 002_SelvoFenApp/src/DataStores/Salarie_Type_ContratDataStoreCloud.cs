/*
 * Cloud store for Salarie_Type_Contrat records, keyed by Identifiant under
 * "Salarie_Type_Contrats". It adds one read that fetches every contract-type row of one employee
 * by that employee's id.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Salarie_Type_ContratDataStoreCloud : BaseDataStoreCloud<Salarie_Type_Contrat, Vue_Salarie_Type_Contrat_List>
    {
        public Salarie_Type_ContratDataStoreCloud() : base("Salarie_Type_Contrats", x => x.Identifiant) { }

        /// <summary>
        /// Unlike the other stores' list reads, this one goes through the single-item helper with
        /// IEnumerable as the item type, so the whole list arrives as one value from
        /// ApiItemName/Salarie/{idSalarie}.
        /// </summary>
        public async Task<IEnumerable<Vue_Salarie_Type_Contrat_List>> GetItemsOfSalarieAsync(long idSalarie) => await BaseDataStoreCloud.GetItemOnlyIfConnected<IEnumerable<Vue_Salarie_Type_Contrat_List>>(ApiItemName + "/Salarie/" + idSalarie, this);
    }
}
