/*
 * Client-side store for customer invoices. It reads their detail and credit-note lines and finds
 * the invoice that owns a detail line. It also lists invoices linked to a supplier rebate, an RFA
 * record or an unpaid payer account. Item-based methods put the invoice id in the route and use
 * the ItemNotNull helper, while id-based ones append the id after a fixed segment. It can also ask
 * the server for the date of the last accounted invoice.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class Facture_ClientDataStoreCloud : BaseDataStoreCloud<Facture_Client, Vue_Facture_Client_List>
    {
		public Facture_ClientDataStoreCloud() : base("Facture_Clients", x => x.Identifiant) { }
        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetails_Facture_ClientAsync(Facture_Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Detail_Facture_Client", item, this);
        }
        /// <summary>
        /// This takes a detail-line id, not an invoice id, and returns the single invoice view from
        /// the getItemWithDetail_Facture route.
        /// </summary>
        public async Task<Vue_Facture_Client_List> Get_Facture_Client_With_DetailAsync(long id_detail)
        {
            return await GetItemOnlyIfConnected<Vue_Facture_Client_List>(this.ApiItemName+"/getItemWithDetail_Facture/"+id_detail, this);
        }
        public async Task<IEnumerable<Vue_Avoir_Contenu_Client_List>> GetDetails_Avoir_ClientAsync(Facture_Client item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Contenu_Client_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Detais_Avoir_Client", item, this);
        }
        public async Task<IEnumerable<Vue_Facture_Client_List>> GetItemsOfRistourne_FournisseurAsync(long Ristourne_Fournisseurid)
        {
            return await GetListOnlyIfConnected<Vue_Facture_Client_List>(this.ApiItemName+"/Ristourne_Fournisseur/"+Ristourne_Fournisseurid, this);
        }
        /// <summary>
        /// compte_payeur is appended as it is, with no encoding, so it must already form a valid
        /// single path segment.
        /// </summary>
        public async Task<IEnumerable<Vue_Facture_Client_List>> GetFacturesImpayeeOfComptePayeurAsync(string compte_payeur)
        {
            return await GetListOnlyIfConnected<Vue_Facture_Client_List>(this.ApiItemName+"/GetFacturesImpayeeOfComptePayeur/"+compte_payeur, this);
        }
        /// <summary>
        /// The result type is nullable, so the server's answer can come back as null instead of a
        /// date.
        /// </summary>
        public async Task<DateTime?> GetLastFactureComptabiliseAsync()
        {
            return await GetItemOnlyIfConnected<DateTime?>(this.ApiItemName+"/GetLastFactureComptabilise", this);
        }
        /// <summary>
        /// A raw RFA id is appended after /RFA/, so an id of 0 is sent unchanged rather than
        /// filtered out here.
        /// </summary>
        public async Task<IEnumerable<Vue_Facture_Client_List>> GetItemsOfRFAAsync(long rfaid)
        {
            return await GetListOnlyIfConnected<Vue_Facture_Client_List>(this.ApiItemName+"/RFA/"+rfaid, this);
        }
    }
}
