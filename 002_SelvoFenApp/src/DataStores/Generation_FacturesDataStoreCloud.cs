using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Generation_Factures
    /// </summary> 
    public class Generation_FacturesDataStoreCloud : BaseDataStoreCloud<Generation_Factures, Vue_Generation_Factures_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Generation_FacturesDataStoreCloud() : base("Generation_Factures", x => x.Identifiant)
        {
        }
        
        /// <summary>
        /// Download Child any Vue_Generation_Factures_Facture_List 
        /// </summary>
        public async Task<IEnumerable<Vue_Generation_Factures_Facture_List>> GetGeneration_Factures_FactureAsync(Generation_Factures item)
        {
            // Do not use Refit
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Generation_Factures_Facture_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Generation_Factures_Facture", item, this);
        }  
        

        /// <summary>
        /// Marque la génération de factures comme envoyée vers Sage
        /// </summary>
        public async Task<Vue_Generation_Factures_List> SetEnvoyeSageAsync(Generation_Factures item)
        {
            // The id is put in the route, so a request is built for the Identifiant the caller
            // passes in. With a null item the route carries 0 and the helper gets the null item.
            // The server's updated view is returned.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Generation_Factures_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/SetEnvoyeSage", item, this);
        }

        /// <summary>
        /// Valide l'envoi des factures aux clients
        /// </summary>
        public async Task<Vue_Generation_Factures_List> SetValideEnvoyerClientsAsync(Generation_Factures item)
        {
            // Same route pattern as SetEnvoyeSage; only the action segment differs, and the server
            // returns the updated view.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Generation_Factures_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/SetValideEnvoyerClients", item, this);
        }
    }

}
