/*
 * Builds REST paths under ApiItemName for Contrat_Vente records and the records linked to them,
 * then passes each path with this store to one of the static BaseDataStoreCloud helpers.
 * GetListOnlyIfConnectedAndItemNotNull is used when a contract or nullable id is given, and
 * GetListOnlyIfConnected or GetItemOnlyIfConnected otherwise. Ids usually go in as the segment
 * right after ApiItemName; the customer-order lookup puts its id last instead. Date ranges are
 * turned into path segments by DateTimeConverter.ConvertForUrlWithoutTime.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.EntitiesForEdition;
using SelvoFen.Helpers;
using SelvoFen.Strings;


namespace SelvoFen.App.DataStores
{
    public partial class Contrat_VenteDataStoreCloud : BaseDataStoreCloud<Contrat_Vente, Vue_Contrat_Vente_List, Vue_Contrat_Vente_List_Light>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>
        public Contrat_VenteDataStoreCloud()
            : base("Contrats_Vente", x => x.Identifiant)
        {
           
        }

        /// <summary>
        /// GetValueOrDefault writes a null contract id as 0, while the nullable itself is passed as
        /// the item argument, e.g. 12 gives ApiItemName + "/12/ForEdition".
        /// </summary>
        public async Task<IEnumerable<Contrat_VenteForEdition>> GetForEditionAsync(long? contratvente)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Contrat_VenteForEdition>
                 (ApiItemName + "/" + contratvente.GetValueOrDefault().ToString()+"/ForEdition", contratvente, this);
        }
        /// <summary>
        /// This follows the same pattern as GetForEditionAsync, differing only in the trailing
        /// segment and the element type read back; the two All* methods after it do the same.
        /// </summary>
        public async Task<IEnumerable<Vue_Cout_Supplementaire_List>> GetAllCout_SupplementairesAsync(long? contratvente)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Cout_Supplementaire_List>
                 (ApiItemName + "/" + contratvente.GetValueOrDefault().ToString()+"/AllCout_Supplementaires", contratvente, this);
        }
        public async Task<IEnumerable<Vue_FAF_List>> GetAllFAFsAsync(long? contratvente)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_FAF_List>
                 (ApiItemName + "/" + contratvente.GetValueOrDefault().ToString()+"/AllFAFs", contratvente, this);
        }
        public async Task<IEnumerable<Vue_Tranche_List>> GetAllTranchesAsync(long? contratvente)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Tranche_List>
                 (ApiItemName + "/" + contratvente.GetValueOrDefault().ToString()+"/AllTranches", contratvente, this);
        }


        
        /// <summary>
        /// item?.Identifiant ?? 0 turns a null contract into id 0 so the path can still be built,
        /// and the contract object, not its id, goes to the helper as the item argument.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetails_Contrat_VenteAsync(Contrat_Vente item) 
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>
                (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + @"/Detail_Contrat_Vente", item, this); 
        }
        /// <summary>
        /// Delegates to the id overload; a null item yields a null id there, which that overload
        /// writes as 0.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetails_Contrat_VenteOfLastVersionAsync(Contrat_Vente item)
        {
	        return await GetDetails_Contrat_VenteOfLastVersionAsync(item?.Identifiant);
        }

		/// <summary>
		/// Contract 7 gives ApiItemName + "/7/Detail_Contrat_Vente/Last_Version"; the Light variant
		/// below only appends "/Light" and reads the lighter view type.
		/// </summary>
		public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetails_Contrat_VenteOfLastVersionAsync(long? contrat)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>
	            (ApiItemName + "/" + contrat.GetValueOrDefault().ToString() + @"/Detail_Contrat_Vente/Last_Version", contrat, this);
		}
		public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List_Light>> GetDetails_Contrat_VenteOfLastVersionLightAsync(long? contrat)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List_Light>
	            (ApiItemName + "/" + contrat.GetValueOrDefault().ToString() + @"/Detail_Contrat_Vente/Last_Version/Light", contrat, this);
		}


	    /// <summary>
	    /// Unlike the other detail lookups, the id here is a customer order and is placed after the
	    /// fixed segments, e.g. .../Light/ForCommandeClient/31. A null id becomes 0, but the
	    /// nullable is still passed as the item.
	    /// </summary>
	    public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List_Light>> GetDetails_Contrat_VenteOfLastVersionLight_ForCommandeClientAsync(long? Commande_Client)
	    {
		    return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List_Light>
			    (ApiItemName + @"/Detail_Contrat_Vente/Last_Version/Light/ForCommandeClient/" + Commande_Client.GetValueOrDefault().ToString(), Commande_Client, this);
	    }
	    
		

        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommande_ClientsAsync(Contrat_Vente item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Client_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + @"/Commande_Clients", item, this); 
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursAsync(Contrat_Vente item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + @"/Commande_Fournisseurs", item, this); 
        }
        public async Task<IEnumerable<Vue_Facture_Client_List>> GetFacture_ClientsAsync(Contrat_Vente item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Client_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + @"/Facture_Clients", item, this); 
        }

        /// <summary>
        /// Looks up one contract from a detail line's id rather than the contract's own id, using
        /// the single-item helper. No null handling applies because id_detail is a plain long.
        /// </summary>
        public async Task<Vue_Contrat_Vente_List> Get_Contrat_Vente_With_DetailAsync(long id_detail)
        {
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Contrat_Vente_List>(ApiItemName + @"/getItemWithDetail_Contrat/" + id_detail.ToString(), this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetails_Commande_ClientAsync(Contrat_Vente item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>
                (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + @"/Details_Commande_Client", item, this); 
        }
		/// <summary>
		/// Client and both dates go in as ordered path segments: client, start, end. This returns
		/// one contract, while GetContrats_VenteWithClientDatesAsync builds the same shape of path
		/// under another action name and returns a list.
		/// </summary>
		public async Task<Vue_Contrat_Vente_List> GetContrat_VenteWithClientDatesAsync(long client, DateTime debut, DateTime fin)
        {
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Contrat_Vente_List>(ApiItemName +
                @"/GetContrat_VenteWithClientDates/" + 
                client.ToString() + @"/" + 
                DateTimeConverter.ConvertForUrlWithoutTime(debut) + @"/" + 
                DateTimeConverter.ConvertForUrlWithoutTime(fin)
                , this);
        }

		
        /// <summary>
        /// This uses the single-item helper with a long result type, so the reply to this route is
        /// read as a number rather than an entity. The path has the same client/start/end layout as
        /// the lookups around it.
        /// </summary>
        public async Task<long> GenererContratRHDAsync(long client, DateTime debut, DateTime fin)
        {
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<long>(ApiItemName +
                @"/GenererContratRHD/" +
                client.ToString() + @"/" +
                DateTimeConverter.ConvertForUrlWithoutTime(debut) + @"/" +
                DateTimeConverter.ConvertForUrlWithoutTime(fin)
                , this);
        }
        
        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrats_VenteWithClientDatesAsync(long client, DateTime debut, DateTime fin)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Contrat_Vente_List>(ApiItemName +
                @"/GetContrats_VenteWithClientDates/" + 
                client.ToString() + @"/" + 
                DateTimeConverter.ConvertForUrlWithoutTime(debut) + @"/" + 
                DateTimeConverter.ConvertForUrlWithoutTime(fin)
                , this);
        }       
        /// <summary>
        /// Pour le moment seuls les clients sont gérés avec leurs départements
        /// En l'état on ne peut pas afficher les contrats par transporteur
        /// </summary>

        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrats_VenteWithClientDateFinAsync(long client, DateTime fin, string departement_client= "")

        {
            // Only a null department is replaced by "NA"; the default argument is not null, so it
            // is appended unchanged after the end date.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Contrat_Vente_List>(ApiItemName +
                @"/GetContrats_VenteWithClientDateFin/" + 
                client.ToString() + @"/" + 
                DateTimeConverter.ConvertForUrlWithoutTime(fin) + @"/" + 
                (departement_client??"NA")
                , this);
        }
        /// <summary>
        /// bool.ToString gives "True" or "False", so by default the path ends in
        /// /Vue_Analyse_Detail_Contrat_Vente_List/False.
        /// </summary>
        public async Task<IEnumerable<Vue_Analyse_Detail_Contrat_Vente_List>> GetVue_Analyse_Marge_CommandeAsync(bool all=false)
        {

            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Analyse_Detail_Contrat_Vente_List>(ApiItemName +
                @"/Vue_Analyse_Detail_Contrat_Vente_List/"+all.ToString(), this);
        }


		/// <summary>
		/// With the default id 0 the path ends in /MAJReservation_Quantite/0, and the helper's
		/// result is read as a bool.
		/// </summary>
		public async Task<bool> MAJReservation_QuantiteAsync(long idcontrat = 0)
		{
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(ApiItemName +
				@"/MAJReservation_Quantite/" + idcontrat.ToString(), this);
		}

		/// <summary>
		/// Same shape as MAJReservation_QuantiteAsync under a different action name, also read back
		/// as a bool.
		/// </summary>
		public async Task<bool> WarningAchatQuantiteAsync(long idcontrat = 0)
		{
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(ApiItemName +
				@"/WarningAchatQuantite/" + idcontrat.ToString(), this);
		}
    
	}
}
