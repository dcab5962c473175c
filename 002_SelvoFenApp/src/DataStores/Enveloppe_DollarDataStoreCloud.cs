/*
 * Client-side store for dollar envelopes. It reads EUR/USD exchange rates, the dollar reservations
 * and supplier invoices attached to one envelope, and envelope lists filtered by the server. Each
 * method only concatenates a route under ApiItemName, awaits one base helper and returns its
 * result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Enveloppe_DollarDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Enveloppe_Dollar, Vue_Enveloppe_Dollar_List>
    {
		public Enveloppe_DollarDataStoreCloud() : base("Enveloppe_Dollars", x => x.Identifiant) { }
        /// <summary>
        /// The two rate directions use separate routes, so the USD-to-EUR value comes from the
        /// server rather than being computed here as the inverse of this one.
        /// </summary>
        public async Task<double> GetActualEURUSDRateAsync()
        {
            return await GetItemOnlyIfConnected<double>(this.ApiItemName+"/GetActualEURUSDRate", this);
        }
        public async Task<double> GetActualUSDEURRateAsync()
        {
            return await GetItemOnlyIfConnected<double>(this.ApiItemName+"/GetActualUSDEURRate", this);
        }
        public async Task<IEnumerable<Vue_Reservation_Dollar_List>> GetReservation_DollarsAsync(long idenveloppe)
        {
            return await GetListOnlyIfConnected<Vue_Reservation_Dollar_List>(this.ApiItemName+"/GetReservation_Dollars/"+idenveloppe, this);
        }
        public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFacture_FournisseursAsync(long idenveloppe)
        {
            return await GetListOnlyIfConnected<Vue_Facture_Fournisseur_List>(this.ApiItemName+"/GetFacture_Fournisseurs/"+idenveloppe, this);
        }
        public async Task<IEnumerable<Vue_Enveloppe_Dollar_List>> GetNonSoldeItemsAsync()
        {
            // This route ends with a trailing slash and carries no parameter.
            return await GetListOnlyIfConnected<Vue_Enveloppe_Dollar_List>(this.ApiItemName+"/GetNonSoldeItems/", this);
        }
        /// <summary>
        /// The invoice date is formatted with ConvertForUrlWithoutTime and appended as the last
        /// path segment.
        /// </summary>
        public async Task<IEnumerable<Vue_Enveloppe_Dollar_List>> GetNonSoldeAndDateValideItemsAsync(DateTime datefacture)
        {
            return await GetListOnlyIfConnected<Vue_Enveloppe_Dollar_List>(this.ApiItemName+"/GetNonSoldeAndDateValideItems/"+DateTimeConverter.ConvertForUrlWithoutTime(datefacture), this);
        }
    }
}
